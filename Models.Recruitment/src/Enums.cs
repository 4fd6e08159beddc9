namespace Models.Recruitment;

/// <summary>
/// Rec_RecruitEmployee.GenderCode; the same values as LookupItems.Genders.
/// </summary>
public enum Genders
{
    Male = 1,
    Female = 2
}

/// <summary>
/// ConfigParameter keys (ConfigKey) of the CV form settings; values are "true"/"false".
/// </summary>
public enum ConfigurationParameter
{
    Rec_DisplayBirthDate,
    ShowGender,
    IsGenderRequired,
    ShowMaritalStatus,
    ShowIdentityNumber,
    IsIdentityNumberRequired,
    ShowResidenceCity,
    Rec_DisplayCompanySize,
    Rec_DisplayCompanyDomain
}

/// <summary>
/// ConfigParameter keys of the job-offer settings; a missing key reads as false.
/// </summary>
public enum ConfigParameter
{
    Rec_DisplayGeneralQuestion,
    AddingJobOfferRequest
}

/// <summary>
/// Where an e-mail template is used (Rec_EmailTemplate.EmailForLocation).
/// </summary>
public enum EmailForLocations
{
    Upsert_JobOffer = 1
}
