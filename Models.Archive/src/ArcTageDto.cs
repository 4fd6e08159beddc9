/*
 * Full tag with its file links; Audit is created with the instance, while ArcFileTages starts
 * null.
 */
using SharedKernel.Global.Dto;
using System.Collections.Generic;

namespace Models.Archive;
public class ArcTageDto
{
    public int? TageCode { get; set; }
    public string? Name { get; set; }
    public string? Description { get; set; }
    public virtual ICollection<ArcFileTageDto>? ArcFileTages { get; set; }
    public CreateModifyDto Audit { get; set; } = new();
}
