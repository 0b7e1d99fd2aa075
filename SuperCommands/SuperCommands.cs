/*
 * A Tabs Studio add-in that adds two commands to the tab context menus of tabs in a super group:
 * close the group, and close every tab outside it. The context-menu handlers store the clicked tab
 * and its Tabs container, which the click handlers read later. The group's bounds come from
 * scanning the panel's children for first and last markers. The tabs in range are mapped to their
 * extension Windows, which are then closed through the shell frames found by EnumWindowFrames.
 * OnConnection must run before any command is clicked, because it creates that frame enumerator.
 */
using System;
using System.ComponentModel.Design;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using TabsStudioExt;
using TabsStudioExt.Util;
using EnvDTE;
using EnvDTE80;
using Microsoft.VisualStudio.Shell.Interop;
using Window = EnvDTE.Window;

namespace SuperCommands
{
    public class SuperCommands : ITabsStudioAddin
    {
        private ITabsStudioEngine engine;
        /// <summary>
        /// Set only while a context menu opens for a grouped tab, and read by the click handlers.
        /// </summary>
        private Tab storedTab;
        private Tabs storedTabs;
        private MenuItem menuItemCloseGroup;
        private MenuItem menuItemCloseAllButThis;
        private EnumWindowFrames enumWindowFrames;
        private SuperGroupProperties superGroupProperties;

        public SuperCommands()
        {
            menuItemCloseGroup = new MenuItem();
            menuItemCloseGroup.Header = "Close super group";
            menuItemCloseGroup.Click += OnCloseGroup;
            menuItemCloseAllButThis = new MenuItem();
            menuItemCloseAllButThis.Header = "Close all but this super group";
            menuItemCloseAllButThis.Click += OnCloseAllButThis;
            superGroupProperties = new SuperGroupProperties();
        }

        public void OnConnection(ITabsStudioEngine engine_, DTE2 dte)
        {
            engine = engine_;
            engine.OpeningTabExtensionContextMenu += OpeningTabExtensionContextMenu;
            engine.OpeningTabContextMenu += OpeningTabContextMenu;
            enumWindowFrames = new EnumWindowFrames(dte);
        }

        public void OnDisconnection()
        {
            engine.OpeningTabExtensionContextMenu -= OpeningTabExtensionContextMenu;
            engine.OpeningTabContextMenu -= OpeningTabContextMenu;
        }

        private void OpeningTabExtensionContextMenu(object sender, OpeningTabExtensionContextMenuEventArgs e)
        {
            // The items are added only when GetName returns a name for the tab item, so other tabs
            // keep their usual menu.
            if (superGroupProperties.GetName(e.Tab.TabItem) != null) {
                storedTab = e.Tab;
                storedTabs = e.Tabs;
                PlaceMenuItem(e.ContextMenu);
            }
        }

        private void OpeningTabContextMenu(object sender, OpeningTabContextMenuEventArgs e)
        {
            if (superGroupProperties.GetName(e.Tab.TabItem) != null) {
                storedTab = e.Tab;
                storedTabs = e.Tabs;
                PlaceMenuItem(e.ContextMenu);
            }
        }

        private void PlaceMenuItem(ContextMenu menu)
        {
            foreach (object item in menu.Items) {
                if (item is Control && ((Control) item).Name.Equals("CloseAllDocuments")) {
                    // If the matching item sits at index 3, the separator goes to 4, close group
                    // to 5 and close all but this to 6.
                    int i = menu.Items.IndexOf(item);
                    menu.Items.Insert(++i, new Separator());
                    menu.Items.Insert(++i, menuItemCloseGroup);
                    menu.Items.Insert(++i, menuItemCloseAllButThis);
                    // Returning here matters, because the foreach enumerator over menu.Items must
                    // not advance after the inserts.
                    return;
                }
            }
        }

        private void OnCloseGroup(object sender, RoutedEventArgs e)
        {
            try {
                List<Window> windows = new List<Window>();
                // The group covers FirstIndex through LastIndex, both inclusive.
                AddRange(windows, FirstIndex(), LastIndex());
                CloseWindows(windows);
            }
            catch (Exception ex) {
                // The exception is shown to the user instead of leaving the click handler.
                MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace, "SuperCommands (Unhandled exception)", MessageBoxButton.OK, MessageBoxImage.Stop);
            }
        }

        private void OnCloseAllButThis(object sender, RoutedEventArgs e)
        {
            try {
                List<Window> windows = new List<Window>();
                // Two ranges around the group, each skipped when the group already touches that
                // end of the panel, and both when the tab is no longer in the panel.
                if (FirstIndex() > 0)
                    AddRange(windows, 0, FirstIndex() - 1);
                // With 10 children and the group at 3..5, this closes 0..2 and 6..9.
                if (LastIndex() >= 0 && LastIndex() < storedTabs.TabPanel2.Children.Count - 1)
                    AddRange(windows, LastIndex() + 1, storedTabs.TabPanel2.Children.Count - 1);
                CloseWindows(windows);
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace, "SuperCommands (Unhandled exception)", MessageBoxButton.OK, MessageBoxImage.Stop);
            }
        }

        private int FirstIndex()
        {
            int index = storedTabs.TabPanel2.Children.IndexOf(storedTab.TabItem);
            if (index < 0)
                return -1;
            // Walks left from the clicked tab until a tab marked first is found; a marker must
            // exist at or before the start. If the tab is clicked at 5 and first is marked at 3,
            // this returns 3.
            while (!superGroupProperties.IsFirstTab(storedTabs.TabPanel2.Children[index]))
                index--;
            return index;
        }

        private int LastIndex()
        {
            int index = storedTabs.TabPanel2.Children.IndexOf(storedTab.TabItem);
            if (index < 0)
                return -1;
            // Walks right in the same way until a tab marked last is found.
            while (!superGroupProperties.IsLastTab(storedTabs.TabPanel2.Children[index]))
                index++;
            return index;
        }

        private void AddRange(List<Window> windows, int first, int last)
        {
            for (int i = first; i <= last; i++) {
                // A child with no matching Tab adds nothing. A Tab can carry several extensions,
                // and each adds its own Window.
                Tab tab = FindTabByItem(storedTabs.TabPanel2.Children[i] as TabItem, storedTabs);
                if (tab != null)
                    foreach (TabExtension tabExtension in tab.TabExtensions) 
                        windows.Add(tabExtension.Window);
            }
        }

        private void CloseWindows(List<Window> windows)
        {
            // One snapshot of the frames serves the whole close operation.
            List<WindowFrame> windowFrames = enumWindowFrames.GetWindowFrames();
            foreach (Window window in windows) {
                foreach (WindowFrame wf in windowFrames) {
                    if (wf.w == window) {
                        // SaveIfDirty saves a modified document before closing. Any nonzero result
                        // stops the loop and leaves later windows open.
                        if (wf.frame.CloseFrame((uint)__FRAMECLOSE.FRAMECLOSE_SaveIfDirty) != 0)
                            return;
                        // Only the first frame that matches each window is closed.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Matches by reference and returns null when no Tab holds the item.
        /// </summary>
        private Tab FindTabByItem(TabItem tabItem, Tabs tabs)
        {
            foreach (Tab tab in tabs.TabList) {
                if (tab.TabItem == tabItem)
                    return tab;
            }
            return null;
        }
    }
}
