using System;
using System.Runtime.InteropServices;

namespace Imaging
{
	/// <summary>
	/// Derives from AxHost only to reach its protected static GetIPictureDispFromPicture; the
	/// private constructor keeps the type from being created.
	/// </summary>
	class AxHostConverter : System.Windows.Forms.AxHost
	{
		AxHostConverter() : base("") { }
		/// <summary>
		/// Converts a GDI+ image into an OLE picture usable as a toolbar image.
		/// </summary>
		public static stdole.StdPicture ImageToPictureDisp( System.Drawing.Image image )
		{
			return (stdole.StdPicture)System.Windows.Forms.AxHost.GetIPictureDispFromPicture( image );
		}
	}
}

namespace AddIns
{
	class ListItem
	{
		private bool startup;
		private string name;
		private string description;
		private string version;
		private string options;
		private uint optionsParameter;

		/// <summary>
		/// Startup is marshalled as a one-byte bool so native callers pass a single byte.
		/// </summary>
		public ListItem( [ MarshalAs( UnmanagedType.U1 )] bool startup, string name, string description, string version, string options, uint optionsParameter )
		{
			this.startup = startup;
			this.name = name;
			this.description = description;
			this.version = version;
			this.options = options;
			this.optionsParameter = optionsParameter;
		}
		public bool Startup
		{
			[ return: MarshalAs( UnmanagedType.U1 )]
			get { return startup; }
			[ param: MarshalAs( UnmanagedType.U1 )]
			set { startup = value; }
		}
		public string Name { get { return name; } }
		public string Description { get { return description; } }
		public string Version { get { return version; } }
		public string Options { get { return options; } }
		/// <summary>
		/// Typed as System.Enum so a binding sees a boxed Visibility; entries with no options text
		/// are collapsed rather than shown.
		/// </summary>
		public System.Enum OptionsVisibility
		{
			get
			{
				var visibility = options == null ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
				return visibility;
			}
		}
		/// <summary>
		/// Returned as object, so the uint is boxed on each read, e.g. for a command parameter.
		/// </summary>
		public object OptionsParameter { get { return optionsParameter; } }
	}
}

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
