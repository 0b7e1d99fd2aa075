using System;

namespace WindowHooks
{
	/// <summary>
	/// A delegate for use with WindowProcWrapper.
	/// </summary>
	/// <param name="hwnd">
	/// Handle to a window.
	/// </param>
	/// <param name="uMsg">
	/// Windows message.
	/// </param>
	/// <param name="wParam">
	/// Wide parameter of the message.
	/// </param>
	/// <param name="lParam">
	/// Long parameter of the message.
	/// </param>
	/// <returns>
	/// The return value.
	/// </returns>
    delegate int Win32WindowProcDelegate( IntPtr hwnd, uint uMsg, uint wParam, int lParam );
}
