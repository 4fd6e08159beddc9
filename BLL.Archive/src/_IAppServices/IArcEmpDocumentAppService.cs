/*
 * Contract for employee archive documents, mostly asynchronous. Reads come by id, by employee and
 * type, as a paged search, for an employee profile, and as per-type counts. Save has a single form
 * that returns an int and takes an id defaulting to 0, and a batch form.
 */
using Models.Archive;
using SharedKernel.Archive;
using SharedKernel.Global.Dto;
using DALTATO.ExtensionMethods.Paging;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BLL.Archive._IAppServices
{
    public interface IArcEmpDocumentAppService : ILogData
    {
        Task<ArcEmpDocumentDto> GetById(int id, int? userCode);
        IList<ArcEmpDocumentDto> GetAll(int employeeCode, int documentTypeCode, bool showDocumentNotAvailable, int userCoe);
        PagingResult<ArcEmpDocumentGridDto> GetAllEmpDocument(ArcEmpDocumentSearch search);
        Task<IList<ArcEmpDocumentDto>> GetForEmployeeProfile(int employeeCode, int documentTypeCode, bool showDocumentNotAvailable);
        Task<int> Save(ArcEmpDocumentDto model, int actionBy, int id = 0);
        Task Save(List<ArcEmpDocumentDto> model, int actionBy);
        Task<int> Remove(int id);
        List<ArcEmpDocumentTypeCountDto> GetArcEmpDocumentType(int employeeCode);
    }
}
