/*
 * Adds "sync with Solution Explorer" actions to the Tabs Studio add-in, reachable both from tab
 * context menus and from named IDE commands. Sync wires context-menu events and forwards command
 * queries to Commands, and both paths end in CommandsImpl. CommandsImpl expands the item's folders
 * in Solution Explorer, searches its hierarchy depth-first for the matching project item and
 * selects it. The menu path relies on call order: the tab or document is stored when its menu
 * opens and read back when the item is clicked.
 */
using System;
using EnvDTE80;
using EnvDTE;
using System.Windows.Controls;
using TabsStudioExt;
using System.Windows;
using System.Windows.Media.Imaging;

namespace TabsStudioSync
{
    /// <summary>
    /// Connects the add-in's context-menu hooks and IDE command callbacks to the shared
    /// CommandsImpl. OnConnection must run before any other member, since it sets engine, dte and
    /// commands.
    /// </summary>
    public class Sync : ITabsStudioAddin, IDTCommandTarget
    {
        private ITabsStudioEngine engine;
        private DTE2 dte;
        /// <summary>
        /// Set each time a document context menu opens and read by the click handler, so it always
        /// refers to the most recently opened menu.
        /// </summary>
        private TabExtension storedTabExtension;
        private MenuItem syncTabExtensionMenuItem;
        private Tab storedTab;
        private MenuItem syncTabMenuItem;
        private CommandsImpl commandsImpl;
        private Commands commands;

        public Sync()
        {
            // Each menu item gets its own Image, because a WPF element can sit in only one visual
            // parent at a time.
            Image syncAsTabImage = new Image();
            syncAsTabImage.Source = new BitmapImage(new Uri("pack://application:,,,/Sync;component/sychronize.png"));

            Image syncAsExtImage = new Image();
            syncAsExtImage.Source = new BitmapImage(new Uri("pack://application:,,,/Sync;component/sychronize.png"));

            syncTabExtensionMenuItem = new MenuItem();
            syncTabExtensionMenuItem.Icon = syncAsExtImage;
            syncTabExtensionMenuItem.Header = "Sync document with Solution Explorer";
            syncTabExtensionMenuItem.Click += new RoutedEventHandler(SyncTabExtension);

            syncTabMenuItem = new MenuItem();
            syncTabMenuItem.Icon = syncAsTabImage;
            syncTabMenuItem.Header = "Sync tab with Solution Explorer";
            syncTabMenuItem.Click += new RoutedEventHandler(SyncTab);
        }

        public void OnConnection(ITabsStudioEngine engine_, DTE2 dte_)
        {
            engine = engine_;
            dte = dte_;
            // Subscribes to both context-menu events so the sync items can be inserted whenever a
            // menu is about to show.
            engine.OpeningTabExtensionContextMenu += new OpeningTabExtensionContextMenuEventHandler(OpeningTabExtensionContextMenu);
            engine.OpeningTabContextMenu += new OpeningTabContextMenuEventHandler(OpeningTabContextMenu);
            commandsImpl = new CommandsImpl(engine, dte);
            commands = new Commands(engine, dte, commandsImpl);
        }

        public void OnDisconnection()
        {
            // New delegate instances still unsubscribe the earlier handlers, because delegate
            // equality compares the target and method.
            engine.OpeningTabExtensionContextMenu -= new OpeningTabExtensionContextMenuEventHandler(OpeningTabExtensionContextMenu);
            engine.OpeningTabContextMenu -= new OpeningTabContextMenuEventHandler(OpeningTabContextMenu);
        }

        public void QueryStatus(string CmdName, vsCommandStatusTextWanted NeededText, ref vsCommandStatus StatusOption, ref object CommandText)
        {
            commands.QueryStatus(CmdName, NeededText, ref StatusOption, ref CommandText);
        }

        public void Exec(string CmdName, vsCommandExecOption ExecuteOption, ref object VariantIn, ref object VariantOut, ref bool Handled)
        {
            commands.Exec(CmdName, ExecuteOption, ref VariantIn, ref VariantOut, ref Handled);
        }

        private void OpeningTabExtensionContextMenu(object sender, OpeningTabExtensionContextMenuEventArgs e)
        {
            try
            {
                // The sync item is offered only when the window has a document that belongs to a
                // project. If reading these properties throws, the menu is left unchanged.
                if (e.TabExtension.Window.Document == null || e.TabExtension.Window.Document.ProjectItem == null)
                    return;
            }
            catch (Exception)
            {
                return;
            }

            storedTabExtension = e.TabExtension;
            PlaceMenuItem(syncTabExtensionMenuItem, e.ContextMenu);
        }

        private void OpeningTabContextMenu(object sender, OpeningTabContextMenuEventArgs e)
        {
            storedTab = e.Tab;
            PlaceMenuItem(syncTabMenuItem, e.ContextMenu);
        }

