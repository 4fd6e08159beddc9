using SharedKernel.Global.Dto;

namespace DAL.Archive.Models;

/// <summary>
/// Search body of the corporate archive grids: the quick search and page, plus the code filters
/// (country and city for categories and projects, project for project documents).
/// </summary>
public class ArchiveCommonSearchDto : QuickSearchDto
{
    public int? SerchCountryCode { get; set; }
    public int? SerchCityCode { get; set; }
    public int? SerchProjectCode { get; set; }
}
