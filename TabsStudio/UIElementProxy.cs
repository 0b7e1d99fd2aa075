/*
 * Wraps another UIElement and forwards each measure and arrange pass to it, reporting the wrapped
 * element's desired size as the proxy's own.
 */
using System.Windows;
using System.Windows.Controls;

class UIElementProxy : UIElement {
    UIElement real_element;

    public UIElementProxy(UIElement real_element) {
        this.real_element = real_element;
    }

    protected override Size MeasureCore(Size available_size) {
        // DesiredSize is read only after Measure, which updates it.
        real_element.Measure(available_size);
        return real_element.DesiredSize;
    }

    protected override void ArrangeCore(Rect final_rect) {
        base.ArrangeCore(final_rect);
        real_element.Arrange(final_rect);
    }
}
