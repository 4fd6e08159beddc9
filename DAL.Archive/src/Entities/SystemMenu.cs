/*
 * A menu entry in a tree through ParentID, naming a controller, action and HTTP method, with
 * image, order and visibility flags.
 */
using System.ComponentModel.DataAnnotations;

namespace DAL.Archive.Entities;

public partial class SystemMenu
{
    /// <summary>
    /// The key is marked by attribute, since SystemMenuCode does not fit EF Core's Id naming
    /// convention.
    /// </summary>
    [Key]
    public int SystemMenuCode { get; set; }

    public string Name { get; set; } = null!;
    public string Arabic_Name { get; set; } = null!;
    public int? ParentID { get; set; }

    public string? ControllerName { get; set; }

    public string? ActionName { get; set; }

    public string ImageURL { get; set; } = null!;

    public string? HTTPMethod { get; set; }

    public int? Sequence { get; set; }

    public bool IsVisible { get; set; }

    public bool ShowInPrivilegePage { get; set; }
}
