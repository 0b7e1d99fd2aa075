/*
 * Registers an attached DocStatus dependency property, which the controller sets on tab and
 * tab-extension StackPanels to record each document's edit status.
 */
using System.Windows;
using System.Windows.Controls;

namespace TabsStudioTrackEd
{
    public class Properties
    {
        /// <summary>
        /// No metadata is passed, so an element that was never set reads the enum's default value,
        /// Fresh.
        /// </summary>
        public static readonly DependencyProperty DocStatusProperty =
            DependencyProperty.RegisterAttached("DocStatus", typeof(DocStatus), typeof(Properties));
        public static void SetDocStatus(UIElement element, DocStatus value)
        {
            element.SetValue(DocStatusProperty, value);
        }
    }
}
