/*
 * Employee document filters on top of QuickSearchDto; ShowDocumentNotAvailable is a plain flag
 * that defaults to false.
 */
using SharedKernel.Global.Dto;

namespace Models.Archive;

public class ArcEmpDocumentSearch : QuickSearchDto
{
    public int? EmployeeCode { get; set; }
    public int? DocumentTypeCode { get; set; }
    public bool ShowDocumentNotAvailable { get; set; }
    public int? UserCoe { get; set; }
}
