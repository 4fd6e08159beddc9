/*
 * Employee document type with English and Arabic names, a short name, an employee availability
 * flag and audit data.
 */
using SharedKernel.Global.Dto;

namespace Models.Archive;

public class ArcEmpDocumentTypeDto
{
    public int? DocumentTypeCode { get; set; }
    public string? Name { get; set; }
    public string? Arabic_Name { get; set; }
    public string? ShortName { get; set; }
    public bool IsAvailableToEmployee { get; set; }

    public CreateModifyDto Audit { get; set; } = default!;

}
