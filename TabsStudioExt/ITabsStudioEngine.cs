/*
 * Host contract that extensions talk to. It offers events for the creation, destruction and
 * renaming of tab groups, tabs and extensions, and for context-menu opening and single-tab
 * closing. It also offers queries for tab groups, settings, the add-in, corresponding files and
 * the settings directory. The context-menu events pass argument objects that hold a ContextMenu
 * reference along with the tab or extension.
 */
using EnvDTE;
using System.Windows.Controls;
using System.Collections.Generic;

namespace TabsStudioExt
{
    public interface ITabsStudioEngine
    {
        event TabExtensionCreatedEventHandler TabExtensionCreated;

        event TabExtensionDestroyedEventHandler TabExtensionDestroyed;

        event TabExtensionRenamedEventHandler TabExtensionRenamed;

        event TabCreatedEventHandler TabCreated;

        event TabDestroyedEventHandler TabDestroyed;

        event TabRenamedEventHandler TabRenamed;

        event TabsCreatedEventHandler TabsCreated;

        event TabsDestroyedEventHandler TabsDestroyed;

        event OpeningTabContextMenuEventHandler OpeningTabContextMenu;

        event OpeningTabExtensionContextMenuEventHandler OpeningTabExtensionContextMenu;

        event ClosingSingleTabEventHandler ClosingSingleTab;

        event ClosingSingleTabExtensionEventHandler ClosingSingleTabExtension;

        event System.EventHandler Initialize;

        List<Tabs> GetTabs();

        List<Tabs> ReturnTabs();

        AddIn GetAddIn();

        Settings GetSettings();

        void UpdatePresentationStyles(string key, Presentation presentation);

        /// <summary>
        /// Takes the WPF TabItem rather than the Tab wrapper; Tab.TabItem supplies that value.
        /// </summary>
        List<string> GetCorrespondingFiles(TabItem tab);

        string GetAddinSettingsDirectory();

        /// <summary>
        /// Gives the host's EnvDTE interop, which answers document queries on the running
        /// document table.
        /// </summary>
        ITabsStudio2010Helper.IEnvDTEInteropService GetInterop();
    }
}
