/*
 * Corporate document type as read back for editing: the fields of ArcCorpDocumentTypeDto with a
 * non-null code and no audit data.
 */
namespace Models.Archive;

public class ArcCorpDocumentTypeByIdDto
{
    public int DocumentTypeCode { get; set; }
    public string? SerialNo { get; set; }
    public string? Name { get; set; }
    public string? Arabic_Name { get; set; }
    public bool IsActive { get; set; }
    public bool AllowMultipleFileUploads { get; set; }
    public bool StartAndEndDate { get; set; }
    public int? ExpiredReminderDays { get; set; }
    public bool IsReminder { get; set; }
    public bool NeedApprove { get; set; }
    public List<int>? UserTypes { get; set; }
}
