/*
 * Declares one disposable object that exposes the archive repositories, the change-saving
 * operations and the log data together, so callers reach every repository through a single
 * instance. Repositories are typed as IGenericReadRepository, IGenericRepository,
 * IGenericAuditRepository or an entity-specific repository interface.
 */
using System;
using System.Collections.Generic;
using DAL.Archive.ApplicationContext;
using DAL.Archive.IRepositories;

namespace DAL.Archive
{
    using LoggingDB;
    using Microsoft.EntityFrameworkCore;
    using System;
    using DAL.Archive.IRepositories;
    using DAL.Archive.Repositories;
    using Entities;
    using DAL.Archive.Entities;
    using static DAL.Archive.ApplicationContext.ArchiveContext;

    public interface IUnitOfWork : IDisposable
    {
        #region Log
        /// <summary>
        /// The only settable member; every repository property is get-only.
        /// </summary>
        LogData LogData { get; set; }
        #endregion
        #region Data
        IArcEmpDocumentTypeRepo<ArcEmpDocumentType> ArcEmpDocumentTypeRepo { get; }
        IArcEmpDocumentRepo<ArcEmpDocument> ArcEmpDocumentRepo { get; }
        ICommonRepo CommonRepo { get; }
        IConfigParametersRepo ConfigParameterRepository { get; }
        /// <summary>
        /// Commit returns an int, while CommitTransaction returns a list of AuditDataModel entries,
        /// the same type LogSaveChangesData accepts, so a caller can pass that result straight on.
        /// </summary>
        int Commit();
        List<AuditDataModel> CommitTransaction();
        void LogSaveChangesData(List<AuditDataModel> logEntries);
        IGenericReadRepository<City> CityRepo { get; }
        IGenericReadRepository<Country> CountryRepo { get; }
        IGenericReadRepository<UserType> UserTypeRepo { get; }
        IGenericRepository<SecurityUser> SecurityUserRepo { get; }
        IGenericReadRepository<SecurityGroup> SecurityGroupRepo { get; }
        IGenericReadRepository<Employee> EmployeeRepo { get; }
        IGenericReadRepository<Section> SectionRepo { get; }
        IGenericAuditRepository<Category> CategoryRepository { get; }
        IProjectRepo<Project> ProjectRepo { get; }
        IArcCorpDocumentTypeRepo<ArcCorpDocumentType> ArcCorpDocumentTypeRepo { get; }
        IPrivilegeGroupRepo<PrivilegeGroup> PrivilegeGroupRepo { get; }
        IProjectDocumentRepo<ProjectDocument> ProjectDocumentRepo { get; }
        IRequestDocumentRepo<RequestDocument> RequestDocumentRepo { get; }
        IGenericRepository<ProjectDocumentFile> ProjectDocumentFileRepo { get; }
        /// <summary>
        /// The public modifier on these members is allowed in C# 8 interfaces and changes nothing,
        /// since interface members are public by default.
        /// </summary>
        public IGenericAuditRepository<ArcTage> ArcTageRepository { get; }
        public IGenericAuditRepository<ArcDelegation> ArcDelegationRepository { get; }
        public IArcFileRepo<ArcFile> FileRepo { get; }
        public IArcFolderRepo<ArcFolder> ArcFolderRepo { get; }
        public IGenericRepository<ArcFolderPrivilege> ArcFolderPrivilegeRepo { get; }
        public IGenericRepository<ArcFolderPrivilegeDetail> ArcFolderPrivilegeDetailRepo { get; }
        #endregion
    }

}
