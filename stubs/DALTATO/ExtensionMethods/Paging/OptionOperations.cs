// Stand-in for the maker's paging option operations (DALTATO.ExtensionMethods.Paging.OptionOperations).
// Callers import the namespace and use nothing from it; a namespace exists in an assembly only through a type.
namespace DALTATO.ExtensionMethods.Paging.OptionOperations
{
    internal static class NamespaceAnchor
    {
    }
}
