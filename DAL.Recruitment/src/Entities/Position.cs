/*
 * The ERP's positions (job titles), keyed by a text code.
 */
namespace DAL.Recruitment.Entities;

public partial class Position
{
    public string PositionCode { get; set; }
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
    public string? JobRequirementsAr { get; set; }
    public string? JobRequirementsEn { get; set; }
}
