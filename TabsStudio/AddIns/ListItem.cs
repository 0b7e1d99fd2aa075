/*
 * Holds one add-in row for display: a startup flag, name, description, version, and options text
 * with a numeric parameter. All values are set in the constructor, and only Startup can change
 * afterwards.
 */
using System.Runtime.InteropServices;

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
		/// The MarshalAs U1 attribute marshals the bool as a single byte.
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
		public System.Enum OptionsVisibility
		{
			get
			{
				// Only a null options string collapses the options control; an empty string still
				// yields Visible.
				return options == null ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
			}
		}
		/// <summary>
		/// The uint is returned boxed as an object.
		/// </summary>
		public object OptionsParameter { get { return optionsParameter; } }
	}
}
