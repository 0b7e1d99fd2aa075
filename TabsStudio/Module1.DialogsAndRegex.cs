/*
 * Low-level helpers that work directly on raw memory layouts: inline standard-library string,
 * vector, deque and optional operations, steps of a regex parser and its traits, path ordering,
 * and small dialog and settings accessors that reach managed objects through GCHandle values
 * stored inside native structs. Every string here uses one layout: an inline buffer at offset 0,
 * the length at +16 and the capacity at +20. Once the capacity reaches 16 narrow or 8 wide
 * characters, offset 0 holds a heap pointer instead. Vector-like types keep their begin, last and
 * end pointers at offsets 0, 4 and 8. Dialog handlers send any exception to
 * handle_unhandled_exception, so none escapes into the UI event.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows;

internal partial class Module1
{
	/// <summary>
	/// Appends one 72-byte element. Offset +4 is the current last pointer and +8 is the end of
	/// storage. When they differ, zsu constructs the value in place at last and last moves forward
	/// by 72. When they are equal the buffer is full, and vma handles the insertion at last
	/// instead.
	/// </summary>
	internal static unsafe void TitleTransformsPushBack(std.ib* self, TitleTransform* value)
	{
		uint last = (uint)(*(int*)((nint)self + 4));
		int hasRoom;
		if (*(int*)((nint)self + 8) == (int)last)
		{
			hasRoom = 0;
		}
		else
		{
			hasRoom = 1;
		}
		if ((byte)hasRoom != 0)
		{
			zsu(last, value);
			*(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 72;
		}
		else
		{
			vma(self, last, value);
		}
	}

	/// <summary>
	/// Picks a new element capacity. The current capacity is the byte span from begin (+0) to end
	/// (+8) divided by 72, and growth is by half again. For example, a capacity of 8 gives half 4
	/// and grown 12, so a request for 10 returns 12 and a request for 20 returns 20. If adding half
	/// would exceed 59652323, the requested size is returned unchanged.
	/// </summary>
	internal static unsafe uint TitleTransformsGrowTo(std.ib* self, uint _Newsize)
	{
		uint capacity = (uint)((*(int*)((nint)self + 8) - *(int*)self) / 72);
		uint grown;
		uint half = capacity >> 1;
		if (capacity > 59652323u - half)
		{
			return _Newsize;
		}
		grown = half + capacity;
		uint result;
		if (grown >= _Newsize)
		{
			result = grown;
		}
		else
		{
			result = _Newsize;
		}
		return result;
	}

	/// <summary>
	/// Copies the last pointer at +4 into the caller's iterator slot. This is one past the final
	/// element, not the end of storage.
	/// </summary>
	internal static unsafe std.cex* TitleTransformsEnd(std.ib* self, std.cex* result)
	{
		*(int*)result = *(int*)((nint)self + 4);
		return result;
	}

	internal static unsafe std.cex* TitleTransformsBegin(std.ib* self, std.cex* result)
	{
		*(int*)result = *(int*)self;
		return result;
	}

	internal static unsafe Window GetAboutDialogWindow(AboutDialog* self)
	{
		return psg((ahq*)self);
	}

	/// <summary>
	/// Sets the flag byte at +60 before setting DialogResult. Setting DialogResult on a WPF window
	/// shown with ShowDialog closes it, so the flag is already in place when the caller reads it
	/// back through vml.
	/// </summary>
	internal static unsafe void vmk(AboutDialog* self)
	{
		try
		{
			*(sbyte*)((nint)self + 60) = 1;
			bool? dialogResult = true;
			psg((ahq*)self).DialogResult = dialogResult;
		}
		catch (Exception ex)
		{
			handle_unhandled_exception(ex);
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool vml(AboutDialog* self)
	{
		return *(byte*)((nint)self + 60) != 0;
	}

	internal static unsafe void VisitTrackedObjects(boost._bi.cfb* self, boost.signals2.detail.tracked_objects_visitor* v)
	{
	}

	/// <summary>
	/// Picks the source's character pointer with the small-string rule: below capacity 16 the
	/// characters sit inline at offset 0, otherwise offset 0 holds a heap pointer. The copy uses
	/// the explicit length at +16, so embedded zero bytes are copied too.
	/// </summary>
	internal static unsafe std.aec* AssignString(std.aec* self, std.aec* _Right)
	{
		sbyte* data = (sbyte*)_Right;
		int isLarge;
		if (16u > (uint)(*(int*)((nint)_Right + 20)))
		{
			isLarge = 0;
		}
		else
		{
			isLarge = 1;
		}
		if ((byte)isLarge != 0)
		{
			data = (sbyte*)*(int*)_Right;
		}
		return AssignString(self, data, (uint)(*(int*)((nint)_Right + 16)));
	}

	internal static unsafe Window vnb(RegistrationDialog* self)
	{
		return psg((ahq*)((nint)self + 56));
	}

	/// <summary>
	/// Routes any exception from starting the order page to the shared handler, so a failure cannot
	/// escape the click event.
	/// </summary>
	internal static unsafe void vnf(RegistrationDialog* self, object sender, RoutedEventArgs e)
	{
		try
		{
			start_order_now();
		}
		catch (Exception ex)
		{
			handle_unhandled_exception(ex);
		}
	}

	internal static unsafe void vng(RegistrationDialog* self, object sender, RoutedEventArgs e)
	{
		try
		{
			start_email_support((ProgramVersion*)self);
		}
		catch (Exception ex)
		{
			handle_unhandled_exception(ex);
		}
	}

	internal static unsafe void DestroyNothing(std.cfl* self)
	{
	}

	internal static unsafe void DestroyNothing(std.cfm* self)
	{
	}

	internal static unsafe void DestroyProxyPointer(std.cfr* self)
	{
		FreeProxy(self);
	}

	/// <summary>
	/// Frees the 8-byte block whose pointer is at offset 0, then zeroes that pointer so the struct
	/// no longer refers to freed memory.
	/// </summary>
	internal static unsafe void FreeProxy(std.cfr* self)
	{
		delete((void*)*(int*)self, 8u);
		*(int*)self = 0;
	}

	/// <summary>
	/// Lowers the element count at +16. When the count reaches zero, the front offset at +12 also
	/// goes back to 0, so the next element starts at the beginning of the block map.
	/// </summary>
	internal static unsafe void DecrementDequeSize(std.cfn* self)
	{
		*(int*)((nint)self + 16) = *(int*)((nint)self + 16) + -1;
		if (*(int*)((nint)self + 16) == 0)
		{
			*(int*)((nint)self + 12) = 0;
		}
	}

	internal static unsafe void release_range_iterator(boost.range_detail.cfq*** iterator)
	{
	}

	internal static unsafe std.cfs* InitDeque(std.cfs* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		*(int*)((nint)self + 12) = 0;
		*(int*)((nint)self + 16) = 0;
		return self;
	}

	/// <summary>
	/// Removing the front element lowers the count. The front offset moves up by one unless the
	/// deque became empty, in which case it is reset to 0 rather than advanced.
	/// </summary>
	internal static unsafe void PopDequeFront(std.cfn* self)
	{
		*(int*)((nint)self + 16) = *(int*)((nint)self + 16) + -1;
		if (*(int*)((nint)self + 16) == 0)
		{
			*(int*)((nint)self + 12) = 0;
		}
		else
		{
			*(int*)((nint)self + 12) = *(int*)((nint)self + 12) + 1;
		}
	}

	/// <summary>
	/// Converts a pointer count to a byte size at 4 bytes per pointer. Counts above 1073741823
	/// would overflow the shift: for example 1073741825 &lt;&lt; 2 wraps to 4. Such counts are
	/// forced to uint.MaxValue so that a huge request is made instead of a tiny one. Sizes of 4096
	/// or more go to AllocateLargeBlock, smaller nonzero sizes go to new, and zero returns null.
	/// </summary>
	internal static unsafe sbyte** AllocatePointers(std.cft* self, uint _Count)
	{
		uint size = _Count << 2;
		void* block;
		if (1073741823u < _Count)
		{
			size = uint.MaxValue;
		}
		if (size >= 4096u)
		{
			block = AllocateLargeBlock(size);
		}
		else if (size != 0u)
		{
			block = @new(size);
		}
		else
		{
			block = null;
		}
		return (sbyte**)block;
	}

	/// <summary>
	/// The count is a byte distance, not an element count, so memmove copies the whole range even
	/// when source and destination overlap. The return value is the destination plus that many
	/// bytes.
	/// </summary>
	internal static unsafe sbyte** CopyPointers(sbyte** _First, sbyte** _Last, sbyte** _Dest)
	{
		uint count = (uint)(int)((nint)_Last - (nint)_First);
		memmove(_Dest, _First, count);
		return (sbyte**)((int)count + (nint)_Dest);
	}

	/// <summary>
	/// Produces the end iterator: the data pointer, chosen by the small-string rule, plus the
	/// length at +16. For narrow characters that length is also the byte offset.
	/// </summary>
	internal static unsafe std.bcm* StringEnd(std.aec* self, std.bcm* result)
	{
		sbyte* data = (sbyte*)self;
		int isLarge;
		if (16u > (uint)(*(int*)((nint)self + 20)))
		{
			isLarge = 0;
		}
		else
		{
			isLarge = 1;
		}
		if ((byte)isLarge != 0)
		{
			data = (sbyte*)*(int*)self;
		}
		*(int*)result = (int)(*(int*)((nint)self + 16) + (nint)data);
		return result;
	}

	internal static unsafe std.bcm* StringBegin(std.aec* self, std.bcm* result)
	{
		sbyte* data = (sbyte*)self;
		int isLarge;
		if (16u > (uint)(*(int*)((nint)self + 20)))
		{
			isLarge = 0;
		}
		else
		{
			isLarge = 1;
		}
		if ((byte)isLarge != 0)
		{
			data = (sbyte*)*(int*)self;
		}
		*(int*)result = (int)data;
		return result;
	}

	/// <summary>
	/// Stores the new length and writes a zero terminator at data[newsize]. The buffer must already
	/// hold at least newsize+1 bytes, because nothing here checks the capacity.
	/// </summary>
	internal static unsafe void SetStringLength(std.aec* self, uint _Newsize)
	{
		*(int*)((nint)self + 16) = (int)_Newsize;
		sbyte* data = (sbyte*)self;
		int isLarge;
		if (16u > (uint)(*(int*)((nint)self + 20)))
		{
			isLarge = 0;
		}
		else
		{
			isLarge = 1;
		}
		if ((byte)isLarge != 0)
		{
			data = (sbyte*)*(int*)self;
		}
		*(sbyte*)((nint)data + (int)_Newsize) = 0;
	}

	internal static unsafe Window GetUpdateDialogWindow(UpdateDialog* self)
	{
		return psg((ahq*)((nint)self + 8));
	}

	internal static unsafe void VisitTrackedObjects(boost._bi.cfy* self, boost.signals2.detail.tracked_objects_visitor* v)
	{
	}

	/// <summary>
	/// Replaces the static lrd with the given handler. Any earlier handler is simply overwritten.
	/// </summary>
	internal static unsafe void SetAssertHandler(DBC.IAssertHandler* assert_handler)
	{
		lrd = assert_handler;
	}

	internal static unsafe void vqc(std.cfz* self)
	{
		vqg(self);
	}

	internal static unsafe void vqe(std.cga* self)
	{
		vqi(self);
	}

	internal static unsafe std.bp* StringEnd(std.aec* self, std.bp* result)
	{
		sbyte* data = (sbyte*)self;
		int isLarge;
		if (16u > (uint)(*(int*)((nint)self + 20)))
		{
			isLarge = 0;
		}
		else
		{
			isLarge = 1;
		}
		if ((byte)isLarge != 0)
		{
			data = (sbyte*)*(int*)self;
		}
		*(int*)result = (int)(*(int*)((nint)self + 16) + (nint)data);
		return result;
	}

	internal static unsafe std.bp* StringBegin(std.aec* self, std.bp* result)
	{
		sbyte* data = (sbyte*)self;
		int isLarge;
		if (16u > (uint)(*(int*)((nint)self + 20)))
		{
			isLarge = 0;
		}
		else
		{
			isLarge = 1;
		}
		if ((byte)isLarge != 0)
		{
			data = (sbyte*)*(int*)self;
		}
		*(int*)result = (int)data;
		return result;
	}

	/// <summary>
	/// Zeroes all three pointers first, so a false return for a zero capacity leaves an empty
	/// vector. Capacities above 2147483647 call vqk. On success, begin and last both point at the
	/// new block and end is block plus capacity bytes, with one byte per element.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Buy(std.cfz* self, uint _Newcapacity)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		if (_Newcapacity == 0u)
		{
			return false;
		}
		if (_Newcapacity > 2147483647u)
		{
			vqk();
		}
		void* block;
		if (_Newcapacity >= 4096u)
		{
			block = AllocateLargeBlock(_Newcapacity);
		}
		else
		{
			block = @new(_Newcapacity);
		}
		*(int*)self = (int)block;
		*(int*)((nint)self + 4) = (int)block;
		*(int*)((nint)self + 8) = (int)((nint)block + (int)_Newcapacity);
		return true;
	}

	/// <summary>
	/// Same pattern as Buy, but for 2-byte characters. AllocateChars takes the element count, and
	/// end is placed at capacity*2 bytes past begin; for example, 10 characters give an end 20
	/// bytes in.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CharsBuy(std.cga* self, uint _Newcapacity)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		if (_Newcapacity == 0u)
		{
			return false;
		}
		if (_Newcapacity > 2147483647u)
		{
			vql();
		}
		char* block = AllocateChars((std.no*)self, _Newcapacity);
		*(int*)self = (int)block;
		*(int*)((nint)self + 4) = (int)block;
		*(int*)((nint)self + 8) = (int)((int)_Newcapacity * 2 + (nint)block);
		return true;
	}

	internal static unsafe void DestroyChars(std.cga* self, char* _First, char* _Last)
	{
	}

	internal static unsafe void DestroyNothing(std.cgb* self)
	{
	}

	internal static unsafe char* vqt(char* _First, char* _Last, char* _Dest, std.no* _Al)
	{
		uint count = (uint)(int)((nint)_Last - (nint)_First);
		memmove(_Dest, _First, count);
		return (char*)((int)count + (nint)_Dest);
	}

	internal static unsafe sbyte* UninitializedCopyBytes(sbyte* _First, sbyte* _Last, sbyte* _Dest, std.aeb* _Al)
	{
		uint count = (uint)(int)((nint)_Last - (nint)_First);
		memmove(_Dest, _First, count);
		return (sbyte*)((int)count + (nint)_Dest);
	}

	/// <summary>
	/// Writes the flag into the first byte of the struct and returns the same pointer, so the call
	/// can be used as an initializer.
	/// </summary>
	internal static unsafe VSSettings* InitVSSettings(VSSettings* self, [MarshalAs(UnmanagedType.U1)] bool vs2019_vertical_tabs_active)
	{
		*(bool*)self = vs2019_vertical_tabs_active;
		return self;
	}

	/// <summary>
	/// Validation works by attempting the parse: a successful System.Version construction means
	/// valid, and any exception, whatever its kind, means invalid.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsValidVersion(std.ia* version)
	{
		try
		{
			new Version(pml(version));
			return true;
		}
		catch (Exception)
		{
		}
		return false;
	}

	/// <summary>
	/// Parses with the invariant culture, so the accepted date format does not change with the
	/// user's regional settings.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsValidDate(std.ia* release_date)
	{
		try
		{
			DateTime.Parse(pml(release_date), CultureInfo.InvariantCulture);
			return true;
		}
		catch (Exception)
		{
		}
		return false;
	}

	internal static unsafe Version GetProgramVersion(ProgramVersion* self)
	{
		return nsn((lx*)self);
	}

	/// <summary>
	/// Offset 0 holds a GCHandle as a 32-bit integer, and the managed object it targets is
	/// returned. The caller must make sure that slot holds a handle created for this struct.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe ValueType vrd(lw* self)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)self);
		return (ValueType)handle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe Version GetVersion(lx* self)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)self);
		return (Version)handle.Target;
	}

	internal static unsafe void vrf(std.baq* os, void* x)
	{
	}

	internal static unsafe void PutInt(std.baq* os, void* x)
	{
		zgy(os, *(int*)x);
	}

	internal static unsafe void vrn(TrialParameters* self, DateTime date)
	{
		vro((lw*)self, date);
	}

	/// <summary>
	/// Overwrites the target of the handle stored at offset 0. A DateTime passed in as ValueType is
	/// boxed, so the handle keeps its own copy of the date.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe lw* vro(lw* self, ValueType value)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)self);
		handle.Target = value;
		return self;
	}

	internal static unsafe std.cge* InitSettingValueIterator(std.cge* self, SettingValue* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)self = (int)_Parg;
		return self;
	}

	/// <summary>
	/// The update version's GCHandle sits at +4. The check is true only when that handle's target
	/// is a non-null Version.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasUpdateVersion(UpdateCheckParameters* self)
	{
		return nsn((lx*)((nint)self + 4)) != null;
	}

	internal static unsafe void SetUpdateVersion(UpdateCheckParameters* self, Version v)
	{
		SetVersion((lx*)((nint)self + 4), v);
	}

	/// <summary>
	/// The date handle sits at +8, right after the version handle at +4.
	/// </summary>
	internal static unsafe void SetUpdateCheckDate(UpdateCheckParameters* self, DateTime date)
	{
		vro((lw*)((nint)self + 8), date);
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe lx* SetVersion(lx* self, Version value)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)self);
		handle.Target = value;
		return self;
	}

	/// <summary>
	/// Character capacity is the byte span between begin and end shifted right by one, at 2 bytes
	/// per character, and it grows by half again. For example, capacity 10 gives 15. If that growth
	/// would pass 2147483647, the requested size is returned as is.
	/// </summary>
	internal static unsafe uint CharsGrowTo(std.cga* self, uint _Newsize)
	{
		uint capacity = (uint)(*(int*)((nint)self + 8) - *(int*)self >> 1);
		uint grown;
		uint half = capacity >> 1;
		if (capacity > 2147483647u - half)
		{
			return _Newsize;
		}
		grown = half + capacity;
		uint result;
		if (grown >= _Newsize)
		{
			result = grown;
		}
		else
		{
			result = _Newsize;
		}
		return result;
	}

	internal static unsafe void UninitializedMoveChars(std.cga* self, char* _First, char* _Last, char* _Dest)
	{
		UninitializedCopyChars(_First, _Last, _Dest, (std.no*)self);
	}

	/// <summary>
	/// Distances are in bytes, so the returned pointer is _Dest plus the same byte count, which is
	/// one past the last copied character.
	/// </summary>
	internal static unsafe char* UninitializedCopyChars(char* _First, char* _Last, char* _Dest, std.no* _Al)
	{
		uint count = (uint)(int)((nint)_Last - (nint)_First);
		memmove(_Dest, _First, count);
		return (char*)((int)count + (nint)_Dest);
	}

	internal static unsafe char* vsu(char* _First, char* _Last, char* _Dest, std.no* _Al)
	{
		uint count = (uint)(int)((nint)_Last - (nint)_First);
		memmove(_Dest, _First, count);
		return (char*)((int)count + (nint)_Dest);
	}

	internal static unsafe char* MoveChars(char* _First, char* _Last, char* _Dest)
	{
		uint count = (uint)(int)((nint)_Last - (nint)_First);
		memmove(_Dest, _First, count);
		return (char*)((int)count + (nint)_Dest);
	}

	/// <summary>
	/// Clears only the initialized flag in byte 0. No destructor runs on the stored value.
	/// </summary>
	internal static unsafe void ResetOptional(boost.cgi* self)
	{
		if (*(byte*)self != 0)
		{
			*(sbyte*)self = 0;
		}
	}

	/// <summary>
	/// Writes the value at +4 before setting the flag in byte 0.
	/// </summary>
	internal static unsafe void SetOptionalTabsLayoutType(boost.optional_detail.cgj* self, TabsLayoutType* val)
	{
		*(int*)((nint)self + 4) = *(int*)val;
		*(sbyte*)self = 1;
	}

	/// <summary>
	/// First finds the zero terminator of _Ptr to count its characters; for example "abc" gives
	/// otherLength 3. Only when that count equals this string's length at +16 are the characters
	/// compared with plx. The wide small-string limit is 8 characters.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool StringsEqual(std.ia* self, char* _Ptr)
	{
		char* end = _Ptr;
		if (*(short*)_Ptr != 0)
		{
			do
			{
				end = (char*)((nint)end + 2);
			}
			while (*(short*)end != 0);
		}
		int matches;
		uint length;
		char* data;
		int otherLength = (int)((nint)end - (nint)_Ptr >> 1);
		data = (char*)self;
		int isLarge;
		if (8u > (uint)(*(int*)((nint)self + 20)))
		{
			isLarge = 0;
		}
		else
		{
			isLarge = 1;
		}
		if ((byte)isLarge != 0)
		{
			data = (char*)*(int*)self;
		}
		length = (uint)(*(int*)((nint)self + 16));
		if ((int)length == otherLength && plx(data, _Ptr, length) == 0)
		{
			matches = 1;
		}
		else
		{
			matches = 0;
		}
		return (byte)matches != 0;
	}

	internal static unsafe void ResetOptional(boost.cgl* self)
	{
		if (*(byte*)self != 0)
		{
			*(sbyte*)self = 0;
		}
	}

	internal static unsafe void vwb(std.cgq* self)
	{
		vwc(self);
	}

	internal static unsafe std.cgs* EntriesEnd(std.akp* self, std.cgs* result)
	{
		*(int*)result = *(int*)((nint)self + 4);
		return result;
	}

	internal static unsafe std.cgs* EntriesBegin(std.akp* self, std.cgs* result)
	{
		*(int*)result = *(int*)self;
		return result;
	}

	/// <summary>
	/// Returns true for an empty range. The loop advances only the second pointer and reaches the
	/// first range through the fixed offset between the two starts. It stops at the first
	/// mismatching pair, or returns true after the last of `remaining` pairs matches.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool EqualBytes(byte* _First1, byte* _Last1, byte* _First2, std.bth _Pred)
	{
		int remaining = (int)((nint)_Last1 - (nint)_First1);
		byte* second = _First2;
		if (remaining == 0)
		{
			return true;
		}
		byte left = *_First1;
		byte right = *_First2;
		int offset = (int)((nint)_First1 - (nint)_First2);
		while (left == right)
		{
			if (remaining == 1)
			{
				return true;
			}
			remaining--;
			second = (byte*)((nint)second + 1);
			left = *(byte*)(offset + (nint)second);
			right = *second;
		}
		return false;
	}

	/// <summary>
	/// Returns the digit's value or -1. The ushort additions wrap around to range checks: 65488
	/// subtracts 48, so only '0' to '7' pass in base 8. In base 16, 65439 subtracts 97 to accept
	/// 'a' to 'f' as 10 to 15, and 65471 subtracts 65 to accept 'A' to 'F'. For example, 'b'
	/// returns 98-87 = 11. Decimal digits pass for every base other than 8, and '9' in base 8
	/// returns -1.
	/// </summary>
	internal static unsafe int DigitValue(std.chg* self, [MarshalAs(UnmanagedType.U2)] char _Ch, int _Base)
	{
		if (_Base == 8)
		{
			if ((ushort)(_Ch + 65488) <= 7u)
			{
				return _Ch - 48;
			}
			return -1;
		}
		if (48u <= _Ch && _Ch <= 57u)
		{
			return _Ch - 48;
		}
		if (_Base == 16)
		{
			if ((ushort)(_Ch + 65439) <= 5u)
			{
				return _Ch - 87;
			}
			if ((ushort)(_Ch + 65471) <= 5u)
			{
				return _Ch - 55;
			}
		}
		return -1;
	}

	/// <summary>
	/// Walks the node chain through the next pointer at +12 until _Ne or null. _Outer_rep tracks
	/// the innermost open repetition node. The field at +36 is set to 0 when a loop contains
	/// another repetition (type 18) or a node of type 16. It is changed from -1 to 1 only when the
	/// closing node of type 19, which points back at +20, is reached without such a case.
	/// </summary>
	internal static unsafe void CalculateLoopSimplicity(std._Node_base* _Nx, std._Node_base* _Ne, std._Node_rep* _Outer_rep)
	{
		if (_Nx != _Ne)
		{
			while (_Nx != null)
			{
				switch (*(int*)((nint)_Nx + 4))
				{
				case 10:
				case 11:
					// Types 10 and 11 have a sub-chain at +20, which is checked on its own with no
					// outer repetition, so it cannot affect the enclosing loop.
					CalculateLoopSimplicity((std._Node_base*)*(int*)((nint)_Nx + 20), null, null);
					break;
				case 16:
				{
					if (_Outer_rep != null)
					{
						*(int*)((nint)_Outer_rep + 36) = 0;
					}
					std._Node_if* branch = (std._Node_if*)*(int*)((nint)_Nx + 24);
					if (branch != null)
					{
						do
						{
							// Each branch of a type 16 node covers the range from +12 to +20 and
							// links to the next branch at +24. Every branch is checked against the
							// same outer repetition.
							CalculateLoopSimplicity((std._Node_base*)*(int*)((nint)branch + 12), (std._Node_base*)*(int*)((nint)branch + 20), _Outer_rep);
							branch = (std._Node_if*)*(int*)((nint)branch + 24);
						}
						while (branch != null);
					}
					break;
				}
				case 18:
					if (_Outer_rep == null)
					{
						_Outer_rep = (std._Node_rep*)_Nx;
					}
					else
					{
						*(int*)((nint)_Outer_rep + 36) = 0;
						*(int*)((nint)_Nx + 36) = 0;
					}
					break;
				case 19:
				{
					if (_Outer_rep == (std._Node_rep*)*(int*)((nint)_Nx + 20))
					{
						int* simpleLoop = (int*)((nint)_Outer_rep + 36);
						if (*simpleLoop == -1)
						{
							*simpleLoop = 1;
						}
						_Outer_rep = null;
					}
					break;
				}
				}
				_Nx = (std._Node_base*)*(int*)((nint)_Nx + 12);
				if (_Nx == _Ne)
				{
					break;
				}
			}
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool vxl(std.ia* path)
	{
		int result;
		if (!vxm(path) && !vxn(path))
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return (byte)result != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool vxq(AbsolutePath* self)
	{
		return (byte)((*(byte*)((nint)self + 24) == 0) ? 1 : 0) != 0;
	}

	/// <summary>
	/// Tests whether the first character is a backslash (92). An empty path reads its zero
	/// terminator and returns false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsRootRelative(AbsolutePath* self)
	{
		char* data = (char*)self;
		int isLarge;
		if (8u > (uint)(*(int*)((nint)self + 20)))
		{
			isLarge = 0;
		}
		else
		{
			isLarge = 1;
		}
		if ((byte)isLarge != 0)
		{
			data = (char*)*(int*)self;
		}
		int startsWithBackslash;
		if (*(ushort*)data == 92)
		{
			startsWithBackslash = 1;
		}
		else
		{
			startsWithBackslash = 0;
		}
		return (byte)startsWithBackslash != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AbsolutePathsEqual(AbsolutePath* self, AbsolutePath* rhs)
	{
		int equal;
		char* data;
		char* rhsData = (char*)rhs;
		int rhsIsLarge;
		if (8u > (uint)(*(int*)((nint)rhs + 20)))
		{
			rhsIsLarge = 0;
		}
		else
		{
			rhsIsLarge = 1;
		}
		if ((byte)rhsIsLarge != 0)
		{
			rhsData = (char*)*(int*)rhs;
		}
		data = (char*)self;
		int isLarge;
		if (8u > (uint)(*(int*)((nint)self + 20)))
		{
			isLarge = 0;
		}
		else
		{
			isLarge = 1;
		}
		if ((byte)isLarge != 0)
		{
			data = (char*)*(int*)self;
		}
		// StrCmpLogicalW compares case-insensitively with digit runs ordered by numeric value, so
		// two paths differing only in letter case are treated as equal here. The optional parts at
		// +24 must also be equal.
		if (StrCmpLogicalW(data, rhsData) == 0 && OptionalsEqual((boost.jf*)((nint)self + 24), (boost.jf*)((nint)rhs + 24)))
		{
			equal = 1;
		}
		else
		{
			equal = 0;
		}
		return (byte)equal != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AbsolutePathsNotEqual(AbsolutePath* self, AbsolutePath* rhs)
	{
		return (byte)((!AbsolutePathsEqual(self, rhs)) ? 1 : 0) != 0;
	}

	/// <summary>
	/// A path that does not start with a backslash sorts before one that does. Otherwise paths are
	/// ordered by the logical string comparison, and the optional part at +24 breaks exact ties.
	/// Only a comparison result of exactly -1 counts as less.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AbsolutePathLess(AbsolutePath* self, AbsolutePath* rhs)
	{
		bool selfNotRooted = !IsRootRelative(self);
		int less;
		char* data;
		char* rhsData;
		int comparison;
		int rhsNotRooted = ((!IsRootRelative(rhs)) ? 1 : 0);
		if ((byte)(selfNotRooted ? 1 : 0) != (byte)rhsNotRooted)
		{
			return (byte)((!IsRootRelative(self)) ? 1 : 0) != 0;
		}
		rhsData = (char*)rhs;
		int rhsIsLarge;
		if (8u > (uint)(*(int*)((nint)rhs + 20)))
		{
			rhsIsLarge = 0;
		}
		else
		{
			rhsIsLarge = 1;
		}
		if ((byte)rhsIsLarge != 0)
		{
			rhsData = (char*)*(int*)rhs;
		}
		data = (char*)self;
		int isLarge;
		if (8u > (uint)(*(int*)((nint)self + 20)))
		{
			isLarge = 0;
		}
		else
		{
			isLarge = 1;
		}
		if ((byte)isLarge != 0)
		{
			data = (char*)*(int*)self;
		}
		comparison = StrCmpLogicalW(data, rhsData);
		if (comparison == -1 || (comparison == 0 && OptionalLess((boost.jf*)((nint)self + 24), (boost.jf*)((nint)rhs + 24))))
		{
			less = 1;
		}
		else
		{
			less = 0;
		}
		return (byte)less != 0;
	}

	/// <summary>
	/// This is FNV-1a over the raw bytes of the characters: each byte is XORed into the hash, which
	/// is then multiplied by the FNV prime. The byte count is twice the character count, so 3
	/// characters hash 6 bytes.
	/// </summary>
	internal static unsafe int HashChars(std.bch* self, char* _First, char* _Last)
	{
		uint index;
		uint hash = 2166136261u;
		index = 0u;
		uint byteCount = (uint)(int)(((nint)_Last - (nint)_First >> 1) * 2);
		if (0u < byteCount)
		{
			do
			{
				hash = (*(byte*)((int)index + (nint)_First) ^ hash) * 16777619u;
				index = index + 1u;
			}
			while (index < byteCount);
		}
		return (int)hash;
	}

	/// <summary>
	/// Maps the collation result onto -1, 0 or 1 regardless of its magnitude.
	/// </summary>
	internal static unsafe int CompareChars(std.bch* self, char* _First1, char* _Last1, char* _First2, char* _Last2)
	{
		int result;
		int collation = _Wcscoll(_First1, _Last1, _First2, _Last2, (_Collvec*)((nint)self + 8));
		if (collation < 0)
		{
			result = -1;
		}
		else
		{
			int positive;
			if (collation != 0)
			{
				positive = 1;
			}
			else
			{
				positive = 0;
			}
			result = positive;
		}
		return result;
	}

	/// <summary>
	/// Self-assignment is skipped. Otherwise nze runs on self before its three pointers are
	/// overwritten, the source's pointers are taken over, and the source is zeroed so the two no
	/// longer share a buffer.
	/// </summary>
	internal static unsafe std.qp* MoveAssignRelativePath(std.qp* self, std.qp* _Right)
	{
		if (self != _Right)
		{
			nze(self);
			*(int*)self = *(int*)_Right;
			*(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
			*(int*)((nint)self + 8) = *(int*)((nint)_Right + 8);
			*(int*)_Right = 0;
			*(int*)((nint)_Right + 4) = 0;
			*(int*)((nint)_Right + 8) = 0;
		}
		return self;
	}

	internal static unsafe void DestroyRegexTraits(std.chg* self)
	{
		rvj((std.locale*)((nint)self + 8));
	}

	/// <summary>
	/// An initialized optional is move-assigned in place. An empty one is constructed at +4 through
	/// ztv, and the flag is set only after construction.
	/// </summary>
	internal static unsafe void MoveAssignOptionalRelativePath(boost.optional_detail.lr* self, RelativePath* val)
	{
		boost.optional_detail.lr* storage;
		byte initialized = *(byte*)self;
		if (initialized != 0)
		{
			storage = (boost.optional_detail.lr*)((nint)self + 4);
			MoveAssignRelativePath((std.qp*)storage, (std.qp*)val);
		}
		else
		{
			storage = (boost.optional_detail.lr*)((nint)self + 4);
			ztv((std.qp*)storage, (std.qp*)val);
			*(sbyte*)self = 1;
		}
	}

	internal static unsafe void DestroyFileNames(std.qp* self, FileName* first, FileName* last)
	{
	}

	/// <summary>
	/// Both begin and end come from the same small-string choice, and end is data plus length*2
	/// bytes. match_any is always added to the caller's flags, and no match results are requested.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool RegexSearch(std.ia* _Str, std.chh* _Re, std.regex_constants.match_flag_type _Flgs)
	{
		char* begin;
		uint capacity;
		char* data = (char*)_Str;
		capacity = (uint)(*(int*)((nint)_Str + 20));
		int isLarge;
		if (8u > capacity)
		{
			isLarge = 0;
		}
		else
		{
			isLarge = 1;
		}
		if ((byte)isLarge != 0)
		{
			data = (char*)*(int*)_Str;
		}
		uint length = (uint)(*(int*)((nint)_Str + 16));
		begin = (char*)_Str;
		int beginIsLarge;
		if (8u > capacity)
		{
			beginIsLarge = 0;
		}
		else
		{
			beginIsLarge = 1;
		}
		if ((byte)beginIsLarge != 0)
		{
			begin = (char*)*(int*)_Str;
		}
		return vyu(begin, (char*)((int)(length * 2u) + (nint)data), null, _Re, _Flgs | std.regex_constants.match_flag_type.match_any, true);
	}

	/// <summary>
	/// Copy-constructs each 24-byte element into the destination with zsk and returns one past the
	/// last element written. An empty range returns _Dest.
	/// </summary>
	internal static unsafe FileName* CopyFileNames(FileName* _First, FileName* _Last, FileName* _Dest)
	{
		FileName* source;
		FileName* destination = _Dest;
		source = _First;
		if (_First != _Last)
		{
			do
			{
				zsk((std.ia*)destination, (std.ia*)source);
				destination = (FileName*)((nint)destination + 24);
				source = (FileName*)((nint)source + 24);
			}
			while (source != _Last);
		}
		return destination;
	}

	internal static unsafe void DestroyRegexParser(std.chj* self)
	{
		std.azz* buffer = (std.azz*)((nint)self + 20);
		rno((std.baf*)buffer);
	}

	/// <summary>
	/// Two optionals are equal when both are empty, or when both hold values that wfb reports as
	/// equal. If exactly one is empty, the result is false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool OptionalsEqual(boost.jf* x, boost.jf* y)
	{
		bool valuesEqual;
		bool result;
		byte xInitialized = *(byte*)x;
		bool xEmpty = xInitialized == 0;
		int yEmpty = *(byte*)y == 0 ? 1 : 0;
		if ((byte)(xEmpty ? 1 : 0) != (byte)yEmpty)
		{
			result = false;
		}
		else
		{
			if ((byte)((xInitialized == 0) ? 1 : 0) != 0)
			{
				valuesEqual = true;
			}
			else
			{
				valuesEqual = wfb((RelativePath*)((nint)x + 4), (RelativePath*)((nint)y + 4));
			}
			result = valuesEqual;
		}
		return result;
	}

	/// <summary>
	/// An empty value orders before any held value. An empty y is never greater than x, so the
	/// result is false. If only x is empty, the result is true, and if both hold values, wfc
	/// decides.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool OptionalLess(boost.jf* x, boost.jf* y)
	{
		bool valueLess;
		bool result;
		if ((byte)((*(byte*)y == 0) ? 1 : 0) != 0)
		{
			result = false;
		}
		else
		{
			if ((byte)((*(byte*)x == 0) ? 1 : 0) != 0)
			{
				valueLess = true;
			}
			else
			{
				valueLess = wfc((RelativePath*)((nint)x + 4), (RelativePath*)((nint)y + 4));
			}
			result = valueLess;
		}
		return result;
	}

	internal static unsafe void vzb(std.chn* self)
	{
		std.azz* buffer = (std.azz*)((nint)self + 4);
		rno((std.baf*)buffer);
	}

	internal static unsafe void vzd(std.chp* self)
	{
		vzh(self);
	}

	internal static unsafe std.chs* vzi(std.chr* self)
	{
		return (std.chs*)self;
	}

	internal static unsafe void vzj(std.cho* self, std.chm._Grp_t* _First, std.chm._Grp_t* _Last)
	{
	}

	internal static unsafe std.chu* vzl(std.cht* self)
	{
		return (std.chu*)self;
	}

	internal static unsafe void vzm(std.chp* self, std._Loop_vals_t* _First, std._Loop_vals_t* _Last)
	{
	}

	/// <summary>
	/// Same pattern as Buy, for 4-byte elements. The limit is 1073741823 so that capacity*4 fits in
	/// 32 bits, and end is placed at capacity*4 bytes past begin.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool WordsBuy(std.baf* self, uint _Newcapacity)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		if (_Newcapacity == 0u)
		{
			return false;
		}
		if (_Newcapacity > 1073741823u)
		{
			rqy();
		}
		uint* block = rrc((std.bah*)self, _Newcapacity);
		*(int*)self = (int)block;
		*(int*)((nint)self + 4) = (int)block;
		*(int*)((nint)self + 8) = (int)((int)_Newcapacity * 4 + (nint)block);
		return true;
	}

	internal static unsafe void ThrowRegexError(std.chj* self, std.regex_constants.error_type error)
	{
		ziy(error);
	}

	/// <summary>
	/// The value at +76 is the current character; 124 is '|'. mark is the node at +40, saved before
	/// the first alternative. If wag produces nothing and no '|' follows, the method returns
	/// without change. An empty alternative before or after a '|' gets an empty group node, so that
	/// every branch that waj joins to the first one through wai has at least one node.
	/// </summary>
	internal static unsafe void ParseDisjunction(std.chj* self)
	{
		std.chv* nfa;
		std._Node_base* mark = (std._Node_base*)*(int*)((nint)self + 40);
		std._Node_base* node;
		std._Node_base* branch;
		if (!wag(self))
		{
			if (*(int*)((nint)self + 76) != 124)
			{
				return;
			}
			nfa = (std.chv*)((nint)self + 36);
			node = wal(nfa, std._Node_type._N_group);
			vzv(nfa, node);
		}
		branch = wai((std.chv*)((nint)self + 36), mark);
		while (*(int*)((nint)self + 76) == 124)
		{
			waf(self);
			if (!wag(self))
			{
				node = wal((std.chv*)((nint)self + 36), std._Node_type._N_group);
				vzv((std.chv*)((nint)self + 36), node);
			}
			waj((std.chv*)((nint)self + 36), mark, branch);
		}
	}
}
