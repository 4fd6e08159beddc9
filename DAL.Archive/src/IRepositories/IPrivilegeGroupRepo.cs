/*
 * Declares create, read, update and delete for privilege groups, where PrivilegeGroup is a type
 * parameter. Edit takes the group together with its user detail rows. Removal can also go by
 * entity code and a byte code.
 */
using DAL.Archive.Entities;

namespace DAL.Archive.IRepositories
{
    public interface IPrivilegeGroupRepo<PrivilegeGroup> : IDisposable
    {
        IQueryable<PrivilegeGroup> GetAllQueryable();
        PrivilegeGroup GetById(int id);
        void Add(PrivilegeGroup entity);
        void Edit(PrivilegeGroup entity, List<PrivilegeGroupUserDetail> privilegeGroupUserDetails);
        void Remove(PrivilegeGroup entity);
        List<int> GetListPrivilegeGroupUserCode(int id);

        void RemoveByEntityCode(int entityCode, byte privilegeRelatedCode);
    }
}
