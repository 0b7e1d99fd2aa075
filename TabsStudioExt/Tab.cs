/*
 * Read-only description of one tab: its WPF TabItem, its extensions, whether it is selected or was
 * the previously selected tab, and its title manager. Every value is set once in the constructor.
 * The extension list is stored as given, not copied, so a change made through TabExtensions or by
 * the code that passed the list shows up in both places.
 */
using System.Collections.Generic;
using System.Windows.Controls;

namespace TabsStudioExt
{
    public class Tab
    {
        private bool isTabSelected;

        /// <summary>
        /// Set separately from isTabSelected; nothing here stops both flags from being true.
        /// </summary>
        private bool isPreviouslySelectedTab;

        private List<TabExtension> tabExtensions;

        private TabItem tabItem;

        private ITitleManager titleManager;

        public Tab(
            TabItem tabItem_,
            List<TabExtension> tabExtensions_,
            bool isTabSelected_,
            bool isPreviouslySelectedTab_,
            ITitleManager titleManager_
            )
        {
            tabItem = tabItem_;
            tabExtensions = tabExtensions_;
            isTabSelected = isTabSelected_;
            isPreviouslySelectedTab = isPreviouslySelectedTab_;
            titleManager = titleManager_;
        }

        public TabItem TabItem
        {
            get { return tabItem; }
        }

        public bool IsTabSelected
        {
            get { return isTabSelected; }
        }

        public bool IsPreviouslySelectedTab
        {
            get { return isPreviouslySelectedTab; }
        }

        public List<TabExtension> TabExtensions
        {
            get { return tabExtensions; }
        }

        public ITitleManager TitleManager
        {
            get { return titleManager; }
        }
    }
}
