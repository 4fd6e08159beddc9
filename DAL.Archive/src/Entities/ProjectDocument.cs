/*
 * A document record for a project, typed by a corporate document type. It repeats the project's
 * country, city and category codes, and has optional start and end dates and a blocked flag. It
 * also holds its stored files and the requests made against it.
 */
using System;
using System.Collections.Generic;
using SharedKernel.Global.Entities;

namespace DAL.Archive.Entities;

public partial class ProjectDocument : IAudit
{
    public int ProjectDocumentCode { get; set; }

    public string? SerialNo { get; set; }

    public string Description { get; set; } = null!;

    public string? Note { get; set; }

    public int CountryCode { get; set; }

    public int CityCode { get; set; }

    public int CategoryCode { get; set; }

    public int ProjectCode { get; set; }

    public int DocumentTypeCode { get; set; }
    /// <summary>
    /// Both dates are nullable, and the document type's StartAndEndDate flag is not enforced here.
    /// </summary>
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    public bool IsBlocked { get; set; }

    public virtual ArcCorpDocumentType DocumentType { get; set; } = null!;
    public virtual Country Country { get; set; } = null!;

    public virtual City City { get; set; } = null!;

    public virtual Category Category { get; set; } = null!;

    public virtual Project Project { get; set; } = null!;

    public virtual ICollection<ProjectDocumentFile> ProjectDocumentFiles { get; set; }
    public virtual ICollection<RequestDocument> RequestDocuments { get; set; }
    public virtual CreateModify Audit { get; set; }
}
