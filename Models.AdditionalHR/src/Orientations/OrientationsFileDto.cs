namespace Models.AdditionalHR.Orientations;

/// <summary>
/// A file of an orientation. A new one (no code) names a file the user uploaded to the temp folder;
/// FileUrl is filled on reading.
/// </summary>
public class OrientationsFileDto
{
    public int? OrientationFileCode { get; set; }
    public int OrientationCode { get; set; }
    public string FileName { get; set; }
    public string FileUrl { get; set; }
    public List<OrientationsFilesSubtitleDto> OrientationsFilesSubtitles { get; set; }
}
