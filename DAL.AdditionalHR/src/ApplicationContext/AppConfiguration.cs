namespace DAL.AdditionalHR.ApplicationContext
{
    /// <summary>
    /// Folders and URLs of the orientation files of the current branch, built from static state set
    /// by Startup. The branch folders read ConnectionManager.Branch, which is null until a branch row
    /// has been loaded (BranchId header).
    /// </summary>
    public class AppConfiguration
    {
        public static string ErpPhysicalPath;
        public static string ErpPublishURL;
        public static string StringFileFormatCode => "0000000";
        public static string DCenterFolderName { get { return ConnectionManager.Branch.DCenterFolderName; } }
        public static string BranchFolder { get { return ErpPhysicalPath + "_DC/" + DCenterFolderName; } }
        /// <summary>
        /// Uploads wait in TempArchive/&lt;user code 0000000&gt;/ until saved.
        /// </summary>
        public static string TempArchiveFolder { get { return BranchFolder + "/TempArchive/"; } }
        public static string OrientationFolder { get { return BranchFolder + "/Orientation/"; } }
        public static string OrientationUrl { get { return ErpPublishURL + "_DC/" + DCenterFolderName + "/Orientation/"; } }
    }
}
