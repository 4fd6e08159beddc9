/*
 * Quick-search filter narrowing questions to one setting detail, optionally by type.
 */
using SharedKernel.Global.Dto;

namespace SharedKernel.PMS;

public class AppraisalSettingDetailQuestionSearch : QuickSearchDto
{
    public int? QuestionTypeCode { get; set; }
    public int AppraisalSettingDetailCode { get; set; }
}
