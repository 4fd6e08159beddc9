namespace SharedKernel.Archive;

/// <summary>
/// Schemas of the Archive tables.
/// </summary>
public static class DatabaseSettingsFields
{
    public const string ArchivecompanySchema = "ArcCorp";
    public const string DboSchema = "dbo";
}
