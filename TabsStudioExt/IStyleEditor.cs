/*
 * Editor contract exposing its text, its WPF control and a text-change event.
 */
using System;
using System.Windows;

namespace TabsStudioExt
{
    public interface IStyleEditor
    {
        event EventHandler TextChanged;

        string Text { get; set; }

        FrameworkElement Control { get; }
    }
}
