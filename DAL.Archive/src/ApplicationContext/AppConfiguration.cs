/*
 * Builds the branch's file-system folders and public archive URL from two process-wide base values
 * and the current request's branch, and maps the current culture to a language. An instance only
 * carries a snapshot of the branch connection string; every other member is static and recomputed
 * on each read.
 */
using System;

using System.Globalization;
using SharedKernel.Global;

namespace DAL.Archive.ApplicationContext
{
    public class AppConfiguration
    {

        /// <summary>
        /// Copies ConnectionManager.BranchConnectionString at construction, so a later
        /// SetAppConnectionString in the same flow does not update an existing instance.
        /// </summary>
        public AppConfiguration()
        {
            sqlConnectionString = ConnectionManager.BranchConnectionString;
        }
        // Static variable which holds the value 
        public static string ErpPhysicalPath;
        public static string ErpPublishURL;
        public string sqlConnectionString { get; set; }
        /// <summary>
        /// Only the culture name ar-EG, in any letter case, gives Arabic; other Arabic cultures
        /// such as ar-SA give English.
        /// </summary>
        public static Languages CurrentLanguage
        {
            get
            {
                if (CultureInfo.CurrentCulture.Name.ToLower() == "ar-eg")
                    return (Languages.Arabic); // will return Arabic code  
                return Languages.English; // will return English code  

            }
        }
        /// <summary>
        /// No separator is added: an ErpPhysicalPath of C:/erp gives C:/erp_DC, and BranchFolder
        /// then appends / and the branch folder name.
        /// </summary>
        public static string DcRootFolder { get { return ErpPhysicalPath + "_DC"; } }
        /// <summary>
        /// Reads the current flow's Branch, so it throws NullReferenceException when no branch has
        /// been loaded; every folder and URL below depends on it.
        /// </summary>
        public static string DCenterFolderName { get { return ConnectionManager.Branch.DCenterFolderName; } }
        public static string BranchFolder { get { return DcRootFolder + "/" + DCenterFolderName; } }
        public static string BranchArcCorpFolder { get { return BranchFolder + "/Archive/ArcCorp/"; } }
        public static string TempArchiveFolder { get { return BranchFolder + "/TempArchive/"; } }
        public static string ArchiveFolder { get { return BranchFolder + "/Archive/"; } }
        public static string ArchiveCompressFolder { get { return BranchFolder + "/Archive/Compress/"; } }
        public static string TempArcUploadEmpFils { get { return BranchFolder + "/TempArchive/" + "ArcUploadEmpFils"; } }
        public static string ArchiveEmployee { get { return BranchFolder + "/ArchiveEmployee"; } }
        public static string ArchiveUrl { get { return ErpPublishURL + "_DC/" + DCenterFolderName + "/Archive/"; } }
        public static string CountryCode { get { return ConnectionManager.CountryCode; } }
    }
}
