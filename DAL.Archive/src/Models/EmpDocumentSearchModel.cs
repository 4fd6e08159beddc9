using SharedKernel.Global.Dto;

namespace DAL.Archive.Models;

/// <summary>
/// Employee document filters, mapped from Models.Archive.ArcEmpDocumentSearch by name.
/// </summary>
public class EmpDocumentSearchModel : QuickSearchDto
{
    public int? EmployeeCode { get; set; }
    public int? DocumentTypeCode { get; set; }
    public bool ShowDocumentNotAvailable { get; set; }
    public int? UserCoe { get; set; }
}
