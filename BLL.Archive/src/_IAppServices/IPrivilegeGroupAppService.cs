/*
 * Contract for privilege groups: grid rows for an entity code and a byte code, the int codes of a
 * group's users, add, edit, and removal returning an int.
 */
using DAL.Archive;
using Models.Archive;

using SharedKernel.Global.Dto;

using System.Collections.Generic;

namespace BLL.Archive._IAppServices
{
    public interface IPrivilegeGroupAppService : ILogData
    {
        List<PrivilegeGroupGridDto> GetAllGridPrivilegeGroup(int entityCode, byte privilegeRelatedCode);
        List<int> GetListPrivilegeGroupUserCode(int privilegeGroupCode);
        void AddPrivilegeGroup(PrivilegeGroupAddDto dto);
        void EditPrivilegeGroup(PrivilegeGroupAddDto dto);
        int RemovePrivilegeGroup(int privilegeGroupCode);

    }
}
