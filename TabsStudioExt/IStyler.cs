/*
 * Contract returning namespace declarations text for a resource dictionary.
 */
namespace TabsStudioExt
{
    public interface IStyler
    {
        string GetNamespacesForResourceDictionary();
    }
}
