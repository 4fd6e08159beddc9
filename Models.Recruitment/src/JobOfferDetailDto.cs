namespace Models.Recruitment;

/// <summary>
/// The value of one offer parameter in a job offer.
/// </summary>
public class JobOfferDetailDto
{
    public int JobOfferCode { get; set; }
    public int JobOfferParameterCode { get; set; }
    public int? OrderNo { get; set; }
    public int ParameterType { get; set; }
    public string ParameterName { get; set; }
    public string ParameterNameAr { get; set; }
    public string ParameterValue { get; set; }
    public string ParameterValue2 { get; set; }
    public string ParameterValueEn { get; set; }
}
