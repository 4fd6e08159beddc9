/*
 * Checks a ProjectDto: the names in both languages and the serial number must be present and
 * within their length caps, and a category must be chosen.
 */
using FluentValidation;
using Models.Archive.Resource;
using SharedKernel.Archive;

namespace Models.Archive;

public class ProjectValidator : AbstractValidator<ProjectDto>
{
    public ProjectValidator()
    {
        RuleFor(x => x.Name)
            .NotNull()
            .NotEmpty().WithMessage(ArchiveCommonRes.NameRequired)
            .MaximumLength(PropertiesLengthFields.Length150)
            .WithMessage(ArchiveCommonRes.NameExceededMaxLength);

        RuleFor(x => x.Arabic_Name)
            .NotNull()
            .NotEmpty().WithMessage(ArchiveCommonRes.Arabic_NameRequired)
            .MaximumLength(PropertiesLengthFields.Length150)
            .WithMessage(ArchiveCommonRes.Arabic_NameExceededMaxLength);

        // A null value fails both NotNull, with the default message, and NotEmpty, with
        // SerialNoRequired. The length cap also reports the default message.
        RuleFor(x => x.SerialNo)
            .NotNull()
            .NotEmpty().WithMessage(ArchiveCommonRes.SerialNoRequired)
            .MaximumLength(PropertiesLengthFields.Length100);

        // Country and city are taken from the category, so only the category is asked for.
        RuleFor(x => x.CategoryCode)
            .NotEmpty().WithMessage(ArchiveCommonRes.CategoryCodeRequired);
    }
}
