/*
 * Full employee document record: its type and employee as both codes and navigation objects, file
 * metadata, raw bytes in Content, an optional UrlFile, audit data and an optional attachment list.
 */
using SharedKernel.Global.Dto;

namespace Models.Archive;

public class ArcEmpDocumentDto
{
    public int DocumentTypeCode { get; set; }
    public virtual ArcEmpDocumentTypeDto DocumentType { get; set; } = default!;

    public virtual EmployeeDto Employee { get; set; } = default!;
    public int EmployeeCode { get; set; }

    public int? DocumentCode { get; set; }
    public string? FileDescription { get; set; }
    public string? FileName { get; set; }
    public string? FileExtension { get; set; }
    public byte[] Content { get; set; } = default!;
    public string? UrlFile { get; set; }

    public CreateModifyDto Audit { get; set; } = default!;

    public List<ArcEmpAttachmentDto>? Attachments { get; set; }
}
