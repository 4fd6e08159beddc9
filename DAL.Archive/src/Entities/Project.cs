/*
 * A project filed under a country, a city and a category. Each is held both as an integer code and
 * as a navigation, alongside bilingual names, an active flag, audit data and the project's
 * documents.
 */
using System.Collections.Generic;
using SharedKernel.Global.Entities;

namespace DAL.Archive.Entities;

public partial class Project : IAudit
{
    public int ProjectCode { get; set; }
    public string? SerialNo { get; set; }
    public string Name { get; set; } = null!;
    public string Arabic_Name { get; set; } = null!;
    public bool IsActive { get; set; }

    public int CountryCode { get; set; }

    public int CityCode { get; set; }
    /// <summary>
    /// The three codes are independent columns; nothing here keeps them in line with the category's
    /// own country and city.
    /// </summary>
    public int CategoryCode { get; set; }
    public virtual Country Country { get; set; } = null!;
    public virtual City City { get; set; } = null!;
    public virtual Category Category { get; set; } = null!;
    public virtual ICollection<ProjectDocument> ProjectDocuments { get; set; }
    public virtual CreateModify Audit { get; set; }
}
