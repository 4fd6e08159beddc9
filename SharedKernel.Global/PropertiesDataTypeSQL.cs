namespace SharedKernel.Global;

/// <summary>
/// SQL column types named in the entity configurations.
/// </summary>
public static class PropertiesDataTypeSQL
{
    public const string DataTypeDateTime = "datetime";
}
