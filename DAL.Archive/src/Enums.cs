/*
 * Holds the archive module's numeric codes: user roles, file classifications, privilege codes,
 * privilege targets and request statuses, plus the config parameter key names and the SQL template
 * used to read one of them.
 */
namespace DAL.Archive
{
    /// <summary>
    /// Values are explicit, so declaration order does not set them: SectionManager2 and
    /// DirectManager2 are listed second and third but carry 41 and 42, after EmployeeRequest at 40.
    /// </summary>
    public enum UserTypeEnum
    {
        /// <summary>
        /// Employee is 0, so it is also default(UserTypeEnum) and the value of any unassigned field
        /// of this type.
        /// </summary>
        Employee = 0,
        SectionManager2 = 41,
        DirectManager2 = 42,
        SectionManager = 1,
        DirectManager = 2,
        HRManager = 10,                         //مدير الموارد البشريه
        FCManager = 11,                         // مدير الشئون المالية
        GM = 12,                                // المدير العام
        CEO = 13,                               // رئيس مجلس الادارة
        SpecifiedUser = 15,
        DepartmentManager = 16,                 // مدير الادارة
        DivisionManager = 17,                   // مدير القسم
        LocationManager = 18,                   // مدير الموقع
        OtherSectionManager = 19,               // مدير قسم اخر
        OtherDepartmentManager = 20,            // مدير ادارة اخرى
        OtherDivisionManager = 21,              // مدير قسم اخر
        StoreKeeper = 22,                       //أمين المخزن
        DivisionPersonalManager = 23,       //مدير شئون العاملين
        DivisionHRManager = 24,             //مدير الموارد البشرية
        DivisionChiefAccountant = 25,       //مدير الحسابات
        DivisionFinancialControler = 26,    //مدير المراقبة المالية
        DivisionGeneralManager = 27,        //المدير العام
        GovernmentRelationsOfficer = 28,    //موظف علاقات حكومية
        DirectorOfHumanResources = 29,      //مدير الشئون الادارية
        Org4 = 30,
        Org5 = 31,
        Org6 = 32,
        Org7 = 33,
        Org8 = 34,
        Org9 = 35,
        GeneralType = 36,                   //المستخدم العام 
        ProjectManager = 37,                   //مدير مشروع 
        Accountant = 38, //محاسب
        PayrollDivisionManager = 39,//مدير قسم الرواتب
        EmployeeRequest = 40 //طلب موظف                  
    }

