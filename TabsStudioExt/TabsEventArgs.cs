/*
 * Event arguments that name one tab group; the group creation and destruction handlers take them.
 */
using System;

namespace TabsStudioExt
{
    public class TabsEventArgs : EventArgs
    {
        private Tabs tabs;

        public TabsEventArgs(Tabs tabs_)
        {
            tabs = tabs_;
        }

        public Tabs Tabs
        {
            get 
            { 
                return tabs; 
            }
        }
    }
}
