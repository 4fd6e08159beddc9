/*
 * Checks a project document before it is saved: the serial number and description are required and
 * length-capped, the note is only length-capped, and the country, city, category, project and
 * document type codes must be set.
 */
using FluentValidation;
using Models.Archive.Resource;
using SharedKernel.Archive;

namespace Models.Archive;

public class ProjectDocumentValidator : AbstractValidator<ProjectDocumentDto>
{
    public ProjectDocumentValidator()
    {
        RuleFor(x => x.SerialNo)
            .NotNull()
            .NotEmpty().WithMessage(ArchiveCommonRes.SerialNoRequired)
            .MaximumLength(PropertiesLengthFields.Length100);

        // Only the description has its own message for the length cap; the serial number and note
        // use FluentValidation's default length text.
        RuleFor(x => x.Description)
            .NotNull()
            .NotEmpty().WithMessage(ArchiveCommonRes.DescriptionRequired)
            .MaximumLength(PropertiesLengthFields.Length250)
            .WithMessage(ArchiveCommonRes.DescriptionExceededMaxLength);

        // The note is optional: a null note passes, and only text longer than 500 characters
        // fails.
        RuleFor(x => x.Note)
            .MaximumLength(PropertiesLengthFields.Length500);

        // NotEmpty on an int rejects 0, its default, so an unset code fails; a negative code still
        // passes.
        RuleFor(x => x.CountryCode)
            .NotEmpty().WithMessage(ArchiveCommonRes.CountryRequiredMSg);

        RuleFor(x => x.CityCode)
            .NotEmpty().WithMessage(ArchiveCommonRes.CityRequiredMSg);

        RuleFor(x => x.CategoryCode)
            .NotEmpty().WithMessage(ArchiveCommonRes.CategoryCodeRequired);

        RuleFor(x => x.ProjectCode)
            .NotEmpty().WithMessage(ArchiveCommonRes.ProjectCodeRequired);

        RuleFor(x => x.DocumentTypeCode)
            .NotEmpty().WithMessage(ArchiveCommonRes.DocumentTypeCodeRequired);

        // Checked only when both dates are given; whether they are needed depends on the
        // document type, which the service checks.
        RuleFor(x => x.EndDate)
            .GreaterThanOrEqualTo(x => x.StartDate)
            .When(x => x.StartDate.HasValue && x.EndDate.HasValue)
            .WithMessage(ArchiveCommonRes.EndDateMustGraterThanStartDate);
    }
}
