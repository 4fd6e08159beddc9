namespace API.AdditionalHR.RequestHelpers
{
    /// <summary>
    /// PrivilegeGroup.PrivilegeRelatedCode of a project, as DAL.Archive.PrivilegeRelated.Project.
    /// </summary>
    public enum PrivilegeRelatedEnum : byte
    {
        PROJECT = 1
    }
}
