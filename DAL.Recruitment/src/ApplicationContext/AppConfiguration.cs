namespace DAL.Recruitment.ApplicationContext
{
    /// <summary>
    /// Recruitment folder and URL paths of the current branch, built from static state that must be
    /// set before first use. Files live under ErpPhysicalPath + "_DC/" + the branch's data-center
    /// folder: uploads in TempArchive/{user 0000000}/, CVs in Recruitment/PersonalData/{0000000}/,
    /// offer files in Recruitment/JobOffer/{0000000}/.
    /// </summary>
    public class AppConfiguration
    {
        public static string ErpPhysicalPath;
        public static string ErpPublishURL;
        public static string StringRecruitFileFormatCode => "0000000";
        public static string DcRootFolder => ErpPhysicalPath + "_DC";
        /// <summary>
        /// Throws NullReferenceException while no branch row has been loaded.
        /// </summary>
        public static string DCenterFolderName => ConnectionManager.Branch.DCenterFolderName;
        public static string BranchFolder => DcRootFolder + "/" + DCenterFolderName;
        public static string TempArchiveFolder => BranchFolder + "/TempArchive/";
        public static string CurrentUserFolderName => ConnectionManager.ActionBy.ToString(StringRecruitFileFormatCode);
        public static string RecruitmentFolder => BranchFolder + "/Recruitment";
        public static string RecruitmentFolderJobOffer => RecruitmentFolder + "/JobOffer";
        public static string RecruitmentFolderJobOfferSignature => RecruitmentFolder + "/JobOfferSignature";
        public static string RecruitmentUrl => ErpPublishURL + "_DC/" + DCenterFolderName + "/Recruitment";
    }
}
