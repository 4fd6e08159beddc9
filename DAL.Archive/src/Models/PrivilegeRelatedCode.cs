namespace DAL.Archive.Models;

/// <summary>
/// PrivilegeGroup.PrivilegeRelatedCode of a corporate document type, as PrivilegeRelated.DecomentType.
/// </summary>
public enum PrivilegeRelatedCode : byte
{
    DocumentType = 2
}
