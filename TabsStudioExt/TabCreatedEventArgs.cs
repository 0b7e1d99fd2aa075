/*
 * Event data that carries a WPF tab panel and one of its tab items to subscribers, fixed at
 * construction and exposed through read-only getters.
 */
using EnvDTE;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;


namespace TabsStudioExt
{
    public class TabCreatedEventArgs : EventArgs
    {
        private readonly TabPanel tabPanel;
        private readonly TabItem tabItem;

        /// <summary>
        /// Stores both arguments as given, with no null check; the readonly fields keep them
        /// unchanged afterward.
        /// </summary>
        public TabCreatedEventArgs(TabPanel tabPanel_, TabItem tabItem_)
        {
            this.tabPanel = tabPanel_;
            this.tabItem  = tabItem_;
        }

        public TabPanel TabPanel
        {
            get { return tabPanel; }
        }

        public TabItem TabItem
        {
            get { return tabItem; }
        }
    }
}
