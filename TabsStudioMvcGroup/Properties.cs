/*
 * Declares attached dependency properties that store per-tab MVC data directly on WPF tab
 * elements. The TabInfo value is the one read back when placing and grouping tabs. GroupName,
 * IsController and IsView are set only on recognised tabs, and each has a static getter.
 */
using System.Windows;

namespace TabsStudioMvcGroup
{
    public class Properties
    {
        /// <summary>
        /// Registering in the static constructor ensures that every property field is set before
        /// any getter or setter runs.
        /// </summary>
        static Properties()
        {
            TabInfoProperty = DependencyProperty.RegisterAttached("TabInfo", typeof(TabInfo), typeof(Properties));
            GroupNameProperty = DependencyProperty.RegisterAttached("GroupName", typeof(string), typeof(Properties));
            IsControllerProperty = DependencyProperty.RegisterAttached("IsController", typeof(bool), typeof(Properties));
            IsViewProperty = DependencyProperty.RegisterAttached("IsView", typeof(bool), typeof(Properties));
        }

        public static readonly DependencyProperty TabInfoProperty;
        public static void SetTabInfo(UIElement element, TabInfo value)
		{
			element.SetValue(TabInfoProperty, value);
		}
        /// <summary>
        /// Returns null for an element on which SetTabInfo was never called, since no default value
        /// is registered.
        /// </summary>
        public static TabInfo GetTabInfo(UIElement element)
		{
			return (TabInfo)element.GetValue(TabInfoProperty);
		}

        public static readonly DependencyProperty GroupNameProperty;
        public static void SetGroupName(UIElement element, string value)
		{
			element.SetValue(GroupNameProperty, value);
		}
        public static string GetGroupName(UIElement element)
		{
			return (string)element.GetValue(GroupNameProperty);
		}

        public static readonly DependencyProperty IsControllerProperty;
        public static void SetIsController(UIElement element, bool value)
        {
            element.SetValue(IsControllerProperty, value);
        }
        /// <summary>
        /// Returns false for tabs on which nothing was set, because the registration has no
        /// metadata and so falls back to default(bool).
        /// </summary>
        public static bool GetIsController(UIElement element)
        {
            return (bool)element.GetValue(IsControllerProperty);
        }

        public static readonly DependencyProperty IsViewProperty;
        public static void SetIsView(UIElement element, bool value)
        {
            element.SetValue(IsViewProperty, value);
        }
        public static bool GetIsView(UIElement element)
        {
            return (bool)element.GetValue(IsViewProperty);
        }
    }
}
