/*
 * A multi-instance tool window pane that shows one caller-supplied WPF element inside a
 * UserControl it owns. Callers swap that element with SetContent and test it with IsEmpty and
 * IsEqual. Closing the frame clears it, so an empty pane can take a new element later. The host
 * control's background is copied from the application's main window when there is one.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using System.Windows.Media;

namespace FenreRix.TabsStudioE
{
    [Guid("356D218C-5FD7-4019-916F-8CE5D001B5D1")]
    public sealed class TabsToolWindow : ToolWindowPane, IVsWindowFrameNotify3
    {
        /// <summary>
        /// Created in the constructor and kept as the pane's Content; afterwards only its inner
        /// Content changes.
        /// </summary>
        private UserControl tabsContent;

        public TabsToolWindow()
            : base(null)
        {
            try
            {
                this.Caption = "Tabs";
                this.BitmapResourceID = 301;
                this.BitmapIndex = 0;

                // This is the user control hosted by the tool window; Note that, even if this class implements IDispose, 
                // we are not calling Dispose on this object. This is because ToolWindowPane calls Dispose on 
                // the object returned by the Content property.
                this.tabsContent = new UserControl();
                this.tabsContent.Background = this.GetMainWindowBackground();
                this.Content = this.tabsContent;
            }
            catch (Exception e)
            {
                ExceptionHandler.UnhandledException(e);
            }
        }

        #region IVsWindowFrameNotify3 Members

        /// <summary>
        /// Apart from OnClose, these frame notifications just acknowledge with S_OK.
        /// </summary>
        public int OnShow(int fShow)
        {
            return VSConstants.S_OK;
        }

        /// <summary>
        /// Clearing on close makes IsEmpty true again, so the pane can be reused for another
        /// element.
        /// </summary>
        public int OnClose(ref uint pgrfSaveOptions)
        {
            try
            {
                this.SetContent(null);
            }
            catch (Exception e)
            {
                ExceptionHandler.UnhandledException(e);
            }
            return VSConstants.S_OK;
        }

        public int OnDockableChange(int fDockable, int x, int y, int w, int h)
        {
            return VSConstants.S_OK;
        }

        public int OnMove(int x, int y, int w, int h)
        {
            return VSConstants.S_OK;
        }

        public int OnSize(int x, int y, int w, int h)
        {
            return VSConstants.S_OK;
        }
        #endregion

        #region methods

        /// <summary>
        /// Null empties the pane.
        /// </summary>
        public void SetContent(FrameworkElement content)
        {
            this.tabsContent.Content = content;
        }
        public bool IsEmpty()
        {
            return this.tabsContent.Content == null;
        }
        /// <summary>
        /// Both sides compare as object, so this is reference equality: only the very same element
        /// instance matches.
        /// </summary>
        public bool IsEqual(FrameworkElement content)
        {
            return this.tabsContent.Content == content;
        }

        #endregion
        /// <summary>
        /// Returns the main window's brush, or null when there is no application or no main window
        /// yet.
        /// </summary>
        private Brush GetMainWindowBackground()
        {
            if (Application.Current != null)
            {
                Window mainw = Application.Current.MainWindow;
                if (mainw != null)
                    return mainw.Background;
            }
            return null;
        }
    }
}
