using System.ComponentModel;
using System.Windows;

using TabsStudioExt.Util.Internal;

namespace TabsStudioExt.Util
{
    /// <summary>
    /// Reads a tab element's TabName dependency property. It also exposes the property's descriptor
    /// so callers can work with the property directly, for example to watch it for changes.
    /// </summary>
    public class TabNameProperty
    {
        private TabProperty<string> property;

        public TabNameProperty()
        {
            property = new TabProperty<string>("TabName");
        }

        public string GetName(UIElement tab)
        {
            return property.GetValue(tab);
        }

        public DependencyPropertyDescriptor GetDescriptor(UIElement tab)
        {
            return property.GetDescriptor(tab);
        }
    }
}
