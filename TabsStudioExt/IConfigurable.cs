/*
 * Contract for a component that opens its configuration under a parent Window.
 */
using System.Windows;

namespace TabsStudioExt
{
    public interface IConfigurable
    {
        void Configure(Window parent);
    }
}
