/*
 * Marks the first and last tab of each run of same-group MVC tabs in a panel by setting
 * super-group properties on the tabs. UpdateProperties rebuilds every marker after a tab moves.
 * UpdateDeletedProperties patches only the neighbours of a closing tab. Tabs carrying this class's
 * super-group name are the only ones it clears.
 */
using System.Windows;
using System.Windows.Controls;
using TabsStudioExt.Util;

namespace TabsStudioMvcGroup
{
    class SuperGroup
    {
        public SuperGroup()
        {
            _superGroupProperties = new SuperGroupProperties();
        }

        /// <summary>
        /// Every panel child is cast to TabItem, so the panel must hold only TabItems. The clearing
        /// pass comes first so that tabs which are no longer recognised lose stale markers.
        /// </summary>
        public void UpdateProperties(Panel panel)
        {
            foreach (TabItem p in panel.Children)
            {
                if (_superGroupProperties.GetName(p) == _superGroupName)
                {
                    _superGroupProperties.SetName(p, null);
                    _superGroupProperties.SetFirstTab(p, false);
                    _superGroupProperties.SetLastTab(p, false);
                }
            }

            // For example, in [X, HomeController, Home\Index, Y], HomeController is first but not
            // last, Index is last but not first, and X and Y are left unmarked.
            for (int i = 0; i < panel.Children.Count; ++i)
            {
                TabItem tabItem = TabItemChild(panel, i);
                TabInfo info = Properties.GetTabInfo(tabItem);
                if (info.type != TabType.Unknown)
                {
                    _superGroupProperties.SetName(tabItem, _superGroupName);
                    _superGroupProperties.SetFirstTab(tabItem, i == 0 || !TabInfo.SameGroup(info, Properties.GetTabInfo(TabItemChild(panel, i - 1))));
                    _superGroupProperties.SetLastTab(tabItem, i == panel.Children.Count - 1 || !TabInfo.SameGroup(info, Properties.GetTabInfo(TabItemChild(panel, i + 1))));
                }
            }
        }

        /// <summary>
        /// The deleted tab must still be in the panel, so that IndexOf finds its position and its
        /// neighbours.
        /// </summary>
        public void UpdateDeletedProperties(TabItem deletedTabItem, Panel panel)
        {
            if (_superGroupProperties.IsFirstTab(deletedTabItem))
            {
                // If the deleted tab opened its run, the next tab of the same group becomes the
                // new first tab. Last-tab markers are handled the same way below, using the
                // previous tab.
                int nextChildIndex = panel.Children.IndexOf(deletedTabItem) + 1;
                if (nextChildIndex < panel.Children.Count)
                {
                    TabItem nextTabItem = TabItemChild(panel, nextChildIndex);
                    if (TabInfo.SameGroup(Properties.GetTabInfo(deletedTabItem), Properties.GetTabInfo(nextTabItem)))
                    {
                        _superGroupProperties.SetFirstTab(nextTabItem, true);
                    }
                }
            }

            if (_superGroupProperties.IsLastTab(deletedTabItem))
            {
                int prevChildIndex = panel.Children.IndexOf(deletedTabItem) - 1;
                if (prevChildIndex >= 0)
                {
                    TabItem prevTabItem = TabItemChild(panel, prevChildIndex);
                    if (TabInfo.SameGroup(Properties.GetTabInfo(deletedTabItem), Properties.GetTabInfo(prevTabItem)))
                    {
                        _superGroupProperties.SetLastTab(prevTabItem, true);
                    }
                }
            }
        }

        private TabItem TabItemChild(Panel panel, int i)
        {
            return (TabItem)panel.Children[i];
        }

        private SuperGroupProperties _superGroupProperties;
        /// <summary>
        /// Tags the markers that this class owns, so the clearing loop leaves alone any super-group
        /// markers set under other names.
        /// </summary>
        private readonly string _superGroupName = "[MvcGroup]";
    }
}
