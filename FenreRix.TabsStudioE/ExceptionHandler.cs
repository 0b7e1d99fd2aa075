/*
 * Shows an exception's full text, stack trace included, in a modal message box.
 */
using System;
using System.Windows;

namespace FenreRix.TabsStudioE
{
    class ExceptionHandler
    {
        public static void UnhandledException(Exception e)
        {
            MessageBox.Show(e.ToString(), "[Tabs Studio] Unhandled exception", MessageBoxButton.OK, MessageBoxImage.Hand);
        }
    }
}
