/*
 * Contract for archive files: a user's storage ceiling and used size, lookup by id or folder,
 * removal, and a batch save of files with tags, stamped with actor and client time.
 */
using DAL.Archive;
using DAL.Archive.Tables;
using Models.Archive;
using DAL.Archive.Models;
using SharedKernel.Archive;
using System;
using System.Collections.Generic;

namespace BLL.Archive._IAppServices
{
    public interface IArcFileAppService : ILogData
    {
        decimal GetMaxStorageForUser(int userCode);
        decimal GetFileSizeForEachUser(int userCode);
        ArcFileDto GetById(int id);
        void Save(List<ArcFileDto> lstFiles , List<ArcTageDto> lstTages ,int actionBy ,DateTime clientDateTime);
        void Remove(int id);
        List<ArcFileDto> GetByFolderCode(int folderCode);
    }
}
