namespace DAL.AdditionalHR.Entities;

/// <summary>
/// A file of an orientation, stored in the orientation's folder under FileName.
/// </summary>
public class OrientationsFile
{
    public int OrientationFileCode { get; set; }
    public int OrientationCode { get; set; }
    public string FileName { get; set; }

    public virtual ICollection<OrientationsFilesSubtitle> OrientationsFilesSubtitles { get; set; }
}
