/*
 * A country with bilingual names, at the top of the country, city, category and project hierarchy.
 * Each lower level also records the country code directly.
 */
using System.Collections.Generic;

namespace DAL.Archive.Entities;

public partial class Country
{
    public int CountryCode { get; set; }
    public string Name { get; set; } = null!;
    public string Arabic_Name { get; set; } = null!;
    public virtual ICollection<Category> Categories { get; set; }
    public virtual ICollection<City> Cities { get; set; }
    public virtual ICollection<Project> Projects { get; set; }
    public virtual ICollection<ProjectDocument> ProjectDocuments { get; set; }
}
