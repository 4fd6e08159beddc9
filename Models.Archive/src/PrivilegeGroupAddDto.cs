using SharedKernel.Global.Dto;

namespace Models.Archive;

/// <summary>
/// A security group's access to a project or document type; no user codes means all users of the
/// group.
/// </summary>
public class PrivilegeGroupAddDto
{
    public int? PrivilegeGroupCode { get; set; }
    public int EntityCode { get; set; }
    public int SecurityGroupCode { get; set; }
    public byte PrivilegeRelatedCode { get; set; }
    public List<int>? PrivilegeGroupUserDetails { get; set; }
    public CreateModifyDto Audit { get; set; } = default!;
}
