/*
 * Gets and sets three super-group markers on a tab element: whether it is the group's first tab,
 * whether it is the last, and the group's name. Each marker is a separate dependency property with
 * its own lazily cached descriptor, so the descriptors may be resolved from different tabs.
 */
using System.Windows;

using TabsStudioExt.Util.Internal;

namespace TabsStudioExt.Util
{
    public class SuperGroupProperties
    {
        private TabProperty<bool> isFirstTabProperty;
        private TabProperty<bool> isLastTabProperty;
        private TabProperty<string> nameProperty;

        public SuperGroupProperties()
        {
            isFirstTabProperty = new TabProperty<bool>("SuperGroupIsFirstTab");
            isLastTabProperty = new TabProperty<bool>("SuperGroupIsLastTab");
            nameProperty = new TabProperty<string>("SuperGroupName");
        }

        public bool IsFirstTab(UIElement tab)
        {
            return isFirstTabProperty.GetValue(tab);
        }

        public bool IsLastTab(UIElement tab)
        {
            return isLastTabProperty.GetValue(tab);
        }

        public string GetName(UIElement tab)
        {
            return nameProperty.GetValue(tab);
        }

        public void SetFirstTab(UIElement tab, bool value)
        {
            isFirstTabProperty.SetValue(tab, value);
        }

        public void SetLastTab(UIElement tab, bool value)
        {
            isLastTabProperty.SetValue(tab, value);
        }

        public void SetName(UIElement tab, string name)
        {
            nameProperty.SetValue(tab, name);
        }
    }
}
