namespace SharedKernel.Global.Enum;

/// <summary>
/// Holds the namespace that ArcFolderAppService imports across assemblies (a namespace with no type is not emitted);
/// nothing in it is used.
/// </summary>
internal static class NamespaceMarker
{
}
