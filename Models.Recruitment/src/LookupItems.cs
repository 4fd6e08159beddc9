namespace Models.Recruitment;

/// <summary>
/// Codes stored in recruitment columns.
/// </summary>
public class LookupItems
{
    /// <summary>Rec_JobOffer.OfferStatus.</summary>
    public enum OfferStatus : byte
    {
        Created,
        Accepted,
        Not_accepted,
        Canceled
    }

    /// <summary>Rec_RecruitEmployee.GenderCode; the same values as Genders.</summary>
    public enum Genders : byte
    {
        Male = 1,
        Female = 2
    }

    /// <summary>Rec_ApplyForJob.AiApprovalStatus.</summary>
    public enum AiApprovalStatus : byte
    {
        Approved = 1,
        Rejected = 2
    }
}
