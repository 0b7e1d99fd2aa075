/*
 * Event arguments that name one tab and the tab group holding it.
 */
using System;

namespace TabsStudioExt
{
    public class TabEventArgs : EventArgs
    {
        private Tabs tabs;

        private Tab tab;

        /// <summary>
        /// Copies both references from another instance so that subclasses such as
        /// OpeningTabContextMenuEventArgs can build on an existing args object. A null argument
        /// throws NullReferenceException.
        /// </summary>
        public TabEventArgs(TabEventArgs tabEventArgs)
        {
            tabs = tabEventArgs.tabs;
            tab = tabEventArgs.tab;
        }

        public TabEventArgs(Tabs tabs_, Tab tab_)
        {
            tabs = tabs_;
            tab = tab_;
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
    }
}
