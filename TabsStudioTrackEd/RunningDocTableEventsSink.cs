using System;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell.Interop;

namespace TabsStudioTrackEd
{
    /// <summary>
    /// Events and methods to track open documents
    /// </summary>
    class RunningDocTableEventsSink : IVsRunningDocTableEvents
    {
        /// <summary>
        /// Delegate type that is called when document is edited or saved
        /// </summary>
        /// <param name="file">File path</param>
        /// <param name="a">Flags indicating document data has been changed</param>
        public delegate void DocDataChangedDelegate(string file, __VSRDTATTRIB a);
        /// <summary>
        /// Delegate type that is called when document is closed
        /// </summary>
        /// <param name="file">File path</param>
        public delegate void DocClosedDelegate(string file);
        /// <summary>
        /// A field that refers to a method (that takes file path and flags indicating document data changements)
        /// to be called when document is edited or saved. 
        /// </summary>
        public event DocDataChangedDelegate DocDataChanged;
        /// <summary>
        /// A field that refers to a method (that takes file path) to be called when document is closed.
        /// </summary>
        public event DocClosedDelegate DocClosed;
        /// <summary>
        /// Used only to turn document cookies into file paths.
        /// </summary>
        private IVsRunningDocumentTable rdt;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="rdt_">IVsRunningDocumentTable</param>
        public RunningDocTableEventsSink(IVsRunningDocumentTable rdt_)
        {
            rdt = rdt_;
        }
        /// <summary>
        /// Called when document data is changed.
        /// </summary>
        /// <param name="docCookie">RDT cookie of window frame that contains document</param>
        /// <param name="grfAttribs">Flags indicating document data has been changed</param>
        /// <returns>Usually 0</returns>
        public int OnAfterAttributeChange(uint docCookie, uint grfAttribs)
        {
            // Exceptions are swallowed so that a failing handler never raises an error inside the
            // running document table's event loop.
            try
            {
                __VSRDTATTRIB a = (__VSRDTATTRIB)grfAttribs;
                // Only the exact single-flag values match; a call carrying combined attribute bits
                // falls to default and is ignored.
                switch (a)
                {
                    case __VSRDTATTRIB.RDTA_DocDataIsDirty:
                    case __VSRDTATTRIB.RDTA_DocDataIsNotDirty:
                    case __VSRDTATTRIB.RDTA_DocDataReloaded:
                        {
                            string file = GetDocumentPath(docCookie);
                            // An unresolvable cookie yields null and no event is raised, so
                            // Controller never sees a null path from here.
                            if (file != null)
                            {
                                DocDataChanged?.Invoke(file, a);
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {
            }
            // S_OK is returned on every path, including after a caught exception.
            return 0;
        }
        /// <summary>
        /// Called when document window is shown.
        /// </summary>
        /// <param name="docCookie">RDT cookie of window frame that contains document</param>
        /// <param name="fFirstShow">True when it is the first time to show</param>
        /// <param name="pFrame">Window frame that contains document</param>
        /// <returns>Usually 0</returns>
        public int OnBeforeDocumentWindowShow(uint docCookie, int fFirstShow, IVsWindowFrame pFrame)
        {
            return 0;
        }
        /// <summary>
        /// Called when document window is hidden.
        /// </summary>
        /// <param name="docCookie">RDT cookie of window frame that contains document</param>
        /// <param name="pFrame">Window frame that contains document</param>
        /// <returns>Usually 0</returns>
        public int OnAfterDocumentWindowHide(uint docCookie, IVsWindowFrame pFrame)
        {
            return 0;
        }
        /// <summary>
        /// Called when file is saved.
        /// </summary>
        /// <param name="docCookie">RDT cookie of window frame that contains document</param>
        /// <returns>Usually 0</returns>
        public int OnAfterSave(uint docCookie)
        {
            return 0;
        }
        /// <summary>
        /// Called when last lock on document is released.
        /// </summary>
        /// <param name="docCookie">RDT cookie of window frame that contains document</param>
        /// <param name="dwRDTLockType">Type of lock just released</param>
        /// <param name="dwReadLocksRemaining">Number of remaining read locks on docdata</param>
        /// <param name="dwEditLocksRemaining">Number of remaining edit locks on docdata</param>
        /// <returns>Usually 0</returns>
        public int OnBeforeLastDocumentUnlock(uint docCookie, uint dwRDTLockType, uint dwReadLocksRemaining, uint dwEditLocksRemaining)
        {
            // This method would be simpler if OnAfterLastDocumentUnlock () is defined, but it's not.
            if (dwReadLocksRemaining == 0 && dwEditLocksRemaining == 0)
            {
                try
                {
                    string file = GetDocumentPath(docCookie);
                    if (file != null)
                    {
                        DocClosed?.Invoke(file);
                    }
                }
                catch (Exception)
                {
                }
            }
            return 0;
        }
        /// <summary>
        /// Called when first lock on document is taken.
        /// </summary>
        /// <param name="docCookie">RDT cookie of window frame that contains document</param>
        /// <returns>Usually 0</returns>
        public int OnAfterFirstDocumentLock(uint docCookie, uint dwRDTLockType, uint dwReadLocksRemaining, uint dwEditLocksRemaining)
        {
            return 0;
        }
        /// <summary>
        /// Returns file name of document.
        /// </summary>
        /// <param name="docCookie">RDT cookie of window frame that contains document</param>
        /// <returns>File name of document</returns>
        private string GetDocumentPath(uint docCookie)
        {
            uint flags, readLocks, editLocks;
            string path;
            IVsHierarchy hierarchy;
            uint id;
            IntPtr data;
            // Only the path output is used; the reference added to the document data is released.
            // On failure null is returned so callers can skip the document.
            if (rdt.GetDocumentInfo(docCookie, out flags, out readLocks, out editLocks, out path, out hierarchy, out id, out data) == VSConstants.S_OK)
            {
                if (data != IntPtr.Zero)
                {
                    Marshal.Release(data);
                }
                return path;
            }
            return null;
        }
    }
}
