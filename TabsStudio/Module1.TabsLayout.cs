/*
 * Helpers that work on raw, fixed-offset memory layouts for the tab layout code, mostly
 * vector-like containers made of three 32-bit words: the first element, one past the last element,
 * and one past the end of capacity. For each element type, push-back, growth, allocation,
 * assignment and destruction functions rely on this layout and on a fixed element size (24 bytes
 * for FileName, 20 for TabArrangement, 12 for a list of them). Other structs keep managed objects
 * reachable by storing GCHandle values in their words, which are created, retargeted, read and
 * freed here. Optional values store a flag byte ahead of their payload. The file also registers
 * WPF attached properties, binds tooltips, and handles timer ticks.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Threading;
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Data;
using System.Windows.Controls;
using System.Xaml;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.ComponentModel;
using System.Diagnostics;
using EnvDTE;
using System.IO;
using System.Security;
using Extensibility;
using EnvDTE80;
using System.Xml.Schema;
internal partial class Module1
{
	/// <summary>
	/// The string length is read from the word at offset 16 and the capacity from the word at
	/// offset 20, and both are passed to wet with _Off.
	/// </summary>
	internal static unsafe uint StringCompare(std.ia* self, std.ia* _Right, uint _Off)
	{
		char* rightData = (char*)_Right;
		// Once capacity is 8 or more, the characters live at the pointer stored in the first word;
		// below that, for example at capacity 7, they sit inline starting at the struct's own
		// address.
		if (*(uint*)((byte*)_Right + 20) >= 8u)
		{
			rightData = (char*)*(int*)_Right;
		}
		char* data = (char*)self;
		if (*(uint*)((byte*)self + 20) >= 8u)
		{
			data = (char*)*(int*)self;
		}
		return wet(data, *(uint*)((byte*)self + 16), _Off, rightData, *(uint*)((byte*)_Right + 16), default(std.bn));
	}
	/// <summary>
	/// wfb and wfc read each RelativePath through the std.qp layout and pass it on to wfl or wfm,
	/// so the two types must share that layout.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool wfb(RelativePath* self, RelativePath* rhs)
	{
		return wfl((std.qp*)self, (std.qp*)rhs);
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool wfc(RelativePath* self, RelativePath* rhs)
	{
		return wfm((std.qp*)self, (std.qp*)rhs);
	}

	/// <summary>
	/// An iterator here is just the raw element address: End copies the word at offset 4, and Begin
	/// copies the word at offset 0.
	/// </summary>
	internal static unsafe std.buy* FileNamesEnd(std.qp* self, std.buy* result)
	{
		*(int*)result = *(int*)((byte*)self + 4);
		return result;
	}
	internal static unsafe std.buy* FileNamesBegin(std.qp* self, std.buy* result)
	{
		*(int*)result = *(int*)self;
		return result;
	}
	/// <summary>
	/// When the capacity word at offset 8 differs from last, there is spare room: the value is
	/// copy-built in place by ztl and last moves forward by one 24-byte element. A full vector is
	/// handed to wfn together with last instead.
	/// </summary>
	internal unsafe static void FileNamesPushBack(std.qp* self, FileName* value)
	{
		uint last = *(uint*)((byte*)self + 4);
		if (*(uint*)((byte*)self + 8) != last)
		{
			ztl((std.ia*)last, (std.ia*)value);
			*(int*)((byte*)self + 4) += 24;
			return;
		}
		wfn(self, last, value);
	}
	/// <summary>
	/// Same spare-room test as FileNamesPushBack, but builds the element with pgf and falls back to
	/// wfo when there is no room.
	/// </summary>
	internal unsafe static void FileNamesPushBackMove(std.qp* self, FileName* value)
	{
		uint last = *(uint*)((byte*)self + 4);
		if (*(uint*)((byte*)self + 8) != last)
		{
			pgf((std.ia*)last, (std.ia*)value);
			*(int*)((byte*)self + 4) += 24;
			return;
		}
		wfo(self, last, value);
	}
	/// <summary>
	/// count is the current capacity (capacity end minus first), not the size. Capacity grows by
	/// half, so 10 becomes 15, unless _Newsize is larger. Because 178956970 is uint.MaxValue
	/// divided by 24 and rounded down, the test compares count with limit minus half, so the sum is
	/// never formed past the limit, and _Newsize is returned unchanged in that case.
	/// </summary>
	internal unsafe static uint FileNamesGrowTo(std.qp* self, uint _Newsize)
	{
		uint count = (uint)((*(int*)((byte*)self + 8) - *(int*)self) / 24);
		uint half = count >> 1;
		if (count > 178956970u - half)
		{
			return _Newsize;
		}
		uint grown = half + count;
		if (grown < _Newsize)
		{
			return _Newsize;
		}
		return grown;
	}
	/// <summary>
	/// Forwards to wga and passes self in the allocator position.
	/// </summary>
	internal static unsafe FileName* UninitializedMoveFileNames(std.qp* self, FileName* _First, FileName* _Last, FileName* _Dest)
	{
		return wga(_First, _Last, _Dest, (std.so*)self);
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool LexicographicalCompare(std.buy _First1, std.buy _Last1, std.buy _First2, std.buy _Last2)
	{
		return wgn(_First1, _Last1, _First2, _Last2, default(std.btg));
	}
	/// <summary>
	/// wgb, wgc and wge each view their argument as boost.cir and call wgg, so all three types
	/// start with that layout.
	/// </summary>
	internal unsafe static void wgb(boost.algorithm.cin* self)
	{
		wgg((boost.cir*)self);
	}
	internal unsafe static void wgc(boost.iterators.cio* self)
	{
		wgg((boost.cir*)self);
	}
	internal unsafe static void wge(boost.algorithm.detail.ciq* self)
	{
		wgg((boost.cir*)self);
	}
	/// <summary>
	/// The function buffer is read as a stored object, and wgq writes its result for the begin-end
	/// range into self. The caller supplies the storage, which is returned.
	/// </summary>
	internal unsafe static boost.bdt* InvokeFunction(boost.bdt* self, boost.detail.function.function_buffer* function_obj_ptr, std.bo begin, std.bo end)
	{
		wgq((boost.algorithm.detail.btt*)function_obj_ptr, self, begin, end);
		return self;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorsEqual(boost.algorithm.cin* self, boost.algorithm.cin* Other)
	{
		// An iterator counts as finished when its first word is zero or its flag byte at offset 48
		// is set.
		bool selfAtEnd = *(int*)self == 0 || *((byte*)self + 48) != 0;
		bool otherAtEnd = *(int*)Other == 0 || *((byte*)Other + 48) != 0;
		// If either one is finished, they are equal only when both are.
		if (selfAtEnd || otherAtEnd)
		{
			return selfAtEnd == otherAtEnd;
		}
		// Two live iterators match when whf accepts their fields at offset 32 and their words at
		// 40 and 44 are equal.
		return whf((boost.bdt*)((byte*)self + 32), (boost.bdt*)((byte*)Other + 32))
			&& *(int*)((byte*)self + 40) == *(int*)((byte*)Other + 40)
			&& *(int*)((byte*)self + 44) == *(int*)((byte*)Other + 44);
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool RangesEqual(std.bo first1, std.bo last1, std.bo first2, std.bo last2)
	{
		return whh(first1, last1, first2, last2, default(std.random_access_iterator_tag), default(std.random_access_iterator_tag));
	}
	/// <summary>
	/// Compares raw bytes, and remaining counts bytes rather than chars, so a 3-char range compares
	/// 6 bytes. Only the first range bounds the loop, so the second must be at least as long. An
	/// empty first range returns true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool whj(char* _First1, char* _Last1, char* _First2, std.bth _Pred)
	{
		byte* left = (byte*)_First1;
		byte* right = (byte*)_First2;
		int remaining = (int)((byte*)_Last1 - left);
		while (remaining != 0)
		{
			if (*left != *right)
			{
				return false;
			}
			left++;
			right++;
			remaining--;
		}
		return true;
	}
	/// <summary>
	/// Both layout destructors run the shared BaseTabsLayout teardown in whn.
	/// </summary>
	internal unsafe static void DestroyVerticalTabsLayout(VerticalTabsLayout* self)
	{
		whn((BaseTabsLayout*)self);
	}
	internal static unsafe void DestroyArrangedTabs(ArrangedTabs* self)
	{
		wig((std.cix*)self);
	}
	/// <summary>
	/// The byte at offset 0 marks whether a TabArrangement is held at offset 4. When it is set, the
	/// payload is destroyed and the flag is cleared; when it is clear, nothing happens.
	/// </summary>
	internal unsafe static void ResetOptionalTabArrangement(boost.cit* self)
	{
		if (*(byte*)self != 0)
		{
			whv((TabArrangement*)((byte*)self + 4));
			*(sbyte*)self = 0;
		}
	}
	/// <summary>
	/// The first word holds a GCHandle as an int.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeValueTypeRoot(ciu* self)
	{
		// After Free the word is zeroed, so a second call converts a zero IntPtr, and GCHandle
		// throws InvalidOperationException instead of freeing twice.
		GCHandle handle = (GCHandle)new IntPtr(*(int*)self);
		handle.Free();
		*(int*)self = 0;
	}
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeUIElementCollectionRoot(civ* self)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)self);
		handle.Free();
		*(int*)self = 0;
	}

	/// <summary>
	/// Takes the three words from _Right and zeroes them, so only self refers to the buffer
	/// afterward. The earlier words of self are overwritten without being released.
	/// </summary>
	internal unsafe static std.cix* MoveVector(std.cix* self, std.cix* _Right)
	{
		*(int*)self = *(int*)_Right;
		*(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
		*(int*)((byte*)self + 8) = *(int*)((byte*)_Right + 8);
		*(int*)_Right = 0;
		*(int*)((byte*)_Right + 4) = 0;
		*(int*)((byte*)_Right + 8) = 0;
		return self;
	}
	/// <summary>
	/// Same spare-room push as FileNamesPushBack, using 20-byte elements built by whu and wiq as
	/// the fallback.
	/// </summary>
	internal static unsafe void TabArrangementsPushBack(std.ciy* self, TabArrangement* value)
	{
		uint last = *(uint*)((byte*)self + 4);
		if (*(uint*)((byte*)self + 8) != last)
		{
			whu(last, value);
			*(int*)((byte*)self + 4) += 20;
			return;
		}
		wiq(self, last, value);
	}
	internal static unsafe void wia(std.ciy* self)
	{
		wih(self);
	}
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeValueTypeRoot(ciz* self)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)self);
		handle.Free();
		*(int*)self = 0;
	}
	/// <summary>
	/// Allocates a new handle to the same target as other's handle, so the two roots share the
	/// object, but each owns a handle that must be freed separately.
	/// </summary>
	[SpecialName]
	internal unsafe static ciz* InitValueTypeRoot(ciz* self, ciz* other)
	{
		GCHandle source = (GCHandle)new IntPtr(*(int*)other);
		IntPtr copy = (IntPtr)GCHandle.Alloc(source.Target);
		*(int*)self = (int)copy.ToPointer();
		return self;
	}
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeValueTypeRoot(cja* self)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)self);
		handle.Free();
		*(int*)self = 0;
	}
	[SpecialName]
	internal unsafe static cja* InitValueTypeRoot(cja* self, cja* other)
	{
		GCHandle source = (GCHandle)new IntPtr(*(int*)other);
		IntPtr copy = (IntPtr)GCHandle.Alloc(source.Target);
		*(int*)self = (int)copy.ToPointer();
		return self;
	}
	/// <summary>
	/// The three words are zeroed first, so a zero request or an exit through wil never leaves
	/// stale pointers behind.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TabArrangementsBuy(std.ciy* self, uint _Newcapacity)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		// A capacity of zero allocates nothing and reports false.
		if (_Newcapacity == 0)
		{
			return false;
		}
		// 214748364 is the element limit for 20-byte items, the same value TabArrangementsMaxSize reports. Above it,
		// wil is called before any allocation.
		if (214748364U < _Newcapacity)
		{
			wil();
		}
		// first and last both start at the buffer, and the capacity end is the buffer plus the
		// count times 20 bytes. For example, a capacity of 3 puts the end 60 bytes past the
		// buffer.
		TabArrangement* buffer = AllocateTabArrangements((std.cjb*)self, _Newcapacity);
		*(int*)self = (int)buffer;
		*(int*)((byte*)self + 4) = (int)buffer;
		*(int*)((byte*)self + 8) = (int)((byte*)buffer + _Newcapacity * 20);
		return true;
	}
	/// <summary>
	/// Calls wih on each 12-byte list from _First up to _Last. An empty range does nothing, and no
	/// memory is freed here.
	/// </summary>
	internal static unsafe void DestroyTabArrangementLists(std.cix* self, std.ciy* _First, std.ciy* _Last)
	{
		std.ciy* ptr = _First;
		if (_First != _Last)
		{
			do
			{
				wih(ptr);
				ptr = (std.ciy*)((byte*)ptr + 12);
			}
			while (ptr != _Last);
		}
	}
	/// <summary>
	/// Runs whv on each 20-byte TabArrangement in the range and stops at _Last, which is not
	/// destroyed.
	/// </summary>
	internal unsafe static void DestroyTabArrangements(std.ciy* self, TabArrangement* _First, TabArrangement* _Last)
	{
		TabArrangement* ptr = _First;
		if (_First != _Last)
		{
			do
			{
				whv(ptr);
				ptr = (TabArrangement*)((byte*)ptr + 20);
			}
			while (ptr != _Last);
		}
	}
	/// <summary>
	/// uint.MaxValue divided by 20, rounded down, so the byte count of any allowed capacity fits in
	/// 32 bits.
	/// </summary>
	internal static unsafe uint TabArrangementsMaxSize(std.ciy* self)
	{
		return 214748364U;
	}
	/// <summary>
	/// Allocation size rule: requests of 4096 bytes or more go through AllocateLargeBlock, smaller non-zero
	/// requests through new, and zero bytes yields null. A count above the limit asks for
	/// uint.MaxValue bytes instead of the wrapped product _Count * 20.
	/// </summary>
	internal unsafe static TabArrangement* AllocateTabArrangements(std.cjb* self, uint _Count)
	{
		uint cb = _Count * 20u;
		void* memory;
		if (214748364U < _Count)
		{
			memory = AllocateLargeBlock(uint.MaxValue);
		}
		else if (cb >= 4096u)
		{
			memory = AllocateLargeBlock(cb);
		}
		else if (cb != 0u)
		{
			memory = @new(cb);
		}
		else
		{
			memory = null;
		}
		return (TabArrangement*)memory;
	}
	/// <summary>
	/// Same growth rule as FileNamesGrowTo, but for 20-byte elements with a limit of 214748364. For example, 8
	/// elements grow to 12.
	/// </summary>
	internal static unsafe uint TabArrangementsGrowTo(std.ciy* self, uint _Newsize)
	{
		uint count = (uint)((*(int*)((byte*)self + 8) - *(int*)self) / 20);
		uint half = count >> 1;
		if (count > 214748364U - half)
		{
			return _Newsize;
		}
		uint grown = half + count;
		if (grown < _Newsize)
		{
			return _Newsize;
		}
		return grown;
	}
	/// <summary>
	/// Reads its range from its own words at offsets 0 and 4 and destroys each element in place.
	/// The storage itself stays allocated.
	/// </summary>
	internal unsafe static void DestroyTabArrangements(std.cjh* self)
	{
		TabArrangement* ptr;
		TabArrangement* ptr2 = (TabArrangement*)*(int*)((byte*)self + 4);
		ptr = (TabArrangement*)*(int*)self;
		if (ptr != ptr2)
		{
			do
			{
				whv(ptr);
				ptr = (TabArrangement*)((byte*)ptr + 20);
			}
			while (ptr != ptr2);
		}
	}
	internal unsafe static std.cjf* TabArrangementsEnd(std.ciy* self, std.cjf* result)
	{
		*(int*)result = *(int*)((byte*)self + 4);
		return result;
	}
	internal unsafe static std.cjf* TabArrangementsBegin(std.ciy* self, std.cjf* result)
	{
		*(int*)result = *(int*)self;
		return result;
	}
	/// <summary>
	/// The iterator holds only the element address given in _Parg.
	/// </summary>
	internal static unsafe std.cjg* InitTabArrangementIterator(std.cjg* self, TabArrangement* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)self = (int)_Parg;
		return self;
	}
	internal unsafe static void DestroyHorizontalTabsLayout(HorizontalTabsLayout* self)
	{
		whn((BaseTabsLayout*)self);
	}
	/// <summary>
	/// The self check skips assignment onto itself. Otherwise wjj receives _Right's first and last
	/// words as a forward range.
	/// </summary>
	internal static unsafe std.cix* AssignTabArrangementLists(std.cix* self, std.cix* _Right)
	{
		if (self != _Right)
		{
			wjj(self, *(int*)_Right, *(int*)((byte*)_Right + 4), default(std.forward_iterator_tag));
		}
		return self;
	}
	internal unsafe static std.cix* MoveAssignTabArrangementLists(std.cix* self, std.cix* _Right)
	{
		if (self != _Right)
		{
			// wig releases self's old contents before the words are taken over. The self check
			// matters here: without it, wig would release the very buffer about to be adopted.
			wig(self);
			*(int*)self = *(int*)_Right;
			*(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
			*(int*)((byte*)self + 8) = *(int*)((byte*)_Right + 8);
			*(int*)_Right = 0;
			*(int*)((byte*)_Right + 4) = 0;
			*(int*)((byte*)_Right + 8) = 0;
		}
		return self;
	}
	/// <summary>
	/// Same setup as TabArrangementsBuy, for a vector of 12-byte std.ciy elements with a limit of 357913941.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TabArrangementListsBuy(std.cix* self, uint _Newcapacity)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		if (_Newcapacity == 0)
		{
			return false;
		}
		if (357913941U < _Newcapacity)
		{
			wjk();
		}
		std.ciy* buffer = AllocateTabArrangementLists((std.cjc*)self, _Newcapacity);
		*(int*)self = (int)buffer;
		*(int*)((byte*)self + 4) = (int)buffer;
		*(int*)((byte*)self + 8) = (int)((byte*)buffer + _Newcapacity * 12);
		return true;
	}
	/// <summary>
	/// Same growth rule as the other GrowTo functions, with 12-byte elements. For example, a
	/// capacity of 6 grows to 9, and the limit 357913941 is uint.MaxValue divided by 12.
	/// </summary>
	internal unsafe static uint TabArrangementListsGrowTo(std.cix* self, uint _Newsize)
	{
		uint count = (uint)((*(int*)((byte*)self + 8) - *(int*)self) / 12);
		uint half = count >> 1;
		if (count > 357913941U - half)
		{
			return _Newsize;
		}
		uint grown = half + count;
		if (grown < _Newsize)
		{
			return _Newsize;
		}
		return grown;
	}
	internal static unsafe uint TabArrangementListsMaxSize(std.cix* self)
	{
		return 357913941U;
	}
	/// <summary>
	/// Same size tiers as AllocateTabArrangements, using 12 bytes per element.
	/// </summary>
	internal unsafe static std.ciy* AllocateTabArrangementLists(std.cjc* self, uint _Count)
	{
		uint cb = _Count * 12u;
		void* memory;
		if (357913941U < _Count)
		{
			memory = AllocateLargeBlock(uint.MaxValue);
		}
		else if (cb >= 4096u)
		{
			memory = AllocateLargeBlock(cb);
		}
		else if (cb != 0u)
		{
			memory = @new(cb);
		}
		else
		{
			memory = null;
		}
		return (std.ciy*)memory;
	}
	/// <summary>
	/// Guards against self-assignment, then hands _Right's first and last words to wjt as a forward
	/// range.
	/// </summary>
	internal static unsafe std.ciy* AssignTabArrangements(std.ciy* self, std.ciy* _Right)
	{
		if (self != _Right)
		{
			wjt(self, *(int*)_Right, *(int*)((byte*)_Right + 4), default(std.forward_iterator_tag));
		}
		return self;
	}
	/// <summary>
	/// Destroys each 12-byte list between the words at offsets 0 and 4 using wih, without freeing
	/// the block.
	/// </summary>
	internal unsafe static void DestroyTabArrangementLists(std.cjj* self)
	{
		std.ciy* ptr;
		std.ciy* ptr2 = (std.ciy*)*(int*)((byte*)self + 4);
		ptr = (std.ciy*)*(int*)self;
		if (ptr != ptr2)
		{
			do
			{
				wih(ptr);
				ptr = (std.ciy*)((byte*)ptr + 12);
			}
			while (ptr != ptr2);
		}
	}
	/// <summary>
	/// A TabArrangement is five handle words. Self keeps its own handles and only retargets them to
	/// other's objects, so every handle in self must already be allocated, and afterward both
	/// arrangements refer to the same objects.
	/// </summary>
	internal unsafe static TabArrangement* AssignTabArrangement(TabArrangement* self, TabArrangement* other)
	{
		FrameworkElement element = rds((ahg*)other);
		GCHandle elementHandle = (GCHandle)new IntPtr(*(int*)self);
		elementHandle.Target = element;
		// The slot at offset 4 is read as cja, and the slots at 8, 12 and 16 as ciz.
		ValueType second = GetValueType((cja*)((byte*)other + 4));
		GCHandle secondHandle = (GCHandle)new IntPtr(*(int*)((byte*)self + 4));
		secondHandle.Target = second;
		ValueType third = GetValueType((ciz*)((byte*)other + 8));
		GCHandle thirdHandle = (GCHandle)new IntPtr(*(int*)((byte*)self + 8));
		thirdHandle.Target = third;
		ValueType fourth = GetValueType((ciz*)((byte*)other + 12));
		GCHandle fourthHandle = (GCHandle)new IntPtr(*(int*)((byte*)self + 12));
		fourthHandle.Target = fourth;
		ValueType fifth = GetValueType((ciz*)((byte*)other + 16));
		GCHandle fifthHandle = (GCHandle)new IntPtr(*(int*)((byte*)self + 16));
		fifthHandle.Target = fifth;
		return self;
	}
	/// <summary>
	/// A null target returns null, and a target that is not a value type makes the cast throw
	/// InvalidCastException.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static ValueType GetValueType(ciz* self)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)self);
		return (ValueType)handle.Target;
	}
	[SecuritySafeCritical]
	internal unsafe static ValueType GetValueType(cja* self)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)self);
		return (ValueType)handle.Target;
	}
	/// <summary>
	/// Registers an attached bool property that defaults to false, is inherited down the element
	/// tree, and makes a change re-measure both the element and its parent.
	/// </summary>
	internal static DependencyProperty register_property(string name, Type owner_type)
	{
		FrameworkPropertyMetadata metadata = new FrameworkPropertyMetadata();
		metadata.DefaultValue = false;
		metadata.AffectsMeasure = true;
		metadata.AffectsParentMeasure = true;
		metadata.Inherits = true;
		return DependencyProperty.RegisterAttached(name, typeof(bool), owner_type, metadata);
	}
	/// <summary>
	/// Same flags as register_property, but for string, and no default value is set.
	/// </summary>
	internal static DependencyProperty register_string_property(string name, Type owner_type)
	{
		FrameworkPropertyMetadata metadata = new FrameworkPropertyMetadata();
		metadata.AffectsMeasure = true;
		metadata.AffectsParentMeasure = true;
		metadata.Inherits = true;
		return DependencyProperty.RegisterAttached(name, typeof(string), owner_type, metadata);
	}
	/// <summary>
	/// The override only sets inheritance for the added owner. WPF rejects a second metadata
	/// override for the same type, so each owner type should be added once.
	/// </summary>
	internal static DependencyProperty add_property_owner(DependencyProperty parent_property, Type additional_owner_type)
	{
		DependencyProperty property = parent_property.AddOwner(additional_owner_type);
		FrameworkPropertyMetadata metadata = new FrameworkPropertyMetadata();
		metadata.Inherits = true;
		property.OverrideMetadata(additional_owner_type, metadata);
		return property;
	}
	/// <summary>
	/// source.ToolTip must already be a ToolTip instance: any other object makes the cast throw,
	/// and a null ToolTip fails at SetBinding. The binding then follows source_property on the
	/// source control.
	/// </summary>
	internal static void bind_tooltip_property(Control source, DependencyProperty source_property, DependencyProperty tooltip_property)
	{
		Binding binding = new Binding();
		binding.Source = source;
		binding.Path = new PropertyPath(source_property);
		((ToolTip)source.ToolTip).SetBinding(tooltip_property, binding);
	}
	/// <summary>
	/// The byte at offset 0 is the single-tick flag, the storage at offset 8 is what pui runs, and
	/// the object at offset 48 is the timer that rzy returns.
	/// </summary>
	internal unsafe static void OnTimerTick(Timer* self, object sender, EventArgs e)
	{
		try
		{
			// In single-tick mode the timer stops before the work runs, so the work cannot cause
			// another tick.
			if (*(byte*)self != 0)
			{
				StopTimer(self);
			}
			pui((std.kv*)((byte*)self + 8));
		}
		catch (Exception exception_object)
		{
			// A failure also stops the timer, so the same exception does not repeat on every tick.
			// Only then is it passed to handle_unhandled_exception.
			rzy((beo*)((byte*)self + 48)).Stop();
			handle_unhandled_exception(exception_object);
		}
	}
	/// <summary>
	/// Start and Stop both act on the timer object that rzy returns from offset 48.
	/// </summary>
	internal unsafe static void StartTimer(Timer* self)
	{
		rzy((beo*)((byte*)self + 48)).Start();
	}
	internal unsafe static void StopTimer(Timer* self)
	{
		rzy((beo*)((byte*)self + 48)).Stop();
	}
	/// <summary>
	/// This sets the flag that OnTimerTick reads to decide whether to stop after a tick.
	/// </summary>
	internal unsafe static void SetSingleTick(Timer* self, [MarshalAs(UnmanagedType.U1)] bool new_single_tick)
	{
		*(bool*)self = new_single_tick;
	}

	/// <summary>
	/// Only sets the flag byte at offset 441 of the controller to 1.
	/// </summary>
	internal unsafe static void wkk(CoreGroupController* self)
	{
		*(sbyte*)((byte*)self + 441) = 1;
	}

	/// <summary>
	/// Goes through two nested offsets of 4 to reach the bound storage, and releases its word at
	/// offset 4 through pfz when that word is not zero. DestroyBindStorage does the same on the
	/// storage directly.
	/// </summary>
	internal unsafe static void DestroyBind(boost._bi.ckj* self)
	{
		boost._bi.ckm* bound = (boost._bi.ckm*)((byte*)self + 4);
		boost._bi.ckt* storage = (boost._bi.ckt*)((byte*)bound + 4);
		uint num = *(uint*)((byte*)storage + 4);
		if (num != 0U)
		{
			pfz(num);
		}
	}

	internal unsafe static void DestroyBind(boost._bi.ckk* self)
	{
		boost._bi.ckn* bound = (boost._bi.ckn*)((byte*)self + 4);
		boost._bi.ckt* storage = (boost._bi.ckt*)((byte*)bound + 4);
		uint num = *(uint*)((byte*)storage + 4);
		if (num != 0U)
		{
			pfz(num);
		}
	}

	/// <summary>
	/// Each list variant reaches the storage at offset 4 and releases it the same way as
	/// DestroyBindStorage.
	/// </summary>
	internal unsafe static void DestroyBindList(boost._bi.ckm* self)
	{
		boost._bi.ckt* storage = (boost._bi.ckt*)((byte*)self + 4);
		uint num = *(uint*)((byte*)storage + 4);
		if (num != 0U)
		{
			pfz(num);
		}
	}

	internal unsafe static void DestroyBindList(boost._bi.ckn* self)
	{
		boost._bi.ckt* storage = (boost._bi.ckt*)((byte*)self + 4);
		uint num = *(uint*)((byte*)storage + 4);
		if (num != 0U)
		{
			pfz(num);
		}
	}

	internal unsafe static void wkz(boost.cko* self)
	{
		wnr((boost.ckz*)self);
	}

	internal unsafe static void DestroyBindList(boost._bi.cks* self)
	{
		boost._bi.ckt* storage = (boost._bi.ckt*)((byte*)self + 4);
		uint num = *(uint*)((byte*)storage + 4);
		if (num != 0U)
		{
			pfz(num);
		}
	}

	internal unsafe static void DestroyBindStorage(boost._bi.ckt* self)
	{
		uint num = *(uint*)((byte*)self + 4);
		if (num != 0U)
		{
			pfz(num);
		}
	}

	internal unsafe static void wle(boost.foreach_detail_.cku* self)
	{
		wne((std.ckw*)self);
	}

	/// <summary>
	/// Spare-room push for 20-byte profile groups, with wtr building in place and wsu as the
	/// fallback.
	/// </summary>
	internal unsafe static void ProfileGroupsPushBack(std.ckv* self, TabGroupProfile.Group* value)
	{
		uint num = *(uint*)((byte*)self + 4);
		if (*(uint*)((byte*)self + 8) != num)
		{
			wtr(num, value);
			*(int*)((byte*)self + 4) += 20;
			return;
		}
		wsu(self, num, value);
	}

	internal unsafe static void wly(std.ckv* self)
	{
		wnd(self);
	}

	internal unsafe static void wlz(std.ckw* self)
	{
		wne(self);
	}

	internal unsafe static std.ckx* ControllerGroupsEnd(std.ld* self, std.ckx* result)
	{
		*(int*)result = *(int*)((byte*)self + 4);
		return result;
	}

	internal unsafe static std.ckx* ControllerGroupsBegin(std.ld* self, std.ckx* result)
	{
		*(int*)result = *(int*)self;
		return result;
	}

	/// <summary>
	/// Same pattern with 24-byte controller groups, using wkt in place and wsv otherwise.
	/// </summary>
	internal unsafe static void ControllerGroupsPushBack(std.ld* self, CoreGroupController.Group* value)
	{
		uint num = *(uint*)((byte*)self + 4);
		if (*(uint*)((byte*)self + 8) != num)
		{
			wkt(num, value);
			*(int*)((byte*)self + 4) += 24;
			return;
		}
		wsv(self, num, value);
	}

	/// <summary>
	/// Same pattern with 20-byte Tabs entries, using wts in place and wsw otherwise.
	/// </summary>
	internal unsafe static void TabsGroupsPushBack(std.bzf* self, Tabs* value)
	{
		uint num = *(uint*)((byte*)self + 4);
		if (*(uint*)((byte*)self + 8) != num)
		{
			wts(num, value);
			*(int*)((byte*)self + 4) += 20;
			return;
		}
		wsw(self, num, value);
	}

	/// <summary>
	/// Unlike the pushes above, the in-place path is wmg, which receives the whole vector, and last
	/// is not advanced in this function.
	/// </summary>
	internal unsafe static void SharedPointersPushBack(std.ahd* self, std.ji* value)
	{
		uint num = *(uint*)((byte*)self + 4);
		if (*(uint*)((byte*)self + 8) != num)
		{
			wmg(self, value);
			return;
		}
		wsx(self, num, value);
	}

	/// <summary>
	/// Both overloads produce the same raw end address and differ only in the iterator type they
	/// fill.
	/// </summary>
	internal unsafe static std.cki* GroupsWithWindowsEnd(std.bkk* self, std.cki* result)
	{
		*(int*)result = *(int*)((byte*)self + 4);
		return result;
	}

	internal unsafe static std.cky* GroupsWithWindowsEnd(std.bkk* self, std.cky* result)
	{
		*(int*)result = *(int*)((byte*)self + 4);
		return result;
	}

	internal unsafe static std.cki* GroupsWithWindowsBegin(std.bkk* self, std.cki* result)
	{
		*(int*)result = *(int*)self;
		return result;
	}

	internal unsafe static std.ahe* MoveVector(std.ahe* self, std.ahe* _Right)
	{
		*(int*)self = *(int*)_Right;
		*(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
		*(int*)((byte*)self + 8) = *(int*)((byte*)_Right + 8);
		*(int*)_Right = 0;
		*(int*)((byte*)_Right + 4) = 0;
		*(int*)((byte*)_Right + 8) = 0;
		return self;
	}

	internal unsafe static void wmq(boost.ckz* self)
	{
		wnr(self);
	}

	internal unsafe static std.cju* WindowsEnd(std.ls* self, std.cju* result)
	{
		*(int*)result = *(int*)((byte*)self + 4);
		return result;
	}

	internal unsafe static std.cju* WindowsBegin(std.ls* self, std.cju* result)
	{
		*(int*)result = *(int*)self;
		return result;
	}

	/// <summary>
	/// Like SharedPointersPushBack, the in-place path goes through wmx with the whole vector, and
	/// last is not moved here.
	/// </summary>
	internal unsafe static void WindowsPushBack(std.ls* self, std.lt* value)
	{
		uint num = *(uint*)((byte*)self + 4);
		if (*(uint*)((byte*)self + 8) != num)
		{
			wmx(self, value);
			return;
		}
		wsy(self, num, value);
	}

	/// <summary>
	/// The flag byte sits at offset 0 and the TabsContainer at offset 8. Both set means assign with
	/// wou. Only self set means destroy with nup and clear the flag. Only rhs set means construct
	/// with ztq and set the flag. Neither set leaves self untouched.
	/// </summary>
	internal unsafe static void AssignOptionalTabsContainer(boost.optional_detail.jp* self, boost.optional_detail.jp* rhs)
	{
		if (*(byte*)self != 0)
		{
			if (*(byte*)rhs != 0)
			{
				wou((TabsContainer*)((byte*)self + 8), (TabsContainer*)((byte*)rhs + 8));
				return;
			}
			nup((TabsContainer*)((byte*)self + 8));
			*(sbyte*)self = 0;
			return;
		}
		else
		{
			if (*(byte*)rhs != 0)
			{
				// The flag is set only after construction finishes, so the payload never counts as
				// present before it exists.
				ztq((TabsContainer*)((byte*)self + 8), (TabsContainer*)((byte*)rhs + 8));
				*(sbyte*)self = 1;
			}
			return;
		}
	}

	/// <summary>
	/// Same four-case optional assignment as AssignOptionalTabsContainer, for a Tab stored at offset 4.
	/// </summary>
	internal unsafe static void AssignOptionalTab(boost.optional_detail.anx* self, boost.optional_detail.anx* rhs)
	{
		if (*(byte*)self != 0)
		{
			if (*(byte*)rhs != 0)
			{
				AssignTab((Tab*)((byte*)self + 4), (Tab*)((byte*)rhs + 4));
				return;
			}
			// The payload is destroyed before the flag is cleared, while it is still marked as
			// present.
			oic((Tab*)((byte*)self + 4));
			*(sbyte*)self = 0;
			return;
		}
		else
		{
			if (*(byte*)rhs != 0)
			{
				zth((Tab*)((byte*)self + 4), (Tab*)((byte*)rhs + 4));
				*(sbyte*)self = 1;
			}
			return;
		}
	}

	/// <summary>
	/// Both iterator initializers store only the element address from _Parg.
	/// </summary>
	internal unsafe static std.cki* InitGroupWithWindowsIterator(std.cki* self, IVSGroupsWithWindows.GroupWithWindows* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)self = (int)_Parg;
		return self;
	}

	internal unsafe static std.cju* InitWindowIterator(std.cju* self, std.lt* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)self = (int)_Parg;
		return self;
	}

	/// <summary>
	/// Runs wyu with 0 on each 20-byte profile group from _First up to _Last.
	/// </summary>
	internal unsafe static void DestroyProfileGroups(std.ckv* self, TabGroupProfile.Group* _First, TabGroupProfile.Group* _Last)
	{
		TabGroupProfile.Group* ptr = _First;
		if (_First != _Last)
		{
			do
			{
				wyu(ptr, 0u);
				ptr = (TabGroupProfile.Group*)((byte*)ptr + 20);
			}
			while (ptr != _Last);
		}
	}

	/// <summary>
	/// Runs wyv on each 16-byte group change in the range. An empty range does nothing.
	/// </summary>
	internal unsafe static void DestroyGroupChanges(std.ckw* self, TabGroupProfile.GroupChange* _First, TabGroupProfile.GroupChange* _Last)
	{
		TabGroupProfile.GroupChange* ptr = _First;
		if (_First != _Last)
		{
			do
			{
				wyv(ptr);
				ptr = (TabGroupProfile.GroupChange*)((byte*)ptr + 16);
			}
			while (ptr != _Last);
		}
	}

	/// <summary>
	/// The first five bytes are copied one by one, and each later subobject is assigned through its
	/// own helper at a fixed offset (8, 16, 28, 52, 116, 164, 328 and 340), so Tab must keep this
	/// exact layout.
	/// </summary>
	internal unsafe static Tab* AssignTab(Tab* self, Tab* other)
	{
		*(byte*)self = *(byte*)other;
		*((byte*)self + 1) = *((byte*)other + 1);
		*((byte*)self + 2) = *((byte*)other + 2);
		*((byte*)self + 3) = *((byte*)other + 3);
		*((byte*)self + 4) = *((byte*)other + 4);
		wqk((std.lt*)((byte*)self + 8), (std.lt*)((byte*)other + 8));
		zsg((std.lv*)((byte*)self + 16), (std.lv*)((byte*)other + 16));
		zsk((std.ia*)((byte*)self + 28), (std.ia*)((byte*)other + 28));
		woy((TitleManager*)((byte*)self + 52), (TitleManager*)((byte*)other + 52));
		woz((TabControl*)((byte*)self + 116), (TabControl*)((byte*)other + 116));
		zrz((GeneralSettings*)((byte*)self + 164), (GeneralSettings*)((byte*)other + 164));
		wpu((std.ib*)((byte*)self + 328), (std.ib*)((byte*)other + 328));
		zsl((boost.optional_detail.lz*)((byte*)self + 340), (boost.optional_detail.lz*)((byte*)other + 340));
		return self;
	}

	/// <summary>
	/// The count word at offset 4 is released through pgc only when it is not zero, so an empty
	/// pointer is skipped.
	/// </summary>
	internal unsafe static void ReleaseSharedCount(boost.clp* self)
	{
		uint num = *(uint*)((byte*)self + 4);
		if (num != 0U)
		{
			pgc(num);
		}
	}
}
