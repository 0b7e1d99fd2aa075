using System.Runtime.InteropServices;
using System.Windows;

namespace ITabsStudio2010Helper
{
    /// <summary>
    /// Hosts tab panels in tool windows of the shell. The package registers it under
    /// <see cref="STabWindowsService"/>.
    /// </summary>
    [Guid("b31877e4-2ce3-43e3-a6a4-5f32460be598")]
    [ComVisible(true)]
    public interface ITabWindowsService
    {
        void Attach(FrameworkElement view);

        void Detach(FrameworkElement view);

        void DetachAll();

        void ShowAll();
    }

    /// <summary>
    /// The service type that <see cref="ITabWindowsService"/> is registered and requested under.
    /// </summary>
    [Guid("c1e65ea6-073a-4691-8dc4-014608fb6806")]
    [ComVisible(true)]
    public interface STabWindowsService
    {
    }
}
