/*
 * Collects the shell's open document frames and then its tool frames, each paired with its
 * automation Window, so a Window can be mapped back to a frame that can close it. The constructor
 * resolves the UI shell service from the DTE object. GetWindowFrames asks that service for two
 * enumerators and passes each to EnumWindows, which appends to one shared list.
 */
using EnvDTE;
using EnvDTE80;
using Microsoft.VisualStudio.OLE.Interop;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using System.Collections.Generic;

namespace SuperCommands
{
    internal class EnumWindowFrames
    {
        private IVsUIShell uiShell;
        /// <summary>
        /// The COM success code all results are compared against.
        /// </summary>
        private const int S_OK = 0;

        public EnumWindowFrames(DTE2 dte)
        {
            // IServiceProvider here is the OLE interop interface, because System is not imported;
            // the as-cast yields null if the DTE object does not implement it.
            System.IServiceProvider serviceProvider = new ServiceProvider(dte as IServiceProvider);
            uiShell = serviceProvider.GetService(typeof(SVsUIShell)) as IVsUIShell;
        }

        public List<WindowFrame> GetWindowFrames()
        {
            List<WindowFrame> result = new List<WindowFrame>();
            IEnumWindowFrames enumFrames1 = null;
            if (uiShell.GetDocumentWindowEnum(out enumFrames1) == S_OK && enumFrames1 != null)
            {
                EnumWindows(enumFrames1, result);
            }
            IEnumWindowFrames enumFrames2 = null;
            if (uiShell.GetToolWindowEnum(out enumFrames2) == S_OK && enumFrames2 != null)
            {
                EnumWindows(enumFrames2, result);
            }
            return result;
        }

        private void EnumWindows(IEnumWindowFrames enumFrames, List<WindowFrame> result)
        {
            // If Reset fails, this enumerator adds nothing to the list.
            if (enumFrames.Reset() != S_OK)
                return;
            // A one-element buffer, because Next is asked for a single frame per call.
            IVsWindowFrame[] frames = new IVsWindowFrame[1];
            bool continueEnum;
            do {
                uint pceltFetched;
                // The loop ends on any result other than S_OK, or when fewer than one frame comes
                // back.
                continueEnum = enumFrames.Next(1U, frames, out pceltFetched) == S_OK && pceltFetched == 1U;
                object pvar;
                // A frame is skipped if it has no extensibility window object or if that object is
                // not an EnvDTE Window.
                if (continueEnum && frames[0] != null && frames[0].GetProperty((int)__VSFPROPID.VSFPROPID_ExtWindowObject, out pvar) == S_OK && pvar != null) {
                    Window window = pvar as Window;
                    if (window != null)
                        result.Add(new WindowFrame(window, frames[0]));
                }
            }
            while (continueEnum);
        }
    }
}
