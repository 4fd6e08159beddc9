using SharedKernel.Global.Dto;

namespace Models.Recruitment;

/// <summary>
/// CV bank search: the quick text, or the filters. SrchOfflineAndOnline 1 = offline CVs only,
/// 2 = online only, anything else = both.
/// </summary>
public class CVBankSearchDto : QuickSearchDto
{
    public int? SrchNationalityCode { get; set; }
    public int? SrchCountryCode { get; set; }
    public int? SrchCityCode { get; set; }
    public int? SrchVisaStatusCode { get; set; }
    public byte? SrchMaritalCode { get; set; }
    public int? SrchMilitaryCode { get; set; }
    public int SrchOfflineAndOnline { get; set; }
    public string SrchPositionCode { get; set; }
}