        private void SyncTabExtension(object sender, RoutedEventArgs e)
        {
            commandsImpl.SyncExt(storedTabExtension);
        }

        private void SyncTab(object sender, RoutedEventArgs e)
        {
            commandsImpl.SyncTab(storedTab);
        }

        /// <summary>
        /// Inserts the item directly after the entry named "OpenContainingFolder". If no such entry
        /// exists, the menu gets no sync item.
        /// </summary>
        private void PlaceMenuItem(MenuItem menuItem, ContextMenu menu)
        {
            foreach (var item in menu.Items)
            {
                if (item is Control)
                {
                    Control control = item as Control;
                    if (control.Name.Equals("OpenContainingFolder"))
                    {
                        menu.Items.Insert(menu.Items.IndexOf(item) + 1, menuItem);
                        // The break ends the loop immediately after Insert, so the foreach never
                        // advances an enumerator over the modified collection.
                        break;
                    }
                }
            }
        }
    }

    internal class CommandsImpl
    {
        private ITabsStudioEngine engine;
        private DTE2 dte;

        public CommandsImpl(ITabsStudioEngine engine_, DTE2 dte_)
        {
            engine = engine_;
            dte = dte_;
        }

        /// <summary>
        /// Entry point for the named command: syncs the selected tab of the selected group. It does
        /// nothing if either cannot be found.
        /// </summary>
        public void SyncTab()
        {
            Tab tab = FindSelectedTab();
            if (tab != null)
            {
                SyncTab(tab);
            }
        }
        public void SyncExt()
        {
            TabExtension ext = FindSelectedExt();
            if (ext != null)
            {
                SyncExt(ext);
            }            
        }

        public void SyncTab(Tab tab)
        {
            try
            {
                // Get the handle on UI Hierarchy tool window
                UIHierarchy uiHierarchy = dte.ToolWindows.SolutionExplorer;
                // Activates the Solution Explorer window before any items are selected in it.
                uiHierarchy.Parent.Activate();

                // Search through the top level objects, look for the Item
                bool isFirst = true;
                // The first item found replaces the current selection and later items are toggled
                // into it. A tab with three project files therefore ends with all three selected.
                // An extension with a null ProjectItem is skipped.
                foreach (TabExtension tabExtension in tab.TabExtensions)
                {
                    ProjectItem p = tabExtension.Window.Document.ProjectItem;
                    if (p != null)
                    {
                        ExpandProjectItemView(p);
                        UIHierarchyItem item = FindHierarchyItem(uiHierarchy.UIHierarchyItems, p);
                        if (item != null)
                        {
                            if (isFirst)
                            {
                                item.Select(vsUISelectionType.vsUISelectionTypeSelect);
                                isFirst = false;
                            }
                            else if (!item.IsSelected)
                            {
                                item.Select(vsUISelectionType.vsUISelectionTypeToggle);
                            }
                        }
                    }
                }
            }
            catch (Exception){}
        }

        /// <summary>
        /// Selects the single project item of one document, replacing the current selection.
        /// </summary>
        public void SyncExt(TabExtension ext)
        {
            try
            {
                // Get the handle on UI Hierarchy tool window
                UIHierarchy uiHierarchy = dte.ToolWindows.SolutionExplorer;
                uiHierarchy.Parent.Activate();

                // Search through the top level objects, look for the Item
                ProjectItem p = ext.Window.Document.ProjectItem;

                ExpandProjectItemView(p);
                UIHierarchyItem item = FindHierarchyItem(uiHierarchy.UIHierarchyItems, p);
                if (item != null)
                {
                    item.Select(vsUISelectionType.vsUISelectionTypeSelect);
                }
            }
            catch (Exception){}
        }

        /// <summary>
        /// Returns the first group whose IsGroupSelected is true, or null if no group is selected.
        /// </summary>
        private Tabs FindSelectedTabs()
        {
            foreach (Tabs tabs in engine.GetTabs())
            {
                if (tabs.IsGroupSelected)
                {
                    return tabs;
                }
            }
            return null;
        }

