using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualStudio.Shell.Interop;
using TabsStudioExt;

namespace TabsStudioTrackEd
{
    /// <summary>
    /// Keeps the per-file edit state and pushes it onto tab and tab-extension markers. A file with
    /// no entry counts as Fresh, so a closed and reopened document starts unmarked.
    /// </summary>
    class Controller
    {
        private ITabsStudioEngine engine;
        private Dictionary<string, DocStatus> docs;  // file name (absolute path) -> DocStatus
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="engine_">TabsStudio engine.</param>
        public Controller(TabsStudioExt.ITabsStudioEngine engine_)
        {
            engine = engine_;
            // Paths are matched case-insensitively here and in IsMatch, so differently cased paths
            // of one file share one entry.
            docs = new Dictionary<string, DocStatus>(StringComparer.OrdinalIgnoreCase);
        }
        /// <summary>
        /// Called when document data is changed.
        /// </summary>
        /// <param name="file">File path</param>
        /// <param name="a">Flags indicating document data has been changed</param>
        public void OnDocDataChanged(string file, __VSRDTATTRIB a)
        {
            // Any attribute other than the three handled ones falls through and records Fresh.
            DocStatus s = DocStatus.Fresh;
            switch (a)
            {
                case __VSRDTATTRIB.RDTA_DocDataIsDirty:
                    s = DocStatus.Dirty;
                    break;
                case __VSRDTATTRIB.RDTA_DocDataIsNotDirty:
                    // Not-dirty becomes Saved only after a recorded Dirty; a document that was
                    // never edited, or was already Saved, stays or becomes Fresh.
                    if (docs.ContainsKey(file) && docs[file] == DocStatus.Dirty)
                        s = DocStatus.Saved;
                    break;
                case __VSRDTATTRIB.RDTA_DocDataReloaded:
                    s = DocStatus.Fresh;
                    break;
            }
            // The entry is written before the markers are refreshed, so the markers and
            // CachedDocStatus agree.
            docs[file] = s;
            UpdateFileMarker(file, s);
        }
        /// <summary>
        /// Called when document is closed.
        /// </summary>
        /// <param name="file">File path</param>
        public void OnDocClosed(string file)
        {
            docs.Remove(file);
        }
        /// <summary>
        /// Called when TabExtension is created.
        /// </summary>
        /// <param name="e">TabExtensionEventArgs</param>
        public void OnTabExtensionCreated(TabsStudioExt.TabExtensionEventArgs e)
        {
            // With one extension the tab name carries the mark. With a second one, side-by-side
            // comparison starts: the name mark is cleared and each extension shows its own file's
            // mark. Any further extension only marks itself.
            if (e.Tab.TabExtensions.Count == 1)
            {
                UpdateTabNameMarker(e.Tab, CachedDocStatus(GetDocumentFullName(e.TabExtension.Window)));
            }
            else if (e.Tab.TabExtensions.Count == 2)  // started comparing
            {
                UpdateTabNameMarker(e.Tab, DocStatus.Fresh);
                UpdateTabExtensionMarker(e.Tab.TabExtensions[0]);
                UpdateTabExtensionMarker(e.Tab.TabExtensions[1]);
            }
            else if (e.Tab.TabExtensions.Count > 2)
            {
                UpdateTabExtensionMarker(e.TabExtension);
            }
        }
        /// <summary>
        /// Called when TabExtension is destroyed.
        /// </summary>
        /// <param name="e">TabExtensionEventArgs</param>
        public void OnTabExtensionDestroyed(TabsStudioExt.TabExtensionEventArgs e)
        {
            if (e.Tab.TabExtensions.Count == 2)  // finished comparing
            {
                // The event's extension is still counted, so the remaining one is whichever window
                // differs from it; its state moves back to the tab name.
                var remainingExt = e.Tab.TabExtensions[0].Window == e.TabExtension.Window ? e.Tab.TabExtensions[1] : e.Tab.TabExtensions[0];
                UpdateTabNameMarker(e.Tab, CachedDocStatus(GetDocumentFullName(remainingExt.Window)));
            }
        }
        /// <summary>
        /// Updates modification marker of file
        /// </summary>
        /// <param name="file">File path</param>
        /// <param name="s">Document status</param>
        private void UpdateFileMarker(string file, DocStatus s)
        {
            foreach (var tabs_group in engine.ReturnTabs())
            {
                foreach(var tab in tabs_group.TabList)
                {
                    // A single-extension tab is marked on its name, a multi-extension tab on each
                    // matching extension, which mirrors OnTabExtensionCreated.
                    if (tab.TabExtensions.Count == 1)
                    {
                        TabsStudioExt.TabExtension ext = tab.TabExtensions[0];
                        // A tab titled "Task Canvas" never gets a name mark, even when its path
                        // matches.
                        if (ext.TitleManager.Title != "Task Canvas" && IsMatch(ext, file))
                        {
                            UpdateTabNameMarker(tab, s);
                        }
                    }
                    if (tab.TabExtensions.Count > 1)
                    {
                        foreach (var ext in tab.TabExtensions)
                        {
                            if(IsMatch(ext, file))
                            {
                                UpdateTabExtensionMarker(ext, s);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Checks if TabExtension is of given file.
        /// </summary>
        /// <param name="ext">TabExtension</param>
        /// <param name="file">File path</param>
        /// <returns>True if file is what ext is, otherwise False</returns>
        private bool IsMatch(TabsStudioExt.TabExtension ext, string file)
        {
            return (StringComparer.OrdinalIgnoreCase.Compare(file, GetDocumentFullName(ext.Window)) == 0);
        }
        private string GetDocumentFullName(EnvDTE.Window w)
        {
            return TabsStudioExt.Util.Document.GetFullName(w, engine);
        }
        /// <summary>
        /// Updates document status of given Tab.
        /// </summary>
        /// <param name="tab">Tab</param>
        /// <param name="s">Document status</param>
        private void UpdateTabNameMarker(TabsStudioExt.Tab tab, DocStatus s)
        {
            // tab -> DockPanel -> StackPanel - TextBlock. This DockPanel might hold multiple tab name marker.
            System.Windows.Controls.DockPanel d = tab.TabItem.Header as System.Windows.Controls.DockPanel;
            // A header that is not a DockPanel, or one with no children, has no marker slot and is
            // left as it is.
            if (d == null || d.Children.Count < 1)
                return;
            Properties.SetDocStatus(d.Children[0] as System.Windows.Controls.StackPanel, s);
        }
        /// <summary>
        /// Updates document status of given TabExtension.
        /// </summary>
        /// <param name="ext">TabExtension</param>
        /// <param name="s">Document status</param>
        private void UpdateTabExtensionMarker(TabsStudioExt.TabExtension ext, DocStatus s)
        {
            // TabExtension.Label.Parent is StackPanel. This StackPanel might hold multiple tab extension marker.
            Properties.SetDocStatus(ext.Label.Parent as System.Windows.Controls.StackPanel, s);
        }
        /// <summary>
        /// Updates document status of given TabExtension.
        /// </summary>
        /// <param name="ext">TabExtension</param>
        private void UpdateTabExtensionMarker(TabsStudioExt.TabExtension ext)
        {
            UpdateTabExtensionMarker(ext, CachedDocStatus(GetDocumentFullName(ext.Window)));
        }

        private DocStatus CachedDocStatus(string file)
        {
            // Document status is Fresh by default
            if (file == null || !docs.ContainsKey(file))
                return DocStatus.Fresh;
            // Only reached when the key is present, so this lookup cannot throw.
            return docs[file];
        }
    }
}
