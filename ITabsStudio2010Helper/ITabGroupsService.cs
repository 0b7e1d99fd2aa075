using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows;

namespace ITabsStudio2010Helper
{
    /// <summary>
    /// Tells which document windows each tab group of the shell shows, and moves windows between
    /// groups. The package registers it under <see cref="STabGroupsService"/>.
    /// </summary>
    [Guid("5d225b11-c553-48d8-b241-d11169c89eb0")]
    [ComVisible(true)]
    public interface ITabGroupsService
    {
        event System.EventHandler WindowProfileChanged;

        /// <summary>
        /// Returns one entry for each group the shell can resolve, with the given EnvDTE windows
        /// that the group shows.
        /// </summary>
        List<GroupWithWindows> GroupWindows(List<FrameworkElement> groups, List<object> env_dte_windows);

        List<System.Windows.Window> GetFloatingWindows();

        void ChangeGroup(object env_dte_window, FrameworkElement from_group, FrameworkElement to_group);
    }

    /// <summary>
    /// The service type that <see cref="ITabGroupsService"/> is registered and requested under.
    /// </summary>
    [Guid("e20124ec-32b6-41a2-9719-a8b87e0f3e33")]
    [ComVisible(true)]
    public interface STabGroupsService
    {
    }
}
