/*
 * One stored file under a project document, with an active flag. A nullable code can tie it to a
 * request document.
 */
namespace DAL.Archive.Entities;

public partial class ProjectDocumentFile
{
    public int ProjectDocumentFileCode { get; set; }

    public int ProjectDocumentCode { get; set; }

    public string? FileName { get; set; }

    public string? FileDescription { get; set; }
    public int? RequestDocumentCode { get; set; }
    public bool IsActive { get; set; }

    public ProjectDocument ProjectDocument { get; set; } = null!;
    public RequestDocument RequestDocument { get; set; }
}
