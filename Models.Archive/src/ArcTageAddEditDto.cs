/*
 * Tag create or edit input checked by ArcTageValidator; Audit starts as an empty instance.
 */
using SharedKernel.Global.Dto;

namespace Models.Archive;
public class ArcTageAddEditDto
{
    public int? TageCode { get; set; }
    public string? Name { get; set; }
    public string? Description { get; set; }
    public CreateModifyDto Audit { get; set; } = new();

}
