namespace Models.AdditionalHR.Orientations;

/// <summary>
/// A subtitle file of an orientation file in one language. A new one (no code) names a file the
/// user uploaded to the temp folder; FileUrl is filled on reading.
/// </summary>
public class OrientationsFilesSubtitleDto
{
    public int? OrientationsFilesSubtitleCode { get; set; }
    public int OrientationFileCode { get; set; }
    public string LanguageCode { get; set; }
    public string FileName { get; set; }
    public string FileUrl { get; set; }
}
