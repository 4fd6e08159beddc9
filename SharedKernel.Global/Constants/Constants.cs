namespace SharedKernel.Global.Constants;

/// <summary>
/// Holds the namespace that the Archive data layer imports across assemblies (a namespace with no
/// type is not emitted); nothing in it is used.
/// </summary>
internal static class NamespaceMarker
{
}
