/*
 * Implements an ICommand that stores a parent window and an add-in info pointer. CanExecute always
 * reports true, and subscribers are combined into one delegate that raise_CanExecuteChanged
 * invokes.
 */
using System;
using System.Runtime.InteropServices;

namespace AddIns
{
	class OptionsCommand : System.Windows.Input.ICommand
	{
		System.EventHandler eventHandler;
		private System.Windows.Window parent;
		/// <summary>
		/// Only the pointer is kept.
		/// </summary>
		private unsafe std.ang* addins_info;

		public unsafe OptionsCommand( System.Windows.Window parent, std.ang* addins_info )
		{
			this.parent = parent;
			this.addins_info = addins_info;
		}

		[ return: MarshalAs( UnmanagedType.U1 )]
		public virtual bool CanExecute( object a )
		{
			return true;
		}
		public virtual event System.EventHandler CanExecuteChanged
		{
			// Synchronized locks the instance, so concurrent add and remove calls cannot lose a
			// handler.
			[ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
			add { eventHandler = (System.EventHandler)System.Delegate.Combine( eventHandler, value ); }
			[ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
			remove { eventHandler = (System.EventHandler)System.Delegate.Remove( eventHandler, value ); }
		}
		[ System.Runtime.CompilerServices.SpecialName ]
		protected virtual void raise_CanExecuteChanged( object value0, System.EventArgs value1 )
		{
			// Copying the field first means a remove between the null check and the call cannot
			// leave a null delegate to invoke.
			var handler = eventHandler;
			if ( handler != null )
			{
				handler( value0, value1 );
			}
		}
	}
}
