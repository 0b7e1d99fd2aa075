/*
 * Two add-in contracts with the same lifecycle: OnConnection hands over the engine and the DTE2
 * automation object, and OnDisconnection ends the connection. The second contract's OnConnection
 * also receives the Visual Studio package.
 */
namespace TabsStudioExt
{
    using EnvDTE80;

    public interface ITabsStudioAddin
    {
        void OnConnection(ITabsStudioEngine engine, DTE2 dte);
        void OnDisconnection();
    }

    public interface ITabsStudioAddin2
    {
        void OnConnection(ITabsStudioEngine engine, DTE2 dte, Microsoft.VisualStudio.Shell.Interop.IVsPackage package);
        void OnDisconnection();
    }
}
