using FluentValidation;
using Models.Archive.Resource;

namespace Models.Archive;

public class ApproveDocumentValidator : AbstractValidator<ApproveDocumentDto>
{
    public ApproveDocumentValidator()
    {
        RuleFor(x => x.RequestDocumentCode)
            .NotEmpty().WithMessage(ArchiveCommonRes.MsgSelectDocoment);

        // Only Approved (1) or Refused (2) is a decision; Pending (0) is not.
        RuleFor(x => x.ApproveStatus)
            .InclusiveBetween((byte)1, (byte)2).WithMessage(ArchiveCommonRes.MsgApproveStatus);
    }
}
