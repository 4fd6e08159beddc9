namespace SharedKernel.Archive;

/// <summary>
/// Maximum text lengths of the Archive columns.
/// </summary>
public static class PropertiesLengthFields
{
    public const int Length100 = 100;
    public const int Length150 = 150;
    public const int Length250 = 250;
    public const int Length500 = 500;
}
