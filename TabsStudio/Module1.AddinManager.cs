/*
 * Provides low-level helpers for three kinds of growable arrays (148-byte property records,
 * 120-byte add-in records and 8-byte elements), a compact character set, routines that order and
 * search char ranges, and the WPF columns of the add-in list. Every array is three 32-bit
 * pointers: offset 0 is the first element, offset 4 is one past the last used one, and offset 8 is
 * the end of capacity. The Buy functions reset and allocate an array, the Begin and End functions
 * copy out one of its pointers, and the Destroy functions walk elements by their fixed stride. The
 * character set keeps up to eight chars inline and larger sets on the heap, and LowerBound and
 * BinarySearch query a char range ordered by unsigned value. The column builders bind grid cells
 * to properties of each row's item.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1 {
	/// <summary>
	/// Copies the used-end pointer at offset 4 into the result. Begin below copies offset 0, so the
	/// two results bracket the used elements.
	/// </summary>
	internal unsafe static std.ahs* End(std.ly* container, std.ahs* result) {
		*(int*)result = *(int*)((nint)container + 4);
		return result;
	}
	internal unsafe static std.ahs* Begin(std.ly* container, std.ahs* result) {
		*(int*)result = *(int*)container;
		return result;
	}
	internal unsafe static void VisitTrackedObjects(boost._bi.bsx* binder, boost.signals2.detail.tracked_objects_visitor* visitor) {
	}
	internal unsafe static void twd(boost.foreach_detail_.btk* range) {
		psi((std.ahd*)range);
	}
	internal unsafe static void twh(boost.foreach_detail_.btm* range) {
		tws((std.btj*)range);
	}
	/// <summary>
	/// Frees heap storage only for a set larger than eight chars. A count at offset 16 of eight or
	/// fewer means the chars sit inline at offsets 0 to 15 and nothing was allocated. A zero
	/// pointer is also skipped.
	/// </summary>
	internal unsafe static void DestroyCharSet(boost.algorithm.detail.btl* storage) {
		int num;
		if ((uint)(*(int*)((nint)storage + 16)) > 8u) {
			num = 0;
		}
		else {
			num = 1;
		}
		if ((byte)num == 0) {
			uint num2 = (uint)(*(int*)storage);
			if (num2 != 0) {
				zgp(num2);
			}
		}
	}
	internal unsafe static std.btc* PropertyInfosEnd(std.btj* vector, std.btc* result) {
		*(int*)result = *(int*)((nint)vector + 4);
		return result;
	}
	internal unsafe static std.btc* PropertyInfosBegin(std.btj* vector, std.btc* result) {
		*(int*)result = *(int*)vector;
		return result;
	}
	/// <summary>
	/// Appends one 148-byte record. While the used end (offset 4) differs from the capacity end
	/// (offset 8), the slot at the used end goes to zuw with the value and the end moves forward
	/// 148 bytes. When the array is full, twy receives the array, the insertion point and the
	/// value.
	/// </summary>
	internal unsafe static void PropertyInfosPushBack(std.btj* vector, af.PropertyInfo* value) {
		uint num = (uint)(*(int*)((nint)vector + 4));
		int num2;
		if (*(int*)((nint)vector + 8) == (int)num) {
			num2 = 0;
		}
		else {
			num2 = 1;
		}
		if ((byte)num2 != 0) {
			zuw(num, value);
			*(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 148;
		}
		else {
			twy(vector, num, value);
		}
	}
	internal unsafe static void twn(std.btj* vector) {
		tws(vector);
	}
	/// <summary>
	/// Calls nrk on the target's current contents, takes over _Right's three pointers, then zeroes
	/// _Right so it no longer refers to the moved buffer. The self check matters: without it,
	/// assigning an array to itself would pass to nrk the very buffer it keeps.
	/// </summary>
	internal unsafe static std.ie* MoveAssignVector(std.ie* target, std.ie* _Right) {
		if ((nint)target != (nint)_Right) {
			nrk(target);
			*(int*)target = *(int*)_Right;
			*(int*)((nint)target + 4) = *(int*)((nint)_Right + 4);
			*(int*)((nint)target + 8) = *(int*)((nint)_Right + 8);
			*(int*)_Right = 0;
			*(int*)((nint)_Right + 4) = 0;
			*(int*)((nint)_Right + 8) = 0;
		}
		return target;
	}
	/// <summary>
	/// This pair keeps its first member at offset 0, which GetFirst returns as the pair's own
	/// address, and a property-record pointer at offset 4.
	/// </summary>
	internal unsafe static af.PropertyInfo** GetSecond(std.bto* pair) {
		return (af.PropertyInfo**)((nint)pair + 4);
	}
	internal unsafe static std.btp* GetFirst(std.bto* pair) {
		return (std.btp*)pair;
	}
	internal unsafe static void OrphanRange(std.btj* vector, af.PropertyInfo* first, af.PropertyInfo* last) {
	}
	/// <summary>
	/// Calls tvz on each record from _First up to, but not including, _Last, stepping 148 bytes; an
	/// empty range calls nothing. _Last must lie an exact multiple of 148 bytes after _First, or
	/// the loop never meets it.
	/// </summary>
	internal unsafe static void DestroyPropertyInfos(std.btj* vector, af.PropertyInfo* _First, af.PropertyInfo* _Last) {
		af.PropertyInfo* ptr = _First;
		if ((nint)_First != (nint)_Last) {
			do {
				tvz(ptr);
				ptr = (af.PropertyInfo*)((nint)ptr + 148);
			}
			while ((nint)ptr != (nint)_Last);
		}
	}
	/// <summary>
	/// Same cleanup as the other DestroyCharSet overload, for a second storage type with the same
	/// layout: count at offset 16, inline chars or heap pointer at offset 0.
	/// </summary>
	internal unsafe static void DestroyCharSet(boost.algorithm.detail.btt* storage) {
		int num;
		if ((uint)(*(int*)((nint)storage + 16)) > 8u) {
			num = 0;
		}
		else {
			num = 1;
		}
		if ((byte)num == 0) {
			uint num2 = (uint)(*(int*)storage);
			if (num2 != 0) {
				zgp(num2);
			}
		}
	}
	/// <summary>
	/// Proposes a capacity holding at least _Newsize records. Current capacity is (capacity end
	/// minus first) / 148, and the proposal adds half of it. If that sum would pass 29020049, the
	/// most 148-byte records whose size fits in 32 bits, _Newsize is returned unchanged. Example:
	/// capacity 10 proposes 15, so a request for 12 yields 15 and a request for 20 yields 20.
	/// </summary>
	internal unsafe static uint PropertyInfosGrowTo(std.btj* vector, uint _Newsize) {
		uint num = (uint)((*(int*)((nint)vector + 8) - *(int*)vector) / 148);
		uint num2;
		uint num3 = num >> 1;
		if (num > 29020049u - num3) {
			return _Newsize;
		}
		num2 = num3 + num;
		uint result;
		if (num2 >= _Newsize) {
			result = num2;
		}
		else {
			result = _Newsize;
		}
		return result;
	}
	internal unsafe static af.PropertyInfo* UninitializedMovePropertyInfos(std.btj* vector, af.PropertyInfo* _First, af.PropertyInfo* _Last, af.PropertyInfo* _Dest) {
		return txp(_First, _Last, _Dest, (std.btp*)vector);
	}
	internal unsafe static af.PropertyInfo* AllocatePropertyInfos(std.btp* allocator, uint _Count) {
		uint num = _Count * 148u;
		void* ptr;
		if (29020049u < _Count) {
			num = uint.MaxValue;
		}
		if (num >= 4096u) {
			ptr = AllocateLargeBlock(num);
		}
		else if (num != 0) {
			ptr = @new(num);
		}
		else {
			ptr = null;
		}
		return (af.PropertyInfo*)ptr;
	}
	/// <summary>
	/// Clears all three pointers first, so a zero request leaves a valid empty array and returns
	/// false. A request above 29020049 goes to txa before any allocation. On success the first and
	/// used-end pointers both mark the start of the new empty block, and the capacity end lies
	/// _Newcapacity * 148 bytes later.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool PropertyInfosBuy(std.btj* vector, uint _Newcapacity) {
		*(int*)vector = 0;
		*(int*)((nint)vector + 4) = 0;
		*(int*)((nint)vector + 8) = 0;
		if (_Newcapacity == 0) {
			return false;
		}
		if (_Newcapacity > 29020049u) {
			txa();
		}
		af.PropertyInfo* ptr = AllocatePropertyInfos((std.btp*)vector, _Newcapacity);
		*(int*)vector = (int)ptr;
		*(int*)((nint)vector + 4) = (int)ptr;
		*(int*)((nint)vector + 8) = (int)((int)_Newcapacity * 148 + (nint)ptr);
		return true;
	}
	/// <summary>
	/// Follows the same pattern as PropertyInfosBuy for 8-byte elements. 536870911 is the largest
	/// count whose size, times 8, stays below 2^32, and txj receives larger requests.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SharedPointersBuy(std.ahd* vector, uint _Newcapacity) {
		*(int*)vector = 0;
		*(int*)((nint)vector + 4) = 0;
		*(int*)((nint)vector + 8) = 0;
		if (_Newcapacity == 0) {
			return false;
		}
		if (_Newcapacity > 536870911u) {
			txj();
		}
		std.ji* ptr = AllocateSharedPointers((std.ahv*)vector, _Newcapacity);
		*(int*)vector = (int)ptr;
		*(int*)((nint)vector + 4) = (int)ptr;
		*(int*)((nint)vector + 8) = (int)((int)_Newcapacity * 8 + (nint)ptr);
		return true;
	}
	/// <summary>
	/// The byte count is the element count shifted left by three, that is times 8, and is clamped
	/// to uint.MaxValue above 536870911. From 512 elements (4096 bytes) upward the block comes from
	/// AllocateLargeBlock.
	/// </summary>
	internal unsafe static std.ji* AllocateSharedPointers(std.ahv* allocator, uint _Count) {
		uint num = _Count << 3;
		void* ptr;
		if (536870911u < _Count) {
			num = uint.MaxValue;
		}
		if (num >= 4096u) {
			ptr = AllocateLargeBlock(num);
		}
		else if (num != 0) {
			ptr = @new(num);
		}
		else {
			ptr = null;
		}
		return (std.ji*)ptr;
	}
	/// <summary>
	/// Builds a set from the half-open range at Range (begin at offset 0, end at offset 4). The
	/// char count, bytes halved, is stored at offset 16. Eight or fewer chars stay inline in the
	/// storage; more go into a block from zij. The chars are then copied in and handed to
	/// SortChars. Example: a 20-byte range gives 10 chars, so 20 bytes are requested.
	/// </summary>
	internal unsafe static boost.algorithm.detail.btl* InitCharSet(boost.algorithm.detail.btl* storage, boost.bea* Range) {
		*(int*)((nint)storage + 16) = 0;
		*(int*)storage = 0;
		char* ptr;
		int num = *(int*)((nint)Range + 4) - *(int*)Range >> 1;
		*(int*)((nint)storage + 16) = num;
		int num2;
		if ((uint)num > 8u) {
			num2 = 0;
		}
		else {
			num2 = 1;
		}
		if ((byte)num2 != 0) {
			ptr = (char*)storage;
		}
		else {
			void* ptr2;
			uint num3 = (uint)num;
			uint num4;
			// Doubling a count above 2147483647 would overflow, so the request is clamped to
			// uint.MaxValue.
			if (num3 <= 2147483647u) {
				num4 = num3 << 1;
			}
			else {
				num4 = uint.MaxValue;
			}
			ptr2 = zij(num4);
			*(int*)storage = (int)ptr2;
			ptr = (char*)ptr2;
		}
		CopyChars((char*)(*(int*)Range), (char*)(*(int*)((nint)Range + 4)), ptr);
		SortChars(ptr, (char*)(*(int*)((nint)storage + 16) * 2 + (nint)ptr));
		return storage;
	}
	internal unsafe static void txq(boost.algorithm.btu* finder) {
		txw((boost.bty*)finder);
	}
	internal unsafe static void txr(boost.iterators.btv* iterator) {
		txw((boost.bty*)iterator);
	}
	internal unsafe static void txt(boost.algorithm.detail.btx* formatter) {
		txw((boost.bty*)formatter);
	}
	/// <summary>
	/// Exchanges all three pointers, so only buffer ownership moves and no elements are copied.
	/// Swapping an array with itself does nothing.
	/// </summary>
	internal unsafe static void ItemsSwap(std.ig* target, std.ig* _Right) {
		if ((nint)target != (nint)_Right) {
			std.ia* ptr;
			std.ia* ptr2;
			std.ia* ptr3 = (std.ia*)(*(int*)target);
			*(int*)target = *(int*)_Right;
			*(int*)_Right = (int)ptr3;
			ptr2 = (std.ia*)(*(int*)((nint)target + 4));
			*(int*)((nint)target + 4) = *(int*)((nint)_Right + 4);
			*(int*)((nint)_Right + 4) = (int)ptr2;
			ptr = (std.ia*)(*(int*)((nint)target + 8));
			*(int*)((nint)target + 8) = *(int*)((nint)_Right + 8);
			*(int*)((nint)_Right + 8) = (int)ptr;
		}
	}
	/// <summary>
	/// Assigns each record of [_First, _Last) onto the record at the matching position from _Dest,
	/// in forward order, and returns the position just past the last one written. It assigns rather
	/// than constructs, so the destination records must already exist.
	/// </summary>
	internal unsafe static af.PropertyInfo* CopyPropertyInfos(af.PropertyInfo* _First, af.PropertyInfo* _Last, af.PropertyInfo* _Dest) {
		af.PropertyInfo* result;
		af.PropertyInfo* ptr = _Dest;
		result = _First;
		if ((nint)_First != (nint)_Last) {
			do {
				AssignPropertyInfo(ptr, result);
				ptr = (af.PropertyInfo*)((nint)ptr + 148);
				result = (af.PropertyInfo*)((nint)result + 148);
			}
			while ((nint)result != (nint)_Last);
		}
		return ptr;
	}
	/// <summary>
	/// Passes the byte distance straight to memmove, so overlapping ranges are handled. It returns
	/// _Dest advanced by that many bytes, the end of the copy.
	/// </summary>
	internal unsafe static char* CopyChars(char* _First, char* _Last, char* _Dest) {
		uint num = (uint)(int)((nint)_Last - (nint)_First);
		memmove(_Dest, _First, (uint)num);
		return (char*)((int)num + (nint)_Dest);
	}
	/// <summary>
	/// Hands tyv the range, its length in chars (byte distance shifted right by one) and a default
	/// comparison object.
	/// </summary>
	internal unsafe static void SortChars(char* _First, char* _Last) {
		std.btg _Pred;
		std.btg btg = default(std.btg);
		_Pred = btg;
		tyv(_First, _Last, (int)((nint)_Last - (nint)_First >> 1), _Pred);
	}
	/// <summary>
	/// Runs the same destruction loop as the pointer-pair overload, with bounds read from offsets 0
	/// and 4 of a range object.
	/// </summary>
	internal unsafe static void DestroyPropertyInfos(std.buc* range) {
		af.PropertyInfo* ptr;
		af.PropertyInfo* ptr2 = (af.PropertyInfo*)(*(int*)((nint)range + 4));
		ptr = (af.PropertyInfo*)(*(int*)range);
		if ((nint)ptr != (nint)ptr2) {
			do {
				tvz(ptr);
				ptr = (af.PropertyInfo*)((nint)ptr + 148);
			}
			while ((nint)ptr != (nint)ptr2);
		}
	}
	internal unsafe static std.btd* PropertyInfosEnd(std.btj* vector, std.btd* result) {
		*(int*)result = *(int*)((nint)vector + 4);
		return result;
	}
	internal unsafe static std.btd* PropertyInfosBegin(std.btj* vector, std.btd* result) {
		*(int*)result = *(int*)vector;
		return result;
	}
	internal unsafe static std.boi* SharedPointersEnd(std.ahd* vector, std.boi* result) {
		*(int*)result = *(int*)((nint)vector + 4);
		return result;
	}
	internal unsafe static std.boi* SharedPointersBegin(std.ahd* vector, std.boi* result) {
		*(int*)result = *(int*)vector;
		return result;
	}
	/// <summary>
	/// Assigns member by member: three 24-byte members at offsets 0, 24 and 48 through zsk, then
	/// the optional external record at offset 72.
	/// </summary>
	internal unsafe static af.PropertyInfo* AssignPropertyInfo(af.PropertyInfo* target, af.PropertyInfo* source) {
		zsk((std.ia*)target, (std.ia*)source);
		zsk((std.ia*)((nint)target + 24), (std.ia*)((nint)source + 24));
		zsk((std.ia*)((nint)target + 48), (std.ia*)((nint)source + 48));
		AssignOptionalExternalPropertyInfo((boost.optional_detail.btn*)((nint)target + 72), (boost.optional_detail.btn*)((nint)source + 72));
		return target;
	}
	internal unsafe static void tys(std.bud* range) {
		puq(*(int*)range, *(int*)((nint)range + 4), *(int*)((nint)range + 8));
	}
	/// <summary>
	/// The optional's first byte is an engaged flag and its value starts at offset 4. If both are
	/// engaged, the value is assigned. If only the target is, tvy destroys its value and the flag
	/// is cleared. If only rhs is, zuv builds a copy in place and the flag is set. If both are
	/// empty, nothing changes.
	/// </summary>
	internal unsafe static void AssignOptionalExternalPropertyInfo(boost.optional_detail.btn* target, boost.optional_detail.btn* rhs) {
		if (*(byte*)target != 0) {
			if (*(byte*)rhs != 0) {
				AssignExternalPropertyInfo((af.ExternalPropertyInfo*)((nint)target + 4), (af.ExternalPropertyInfo*)((nint)rhs + 4));
			}
			else {
				tvy((af.ExternalPropertyInfo*)((nint)target + 4));
				*(sbyte*)target = 0;
			}
		}
		else if (*(byte*)rhs != 0) {
			zuv((af.ExternalPropertyInfo*)((nint)target + 4), (af.ExternalPropertyInfo*)((nint)rhs + 4));
			*(sbyte*)target = 1;
		}
	}
	/// <summary>
	/// Assigns the three 24-byte members at offsets 0, 24 and 48 in order through zsk and returns
	/// the target.
	/// </summary>
	internal unsafe static af.ExternalPropertyInfo* AssignExternalPropertyInfo(af.ExternalPropertyInfo* target, af.ExternalPropertyInfo* source) {
		zsk((std.ia*)target, (std.ia*)source);
		zsk((std.ia*)((nint)target + 24), (std.ia*)((nint)source + 24));
		zsk((std.ia*)((nint)target + 48), (std.ia*)((nint)source + 48));
		return target;
	}
	/// <summary>
	/// Three-way partition of a char range around a pivot that GuessMedian picks from the first,
	/// middle and last elements. The result holds two pointers around the run equal to the pivot:
	/// smaller elements end up before it, larger ones after. Example: for 10 chars (20 bytes) the
	/// middle is (20 &gt;&gt; 2) * 2 = 10 bytes in, which is element 5.
	/// </summary>
	internal unsafe static std.bue* PartitionByMedian(std.bue* result, char* _First, char* _Last, std.btg _Pred) {
		char* ptr = (char*)(((nint)_Last - (nint)_First >> 2) * 2 + (nint)_First);
		GuessMedian(_First, ptr, (char*)((nint)_Last - 2), _Pred);
		char* ptr2 = ptr;
		char* ptr3 = (char*)((nint)ptr + 2);
		// Widens the equal run to the left while the neighbour is neither less nor greater than
		// the pivot.
		if ((nuint)_First < (nuint)ptr) {
			do {
				ushort num = *(ushort*)((nint)ptr2 - 2);
				ushort num2;
				num2 = *(ushort*)ptr2;
				if ((byte)((uint)num < (uint)num2 ? 1 : 0) != 0 || (byte)((uint)num2 < (uint)num ? 1 : 0) != 0) {
					break;
				}
				ptr2 = (char*)((nint)ptr2 - 2);
			}
			while ((nuint)_First < (nuint)ptr2);
		}
		// Widens the equal run to the right the same way.
		if ((nuint)ptr3 < (nuint)_Last) {
			ushort num3 = *(ushort*)ptr2;
			do {
				ushort num4;
				num4 = *(ushort*)ptr3;
				if ((byte)((uint)num4 < (uint)num3 ? 1 : 0) != 0 || (byte)((uint)num3 < (uint)num4 ? 1 : 0) != 0) {
					break;
				}
				ptr3 = (char*)((nint)ptr3 + 2);
			}
			while ((nuint)ptr3 < (nuint)_Last);
		}
		char* ptr4 = ptr3;
		char* ptr5 = ptr2;
		// ptr4 scans right, skipping larger elements and swapping equal ones onto the run's right
		// edge. ptr5 scans left, skipping smaller ones and pulling equal ones onto the left edge.
		// The branches below then place whatever stopped either scan.
		while (true) {
			char swap;
			if ((nuint)ptr4 < (nuint)_Last) {
				do {
					ushort num5 = *(ushort*)ptr2;
					ushort num6;
					num6 = *(ushort*)ptr4;
					if ((byte)((uint)num5 < (uint)num6 ? 1 : 0) == 0) {
						if ((byte)((uint)num6 < (uint)num5 ? 1 : 0) != 0) {
							break;
						}
						if ((nint)ptr3 != (nint)ptr4) {
							swap = (char)(*(ushort*)ptr3);
							*(ushort*)ptr3 = num6;
							*ptr4 = swap;
							ptr3 = (char*)((nint)ptr3 + 2);
						}
						else {
							ptr3 = (char*)((nint)ptr3 + 2);
						}
					}
					ptr4 = (char*)((nint)ptr4 + 2);
				}
				while ((nuint)ptr4 < (nuint)_Last);
			}
			if ((nuint)_First < (nuint)ptr5) {
				char* ptr6 = (char*)((nint)ptr5 - 2);
				do {
					ushort num8;
					num8 = *(ushort*)ptr6;
					ushort num9 = *(ushort*)ptr2;
					if ((byte)((uint)num8 < (uint)num9 ? 1 : 0) == 0) {
						if ((byte)((uint)num9 < (uint)num8 ? 1 : 0) != 0) {
							break;
						}
						ptr2 = (char*)((nint)ptr2 - 2);
						if ((nint)ptr2 != (nint)ptr6) {
							swap = (char)(*(ushort*)ptr2);
							*(ushort*)ptr2 = num8;
							*ptr6 = swap;
						}
					}
					ptr5 = (char*)((nint)ptr5 - 2);
					ptr6 = (char*)((nint)ptr6 - 2);
				}
				while ((nuint)_First < (nuint)ptr5);
			}
			// The left side is exhausted, so a smaller element found on the right is rotated to
			// the run's start and the whole run shifts one place right.
			if ((nint)ptr5 == (nint)_First) {
				if ((nint)ptr4 != (nint)_Last) {
					if ((nint)ptr3 != (nint)ptr4) {
						swap = (char)(*(ushort*)ptr2);
						*(ushort*)ptr2 = *(ushort*)ptr3;
						*ptr3 = swap;
					}
					ptr3 = (char*)((nint)ptr3 + 2);
					swap = (char)(*(ushort*)ptr2);
					*(ushort*)ptr2 = *(ushort*)ptr4;
					*ptr4 = swap;
					ptr2 = (char*)((nint)ptr2 + 2);
					ptr4 = (char*)((nint)ptr4 + 2);
					continue;
				}
				break;
			}
			// The right side is exhausted, so a larger element found on the left is rotated to the
			// run's end and the run shifts one place left.
			if ((nint)ptr4 == (nint)_Last) {
				ptr5 = (char*)((nint)ptr5 - 2);
				ptr2 = (char*)((nint)ptr2 - 2);
				if ((nint)ptr5 != (nint)ptr2) {
					swap = (char)(*(ushort*)ptr5);
					*(ushort*)ptr5 = *(ushort*)ptr2;
					*ptr2 = swap;
				}
				ptr3 = (char*)((nint)ptr3 - 2);
				swap = (char)(*(ushort*)ptr2);
				*(ushort*)ptr2 = *(ushort*)ptr3;
				*ptr3 = swap;
				continue;
			}
			// Both scans stopped on misplaced elements, so the small one on the right and the
			// large one on the left trade places.
			ptr5 = (char*)((nint)ptr5 - 2);
			swap = (char)(*(ushort*)ptr4);
			*(ushort*)ptr4 = *(ushort*)ptr5;
			*ptr5 = swap;
			ptr4 = (char*)((nint)ptr4 + 2);
		}
		*(int*)result = (int)ptr2;
		*(int*)((nint)result + 4) = (int)ptr3;
		return result;
	}
	/// <summary>
	/// Insertion sort by unsigned char value. An element smaller than the first goes to the front
	/// by sliding the whole prefix right with memmove. Any other element steps left until a
	/// neighbour is not larger; that loop cannot run past the front because the first element is
	/// known not to be larger. Example: inserting 'b' after 'a','c','d' moves 'd' and 'c' up and
	/// stops at 'a'.
	/// </summary>
	internal unsafe static char* InsertionSort(char* _First, char* _Last, std.btg _Pred) {
		if ((nint)_First != (nint)_Last) {
			char* ptr = (char*)((nint)_First + 2);
			if ((nint)ptr != (nint)_Last) {
				do {
					char* ptr2 = ptr;
					char c = (char)(*(ushort*)ptr);
					if ((byte)((uint)c < (uint)(*(ushort*)_First) ? 1 : 0) != 0) {
						uint num = (uint)(int)((nint)ptr - (nint)_First);
						memmove((void*)((nint)ptr - (int)num + 2), _First, (uint)num);
						*_First = c;
					}
					else {
						char* ptr3 = ptr;
						while (true) {
							ptr3 = (char*)((nint)ptr3 - 2);
							ushort num2 = *(ushort*)ptr3;
							if ((byte)((uint)c < (uint)num2 ? 1 : 0) == 0) {
								break;
							}
							*(ushort*)ptr2 = num2;
							ptr2 = ptr3;
						}
						*ptr2 = c;
					}
					ptr = (char*)((nint)ptr + 2);
				}
				while ((nint)ptr != (nint)_Last);
			}
		}
		return _Last;
	}
	/// <summary>
	/// Returns true when the sorted range holds a value equal to *_Val. LowerBound finds the first
	/// element not less than *_Val, and there is a match when that element exists and is also not
	/// greater.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool BinarySearch(char* _First, char* _Last, char* _Val, std.btg _Pred) {
		int num;
		std.btg _Pred2 = _Pred;
		char* ptr = LowerBound(_First, _Last, _Val, _Pred2);
		if ((nint)ptr != (nint)_Last && (byte)((uint)(*(ushort*)_Val) < (uint)(*(ushort*)ptr) ? 1 : 0) == 0) {
			num = 1;
		}
		else {
			num = 0;
		}
		return (byte)num != 0;
	}
	/// <summary>
	/// Passes the function buffer, viewed as char-set storage, to tyh with the result slot and both
	/// arguments, then returns that slot.
	/// </summary>
	internal unsafe static boost.btz* InvokeFunction(boost.btz* result, boost.detail.function.function_buffer* function_obj_ptr, std.bbh a0, std.bbh a1) {
		tyh((boost.algorithm.detail.btt*)function_obj_ptr, result, a0, a1);
		return result;
	}
	/// <summary>
	/// Frees the contents as DestroyCharSet does. When bit 0 of flags is set, it also frees the
	/// 24-byte object; with the bit clear the object's memory stays with the caller.
	/// </summary>
	internal unsafe static void* DeleteCharSet(boost.algorithm.detail.btt* storage, uint flags) {
		int num;
		if ((uint)(*(int*)((nint)storage + 16)) > 8u) {
			num = 0;
		}
		else {
			num = 1;
		}
		if ((byte)num == 0) {
			uint num2 = (uint)(*(int*)storage);
			if (num2 != 0) {
				zgp(num2);
			}
		}
		if ((flags & 1u) != 0) {
			delete(storage, 24u);
		}
		return storage;
	}
	/// <summary>
	/// Picks a pivot from [_First, _Last], where _Last is the final element, not one past it. For a
	/// span of up to 40 steps it takes the median of those three. Beyond that it takes a median of
	/// three medians sampled near the start, middle and end with spacing (span + 1) / 8. Example: a
	/// span of 99 gives spacing 12, so the first samples sit at offsets 0, 12 and 24.
	/// </summary>
	internal unsafe static void GuessMedian(char* _First, char* _Mid, char* _Last, std.btg _Pred) {
		int num = (int)((nint)_Last - (nint)_First >> 1);
		if (40 < num) {
			int num2 = num + 1 >> 3;
			int num3 = num2 << 1;
			char* ptr = (char*)((nint)_First + num2 * 2);
			MedianOfThree(_First, ptr, (char*)(num3 * 2 + (nint)_First), _Pred);
			MedianOfThree((char*)((nint)_Mid - num2 * 2), _Mid, (char*)(num2 * 2 + (nint)_Mid), _Pred);
			char* ptr2 = (char*)((nint)_Last - num2 * 2);
			MedianOfThree((char*)((nint)_Last - num3 * 2), ptr2, _Last, _Pred);
			MedianOfThree(ptr, _Mid, ptr2, _Pred);
		}
		else {
			MedianOfThree(_First, _Mid, _Last, _Pred);
		}
	}
	/// <summary>
	/// Moves a hole at _Hole down toward _Bottom in a max-heap of chars, lifting the larger child
	/// each step. It then calls PushHeap, which places *_Val and may raise it, but never above the
	/// starting hole.
	/// </summary>
	internal unsafe static void AdjustHeap(char* _First, int _Hole, int _Bottom, char* _Val, std.btg _Pred) {
		int num = _Hole;
		int num2 = _Hole;
		int num3 = _Bottom - 1 >> 1;
		if (_Hole < num3) {
			int num4;
			do {
				num4 = num2 * 2 + 2;
				// Steps back to the left child when the right one is smaller, so on equal children
				// the right one is lifted.
				if ((byte)((uint)(*(ushort*)(num4 * 2 + (nint)_First)) < (uint)(*(ushort*)(num4 * 2 + (nint)_First - 2)) ? 1 : 0) != 0) {
					num4--;
				}
				*(ushort*)(_Hole * 2 + (nint)_First) = *(ushort*)(num4 * 2 + (nint)_First);
				num2 = (_Hole = num4);
			}
			while (num4 < num3);
		}
		// With an even _Bottom the last parent has only a left child, at _Bottom - 1. If the hole
		// reached that parent, the child moves up and becomes the hole.
		if (num2 == num3 && _Bottom % 2 == 0) {
			*(ushort*)(_Hole * 2 + (nint)_First) = *(ushort*)(_Bottom * 2 + (nint)_First - 2);
			_Hole = _Bottom - 1;
		}
		PushHeap(_First, _Hole, num, _Val, _Pred);
	}
	/// <summary>
	/// Returns the first element not less than *_Val in a range ordered by unsigned value, or _Last
	/// if every element is smaller; each round halves the count. Example: in 'a','c','e' looking
	/// for 'd', the probe 'c' is smaller, so the search moves past it with count 1. Then 'e' is not
	/// smaller, the count drops to 0, and the position of 'e' is returned.
	/// </summary>
	internal unsafe static char* LowerBound(char* _First, char* _Last, char* _Val, std.btg _Pred) {
		char* ptr = _First;
		int num = (int)((nint)_Last - (nint)_First >> 1);
		if (0 < num) {
			ushort num2 = *(ushort*)_Val;
			do {
				int num3 = num >> 1;
				char* ptr2 = (char*)(num3 * 2 + (nint)ptr);
				if ((byte)((uint)(*(ushort*)ptr2) < (uint)num2 ? 1 : 0) != 0) {
					ptr = (char*)((nint)ptr2 + 2);
					num = -1 - num3 + num;
				}
				else {
					num = num3;
				}
			}
			while (0 < num);
		}
		return ptr;
	}
	/// <summary>
	/// Puts three chars in ascending order in place. First and middle are ordered, then middle and
	/// last, and if the old last was the smallest it is compared once more with the first.
	/// </summary>
	internal unsafe static void MedianOfThree(char* _First, char* _Mid, char* _Last, std.btg _Pred) {
		ushort num2 = *(ushort*)_Mid;
		ushort num = *(ushort*)_First;
		if ((byte)((uint)num2 < (uint)num ? 1 : 0) != 0) {
			char c = (char)num2;
			*(ushort*)_Mid = num;
			*_First = c;
		}
		ushort num3 = *(ushort*)_Last;
		if ((byte)((uint)num3 < (uint)(*(ushort*)_Mid) ? 1 : 0) != 0) {
			char c2 = (char)num3;
			*(ushort*)_Last = *(ushort*)_Mid;
			*_Mid = c2;
			num = *(ushort*)_First;
			if ((byte)((uint)c2 < (uint)num ? 1 : 0) != 0) {
				*(ushort*)_Mid = num;
				*_First = c2;
			}
		}
	}
	/// <summary>
	/// Moves the hole up while its parent at (hole - 1) / 2 is less than *_Val, stopping at _Top,
	/// then writes *_Val into the hole. An equal parent ends the climb.
	/// </summary>
	internal unsafe static void PushHeap(char* _First, int _Hole, int _Top, char* _Val, std.btg _Pred) {
		int num = _Hole - 1 >> 1;
		if (_Top < _Hole) {
			do {
				ushort num2 = *(ushort*)(num * 2 + (nint)_First);
				if ((byte)((uint)num2 < (uint)(*(ushort*)_Val) ? 1 : 0) == 0) {
					break;
				}
				*(ushort*)(_Hole * 2 + (nint)_First) = num2;
				_Hole = num;
				num = num - 1 >> 1;
			}
			while (_Top < _Hole);
		}
		*(ushort*)(_Hole * 2 + (nint)_First) = *(ushort*)_Val;
	}
	/// <summary>
	/// An iterator counts as ended when its pointer at offset 0 is zero or its byte at offset 48 is
	/// set. Two ended iterators are equal, an ended and a live one are not, and two live ones are
	/// equal only when tzr accepts the members at offset 32 and the ints at offsets 40 and 44
	/// match.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorsEqual(boost.algorithm.btu* finder, boost.algorithm.btu* Other) {
		bool flag;
		int num;
		bool flag2;
		int num2;
		if ((byte)(*(int*)finder == 0 ? 1 : 0) == 0 && *(byte*)((nint)finder + 48) == 0) {
			num2 = 0;
		}
		else {
			num2 = 1;
		}
		flag2 = (byte)num2 != 0;
		if ((byte)(*(int*)Other == 0 ? 1 : 0) == 0 && *(byte*)((nint)Other + 48) == 0) {
			num = 0;
		}
		else {
			num = 1;
		}
		flag = (byte)num != 0;
		bool result;
		if (!flag2) {
			if (flag) {
				result = false;
			}
			else {
				result = tzr((boost.btz*)((nint)finder + 32), (boost.btz*)((nint)Other + 32)) && (byte)(*(int*)((nint)finder + 40) == *(int*)((nint)Other + 40) ? 1 : 0) != 0 && (byte)(*(int*)((nint)finder + 44) == *(int*)((nint)Other + 44) ? 1 : 0) != 0;
			}
		}
		else {
			result = flag2 == flag;
		}
		return result;
	}
	/// <summary>
	/// Forwards both ranges to tzt with a random-access tag for each, which selects that overload.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool RangesEqual(std.bbh first1, std.bbh last1, std.bbh first2, std.bbh last2) {
		std.random_access_iterator_tag it;
		std.random_access_iterator_tag tag_ = default(std.random_access_iterator_tag);
		it = tag_;
		std.random_access_iterator_tag tag_2 = default(std.random_access_iterator_tag);
		tag_ = tag_2;
		return tzt(first1, last1, first2, last2, it, tag_);
	}
	/// <summary>
	/// Compares bytes, not chars: the length is the byte distance from _First1 to _Last1, and an
	/// empty range counts as equal. Only ptr advances; bytes of the first range are read at ptr
	/// plus the fixed distance between the two starts.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EqualChars(char* _First1, char* _Last1, char* _First2, std.bth _Pred) {
		int num = (int)((nint)_Last1 - (nint)_First1);
		char* ptr = _First2;
		int num3 = 1;
		if (num != 0) {
			byte b2 = *(byte*)_First1;
			byte b = *(byte*)_First2;
			int num2 = (int)((nint)_First1 - (nint)_First2);
			num3 = 0;
			while ((uint)b2 == (uint)b) {
				if (num == 1) {
					num3 = 1;
					break;
				}
				num--;
				ptr = (char*)((nint)ptr + 1);
				b2 = *(byte*)(num2 + (nint)ptr);
				b = *(byte*)ptr;
			}
		}
		return (byte)num3 != 0;
	}
	/// <summary>
	/// Returns true only when byte 0 is non-zero and the bytes at offsets 76 and 77 are both zero.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool uab(VerifiedRegInfo* info) {
		int num;
		if ((byte)((byte)(*(byte*)info == 0 ? 1 : 0) == 0 ? 1 : 0) != 0 && *(byte*)((nint)info + 76) == 0 && *(byte*)((nint)info + 77) == 0) {
			num = 1;
		}
		else {
			num = 0;
		}
		return (byte)num != 0;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool uac(VerifiedRegInfo* info) {
		return *(byte*)info != 0;
	}
	/// <summary>
	/// If the optional is engaged, the two members of its value at offsets 4 and 28 are assigned
	/// from expr through tfh. Otherwise tff builds the value from expr at offset 4 and the engaged
	/// flag is set.
	/// </summary>
	internal unsafe static void uad(boost.optional_detail.lc* optional, RegInfo* expr, RegInfo* tag) {
		if (*(byte*)optional != 0) {
			RegInfo* ptr = (RegInfo*)((nint)optional + 4);
			tfh((std.aec*)ptr, (std.aec*)expr);
			tfh((std.aec*)((nint)ptr + 24), (std.aec*)((nint)expr + 24));
		}
		else {
			tff((RegInfo*)((nint)optional + 4), expr);
			*(sbyte*)optional = 1;
		}
	}
	/// <summary>
	/// Returns the 32-bit field at offset 16 of the object.
	/// </summary>
	internal unsafe static uint uae(std.aec* text) {
		return (uint)(*(int*)((nint)text + 16));
	}
	/// <summary>
	/// Adds a text column whose cells show the named property of each row's item through
	/// DisplayMemberBinding.
	/// </summary>
	internal static void AddTextColumn(System.Windows.Controls.GridViewColumnCollection columns, string name, string binding_name) {
		System.Windows.Controls.GridViewColumn gridViewColumn = new System.Windows.Controls.GridViewColumn();
		gridViewColumn.Header = name;
		gridViewColumn.DisplayMemberBinding = new System.Windows.Data.Binding(binding_name);
		columns.Add(gridViewColumn);
	}
	/// <summary>
	/// Adds a column whose cell template is a CheckBox with IsChecked bound to the named property,
	/// so each row gets its own checkbox.
	/// </summary>
	internal static void AddCheckBoxColumn(System.Windows.Controls.GridViewColumnCollection columns, string name, string binding_name) {
		System.Windows.Controls.GridViewColumn gridViewColumn = new System.Windows.Controls.GridViewColumn();
		gridViewColumn.Header = name;
		System.Windows.DataTemplate dataTemplate = new System.Windows.DataTemplate(typeof(bool));
		System.Windows.FrameworkElementFactory checkBox = new System.Windows.FrameworkElementFactory(typeof(System.Windows.Controls.CheckBox));
		checkBox.SetBinding(System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty, new System.Windows.Data.Binding(binding_name));
		dataTemplate.VisualTree = checkBox;
		gridViewColumn.CellTemplate = dataTemplate;
		columns.Add(gridViewColumn);
	}
	/// <summary>
	/// Adds a button column whose content, visibility and command parameter are bound to three
	/// properties of each row's item. The command is set with SetValue on the factory, not bound,
	/// so the single OptionsCommand made here from parent and addins_info serves every button, and
	/// the bound parameter tells the rows apart.
	/// </summary>
	internal unsafe static void AddButtonColumn(System.Windows.Controls.GridViewColumnCollection columns, string name, string binding_content, string binding_visibility, string binding_parameter, System.Windows.Window parent, std.agb* addins_info) {
		System.Windows.Controls.GridViewColumn gridViewColumn = new System.Windows.Controls.GridViewColumn();
		gridViewColumn.Header = name;
		System.Windows.DataTemplate dataTemplate = new System.Windows.DataTemplate(typeof(string));
		System.Windows.FrameworkElementFactory button = new System.Windows.FrameworkElementFactory(typeof(System.Windows.Controls.Button));
		button.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, new System.Windows.Data.Binding(binding_content));
		button.SetBinding(System.Windows.UIElement.VisibilityProperty, new System.Windows.Data.Binding(binding_visibility));
		button.SetBinding(System.Windows.Controls.Primitives.ButtonBase.CommandParameterProperty, new System.Windows.Data.Binding(binding_parameter));
		button.SetValue(System.Windows.Controls.Control.PaddingProperty, new System.Windows.Thickness(10.0, 0.0, 10.0, 0.0));
		button.SetValue(System.Windows.Controls.Primitives.ButtonBase.CommandProperty, new AddIns.OptionsCommand(parent, addins_info));
		dataTemplate.VisualTree = button;
		gridViewColumn.CellTemplate = dataTemplate;
		columns.Add(gridViewColumn);
	}
	internal unsafe static System.Windows.Window GetAddinManagerWindow(AddinManagerDialog* dialog) {
		return psg((ahq*)dialog);
	}
	internal unsafe static std.bup* AddinInfosEnd(std.agb* vector, std.bup* result) {
		*(int*)result = *(int*)((nint)vector + 4);
		return result;
	}
	internal unsafe static std.bup* AddinInfosBegin(std.agb* vector, std.bup* result) {
		*(int*)result = *(int*)vector;
		return result;
	}
	/// <summary>
	/// Reads the GCHandle stored at offset 0 of source and allocates a new handle to the same
	/// managed object for target. Each holder then owns its own handle.
	/// </summary>
	[SpecialName]
	internal unsafe static ahq* CopyDialogWindowRoot(ahq* target, ahq* source) {
		nint handle = (nint)(new IntPtr(*(int*)source));
		GCHandle gcHandle = (GCHandle)handle;
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(gcHandle.Target);
		*(int*)target = (int)intPtr.ToPointer();
		return target;
	}
	/// <summary>
	/// Stores the element pointer as the iterator; the container argument is not recorded.
	/// </summary>
	internal unsafe static std.bup* InitAddinInfoIterator(std.bup* iterator, AddinInfo* _Parg, std._Container_base0* _Pvector) {
		*(int*)iterator = (int)_Parg;
		return iterator;
	}
	/// <summary>
	/// Follows the same reset-then-allocate pattern as PropertyInfosBuy with 120-byte records.
	/// 35791394 is the largest count whose size fits in 32 bits, and uat receives larger requests.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AddinInfosBuy(std.agb* vector, uint _Newcapacity) {
		*(int*)vector = 0;
		*(int*)((nint)vector + 4) = 0;
		*(int*)((nint)vector + 8) = 0;
		if (_Newcapacity == 0) {
			return false;
		}
		if (_Newcapacity > 35791394u) {
			uat();
		}
		AddinInfo* ptr = AllocateAddinInfos((std.aib*)vector, _Newcapacity);
		*(int*)vector = (int)ptr;
		*(int*)((nint)vector + 4) = (int)ptr;
		*(int*)((nint)vector + 8) = (int)((int)_Newcapacity * 120 + (nint)ptr);
		return true;
	}
	/// <summary>
	/// Multiplies the count by 120 and clamps the size to uint.MaxValue above 35791394 to avoid
	/// wrapping. From 35 records (4200 bytes) upward the block comes from AllocateLargeBlock.
	/// </summary>
	internal unsafe static AddinInfo* AllocateAddinInfos(std.aib* allocator, uint _Count) {
		uint num = _Count * 120u;
		void* ptr;
		if (35791394u < _Count) {
			num = uint.MaxValue;
		}
		if (num >= 4096u) {
			ptr = AllocateLargeBlock(num);
		}
		else if (num != 0) {
			ptr = @new(num);
		}
		else {
			ptr = null;
		}
		return (AddinInfo*)ptr;
	}
	/// <summary>
	/// Calls pwn on each 120-byte record between the range's pointers at offsets 0 and 4; an empty
	/// range calls nothing.
	/// </summary>
	internal unsafe static void DestroyAddinInfos(std.buq* range) {
		AddinInfo* ptr;
		AddinInfo* ptr2 = (AddinInfo*)(*(int*)((nint)range + 4));
		ptr = (AddinInfo*)(*(int*)range);
		if ((nint)ptr != (nint)ptr2) {
			do {
				pwn(ptr);
				ptr = (AddinInfo*)((nint)ptr + 120);
			}
			while ((nint)ptr != (nint)ptr2);
		}
	}
	internal unsafe static void VisitTrackedObjects(boost._bi.buo* binder, boost.signals2.detail.tracked_objects_visitor* visitor) {
	}
}
