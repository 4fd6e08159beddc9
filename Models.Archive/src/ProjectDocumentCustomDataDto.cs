namespace Models.Archive;

/// <summary>
/// The lookup lists of the project-document form: the projects and document types the user's
/// privilege groups allow.
/// </summary>
public class ProjectDocumentCustomDataDto
{
    public List<ProjectListDto> ProjectList { get; set; } = new List<ProjectListDto>();
    public List<ArcCorpDocumentTypeListDto> DocumentTypeList { get; set; } = new List<ArcCorpDocumentTypeListDto>();
}
