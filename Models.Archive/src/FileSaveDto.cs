/*
 * Batches files and tags to save together; both lists start empty.
 */
namespace Models.Archive;

public class FileSaveDto
{
    public List<ArcFileDto> SaveFiles { get; set; } = new List<ArcFileDto>();
    public List<ArcTageDto> SaveTags { get; set; } = new List<ArcTageDto>();
}
