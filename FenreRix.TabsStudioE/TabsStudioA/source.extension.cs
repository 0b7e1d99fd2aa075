/*
 * Defines the package that hosts the add-in and a MEF listener that gets the package loaded. The
 * constructor registers creator callbacks for the two helper services, so each service is built on
 * first request. InitializeAsync switches to the main thread and builds the Controller, which
 * loads and connects the add-in; disposing the package closes it. The listener's static
 * constructor requests the tab window service through the global provider, and the ProvideService
 * registration lets that request load the package.
 */
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using ITabsStudio2010Helper;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Utilities;
using FenreRix.TabsStudioE;

namespace TabsStudioA
{
    [Guid(GuidList.guidTabsStudioEPkgString)]
    [ProvideBindingPath]
    [ProvideAutoLoad(Microsoft.VisualStudio.Shell.Interop.UIContextGuids80.SolutionExists, PackageAutoLoadFlags.BackgroundLoad)]
    [ProvideAutoLoad(Microsoft.VisualStudio.VSConstants.UICONTEXT.NoSolution_string, PackageAutoLoadFlags.BackgroundLoad)]
    [ProvideMenuResource("Menus.ctmenu", 1)]
    [ProvideToolWindow(typeof(FenreRix.TabsStudioE.TabsToolWindow), Transient = true, MultiInstances = true)]
    [ProvideService(typeof(ITabsStudio2010Helper.STabGroupsService))]
    [ProvideService(typeof(ITabsStudio2010Helper.STabWindowsService))]
    [InstalledProductRegistration("#110", "#112", "4.5.0", IconResourceID = 400)]// Info on this package for Help/About
    [PackageRegistration(UseManagedResourcesOnly = true, AllowsBackgroundLoading = true)]
    public sealed class Package : AsyncPackage
    { 
        /// <summary>
        /// Null until InitializeAsync succeeds; Dispose checks for that.
        /// </summary>
        private Controller controller;

        #region Package Members
        public Package()
        {
            // The true argument promotes each service to the parent container, so code outside the
            // package can request it. Both services share the CreateService callback.
            try
            {
                ((IServiceContainer)this).AddService(typeof(ITabsStudio2010Helper.STabGroupsService), new ServiceCreatorCallback(this.CreateService), true);
                ((IServiceContainer)this).AddService(typeof(ITabsStudio2010Helper.STabWindowsService), new ServiceCreatorCallback(this.CreateService), true);
            }
            catch (Exception e)
            {
                FenreRix.TabsStudioE.ExceptionHandler.UnhandledException(e);
            }
        }

        /// <summary>
        /// Builds a new service object only when called for this package's own container. Any other
        /// container or type gets null, as does a construction that throws, after its message box.
        /// </summary>
        private object CreateService(IServiceContainer container, Type serviceType)
        {
            try
            {
                if (this != container)
                    return null;
                if (typeof(ITabsStudio2010Helper.STabGroupsService) == serviceType)
                    return new TabGroupsService();
                if (typeof(ITabsStudio2010Helper.STabWindowsService) == serviceType)
                    return new TabWindowsService(this);
            }
            catch (Exception e)
            {
                FenreRix.TabsStudioE.ExceptionHandler.UnhandledException(e);
            }
            return null;
        }
        
        protected override async System.Threading.Tasks.Task InitializeAsync(System.Threading.CancellationToken cancellationToken, IProgress<ServiceProgressData> progress)
        {
            // The controller, and the DTE and menu services it reaches, are created after this
            // switch to the main thread.
            await this.JoinableTaskFactory.SwitchToMainThreadAsync(cancellationToken);//have to be executed in the same thread
            try
            {
                base.Initialize();
                // If this throws, controller stays null and Dispose skips Close.
                controller = new Controller(this);
            }
            catch (Exception e)
            {
                FenreRix.TabsStudioE.ExceptionHandler.UnhandledException(e);
            }
        }
        #endregion
        /// <summary>
        /// Exceptions from Close are discarded without any message.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if (controller != null)
                    {
                        controller.Close();
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // The base package is disposed even when closing the controller failed.
                base.Dispose(disposing);
            }
        }
    }

    [Export(typeof(IWpfTextViewCreationListener))]
    [ContentType("any")]
    [TextViewRole("INTERACTIVE")]
    internal sealed class MefForPackageInitialization : IWpfTextViewCreationListener
    {
        //when some code editor is created - it will be called
        static MefForPackageInitialization()
        {
            // The returned service is discarded; only the request matters.
            Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(ITabsStudio2010Helper.STabWindowsService));
        }

        /// <summary>
        /// Does nothing per view; the work happens once in the static constructor.
        /// </summary>
        public void TextViewCreated(IWpfTextView textView)
        {

        }
    }
}
