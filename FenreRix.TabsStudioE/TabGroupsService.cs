/*
 * Links the shell's window layout, reached through ViewManager, to the tab helper interfaces. It
 * resolves tab-group UI elements to their ViewGroup, pairs each visible view in a group with the
 * EnvDTE window behind it, lists floating windows, moves a window between groups, and relays
 * profile changes as WindowProfileChanged. An EnvDTE window is tied to its view element by reading
 * a DockViewElement property through reflection. A group element is resolved from its DataContext
 * or from a TabControl three visual levels up.
 */
using ITabsStudio2010Helper;
using Microsoft.VisualStudio.PlatformUI.Shell;
using Microsoft.VisualStudio.PlatformUI.Shell.Controls;
using Microsoft.VisualStudio.Platform.WindowManagement.DTE;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Reflection;
using EnvDTE;
using System.Windows.Media;
using Window = EnvDTE.Window;

namespace FenreRix.TabsStudioE
{
    public class TabGroupsService : ITabGroupsService, STabGroupsService
    {
        /// <summary>
        /// Shell-wide singleton captured once. Its WindowProfileChanging event is subscribed in the
        /// constructor, and this class does not unsubscribe it.
        /// </summary>
        private ViewManager view_manager;

        public event System.EventHandler WindowProfileChanged;

        public TabGroupsService()
        {
            this.view_manager = ViewManager.Instance;
            this.view_manager.WindowProfileChanging += new EventHandler<WindowProfileChangingEventArgs>(this.OnWindowProfileChanging);
        }

        /// <summary>
        /// Each entry keeps the passed group element and lists, in the ViewGroup's child order, the
        /// visible views that match one of the given EnvDTE windows. Groups without a ViewGroup are
        /// left out. A group with no matching views still yields an entry with an empty list.
        /// </summary>
        public List<GroupWithWindows> GroupWindows(List<FrameworkElement> groups, List<object> env_dte_windows)
        {
            List<GroupWithWindows> result = new List<GroupWithWindows>();
            //Note: groups is list of = <TabControl>
            foreach (FrameworkElement group in groups)
            {
                ViewGroup vg = this.GetViewGroup(group);
                if (vg == null)
                    continue;
                GroupWithWindows gww = new GroupWithWindows();
                gww.windows = new List<WindowInfo>();
                gww.group = group;
                //Note: vg.Children contains <TabItem> and also <Stackpanel> for each tab in unselected tab control
                foreach (ViewElement ve in vg.Children)
                {
                    if (!ve.IsVisible)
                        continue;//It would not help not to show third tab in a new group
                    // Matching is a linear scan per view, so a group of 5 views against 20 windows
                    // costs 100 reflection lookups.
                    Window w = this.MatchWindow(ve, env_dte_windows);
                    if (w == null)
                        continue;
                    // Only View children produce entries, so other matched element kinds are
                    // dropped.
                    View v = ve as View;
                    if (v != null)
                    {
                        WindowInfo wi = new WindowInfo();
                        wi.env_dte_window = w;
                        wi.focused = v.IsActive;
                        wi.selected = ve.IsSelected;
                        // Always true here, whatever the view's state.
                        wi.last_active_document = true;
                        wi.preview = DocumentGroup.GetIsPreviewView(v);
                        gww.windows.Add(wi);
                    }
                }
                result.Add(gww);
            }
            return result;
        }

        /// <summary>
        /// Copies the manager's current floating windows into a new list, giving the caller a
        /// snapshot.
        /// </summary>
        public List<System.Windows.Window> GetFloatingWindows()
        {
            List<System.Windows.Window> result = new List<System.Windows.Window>();
            foreach (FloatingWindow fw in this.view_manager.FloatingWindowManager.FloatingWindows)
            {
                result.Add(fw);
            }
            return result;
        }

        /// <summary>
        /// The element is found from the EnvDTE window, detached from its current parent and
        /// appended at the end of to_group's children. A window with no element leaves the layout
        /// as it was.
        /// </summary>
        public void ChangeGroup(object env_dte_window, FrameworkElement from_group, FrameworkElement to_group)
        {
            ViewElement ve = ViewElementFromVSWindow(env_dte_window as Window);
            if (ve == null)
                return;
            // Detaching first makes the element leave its old group before it joins the new one.
            ve.Detach();
            this.GetViewGroup(to_group).Children.Add(ve);
        }


        /// <summary>
        /// Returns the first window whose view element is the same element as item. Null entries
        /// and non-Window objects yield no element, so they never match.
        /// </summary>
        private Window MatchWindow(ViewElement item, List<object> env_dte_windows)
        {
            foreach (object window in env_dte_windows)
            {
                Window w = window as Window;
                if (ViewElementFromVSWindow(w) == item)
                    return w;
            }
            return null;
        }

        /// <summary>
        /// Only WindowBase instances are handled. The element comes from a DockViewElement instance
        /// property, public or not. A missing property, a null value or a value that is not a
        /// ViewElement gives null.
        /// </summary>
        private ViewElement ViewElementFromVSWindow(Window w)
        {
            WindowBase wb = w as WindowBase;
            if (wb == null)
                return null;
            Type type = wb.GetType();
            PropertyInfo property = type.GetProperty("DockViewElement", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (property == null)
                return null;
            object value = property.GetValue(wb, null);
            if (value == null)
                return null;
            if (!(value is ViewElement))
                return null;
            return value as ViewElement;
        }

        private ViewGroup GetViewGroup(FrameworkElement f)
        {
            if (f.DataContext is ViewGroup)
                return f.DataContext as ViewGroup;
            // Climbs three visual parents to reach the TabControl. If that tree layout changes, tc
            // becomes null and so does the result.
            TabControl tc = System.Windows.Media.VisualTreeHelper.GetParent(System.Windows.Media.VisualTreeHelper.GetParent(System.Windows.Media.VisualTreeHelper.GetParent(f))) as TabControl;//3 levels up
            return tc?.DataContext as ViewGroup;
        }

        /// <summary>
        /// Re-raises the shell's notice with the original sender and arguments. With no subscribers
        /// it does nothing.
        /// </summary>
        void OnWindowProfileChanging(object sender, EventArgs e)
        {
            if (WindowProfileChanged != null)
            {
                WindowProfileChanged(sender, e);
            }
        }
    }
}
