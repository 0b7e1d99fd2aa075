// Stand-in for Visual Studio's floating window (a host window that holds undocked tab groups),
// not the real one: the package only lists them as WPF windows.
namespace Microsoft.VisualStudio.PlatformUI.Shell.Controls
{
    public class FloatingWindow : System.Windows.Window
    {
    }
}
