/*
 * Adds a "Close tabs to the right" item to the tab context menus and, when it is clicked, closes
 * every tab that follows the right-clicked one. Each menu-opening handler records the clicked tab
 * and its tab group, and the click handler reads them, so a click acts on the tab from the latest
 * menu opening. Closing maps each tab's automation windows to shell window frames found by
 * EnumWindowFrames, then closes them one by one and prompts to save changes. OnConnection must run
 * before any menu opens, because it creates the frame enumerator.
 */
using EnvDTE;
using EnvDTE80;
using IServiceProvider = System.IServiceProvider;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using TabsStudioExt;

namespace TabsStudioCloseRight
{
    public class CloseRight : ITabsStudioAddin
    {
        /// <summary>
        /// Closing with this flag asks the user to save unsaved changes, which lets the user cancel
        /// a close.
        /// </summary>
        private const uint CloseFrameFlags = (uint)__FRAMECLOSE.FRAMECLOSE_PromptSave;

        private ITabsStudioEngine engine;
        /// <summary>
        /// Set by whichever menu-opening handler ran last and read by the click handler; null until
        /// a menu first opens.
        /// </summary>
        private Tab storedTab;
        private Tabs storedTabs;
        private MenuItem menuItem;
        private EnumWindowFrames enumWindowFrames;

        public CloseRight()
        {
            this.menuItem = new MenuItem();
            this.menuItem.Header = "Close tabs to the right";
            this.menuItem.Click += this.OnCloseRight;
        }

        public void OnConnection(ITabsStudioEngine engine_, DTE2 dte)
        {
            this.engine = engine_;
            this.engine.OpeningTabExtensionContextMenu += this.OpeningTabExtensionContextMenu;
            this.engine.OpeningTabContextMenu += this.OpeningTabContextMenu;

            this.enumWindowFrames = new EnumWindowFrames(dte);
        }

        public void OnDisconnection()
        {
            this.engine.OpeningTabExtensionContextMenu -= this.OpeningTabExtensionContextMenu;
            this.engine.OpeningTabContextMenu -= this.OpeningTabContextMenu;
        }

        private void OpeningTabExtensionContextMenu(object sender, OpeningTabExtensionContextMenuEventArgs e)
        {
            this.storedTab = e.Tab;
            this.storedTabs = e.Tabs;
            this.PlaceMenuItem(e.ContextMenu);
        }

        private void OpeningTabContextMenu(object sender, OpeningTabContextMenuEventArgs e)
        {
            this.storedTab = e.Tab;
            this.storedTabs = e.Tabs;
            this.PlaceMenuItem(e.ContextMenu);
        }

        /// <summary>
        /// Puts the item just after the entry named CloseAllDocuments; if the menu has no such
        /// entry, the item is not added. Breaking right after Insert stops the foreach from going
        /// on over a collection it has just changed.
        /// </summary>
        private void PlaceMenuItem(ContextMenu menu)
        {
            foreach (Object item in menu.Items)
            {
                if (item is Control && (item as Control).Name.Equals("CloseAllDocuments"))
                {
                    this.menuItem.IsEnabled = this.HasTabsToTheRight();
                    menu.Items.Insert(menu.Items.IndexOf(item) + 1, this.menuItem);
                    break;
                }
            }
        }

        /// <summary>
        /// Example: with three tabs and the clicked one at index 1, 1 &lt; 2 gives true; at index
        /// 2, 2 &lt; 2 gives false.
        /// </summary>
        private bool HasTabsToTheRight()
        {
            return this.storedTabs.TabPanel2.Children.Count > 1
                && this.storedTabs.TabPanel2.Children.IndexOf(this.storedTab.TabItem) < this.storedTabs.TabPanel2.Children.Count - 1;
        }

