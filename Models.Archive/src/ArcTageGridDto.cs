/*
 * Tag grid row with a required code, name and description.
 */
namespace Models.Archive;

public class ArcTageGridDto
{
    public int TageCode { get; set; }
    public string? Name { get; set; }
    public string? Description { get; set; }
}
