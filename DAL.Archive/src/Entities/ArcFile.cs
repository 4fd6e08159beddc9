/*
 * A file stored in a folder, with size, serial number and file date. Its creation and modification
 * dates are kept both as DateTime and as Hijri text. It also holds its tag links.
 */
using System;
using System.Collections.Generic;

namespace DAL.Archive.Entities;

public partial class ArcFile
{

    public int FileCode { get; set; }

    public string? FileName { get; set; }

    public int FolderCode { get; set; }

    public string? FileDescription { get; set; }

    public int FileSize { get; set; }

    public DateTime? CreationDate { get; set; }

    /// <summary>
    /// Free-text Hijri date kept beside the DateTime; nothing here keeps the two in step.
    /// </summary>
    public string? CreationDateHijri { get; set; }

    public DateTime? ModificationDate { get; set; }

    public string? ModificationDateHijri { get; set; }

    public int FileSerial { get; set; }

    public DateTime FileDate { get; set; }

    public virtual ArcFolder FolderCodeNavigation { get; set; } = null!;

    public virtual ICollection<ArcFileTage> ArcFileTages { get; set; }
}
