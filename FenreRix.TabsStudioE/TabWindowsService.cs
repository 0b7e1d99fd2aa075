using ITabsStudio2010Helper;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using System.Windows;

namespace FenreRix.TabsStudioE
{
    public class TabWindowsService : ITabWindowsService, STabWindowsService
    {
        private Package package;
        /// <summary>
        /// The highest tool window ID ever used. -1 means none has been used yet.
        /// </summary>
        private int maxUsedId = -1;

        public TabWindowsService(Package package_)
        {
            package = package_;
        }

        public void Attach(FrameworkElement view)
        {

            // Checks IDs up to one past the highest used one, so there is always a fresh window
            // when all existing ones are full.
            for (int id = 0; id <= maxUsedId + 1; id++)
            {
                //Note: this is not a collection of tool windows. Every call makes creation.
                TabsToolWindow w = package.FindToolWindow(typeof(TabsToolWindow), id, true) as TabsToolWindow;
                // With create set to true, w is taken to be non-null.
                if (w.IsEmpty())
                {
                    w.SetContent(view);
                    IVsWindowFrame windowFrame = w.Frame as IVsWindowFrame;
                    if (windowFrame != null)
                        windowFrame.Show();
                    // maxUsedId only ever grows; closed windows are reused by being empty, not by
                    // shrinking the range.
                    if (id > maxUsedId)
                        maxUsedId = id;
                    return;
                }
            }
        }

        public void Detach(FrameworkElement view)
        {
            // Passing false keeps missing windows from being created. Only the first window
            // holding this view is cleared.
            for (int id = 0; id <= maxUsedId; id++)
            {
                //Note: this is not a collection of tool windows. Every call makes creation.
                TabsToolWindow w = package.FindToolWindow(typeof(TabsToolWindow), id, false) as TabsToolWindow;
                if (w != null && w.IsEqual(view))
                {
                    w.SetContent(null);
                    return;
                }
            }
        }

        public void DetachAll()
        {
            for (int id = 0; id <= maxUsedId; id++)
            {
                //Note: this is not a collection of tool windows. Every call makes creation.
                TabsToolWindow w = package.FindToolWindow(typeof(TabsToolWindow), id, false) as TabsToolWindow;
                if (w != null)
                {
                    w.SetContent(null);
                }
            }
        }

        public void ShowAll()
        {
            for (int id = 0; id <= maxUsedId; id++)
            {
                //Note: this is not a collection of tool windows. Every call makes creation.
                TabsToolWindow w = package.FindToolWindow(typeof(TabsToolWindow), id, false) as TabsToolWindow;
                if (w != null)
                {
                    IVsWindowFrame windowFrame = w.Frame as IVsWindowFrame;
                    if (windowFrame != null)
                        windowFrame.Show();
                }
            }
        }
    }
}
