/*
 * Event arguments for the context-menu and extension events. TabExtensionEventArgs mirrors
 * TabEventArgs with an extra TabExtension but does not derive from it, so a handler that expects
 * TabEventArgs cannot receive it. Each context-menu class is built from an existing args object
 * through its base copy constructor and adds a ContextMenu reference.
 */
using System;
using System.Windows.Controls;

namespace TabsStudioExt
{
    public class OpeningTabContextMenuEventArgs : TabEventArgs
    {
        private ContextMenu contextMenu;

        /// <summary>
        /// Takes the tab and group from the given args through the base copy constructor. A null
        /// tabEventArgs throws there, before contextMenu is stored.
        /// </summary>
        public OpeningTabContextMenuEventArgs(
            TabEventArgs tabEventArgs,
            ContextMenu contextMenu_
            )
            : base(tabEventArgs)
        {
            contextMenu = contextMenu_;
        }

        public ContextMenu ContextMenu
        {
            get
            {
                return contextMenu;
            }
        }
    }

    public class TabExtensionEventArgs : EventArgs
    {
        private Tabs tabs;

        private Tab tab;

        private TabExtension tabExtension;

        /// <summary>
        /// Copy constructor that reads the other instance's private fields directly;
        /// OpeningTabExtensionContextMenuEventArgs builds on it.
        /// </summary>
        public TabExtensionEventArgs(TabExtensionEventArgs tabExtensionEventArgs)
        {
            tabs = tabExtensionEventArgs.tabs;
            tab = tabExtensionEventArgs.tab;
            tabExtension = tabExtensionEventArgs.tabExtension;
        }

        public TabExtensionEventArgs(
            Tabs tabs_,
            Tab tab_,
            TabExtension tabExtension_
            )
        {
            tabs = tabs_;
            tab = tab_;
            tabExtension = tabExtension_;
        }

        public Tabs Tabs
        {
            get 
            { 
                return tabs; 
            }
        }

        public Tab Tab
        {
            get 
            { 
                return tab; 
            }
        }

        public TabExtension TabExtension
        {
            get
            {
                return tabExtension;
            }
        }
    }

    public class OpeningTabExtensionContextMenuEventArgs : TabExtensionEventArgs
    {
        private ContextMenu contextMenu;

        /// <summary>
        /// The menu is stored as given, and null is accepted.
        /// </summary>
        public OpeningTabExtensionContextMenuEventArgs(
            TabExtensionEventArgs tabExtensionEventArgs,
            ContextMenu contextMenu_
            )
            : base(tabExtensionEventArgs)
        {
            contextMenu = contextMenu_;
        }

        public ContextMenu ContextMenu
        {
            get 
            { 
                return contextMenu; 
            }
        }
    }
}
