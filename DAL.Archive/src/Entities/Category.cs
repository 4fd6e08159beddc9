/*
 * A project category placed under a country and a city by code, with names in two languages, an
 * active flag and audit data. It also lists the projects and project documents filed under it.
 */
using System.Collections.Generic;
using SharedKernel.Global.Entities;

namespace DAL.Archive.Entities;

public partial class Category:IAudit
{
    public int CategoryCode { get; set; }
    public string? SerialNo { get; set; }

    public string Name { get; set; } = null!;

    public string Arabic_Name { get; set; } = null!;

    public bool IsActive { get; set; }

    public int CountryCode { get; set; }

    /// <summary>
    /// CityCode and CountryCode are separate columns; nothing here checks that the city lies in the
    /// country.
    /// </summary>
    public int CityCode { get; set; }
    public virtual Country CountryNavigation { get; set; } = null!;
    public virtual City CityNavigation { get; set; } = null!;
    public virtual CreateModify Audit { get; set; }
    public virtual ICollection<Project> Projects { get; set; }

    public virtual ICollection<ProjectDocument> ProjectDocuments { get; set; }
}
