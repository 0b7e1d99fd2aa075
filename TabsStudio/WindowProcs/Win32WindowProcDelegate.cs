/*
 * Delegate shape matching CrossDomainSafeWindowProcWrapper.WindowProc: an unsigned message and
 * wParam, and a signed lParam.
 */
using Microsoft.VisualStudio.PlatformUI;
using System;
using System.Windows;

namespace WindowProcs
{
    internal delegate int Win32WindowProcDelegate(IntPtr hwnd, uint uMsg, uint wParam, int lParam);
}
