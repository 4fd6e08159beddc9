/*
 * Minimal tag entry holding only code and name, for lists.
 */
namespace Models.Archive;

public class ArcTageListDto
{
    public int TageCode { get; set; }
    public string? Name { get; set; }
}