        private void OnCloseRight(object sender, System.Windows.RoutedEventArgs e)
        {
            List<EnvDTE.Window> winsToClose = new List<EnvDTE.Window>();
            // Walks TabPanel2 in display order from the position after the clicked tab to the end;
            // a tab with several extensions adds each of its windows.
            for (int i = this.storedTabs.TabPanel2.Children.IndexOf(this.storedTab.TabItem) + 1; i < this.storedTabs.TabPanel2.Children.Count; i++)
            {
                Tab tab = this.FindTabByItem(this.storedTabs.TabPanel2.Children[i] as TabItem, this.storedTabs);
                if (tab != null)
                {
                    foreach (TabExtension e2 in tab.TabExtensions)
                    {
                        winsToClose.Add(e2.Window);
                    }
                }
            }

            // Frames are matched by reference equality of the automation Window objects, and a
            // window with no matching frame is skipped.
            List<WindowFrame> windowFrames = this.enumWindowFrames.GetWindowFrames();
            foreach (EnvDTE.Window win in winsToClose)
            {
                foreach (WindowFrame wf in windowFrames)
                {
                    if (wf.w == win)
                    {
                        var res = wf.frame.CloseFrame(CloseFrameFlags);
                        if (res == 0)
                        {
                            break; // B/c if user canceled save - will return any code except of S_OK. This will cause a cancel to close another tab
                        }
                        else
                        {
                            // A non-zero result ends the whole operation, so the tabs after a
                            // cancelled one stay open.
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Linear search through TabList; it returns null when no tab owns the item, and the caller
        /// then skips that position.
        /// </summary>
        private Tab FindTabByItem(TabItem tabItem, Tabs tabs)
        {
            foreach (Tab tab in tabs.TabList)
                if (tab.TabItem == tabItem)
                    return tab;
            return null;
        }
    }

    /// <summary>
    /// Lists the shell's document and tool window frames, each paired with its automation Window,
    /// so that an automation window can be closed through its frame.
    /// </summary>
    internal class EnumWindowFrames
    {
        private IVsUIShell uiShell;
        private const int S_OK = 0;

        public EnumWindowFrames(DTE2 dte)
        {
            // The DTE object serves as an OLE service provider to obtain the UI shell service.
            IServiceProvider provider = new ServiceProvider(dte as Microsoft.VisualStudio.OLE.Interop.IServiceProvider);
            this.uiShell = provider.GetService(typeof(SVsUIShell)) as IVsUIShell;
        }

        public List<WindowFrame> GetWindowFrames()
        {
            List<WindowFrame> result = new List<WindowFrame>();

            IEnumWindowFrames enumFrames = null;

            // Document frames come first, then tool windows, and both are added to the same list;
            // a failed enumeration leaves its set out.
            if ((this.uiShell.GetDocumentWindowEnum(out enumFrames) == S_OK) && (enumFrames != null))
                this.EnumWindows(enumFrames, result);

            if ((this.uiShell.GetToolWindowEnum(out enumFrames) == S_OK) && (enumFrames != null))
                this.EnumWindows(enumFrames, result);

            return result;
        }

        private void EnumWindows(IEnumWindowFrames enumFrames, List<WindowFrame> result)
        {
            if (enumFrames.Reset() != S_OK)
            {
                return;
            }

            // Frames are fetched one at a time into a one-element array; the loop ends when Next
            // fails or fetches nothing.
            IVsWindowFrame[] frames = new IVsWindowFrame[1];
            uint fetched;
            bool continueEnum;
            do
            {
                continueEnum = (enumFrames.Next(1, frames, out fetched) == S_OK) && (fetched == 1);
                object id;
                if (continueEnum && frames[0] != null)
                {
                    // Only frames whose extensibility object is an automation Window are kept.
                    if (frames[0].GetProperty((int)__VSFPROPID.VSFPROPID_ExtWindowObject, out id) == S_OK)
                    {
                        if (id != null)
                        {
                            Window window = id as Window;
                            if (window != null)
                                result.Add(new WindowFrame(window, frames[0]));
                        }
                    }
                }
            }
            while (continueEnum);
        }
    }

    internal class WindowFrame
    {
        public Window w;
        public IVsWindowFrame frame;
        public WindowFrame(Window w_, IVsWindowFrame frame_)
        {
            this.w = w_;
            this.frame = frame_;
        }
    };
}
