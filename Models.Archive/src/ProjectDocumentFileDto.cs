/*
 * RequestDocumentCode ties a file to the request it was uploaded through. IsActive marks the
 * document's current files, which are the ones the request upload screen lists.
 */
namespace Models.Archive;

/// <summary>
/// One file of a project document.
/// </summary>
public class ProjectDocumentFileDto
{
    public int? ProjectDocumentFileCode { get; set; }
    public int ProjectDocumentCode { get; set; }
    public string? FileName { get; set; }
    public string? FileDescription { get; set; }
    public string? Extention { get; set; }
    public int? RequestDocumentCode { get; set; }
    public bool IsActive { get; set; }
}
