using System;
using System.Windows;
using System.Windows.Controls;
using EnvDTE;
using EnvDTE80;
using TabsStudioExt;
using TabsStudioExt.Util;

namespace TabsStudioCloseClick
{
	/// <summary>
	/// Add-in that closes a tab on double-click; handlers are attached per tab as the engine
	/// creates it and detached when the engine destroys it or the add-in disconnects.
	/// </summary>
	public class CloseClick : ITabsStudioAddin
	{
		ITabsStudioEngine engine;
		DTE2 dte;

		string closeTabCommandName;

		public void OnConnection(ITabsStudioEngine engine_, DTE2 dte_)
		{
			engine = engine_;
			dte = dte_;

			// The command name depends on whether the extension runs as an installed extension or
			// as an add-in.
			closeTabCommandName = new VsVersion(dte).IsExtension() ? "TabsStudio.CloseTab" : "TabsStudio.Connect.CloseTab";

			engine.TabCreated += OnTabCreated;
			engine.TabDestroyed += OnTabDestroyed;
		}

		public void OnDisconnection()
		{
			engine.TabCreated -= OnTabCreated;
			engine.TabDestroyed -= OnTabDestroyed;
			foreach (Tabs tabs in engine.GetTabs())
				foreach (Tab tab in tabs.TabList)
					tab.TabItem.MouseDoubleClick -= OnTabDoubleClick;
		}

		void OnTabCreated(object sender, TabEventArgs e)
		{
			e.Tab.TabItem.MouseDoubleClick += OnTabDoubleClick;
		}

		void OnTabDestroyed(object sender, TabEventArgs e)
		{
			e.Tab.TabItem.MouseDoubleClick -= OnTabDoubleClick;
		}

		void OnTabDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			// Any failure from the command is swallowed so a double-click never throws out of the
			// WPF event handler.
			try
			{
				dte.ExecuteCommand(closeTabCommandName);
			}
			catch (Exception)
			{}
		}
	}
}
