/*
 * Registers AutoMapper type maps between archive data-layer entities or query models and the DTOs
 * of the models layer and the shared kernel. Every map is made two-way with ReverseMap, so the
 * same pairs serve both reading entities out and turning DTOs back into entities. Paged results
 * have their own maps between PagingResult of an entity and PagingResult of a DTO, which lean on
 * the element maps declared beside them. The maps take effect once an AutoMapper configuration
 * includes this profile.
 */
using AutoMapper;

namespace BLL.Archive;

public class AutoMapping : Profile
{
    /// <summary>
    /// All maps are declared in the constructor, and members are matched by name, so a property
    /// renamed on only one side silently keeps its default unless the configuration is validated.
    /// </summary>
    public AutoMapping()
    {
        CreateMap<SharedKernel.Global.Entities.CreateModify, SharedKernel.Global.Dto.CreateModifyDto>().ReverseMap();
        CreateMap<SharedKernel.Global.Entities.Creation, SharedKernel.Global.Dto.CreationDto>().ReverseMap();
        
        CreateMap<DAL.Archive.Entities.ArcEmpDocumentType, Models.Archive.ArcEmpDocumentTypeDto>().ReverseMap();
        // The wrapper's members are mapped by name, and its item collection is converted through
        // the ArcEmpDocumentType map above; without that element map the items can't be converted.
        CreateMap<DALTATO.ExtensionMethods.Paging.PagingResult<DAL.Archive.Entities.ArcEmpDocumentType>, DALTATO.ExtensionMethods.Paging.PagingResult<Models.Archive.ArcEmpDocumentTypeDto>>().ReverseMap();

        CreateMap<DAL.Archive.Entities.Employee, SharedKernel.Global.Dto.EmployeeDto>().ReverseMap();
        CreateMap<DAL.Archive.Entities.Section, SharedKernel.Global.Dto.SectionDto>().ReverseMap();
        CreateMap<DAL.Archive.Entities.ArcEmpDocument, Models.Archive.ArcEmpDocumentDto>().ReverseMap();
        // The reverse direction lets a search request built from the Models type be turned into
        // the DAL search model the data layer queries with.
        CreateMap<DAL.Archive.Models.EmpDocumentSearchModel, Models.Archive.ArcEmpDocumentSearch>().ReverseMap();
        CreateMap<DALTATO.ExtensionMethods.Paging.PagingResult<DAL.Archive.Entities.ArcEmpDocument>, DALTATO.ExtensionMethods.Paging.PagingResult<Models.Archive.ArcEmpDocumentDto>>().ReverseMap();

        CreateMap<DAL.Archive.Models.EmpRequestSearchModel, Models.Archive.ArcEmpRequestSearch>().ReverseMap();
        // Maps are resolved after the whole profile is built, so this paging map can rely on the
        // ArchiveRequest element map declared on the next line.
        CreateMap<DALTATO.ExtensionMethods.Paging.PagingResult<DAL.Archive.Models.ArchiveRequest>, DALTATO.ExtensionMethods.Paging.PagingResult<Models.Archive.ArcEmpRequestDto>>().ReverseMap();
        CreateMap<DAL.Archive.Models.ArchiveRequest, Models.Archive.ArcEmpRequestDto>().ReverseMap();

        CreateMap<DAL.Archive.Entities.Country, Models.Archive.CountryDto>().ReverseMap();
        CreateMap<DAL.Archive.Entities.City, Models.Archive.CityDto>().ReverseMap();
        // One entity feeds several DTO shapes, and the caller picks one by destination type.
        // Mapping any of them back onto an existing Category writes only the members whose names
        // match.
        CreateMap<DAL.Archive.Entities.Category, Models.Archive.CategoryListDto>().ReverseMap();
        CreateMap<DAL.Archive.Entities.Category, Models.Archive.CategoryByIdDto>().ReverseMap();
        CreateMap<DAL.Archive.Entities.Category, Models.Archive.CategoryDto>().ReverseMap();
        CreateMap<DAL.Archive.Entities.Category, Models.Archive.CategoryGridDto>().ReverseMap();
        CreateMap<DALTATO.ExtensionMethods.Paging.PagingResult<DAL.Archive.Entities.Category>, DALTATO.ExtensionMethods.Paging.PagingResult<Models.Archive.CategoryGridDto>>().ReverseMap();

        CreateMap<DAL.Archive.Entities.ArcCorpDocumentType, Models.Archive.ArcCorpDocumentTypeDto>().ReverseMap();

        CreateMap<DAL.Archive.Entities.Project, Models.Archive.ProjectDto>().ReverseMap();
        CreateMap<DAL.Archive.Entities.ProjectDocument, Models.Archive.ProjectDocumentDto>().ReverseMap();
        CreateMap<DAL.Archive.Entities.ProjectDocumentFile, Models.Archive.ProjectDocumentFileDto>().ReverseMap();
        // The same file entity is exposed both as a project document file and as a request
        // document file.
        CreateMap<DAL.Archive.Entities.ProjectDocumentFile, Models.Archive.RequestDocumentFileDto>().ReverseMap();

        CreateMap<DAL.Archive.Entities.ArcTage, Models.Archive.ArcTageDto>().ReverseMap();
        CreateMap<DAL.Archive.Entities.ArcTage, Models.Archive.ArcTageAddEditDto>().ReverseMap();
        CreateMap<DAL.Archive.Entities.ArcTage, Models.Archive.ArcTageOutDto>().ReverseMap();
        CreateMap<DAL.Archive.Entities.ArcTage, Models.Archive.ArcTageListDto>().ReverseMap();
        CreateMap<DAL.Archive.Entities.ArcTage, Models.Archive.ArcTageGridDto>().ReverseMap();
        CreateMap<DALTATO.ExtensionMethods.Paging.PagingResult<DAL.Archive.Entities.ArcTage>, DALTATO.ExtensionMethods.Paging.PagingResult<Models.Archive.ArcTageGridDto>>().ReverseMap();

        CreateMap<DAL.Archive.Entities.ArcDelegation, Models.Archive.ArcDelegationDto>().ReverseMap();
        CreateMap<DAL.Archive.Entities.ArcDelegation, Models.Archive.ArcDelegationSaveDto>().ReverseMap();
        CreateMap<DAL.Archive.Entities.ArcDelegation, Models.Archive.ArcDelegationOutDto>().ReverseMap();
        CreateMap<DAL.Archive.Entities.ArcDelegation, Models.Archive.ArcDelegationGridDto>().ReverseMap();
        CreateMap<DALTATO.ExtensionMethods.Paging.PagingResult<DAL.Archive.Entities.ArcDelegation>, DALTATO.ExtensionMethods.Paging.PagingResult<Models.Archive.ArcDelegationGridDto>>().ReverseMap();

        CreateMap<DAL.Archive.Entities.ArcFile, Models.Archive.ArcFileDto>().ReverseMap();
        CreateMap<DAL.Archive.Entities.ArcFileTage, Models.Archive.ArcFileTageDto>().ReverseMap();

        // Folder entities and their privilege records map to DTOs that drop the Arc prefix.
        CreateMap<DAL.Archive.Entities.ArcFolder, Models.Archive.FolderDto>().ReverseMap();
        CreateMap<DAL.Archive.Entities.ArcFolderPrivilegeDetail, Models.Archive.FolderPrivilegeDetailDto>().ReverseMap();
        CreateMap<DAL.Archive.Entities.ArcFolderPrivilege, Models.Archive.FolderPrivilegeDto>().ReverseMap();

    }
}
