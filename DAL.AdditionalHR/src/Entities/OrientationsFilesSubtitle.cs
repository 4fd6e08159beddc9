namespace DAL.AdditionalHR.Entities;

/// <summary>
/// A subtitle file of an orientation file in one language, stored beside it.
/// </summary>
public class OrientationsFilesSubtitle
{
    public int OrientationsFilesSubtitleCode { get; set; }
    public int OrientationFileCode { get; set; }
    public string LanguageCode { get; set; }
    public string FileName { get; set; }
}
