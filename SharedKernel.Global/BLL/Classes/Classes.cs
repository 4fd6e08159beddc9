namespace SharedKernel.BLL.Classes;

/// <summary>
/// Holds the namespace that PrivilegeGroupAppService and ProjectAppService import across assemblies (a namespace with no type is not emitted);
/// nothing in it is used.
/// </summary>
internal static class NamespaceMarker
{
}
