/*
 * Reads a tab element's string Paths property. The descriptor is resolved by name from the first
 * tab seen and is reused afterwards.
 */
using System.ComponentModel;
using System.Windows;

namespace TabsStudioExt.Util
{
    public class PathsProperty
    {
        private DependencyPropertyDescriptor pathsDescriptor;

        public string Paths(UIElement tab)
        {
            if (pathsDescriptor == null)
            {
                pathsDescriptor = DependencyPropertyDescriptor.FromName("Paths", tab.GetType(), tab.GetType());
            }
            return (string)pathsDescriptor.GetValue(tab);
        }
    }
}
