namespace SharedKernel.Archive.Entities;

/// <summary>
/// Holds the namespace that DAL.Archive's TreeViewFolderModel imports across assemblies (a namespace with no type is not emitted);
/// nothing in it is used.
/// </summary>
internal static class NamespaceMarker
{
}
