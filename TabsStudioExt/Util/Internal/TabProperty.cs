/*
 * Reads and writes a WPF dependency property on a tab element by its name. The property descriptor
 * is looked up lazily from the first tab passed in and is then cached. Later calls reuse that
 * descriptor whatever the tab's runtime type, so every tab given to one instance is expected to
 * declare the same property.
 */
using System.ComponentModel;
using System.Windows;

namespace TabsStudioExt.Util.Internal
{
    internal class TabProperty<T>
    {
        private string name;
        private DependencyPropertyDescriptor descriptor;

        public TabProperty(string name)
        {
            this.name = name;
        }

        public T GetValue(UIElement tab)
        {
            EnsureDescriptorCreated(tab);
            return (T)descriptor.GetValue(tab);
        }

        public void SetValue(UIElement tab, T value)
        {
            EnsureDescriptorCreated(tab);
            descriptor.SetValue(tab, value);
        }

        public DependencyPropertyDescriptor GetDescriptor(UIElement tab)
        {
            EnsureDescriptorCreated(tab);
            return descriptor;
        }

        private void EnsureDescriptorCreated(UIElement tab)
        {
            if (descriptor == null)
                descriptor = DependencyPropertyDescriptor.FromName(name, tab.GetType(), tab.GetType());
        }
    }
}
