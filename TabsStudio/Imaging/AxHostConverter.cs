/*
 * Turns a System.Drawing image into an OLE picture by subclassing AxHost, whose conversion helper
 * is protected.
 */
using System;
using System.Runtime.InteropServices;

namespace Imaging
{
	class AxHostConverter : System.Windows.Forms.AxHost
	{
		AxHostConverter() : base("") { }
		public static stdole.StdPicture ImageToPictureDisp( System.Drawing.Image image )
		{
			return (stdole.StdPicture)System.Windows.Forms.AxHost.GetIPictureDispFromPicture( image );
		}
	}
}
