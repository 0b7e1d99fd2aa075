/*
 * Describes one tab group: its tabs, whether the group is selected, and its panels. The panel
 * given to the constructor is exposed as TabPanel2. TabPanel instead returns a separate TabPanel
 * that the constructor creates.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace TabsStudioExt
{
    public class Tabs
    {
        private bool isGroupSelected;

        private List<Tab> tabs;

        private Panel tabPanel2;

        private TabPanel tabPanel;

        public Tabs(Panel tabPanel_, List<Tab> tabs_, bool isGroupSelected_)
        {
            tabPanel2 = tabPanel_;
            tabs = tabs_;
            isGroupSelected = isGroupSelected_;
            // Created fresh for each instance; no children or parent are set here.
            tabPanel = new TabPanel();
        }

        public bool IsGroupSelected
        {
            get { return isGroupSelected; }
        }

        public List<Tab> TabList
        {
            get { return tabs; }
        }

        public TabPanel TabPanel
        {
            get { return tabPanel; }
        }

        public Panel TabPanel2
        {
            get { return tabPanel2; }
        }
    }
}
