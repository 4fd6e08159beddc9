/*
 * Checks an OrientationsQuestionDto: the question text in each language is required and at most
 * 500 characters. These rules do not check the question type or orientation codes.
 */
using FluentValidation;
using Models.AdditionalHR.Resource;

namespace Models.AdditionalHR.Orientations;
public class OrientationsQuestionValidator : AbstractValidator<OrientationsQuestionDto>
{
    public OrientationsQuestionValidator()
    {
        RuleFor(x => x.Question)
            .NotEmpty().WithMessage(OrientationRes.QuestionRequired)
            .MaximumLength(500).WithMessage(OrientationRes.QuestionExceededMaxLength);
        RuleFor(x => x.Arabic_Question)
            .NotEmpty().WithMessage(OrientationRes.Arabic_QuestionRequired)
            .MaximumLength(500).WithMessage(OrientationRes.Arabic_QuestionExceededMaxLength);
    }
}
