namespace DAL.Archive.Enums;

/// <summary>
/// PrivilegeGroup.PrivilegeRelatedCode of a project (ProjectDocumentAppService reads 1).
/// </summary>
public enum ArchiveEntityCodeEnum : byte
{
    Project = 1
}
