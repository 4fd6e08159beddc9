/*
 * The value of one offer parameter in a job offer (one row per offer and parameter).
 */
namespace DAL.Recruitment.Entities;

public partial class JobOfferDetail
{
    public int JobOfferCode { get; set; }
    public int JobOfferParameterCode { get; set; }
    public string? ParameterValue { get; set; }
    public string? ParameterValue2 { get; set; }
    public string? ParameterValueEn { get; set; }
}
