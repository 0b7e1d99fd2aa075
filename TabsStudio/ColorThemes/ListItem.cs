/*
 * Builds a colour theme entry by copying three native strings into managed strings. If only the
 * foreground converts to a brush, the two brush strings are rearranged.
 */
using System;

namespace ColorThemes
{
	class ListItem
	{
		private string name;

		private string background_string;
		private string foreground_string;

		public unsafe ListItem( std.hw* name,
			std.hw* background,
			std.hw* foreground )
		{
			// The value from wbl is used as the character count and the pointer from wbm as the
			// start.
			uint num = Module1.wbl( name );
			char* ptr = Module1.wbm( name );
			// The string constructor takes an int length, so counts above int.MaxValue throw
			// instead of wrapping.
			if (num > int.MaxValue)
			{
				throw new System.ArgumentOutOfRangeException( "Size of string exceeds INT_MAX." );
			}
			this.name = new string(ptr, 0, (int)num);


			uint num2 = Module1.wbl( background );
			char* ptr2 = Module1.wbm( background );
			if (num2 > int.MaxValue)
			{
				throw new System.ArgumentOutOfRangeException( "Size of string exceeds INT_MAX." );
			}
			background_string = new string(ptr2, 0, (int)num2);

			uint num3 = Module1.wbl( foreground );
			char* ptr3 = Module1.wbm( foreground );
			if (num3 > int.MaxValue)
			{
				throw new System.ArgumentOutOfRangeException( "Size of string exceeds INT_MAX." );
			}
			foreground_string = new string(ptr3, 0, (int)num3);


				// If the background fails to convert but the foreground succeeds, the foreground
				// text moves to the background and an empty SolidColorBrush takes the foreground.
				if ( (object)Module1.xaml_to_brush( background ) == null && (object)Module1.xaml_to_brush( foreground ) != null )
				{
					background_string = foreground_string;
					foreground_string = "<SolidColorBrush/>";
				}
		}

		public string Name { get { return name; } }
	}
}
