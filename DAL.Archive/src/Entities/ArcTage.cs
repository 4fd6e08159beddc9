/*
 * A named tag with a description and audit data. Files are linked to it through ArcFileTage rows.
 */
using System.Collections.Generic;

namespace DAL.Archive.Entities;

using SharedKernel.Global.Entities;

public partial class ArcTage:IAudit
{
    public int TageCode { get; set; }

    public string Name { get; set; } = null!;

    public string Description { get; set; } = null!;
    public virtual CreateModify Audit { get; set; }

    public virtual ICollection<ArcFileTage> ArcFileTages { get; set; }
}
