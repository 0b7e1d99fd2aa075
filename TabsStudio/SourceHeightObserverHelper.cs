/*
 * A window hook that watches WM_SIZE messages and passes each new client height to the observer in
 * on_size_height. Exceptions go to a native handler instead of escaping into the message loop, and
 * disposing releases the observer.
 */
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Platform.WindowManagement;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
internal class SourceHeightObserverHelper : IDisposable
{
	public unsafe IntPtr source_hook(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
	{
		try
		{
			if (msg == 5)
			{
				// The height is the high word of lParam: for lParam 0x01F40320 the shift gives
				// 0x01F4, so 500 is passed.
				NativeHelpers.on_source_height_changed((std.tr1.SourceHeightObserverPtr*)on_size_height.op_PointerDereference(), (ushort)(lParam.ToInt32() >>> 16));
			}
		}
		catch (Exception exception)
		{
			NativeHelpers.handle_unhandled_exception(exception);
		}
		return IntPtr.Zero;
	}
	public void Destroy()
	{
	}
	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			((IDisposable)on_size_height).Dispose();
		}
	}
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
	private readonly ObserverPtr on_size_height;
}
