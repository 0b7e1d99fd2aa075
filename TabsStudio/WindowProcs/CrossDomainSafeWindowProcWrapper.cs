/*
 * Static window procedure that passes the handle, as a native HWND pointer, and the message
 * parameters unchanged to the native window_proc, returning its result.
 */
using Microsoft.VisualStudio.PlatformUI;
using System;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using System.Windows;

namespace WindowProcs
{
    internal class CrossDomainSafeWindowProcWrapper
    {
        public static unsafe int WindowProc(IntPtr hWnd, uint uMsg, uint wParam, int lParam)
        {
            return NativeHelpers.window_proc((HWND__*)hWnd.ToPointer(), uMsg, wParam, lParam);
        }
    }
}
