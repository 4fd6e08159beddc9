/*
 * Row of a security group's privilege; AllUser marks access for every user of the group.
 */
namespace Models.Archive;

public class PrivilegeGroupGridDto
{
    public int PrivilegeGroupCode { get; set; }
    public int SecurityGroupCode { get; set; }
    public string? SecurityGroupName { get; set; }
    public bool AllUser { get; set; }
}
