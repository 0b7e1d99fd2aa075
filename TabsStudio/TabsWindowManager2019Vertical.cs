/*
 * Keeps references to the original tab parts and to the tabs view that is placed among them.
 */
#nullable enable

using System.Windows;
using System.Windows.Controls;

class TabsWindowManager2019Vertical
{
	public class VSTabControls
	{
		public FrameworkElement settings =default!;
		public FrameworkElement tco =default!;
		public DockPanel panel =default!;

		public VSTabControls Assign(VSTabControls other)
		{
			settings = other.settings;
			tco = other.tco;
			panel = other.panel;
			return this;
		}
	}

	public TabsView tabs_view =default!;
	public VSTabControls vstabs = new VSTabControls();

	/// <summary>
	/// Each part is checked for null first, since the fields start out unset and may never be
	/// assigned.
	/// </summary>
	public void RestoreVSTabs()
	{
		if (vstabs.tco != null)
			vstabs.tco.Visibility = Visibility.Visible;
		if (vstabs.panel != null)
			vstabs.panel.Children.Remove(tabs_view.GetControl());
	}
}
