// Stand-in for Visual Studio's EnvDTE window class, not the real one: the package only casts
// windows to it and reads the rest by reflection, which finds nothing on this stand-in.
namespace Microsoft.VisualStudio.Platform.WindowManagement.DTE
{
    public class WindowBase
    {
    }
}
