/*
 * Treats an 8-byte value as two ints, with static copy-construct and destroy routines that work on
 * raw pointers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Sorting
{
	[StructLayout( LayoutKind.Sequential, Size = 8 )]
	unsafe struct CompareByExtension
	{
		[ SpecialName ]
		public static unsafe void CopyConstruct( CompareByExtension* pThis, CompareByExtension* other )
		{
			*(int*)pThis = 0;
			*(int*)((byte*)pThis + 4) = 0;
			// pThis is zeroed first, so laa receives a cleared target plus both ints of other.
			Module1.laa( (std.tr1.yk*)pThis, *(int*)other, *(int*)((byte*)other + 4) );
		}
		[ SpecialName ]
		public static unsafe void Destruct( CompareByExtension* pThis )
		{
			Module1.jvp( (std.tr1.yk*)pThis );
		}
	}
}
