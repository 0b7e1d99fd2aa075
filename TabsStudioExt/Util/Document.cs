/*
 * Gets the file name behind a document window. It uses reflection to reach the window's shell
 * frame, reads the frame's document cookie, and asks the running document table for that
 * document's moniker through the engine's interop. Any failure returns null.
 */
using System;
using System.Reflection;

using EnvDTE;

using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;

namespace TabsStudioExt.Util
{
    public class Document
    {
        public static string GetFullName(Window w, ITabsStudioEngine engine)
        {
            if (w.Type != vsWindowType.vsWindowTypeDocument)
                return null;

            var frame = GetFrame(w);
            if (frame == null)
                return null;

            try
            {
                object docInternal;
                // A nonzero return is a failing HRESULT. The cookie comes back boxed as an int, so
                // the next line unboxes it and reinterprets it as the table's unsigned cookie.
                if (frame.GetProperty((int)__VSFPROPID.VSFPROPID_DocCookie, out docInternal) != 0 || docInternal == null)
                    return null;

                var cookie = (uint)(int)docInternal;
                var rdt = new ServiceProvider((Microsoft.VisualStudio.OLE.Interop.IServiceProvider)w.DTE).GetService(typeof(SVsRunningDocumentTable));
                return engine.GetInterop().GetDocumentMoniker(rdt, cookie);
            }
            catch (Exception)
            {
            }

            return null;
        }

        /// <summary>
        /// Reads the window's non-public _impl field and then that object's Frame property. Returns
        /// null if either one is absent or the value is not an IVsWindowFrame.
        /// </summary>
        static IVsWindowFrame GetFrame(Window w)
        {
            var implField = w.GetType().GetField("_impl", BindingFlags.Instance | BindingFlags.NonPublic);
            var impl = implField?.GetValue(w);
            if (impl == null)
                return null;

            var frameProperty = impl.GetType().GetProperty("Frame");
            var frameUnknown = frameProperty?.GetValue(impl, null);
            return frameUnknown as IVsWindowFrame;
        }
    }
}
