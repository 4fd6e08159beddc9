/*
 * Validates tag input so Name is present and no longer than PropertiesLengthFields.Length150; each
 * WithMessage covers only the rule just before it.
 */
using FluentValidation;
using Models.Archive.Resource;
using SharedKernel.Archive;

namespace Models.Archive;
public class ArcTageValidator : AbstractValidator<ArcTageAddEditDto>
{
    public ArcTageValidator()
    {
        RuleFor(x => x.Name)
            .NotNull()
            .NotEmpty().WithMessage(ArchiveCommonRes.NameRequired)
            .MaximumLength(PropertiesLengthFields.Length150)
            .WithMessage(ArchiveCommonRes.NameExceededMaxLength);
    }
}
