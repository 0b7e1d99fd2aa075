/*
 * Declares the handler signatures for the extension events. Each takes the sender plus one of
 * three argument types: TabsEventArgs for a whole tab group, TabEventArgs for one tab in its
 * group, or TabExtensionEventArgs, which also carries the extension. The two context-menu handlers
 * take subclasses of these that also hold a ContextMenu.
 */
using System.Windows.Controls;

namespace TabsStudioExt
{
    public delegate void TabExtensionCreatedEventHandler(object sender, TabExtensionEventArgs e);

    public delegate void TabCreatedEventHandler(object sender, TabEventArgs e);

    public delegate void TabsCreatedEventHandler(object sender, TabsEventArgs e);

    public delegate void TabExtensionDestroyedEventHandler(object sender, TabExtensionEventArgs e);

    public delegate void TabDestroyedEventHandler(object sender, TabEventArgs e);

    public delegate void TabsDestroyedEventHandler(object sender, TabsEventArgs e);

    public delegate void TabExtensionRenamedEventHandler(object sender, TabExtensionEventArgs e);

    public delegate void TabRenamedEventHandler(object sender, TabEventArgs e);

    public delegate void OpeningTabContextMenuEventHandler(object sender, OpeningTabContextMenuEventArgs e);

    public delegate void OpeningTabExtensionContextMenuEventHandler(object sender, OpeningTabExtensionContextMenuEventArgs e);

    /// <summary>
    /// Closing a single tab uses the same TabEventArgs as tab creation and renaming, so a handler
    /// cannot tell these events apart by argument type.
    /// </summary>
    public delegate void ClosingSingleTabEventHandler(object sender, TabEventArgs e);

    public delegate void ClosingSingleTabExtensionEventHandler(object sender, TabExtensionEventArgs e);
}
