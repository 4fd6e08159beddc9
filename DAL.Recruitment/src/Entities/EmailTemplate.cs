/*
 * An e-mail text for one place of use (EmailForLocation); a template may be narrowed to a job's
 * general type and job type.
 */
namespace DAL.Recruitment.Entities;

public partial class EmailTemplate
{
    public int EmailTemplateCode { get; set; }
    public int EmailForLocation { get; set; }
    public int? GeneralTypeCode { get; set; }
    public int? JobTypeCode { get; set; }
    public string Subject { get; set; }
    public string Body { get; set; }
}
