/*
 * Contract for a component that supplies its own IStyleEditor.
 */
namespace TabsStudioExt
{
    public interface ICustomStyleEditor
    {
        IStyleEditor GetStyleEditor();
    }
}
