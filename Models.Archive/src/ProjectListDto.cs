/*
 * Lookup entry of a project, giving its name in both languages.
 */
namespace Models.Archive;

public class ProjectListDto
{
    public int ProjectCode { get; set; }
    public string? Name { get; set; }
    public string? Arabic_Name { get; set; }
}
