/*
 * Reports whether a tab element's IsPreviewTab dependency property is set, reading it through a
 * cached descriptor.
 */
using System.Windows;

using TabsStudioExt.Util.Internal;

namespace TabsStudioExt.Util
{
    public class IsPreviewTabProperty
    {
        private TabProperty<bool> property;

        public IsPreviewTabProperty()
        {
            property = new TabProperty<bool>("IsPreviewTab");
        }

        public bool IsPreviewTab(UIElement tab)
        {
            return property.GetValue(tab);
        }
    }
}
