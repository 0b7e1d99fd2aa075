/*
 * Declares a COM-visible contract through which callers subscribe to window, document-closing and
 * command events, and query or save documents. Command events report each command by a GUID string
 * and an integer ID. The document methods each take an untyped rdt object plus a uint cookie.
 */
using System;
using System.Runtime.InteropServices;

namespace ITabsStudio2010Helper
{
    /// <summary>
    /// COM clients bind to this fixed interface GUID, so changing it breaks existing registrations.
    /// </summary>
    [Guid("f22e9bd6-caac-4461-8fd1-75d22bdbf6e5")]
    [ComVisible(true)]
    public interface IEnvDTEInteropService
    {
        event ITabsStudio2010Helper.EventHandler WindowActivated;

        event ITabsStudio2010Helper.EventHandler WindowClosing;

        event ITabsStudio2010Helper.EventHandler WindowCreated;

        event ITabsStudio2010Helper.EventHandler WindowMoved;

        event ITabsStudio2010Helper.EventHandler DocumentClosing;

        event ITabsStudio2010Helper.CommandEventHandler CommandBeforeExecute;

        event ITabsStudio2010Helper.CommandEventHandler CommandAfterExecute;

        IntPtr WindowHWnd(object window);

        object ButtonPicture(object button);

        uint GetDocumentFlags(object rdt, uint cookie);

        string GetDocumentMoniker(object rdt, uint cookie);

        bool IsDocumentDirty(object rdt, uint cookie);

        bool IsDocumentReadOnly(object rdt, uint cookie);

        bool SaveDocument(object rdt, uint cookie, uint grfSaveOpts);
    }
}
