/*
 * One user code listed under a privilege group, with a link back to that group.
 */
namespace DAL.Archive.Entities
{
    public class PrivilegeGroupUserDetail
    {
        public int PrivilegeGroupDetailUserCode { get; set; }
        public int PrivilegeGroupCode { get; set; }
        public int UserCode { get; set; }
        public PrivilegeGroup PrivilegeGroup { get; set; }
    }
}
