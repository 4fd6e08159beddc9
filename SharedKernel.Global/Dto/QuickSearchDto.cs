using DALTATO.ExtensionMethods.Paging;

namespace SharedKernel.Global.Dto;

/// <summary>
/// Base of the search models: a free-text quick search and the requested page.
/// </summary>
public class QuickSearchDto
{
    public bool IsQuickSearch { get; set; }
    public string SrchQuickSearch { get; set; }
    public PagingRequest PagingRequest { get; set; }
}
