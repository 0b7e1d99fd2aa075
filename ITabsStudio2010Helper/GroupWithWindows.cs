using System.Collections.Generic;
using System.Windows;

namespace ITabsStudio2010Helper
{
    /// <summary>
    /// A tab group with the document windows it shows, in the order of its visible tabs.
    /// </summary>
    public class GroupWithWindows
    {
        public FrameworkElement group;

        public List<WindowInfo> windows;
    }

    /// <summary>
    /// One EnvDTE window of a group with its state in that group.
    /// </summary>
    public class WindowInfo
    {
        public object env_dte_window;

        public bool focused;

        public bool selected;

        public bool last_active_document;

        public bool preview;
    }
}
