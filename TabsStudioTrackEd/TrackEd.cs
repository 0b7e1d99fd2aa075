using EnvDTE80;
using Microsoft.VisualStudio.OLE.Interop;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using System;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using TabsStudioExt;

namespace TabsStudioTrackEd
{
    /// <summary>
    /// Document status.
    /// </summary>
    public enum DocStatus { Fresh, Dirty, Saved };

    /// <summary>
    /// TrackEd Add-in for TabsStudio.
    /// </summary>
    public class TrackEd : ITabsStudioAddin, IStyler
    {
        /// <summary>
        /// Engine, sink and cookie are kept so OnDisconnection can detach exactly what OnConnection
        /// attached.
        /// </summary>
        private ITabsStudioEngine engine;
        private Controller controller;
        private IVsRunningDocumentTable rdt;
        private RunningDocTableEventsSink docEventsSink;
        private uint sinkCookie;
        /// <summary>
        /// This method is called when TrackEd is loaded.
        /// </summary>
        /// <param name="engine_">TabsStudio engine</param>
        /// <param name="dte">DTE2</param>
        public void OnConnection(ITabsStudioEngine engine_, DTE2 dte)
        {
            engine = engine_;

            // The controller must exist before any engine or document event handler can fire.
            controller = new Controller(engine);
            engine.Initialize += OnInitialize;
            engine.TabExtensionCreated += OnTabExtensionCreated;
            engine.TabExtensionDestroyed += OnTabExtensionDestroyed;

            // The DTE object is wrapped as an OLE service provider to obtain the running document
            // table.
            System.IServiceProvider serviceProvider = new ServiceProvider(dte as Microsoft.VisualStudio.OLE.Interop.IServiceProvider);
            rdt = (IVsRunningDocumentTable)serviceProvider.GetService(typeof(SVsRunningDocumentTable));
            docEventsSink = new RunningDocTableEventsSink(rdt);
            docEventsSink.DocDataChanged += OnDocDataChanged;
            docEventsSink.DocClosed += OnDocClosed;
            // Advising is done last, after both sink events have handlers, and the cookie is kept
            // for unadvising.
            rdt.AdviseRunningDocTableEvents(docEventsSink, out sinkCookie);
        }
        /// <summary>
        /// This method is called when TrackEd is unloaded.
        /// </summary>
        public void OnDisconnection()
        {
            engine.Initialize -= OnInitialize;
            engine.TabExtensionCreated -= OnTabExtensionCreated;
            engine.TabExtensionDestroyed -= OnTabExtensionDestroyed;

            // Unadvising comes first so that no event arrives while the handlers are being
            // removed.
            rdt.UnadviseRunningDocTableEvents(sinkCookie);
            docEventsSink.DocDataChanged -= OnDocDataChanged;
            docEventsSink.DocClosed -= OnDocClosed;
        }
        /// <summary>
        /// Returns XML namespace of this extension.
        /// </summary>
        /// <returns>XML namespace of this extension</returns>
        public string GetNamespacesForResourceDictionary()
        {
            // The assembly name must match the built DLL, or the templates cannot resolve the
            // Properties.DocStatus binding.
            return "xmlns:TabsStudioTrackEd=\"clr-namespace:TabsStudioTrackEd;assembly=TrackEd\"";
        }
        /// <summary>
        /// When TabsStudio engine is ready, call UpdatePresentationStyle () to customize Tab and TabExtension.
        /// </summary>
        /// <param name="sender">Sender of this event</param>
        /// <param name="e">Event parameters</param>
        private void OnInitialize(object sender, EventArgs e)
        {
            // Styles are installed only once the engine is ready, not in OnConnection.
            UpdatePresentationStyle();
        }
        private void OnDocDataChanged(string file, __VSRDTATTRIB a)
        {
            controller.OnDocDataChanged(file, a);
        }
        private void OnDocClosed(string file)
        {
            controller.OnDocClosed(file);
        }
        /// <summary>
        /// When TabExtension is displayed, update TabExtension bullet status based on its modification state.
        /// </summary>
        /// <param name="sender">Sender of this event</param>
        /// <param name="e">Event parameters</param>
        private void OnTabExtensionCreated(object sender, TabsStudioExt.TabExtensionEventArgs e)
        {
            controller.OnTabExtensionCreated(e);
        }
        /// <summary>
        /// When TabExtension is closed, update TabExtension bullet status based on its modification state.
        /// </summary>
        /// <param name="sender">Sender of this event</param>
        /// <param name="e">Event parameters</param>
        private void OnTabExtensionDestroyed(object sender, TabsStudioExt.TabExtensionEventArgs e)
        {
            controller.OnTabExtensionDestroyed(e);
        }
        /// <summary>
        /// Updates presentation styles to customize TabExtension bullets.
        /// </summary>
        private void UpdatePresentationStyle()
        {
            // The two keyed styles each add one marker template, one for tab names and one for tab
            // extensions.
            Presentation presentation = new Presentation("", "");

            // add marker control template to a Tab when it displays document
            {
                PresentationStyle style = new PresentationStyle();
                style.Setters.Add(LoadString("TabNameModificationMarkerTemplate.xml"));
                presentation.Styles.Add("TabsStudio:TabNameModificationMarker", style);
            }

            // add marker control template to a TabExtension when it displays document
            {
                PresentationStyle style = new PresentationStyle();
                style.Setters.Add(LoadString("TabExtensionModificationMarkerTemplate.xml"));
                presentation.Styles.Add("TabsStudio:TabExtensionModificationMarker", style);
            }

            // Installed under "TrackEd", the add-in's name for its presentation styles.
            engine.UpdatePresentationStyles("TrackEd", presentation);
        }

        /// <summary>
        /// Loads resource from this DLL.
        /// </summary>
        /// <param name="resource">Relative path of resource file</param>
        /// <returns>File content</returns>
        private static string LoadString(string resource)
        {
            // current assembly
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("TrackEd." + resource))
            using (StreamReader r = new StreamReader(stream))
            {
                // Resources are named "TrackEd." plus the file name. A missing resource gives a
                // null stream, which makes the StreamReader constructor throw.
                return r.ReadToEnd();
            }
        }
    }
}
