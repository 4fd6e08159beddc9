/*
 * A join row linking one file to one tag, with navigations to both.
 */
namespace DAL.Archive.Entities;

public partial class ArcFileTage
{
    public int FileTageCode { get; set; }

    public int TageCode { get; set; }

    public int FileCode { get; set; }

    public virtual ArcFile FileCodeNavigation { get; set; } = null!;

    public virtual ArcTage TageCodeNavigation { get; set; } = null!;
}
