/*
 * One attachment entry under an employee document, with file name, extension, description, a
 * nullable DocumentCode and audit data.
 */
using SharedKernel.Global.Dto;

namespace Models.Archive;

public class ArcEmpAttachmentDto
{
    public int? DocumentCode { get; set; }
    public string? FileDescription { get; set; }
    public string? FileName { get; set; }
    public string? FileExtension { get; set; }

    public CreateModifyDto Audit { get; set; } = default!;
}
