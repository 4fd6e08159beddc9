/*
 * Ties a security group to an entity code and a byte PrivilegeRelatedCode. It carries an AllUser
 * flag, audit data and per-user detail rows.
 */
using SharedKernel.Global.Entities;

namespace DAL.Archive.Entities
{
    public class PrivilegeGroup:IAudit
    {
        public int PrivilegeGroupCode { get; set; }
        public int EntityCode { get; set; }
        public int SecurityGroupCode { get; set; }
        public bool AllUser { get; set; }
        public byte PrivilegeRelatedCode { get; set; }
        public virtual CreateModify Audit { get; set; }
        public SecurityGroup SecurityGroup { get; set; }
        public virtual ICollection<PrivilegeGroupUserDetail> PrivilegeGroupUserDetails { get; set; }
    }
}
