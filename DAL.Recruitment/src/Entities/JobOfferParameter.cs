/*
 * An item an offer can state (salary, allowance, ...), with its input type and display order.
 */
namespace DAL.Recruitment.Entities;

public partial class JobOfferParameter
{
    public int JobOfferParameterCode { get; set; }
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
    public int ParameterType { get; set; }
    public int? OrderNo { get; set; }
}
