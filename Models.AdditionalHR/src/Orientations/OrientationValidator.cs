/*
 * Checks an OrientationDto: the name in each language is required and at most 250 characters, and
 * the display duration must be positive. Messages come from OrientationRes.
 */
using FluentValidation;
using Models.AdditionalHR.Resource;

namespace Models.AdditionalHR.Orientations;
public class OrientationValidator : AbstractValidator<OrientationDto>
{
    public OrientationValidator()
    {
        RuleFor(x => x.Name)
            .NotEmpty().WithMessage(OrientationRes.NameRequired)
            .MaximumLength(250).WithMessage(OrientationRes.NameExceededMaxLength);
        RuleFor(x => x.Arabic_Name)
            .NotEmpty().WithMessage(OrientationRes.Arabic_NameRequired)
            .MaximumLength(250).WithMessage(OrientationRes.Arabic_NameExceededMaxLength);
        // A value of 0 or less fails, so an orientation is shown for at least one day after
        // hiring.
        RuleFor(x => x.DurationDisplayOrientation)
            .GreaterThan(0).WithMessage(OrientationRes.DurationDisplayOrientationRequired);
    }
}
