/*
 * Rejects a document request save unless RequestDocumentFiles holds at least one entry; the Must
 * predicate rechecks null before reading Count.
 */
using FluentValidation;
using Models.Archive.Resource;

namespace Models.Archive;

public class RequestDocumentSaveValidator : AbstractValidator<RequestDocumentSaveDto>
{
    public RequestDocumentSaveValidator()
    {
        RuleFor(x => x.RequestDocumentFiles)
                .NotNull()
                .Must(details => details != null && details.Count > 0).WithMessage(ArchiveCommonRes.MsgSelectDocoment);
    }
}
