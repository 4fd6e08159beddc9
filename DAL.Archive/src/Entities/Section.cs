/*
 * An organisational section keyed by a string code under a string department code. It holds budget
 * and actual figures split by manager, normal, local and foreign, along with manager and mapping
 * codes.
 */
using System.ComponentModel.DataAnnotations;

namespace DAL.Archive.Entities;

public partial class Section
{
    public string SectionCode { get; set; }
    public string Name { get; set; }
    public string ArabicName { get; set; }
    public string DepartmentCode { get; set; }
    public string CostCenter { get; set; }
    /// <summary>
    /// Budget and actual figures here are nullable ints, while the local and foreign splits below
    /// are doubles.
    /// </summary>
    public int? Budget { get; set; }
    public int? Actual { get; set; }
    public int? CagualActual { get; set; }
    public bool? Closed { get; set; }
    public int? ActualManager { get; set; }
    public int? ActualNormal { get; set; }
    public string TempSort { get; set; }
    public int? MandatoryLocation { get; set; }
    public int? BudgetManager { get; set; }
    public int? BudgetNormal { get; set; }
    /// <summary>
    /// ManagerCode and ManagerCode2 are independent nullable codes, and neither links to Employee
    /// through a navigation.
    /// </summary>
    public int? ManagerCode { get; set; }
    public DateTime? LastTimeCheckDate { get; set; }
    public bool? AllowedCreditHours { get; set; }
    public int? OccupancyTypeCode { get; set; }
    public double? BudgetLocal { get; set; }
    public double? BudgetForeigner { get; set; }
    public double? ActualLocal { get; set; }
    public double? ActualForeigner { get; set; }
    public int? Fpcode { get; set; }
    public string Wdname { get; set; }
    public int? ProgramMappingCode { get; set; }
    public int? CollegeMappingCode { get; set; }
    public int? DepartmentMappingCode { get; set; }
    public int? ManagerCode2 { get; set; }
    public int? SectionGroupCode { get; set; }
    public string CentralCode { get; set; }
}
