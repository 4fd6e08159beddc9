namespace API.AdditionalHR.RequestHelpers
{
    /// <summary>
    /// PrivilegeGroup.PrivilegeRelatedCode of a project (ProjectDocumentAppService reads 1).
    /// </summary>
    public enum PrivilegeRelatedEnum : byte
    {
        PROJECT = 1
    }
}
