/*
 * One archive entry in a folder, carrying size, serial and file date, DateTime and Hijri-string
 * forms of the creation and modification dates, tag links, per-user view and edit flags and an
 * IsFolder marker.
 */
namespace Models.Archive;

public class ArcFileDto
{
    public int? FileCode { get; set; }
    public string? FileName { get; set; }
    public int? FolderCode { get; set; }
    public string? FileDescription { get; set; }
    public int FileSize { get; set; }
    public DateTime? CreationDate { get; set; }
    public string? CreationDateHijri { get; set; }
    public DateTime? ModificationDate { get; set; }
    public string? ModificationDateHijri { get; set; }
    public int FileSerial { get; set; }
    public DateTime FileDate { get; set; }
    public virtual FolderDto? FolderCodeNavigation { get; set; }
    public virtual List<ArcFileTageDto>? ArcFileTages { get; set; }
    public bool IsFolder { get; set; }
    public bool ViewFolder { get; set; }
    public bool EditFolder { get; set; }   
    public int UserCode { get; set; }
    public List<ArcTageDto>? Tages { get; set; }

    /// <summary>
    /// Starts both tag lists empty, so a new instance has non-null ArcFileTages and Tages until a
    /// caller sets them to null.
    /// </summary>
    public ArcFileDto()
    {
        ArcFileTages = new List<ArcFileTageDto>();
        Tages = new List<ArcTageDto>();
    }
    

}
