namespace DAL.Archive.Models;

/// <summary>
/// PrivilegeGroup.PrivilegeRelatedCode of a corporate document type (ProjectDocumentAppService reads 2).
/// </summary>
public enum PrivilegeRelatedCode : byte
{
    DocumentType = 2
}
