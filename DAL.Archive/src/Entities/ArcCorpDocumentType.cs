/*
 * Defines a corporate document type that project documents are classified by. It carries flags for
 * active status, multi-file upload, start and end dates, reminders and approval. It also holds its
 * audit data and its links to user types.
 */
using SharedKernel.Global.Entities;

namespace DAL.Archive.Entities;

public partial class ArcCorpDocumentType : IAudit
{
    public int DocumentTypeCode { get; set; }
    public string SerialNo { get; set; }
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
    public bool IsActive { get; set; }
    public bool AllowMultipleFileUploads { get; set; }
    public bool StartAndEndDate { get; set; }
    /// <summary>
    /// Nullable and separate from IsReminder; nothing here ties the two together.
    /// </summary>
    public   int? ExpiredReminderDays { get; set; }
    public bool IsReminder { get; set; }
    public bool NeedApprove { get; set; }
    public virtual CreateModify Audit { get; set; }
    public virtual ICollection<ProjectDocument> ProjectDocuments { get; set; }
    public virtual ICollection<ArcCorpDocumentTypeUserType> DocumentTypeUserTypes { get; set; }
}
