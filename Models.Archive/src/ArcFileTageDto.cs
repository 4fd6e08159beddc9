/*
 * Link row joining a file to a tag by code.
 */
namespace Models.Archive;
public class ArcFileTageDto
{
    public int? FileTageCode { get; set; }
    public int TageCode { get; set; }
    public int? FileCode { get; set; }
}
