/*
 * Returned tag shape without audit data or file links.
 */
namespace Models.Archive;

public class ArcTageOutDto
{
    public int? TageCode { get; set; }
    public string? Name { get; set; }
    public string? Description { get; set; }
}
