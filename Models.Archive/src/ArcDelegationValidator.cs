/*
 * Validates a delegation save request with FluentValidation. NotNull never fails on these
 * non-nullable int and DateTime properties, so NotEmpty does the work, rejecting 0 codes and
 * default(DateTime) dates; each WithMessage applies only to the NotEmpty before it.
 */
using FluentValidation;
using Models.Archive.Resource;

namespace Models.Archive;

public class ArcDelegationValidator : AbstractValidator<ArcDelegationSaveDto>
{
    public ArcDelegationValidator()
    {
        RuleFor(x => x.UserCode)
            .NotNull()
            .NotEmpty().WithMessage(ArchiveCommonRes.UserCodeRequired);

        RuleFor(x => x.DelegatorUserCode)
            .NotNull()
            .NotEmpty().WithMessage(ArchiveCommonRes.DelegatorUserCodeRequired);

        RuleFor(x => x.FromDate)
            .NotNull()
            .NotEmpty().WithMessage(ArchiveCommonRes.FromDateRequired);

        RuleFor(x => x.ToDate)
            .NotNull()
            .NotEmpty().WithMessage(ArchiveCommonRes.ToDateRequired);

    }
}