        private Tab FindSelectedTab()
        {
            Tabs tabs = FindSelectedTabs();
            if (tabs != null)
            {
                foreach (Tab tab in tabs.TabList)
                {
                    if (tab.IsTabSelected)
                    {
                        return tab;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the active extension of the selected tab, or null if there is no selected tab or
        /// none of its extensions is active.
        /// </summary>
        private TabExtension FindSelectedExt()
        {
            Tab tab = FindSelectedTab();
            if (tab != null)
            {
                foreach (TabExtension tabExtension in tab.TabExtensions)
                {
                    if (tabExtension.IsExtensionActive)
                    {
                        return tabExtension;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Searches depth-first and returns the first node whose Object is the same reference as
        /// the project item. It visits only child collections the hierarchy exposes, which is why
        /// callers expand the item's path first.
        /// </summary>
        private UIHierarchyItem FindHierarchyItem(UIHierarchyItems items, ProjectItem p)
        {
            if (items == null)
                return null;

            foreach (UIHierarchyItem item in items)
            {
                if (item.Object == p)
                    return item;

                UIHierarchyItem inner = FindHierarchyItem(item.UIHierarchyItems, p);
                if (inner != null)
                    return inner;
            }
            return null;
        }

        /// <summary>
        /// Recurses to the outermost ProjectItem ancestor before expanding anything, so expansion
        /// runs top-down. For Folder/Sub/File.cs the order is Folder, Sub, then File.cs. Recursion
        /// stops when the collection's parent is not a ProjectItem, such as a Project.
        /// </summary>
        private void ExpandProjectItemView(ProjectItem projectItem)
        {
            if (projectItem.Collection != null)
            {
                if (projectItem.Collection.Parent is ProjectItem)
                {
                    ProjectItem parent = projectItem.Collection.Parent as ProjectItem;
                    ExpandProjectItemView(parent);
                }
            }
            projectItem.ExpandView();
        }
    }

    /// <summary>
    /// Exposes the two sync actions as named IDE commands and routes execution to CommandsImpl.
    /// </summary>
    internal class Commands
    {
        private ITabsStudioEngine engine;
        private DTE2 dte;
        private CommandsImpl commandsImpl;

        public Commands(ITabsStudioEngine engine_, DTE2 dte_, CommandsImpl commandsImpl_)
        {
            engine = engine_;
            dte = dte_;
            commandsImpl = commandsImpl_;

            // When dte.Version equals "14.0", registration is skipped, but QueryStatus and Exec
            // still answer for these names.
            if (!dte.Version.Equals("14.0"))
            {
                RegisterCommands();
            }
        }

        public void QueryStatus(string CmdName, vsCommandStatusTextWanted NeededText, ref vsCommandStatus StatusOption, ref object CommandText)
        {
            // Answers only status queries that ask for no text. For any other command name,
            // StatusOption is left untouched.
            if (NeededText != vsCommandStatusTextWanted.vsCommandStatusTextWantedNone || CmdName == null)
                return;

            if (CmdName == "TabsStudio.Connect.SyncTabWithSolutionExplorer" ||
                CmdName == "TabsStudio.Connect.SyncDocumentWithSolutionExplorer")
            {
                StatusOption = (vsCommandStatus)(SupportedAndEnabled());
            }
        }

        public void Exec(string CmdName, vsCommandExecOption ExecuteOption, ref object VariantIn, ref object VariantOut, ref bool Handled)
        {
            // Handled defaults to false, so unknown names and non-default execute options leave
            // the command to other handlers.
            Handled = false;
            if (ExecuteOption != vsCommandExecOption.vsCommandExecOptionDoDefault || CmdName == null)
                return;

            // Full names carry the "TabsStudio.Connect." prefix; the bare names passed to
            // RegisterCommand lack it.
            if (CmdName == "TabsStudio.Connect.SyncTabWithSolutionExplorer")
            {
                commandsImpl.SyncTab();
                Handled = true;
            }
            if (CmdName == "TabsStudio.Connect.SyncDocumentWithSolutionExplorer")
            {
                commandsImpl.SyncExt();
                Handled = true;
            }
        }

        private void RegisterCommands()
        {
            // Named-command registration needs the Commands2 interface; if the cast fails, nothing
            // is registered.
            Commands2 cmds = dte.Commands as Commands2;
            if (cmds == null)
                return;

            RegisterCommand(cmds, engine.GetAddIn(), "SyncTabWithSolutionExplorer", "Sync Tab With Solution Explorer", "Sync Tab With Solution Explorer");
            RegisterCommand(cmds, engine.GetAddIn(), "SyncDocumentWithSolutionExplorer", "Sync Document With Solution Explorer", "Sync Document With Solution Explorer");
        }

        private void RegisterCommand(Commands2 commands, AddIn addin, string name, string buttonText, string tooltip)
        {
            try
            {
                // An empty context GUID array is passed by reference, as AddNamedCommand2
                // requires.
                object[] contextGUIDS = new object[] { };
                commands.AddNamedCommand2(addin, name, buttonText, tooltip, true, 36, ref contextGUIDS, SupportedAndEnabled(),
                    (int)vsCommandStyle.vsCommandStylePictAndText, vsCommandControlType.vsCommandControlTypeButton);
            }
            catch (ArgumentException) { }
        }

        /// <summary>
        /// Combines the Enabled and Supported flags with bitwise OR. The same value is used at
        /// registration and in QueryStatus.
        /// </summary>
        private int SupportedAndEnabled()
        {
            return (int)vsCommandStatus.vsCommandStatusEnabled | (int)vsCommandStatus.vsCommandStatusSupported;
        }
    }
}
