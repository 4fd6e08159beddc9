/*
 * A city within a country, with bilingual names and the categories, projects and project documents
 * filed under it.
 */
using System.Collections.Generic;

namespace DAL.Archive.Entities;

public partial class City
{
    public int CityCode { get; set; }

    public string Name { get; set; } = null!;

    public string Arabic_Name { get; set; } = null!;

    /// <summary>
    /// By EF Core convention, this is the foreign key behind the Country navigation.
    /// </summary>
    public int CountryCode { get; set; }
    public virtual ICollection<Category> Categories { get; set; }
    public virtual ICollection<Project> Projects { get; set; }
    public virtual Country Country { get; set; } = null!;
    public virtual ICollection<ProjectDocument> ProjectDocuments { get; set; }
}
