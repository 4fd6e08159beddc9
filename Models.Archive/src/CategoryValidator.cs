/*
 * Checks a CategoryDto: the names in both languages and the serial number are required and
 * length-capped, and the country and city codes must be non-zero.
 */
using FluentValidation;
using Models.Archive.Resource;
using SharedKernel.Archive;

namespace Models.Archive;

public class CategoryValidator : AbstractValidator<CategoryDto>
{
    public CategoryValidator()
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

        // The length cap has no message of its own, so an overlong serial number reports
        // FluentValidation's default text.
        RuleFor(x => x.SerialNo)
            .NotNull()
            .NotEmpty().WithMessage(ArchiveCommonRes.SerialNoRequired)
            .MaximumLength(PropertiesLengthFields.Length100);

        // For an int, NotEmpty treats 0 as empty, so an omitted code fails with its message.
        RuleFor(x => x.CountryCode)
            .NotEmpty().WithMessage(ArchiveCommonRes.CountryRequiredMSg);

        // As with CountryCode, 0 counts as empty. These rules do not check whether the city
        // belongs to the country.
        RuleFor(x => x.CityCode)
            .NotEmpty().WithMessage(ArchiveCommonRes.CityRequiredMSg);
    }
}