    /// <summary>
    /// Starts at 1, so the default value 0 matches no named member; the same holds for
    /// PrivilegeRelated.
    /// </summary>
    public enum UsersFilesClassifyEnum
    {
        ArchiveCorp = 1,
        RequestsManageDocuments = 2,
        ApproveDocuments = 3
    }
    /// <summary>
    /// Codes are in the 9000s but neither contiguous nor ordered by region; Enum.GetValues returns
    /// them sorted by value, not in this declaration order.
    /// </summary>
    public enum ArchivePrivileges
    {
        //Archive Privilege
        #region UsersFilesArchiveView
        UsersFilesArchiveView = 9002,
        #endregion
        #region Folder_Manage_Privilege
        FolderAdd = 9003,
        FolderEdit = 9004,
        FolderDelete = 9005,
        FolderSave = 9006,
        FileAdd = 9007,
        FileEdit = 9008,
        FileDelete = 9009,
        FileSave = 9010,
        /// <summary>
        /// FolderPrivilegeAdd is 9044, well above the other folder and file codes, which run from
        /// 9003 to 9010.
        /// </summary>
        FolderPrivilegeAdd = 9044,
        #endregion
        #region UsersArchiveStorageCapacity
        UsersArchiveStorageCapacityView = 9012,
        StorageCapacitySave = 9013,
        #endregion
        #region Category
        CategoryView = 9050,
        CategoryAdd = 9051,
        CategoryEdit = 9052,
        CategoryDelete = 9053,
        CategorySave = 9054,
        #endregion
        #region Project
        ProjectView = 9058,
        ProjectAdd = 9059,
        ProjectEdit = 9060,
        ProjectDelete = 9061,
        ProjectSave = 9062,
        #endregion
        #region ArcCorpDocumentType
        ArcCorpDocumentTypeView = 9064,
        ArcCorpDocumentTypeAdd = 9065,
        ArcCorpDocumentTypeEdit = 9066,
        ArcCorpDocumentTypeDelete = 9067,
        ArcCorpDocumentTypeSave = 9068,
        #endregion
        #region ProjectDocument
        ProjectDocumentView = 9070,
        ProjectDocumentAdd = 9071,
        ProjectDocumentEdit = 9072,
        ProjectDocumentDelete = 9073,
        ProjectDocumentSave = 9074,
        #endregion
        #region DocumentModificationRequest
        /// <summary>
        /// Declared first but numbered 9082, after RequestDocumentSave at 9081; the approve codes
        /// in this region, 9077 and 9078, are lower than both.
        /// </summary>
        DocumentModificationRequestSave=9082,
        RequestDocumentView = 9080,
        RequestDocumentSave = 9081,
        ApproveDocumentView = 9077,
        ApproveDocumentSave = 9078,
        #endregion
        #region ArcEmpDocumentType
        ArcEmpDocumentTypeView = 9019,
        ArcEmpDocumentTypeAdd = 9020,
        ArcEmpDocumentTypeEdit = 9021,
        ArcEmpDocumentTypeDelete = 9022,
        ArcEmpDocumentTypeSave = 9023,
        #endregion
        #region ArcEmpDocument
        ArcEmpDocumentView = 9025,
        ArcEmpDocumentAdd = 9026,
        ArcEmpDocumentEdit = 9027,
        ArcEmpDocumentDelete = 9028,
        ArcEmpDocumentSave = 9029,
        ArcEmpDocumentImportEmployeefile = 9030,
        ArcShowDocumentTypeNotAvailable = 9031,
        ArcViewEmployeeRequest = 9045,
        ArcViewUsersTermsAndCondition = 9046,
        #endregion
        #region ArcDelegation
        ArcDelegationView = 9033,
        ArcDelegationAdd = 9034,
        ArcDelegationEdit = 9035,
        ArcDelegationDelete = 9036,
        ArcDelegationSave = 9037,
        #endregion
        #region ArcTage
        ArcTageView = 9039,
        ArcTageAdd = 9040,
        ArcTageEdit = 9041,
        ArcTageDelete = 9042,
        ArcTageSave = 9043,
        #endregion


    }
    public enum PrivilegeRelated
    {
        Project = 1,
        DecomentType = 2
    }
    /// <summary>
    /// Pending is 0, so a field of this type left unassigned holds Pending.
    /// </summary>
    public enum RequestDocomentStatus
    {
        Pending = 0,
        Approved = 1,
        Refused = 2
    }
    /// <summary>
    /// Each key is produced with nameof, so its string equals the constant's own name; renaming a
    /// constant changes the key that gets looked up.
    /// </summary>
    public static class ConfigParametersKeys
    {

        public const string WFStartUserTypeIndex = nameof(WFStartUserTypeIndex);
        public const string WFMaxUserTypeIndex = nameof(WFMaxUserTypeIndex);
        public const string ArcMaxStorageSizeForUserArchive = nameof(ArcMaxStorageSizeForUserArchive);
        public const string ArcFolderPrivilege = nameof(ArcFolderPrivilege);

        /// <summary>
        /// The {0} placeholder takes a key through string.Format and sits inside quotes:
        /// string.Format(QueryGetConfigParameterValueByKey, ArcFolderPrivilege) gives SELECT
        /// ConfigValue FROM ConfigParameter WHERE ConfigKey='ArcFolderPrivilege'.
        /// </summary>
        public const string QueryGetConfigParameterValueByKey = "SELECT ConfigValue FROM ConfigParameter WHERE ConfigKey='{0}'";
    }
}
