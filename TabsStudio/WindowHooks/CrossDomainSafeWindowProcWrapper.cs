using System;

namespace WindowHooks
{
	/// <summary>
	/// A WindowProc wrapper that is safe for crossing AppDomain boundaries.
	/// </summary>
	/// <remarks>
	/// The window procedure is exposed as a static method instead of a delegate.
	/// </remarks>
	class CrossDomainSafeWindowProcWrapper
	{
        /// <summary>
        /// Static so no delegate instance has to cross the AppDomain; it forwards straight to
        /// native code with the raw window handle.
        /// </summary>
        public static unsafe int WindowProc( IntPtr hWnd, uint uMsg, uint wParam, int lParam )
		{
			return Module1.ntq( (HWND__*)hWnd.ToPointer(), uMsg, wParam, lParam );
		}
	}
}
