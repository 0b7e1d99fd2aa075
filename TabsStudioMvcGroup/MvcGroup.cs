/*
 * Keeps a controller's tab next to the tabs of its matching views by moving each newly created tab
 * into place in the tab panel. When connected, it subscribes to tab creation and destruction. Each
 * created tab gets a TabInfo stored on its TabItem. A recognised tab is then repositioned and the
 * panel's super-group first/last markers are recomputed. A destroyed tab passes its markers on to
 * its neighbours.
 */
using TabsStudioExt;
using TabsStudioExt.Util;
using EnvDTE80;
using System.Windows;
using System.Windows.Controls;

namespace TabsStudioMvcGroup
{
	public class MvcGroup : ITabsStudioAddin, IStyler
	{
		public void OnConnection(ITabsStudioEngine engine_, DTE2 dte)
		{
			// The engine is kept so that OnDisconnection can unsubscribe the same two handlers.
			engine = engine_;
			engine.TabCreated += OnTabCreated;
            engine.TabDestroyed += OnTabDestroyed;
            _isPreviewTabProperty = new IsPreviewTabProperty();
            _superGroup = new SuperGroup();
        }

		public void OnDisconnection()
		{
            engine.TabCreated -= OnTabCreated;
            engine.TabDestroyed -= OnTabDestroyed;
		}

        public string GetNamespacesForResourceDictionary()
        {
            // Maps the TabsStudioMvcGroup xmlns prefix to this namespace in this assembly, so a
            // resource dictionary can refer to the attached properties in Properties.
            return "xmlns:TabsStudioMvcGroup=\"clr-namespace:TabsStudioMvcGroup;assembly=MvcGroup\"";
        }

		void OnTabCreated(object sender, TabEventArgs e)
		{
			// Preview tabs get an Unknown TabInfo, so they are never moved or grouped. Every
			// created tab gets a TabInfo, which FindNewTabItemPosition later reads back from the
			// other tabs.
			TabInfo info = _isPreviewTabProperty.IsPreviewTab(e.Tab.TabItem) ? new TabInfo() : new TabInfo(e.Tab.TabExtensions[0].Window);
			Properties.SetTabInfo(e.Tab.TabItem, info);

			if (info.type != TabType.Unknown)
			{
                Properties.SetGroupName(e.Tab.TabItem, info.groupName);
                Properties.SetIsController(e.Tab.TabItem, info.type == TabType.Controller);
                Properties.SetIsView(e.Tab.TabItem, info.type == TabType.View);

				UIElement newPlace = FindNewTabItemPosition(info, e.Tabs, e.Tab);
				if (newPlace != null)
				{
					// The tab is removed before IndexOf is called, so the index is measured
					// without it; the tab then lands just before newPlace.
					e.Tabs.TabPanel2.Children.Remove(e.Tab.TabItem);
					e.Tabs.TabPanel2.Children.Insert(e.Tabs.TabPanel2.Children.IndexOf(newPlace), e.Tab.TabItem);
				}

                _superGroup.UpdateProperties(e.Tabs.TabPanel2);
			}
		}

        void OnTabDestroyed(object sender, TabEventArgs e)
        {
            _superGroup.UpdateDeletedProperties(e.Tab.TabItem, e.Tabs.TabPanel2);
        }

		/// <summary>
		/// Returns the tab to insert before, or null to leave the tab where it is. A controller
		/// goes before the first other tab of its group. A view goes before the first tab that
		/// follows the first run of its group; for example, with [A, HomeController, Home\Index,
		/// B], a new Home view lands before B.
		/// </summary>
		UIElement FindNewTabItemPosition(TabInfo info, Tabs tabs, Tab tab)
		{
			bool sameGroupBefore = false;
			foreach (UIElement elem in tabs.TabPanel2.Children)
			{
				if (elem != tab.TabItem)
				{
					TabInfo otherinfo = Properties.GetTabInfo(elem);
					if (otherinfo.type != TabType.Unknown && TabInfo.SameGroup(info, otherinfo))
					{
						if (info.type == TabType.Controller)
							return elem;
						sameGroupBefore = true;
						continue;
					}
					if (sameGroupBefore)
						return elem;
				}
			}

			return null;
		}

        ITabsStudioEngine engine;
        IsPreviewTabProperty _isPreviewTabProperty;
        SuperGroup _superGroup;
	}
}
