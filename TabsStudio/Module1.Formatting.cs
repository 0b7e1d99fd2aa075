/*
 * Low-level helpers that read and write native structures through fixed byte offsets, plus WPF
 * glue that reaches managed objects through GCHandle roots. Strings share one layout: length at
 * offset 16, capacity at offset 20, and the characters either inline at offset 0 or behind a
 * pointer stored there. Format items are 120-byte records, each holding two strings and a format
 * state at offset 56. Growable arrays are three pointers (first, last, end of storage), grown by
 * half their capacity and allocated through size-checked helpers. Every GCHandle root must be
 * allocated before its Get or Set helper runs, and Free zeroes the slot afterwards.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;

unsafe internal partial class Module1
{
    /// <summary>
    /// Returns 0xffff when it fails. The step back happens only when zig's position is non-null and
    /// lies above zgw's. While bit 2 of the int at offset 64 is clear, a meta other than 0xffff
    /// must equal the character just below zig's position, or the call fails without moving. On
    /// success a meta of 0xffff yields 0 and leaves the buffer contents alone; any other meta is
    /// written at the new position and returned.
    /// </summary>
    internal static unsafe ushort PutbackFail(boost.io.azy* buffer, ushort meta)
    {
        if (zig((std.bai*)buffer) != null && (uint)zgw((std.bai*)buffer) < (uint)zig((std.bai*)buffer))
        {
            if ((*(int*)((byte*)buffer + 64) & 2) == 0 && meta != 0xffff)
            {
                if (meta != *(ushort*)((byte*)zig((std.bai*)buffer) - 2))
                {
                    return (ushort)0xffff;
                }
            }

            // The step back must come before the write below, so meta lands in the slot just
            // re-exposed.
            zif((std.bai*)buffer, -1);

            if (meta != 0xffff)
            {
                *(ushort*)zig((std.bai*)buffer) = meta;
            }

            return meta == 0xffff ? (ushort)0 : meta;
        }

        return (ushort)0xffff;
    }

    /// <summary>
    /// The byte at offset 32 flags whether the locale at offset 36 is live. rvj runs on it only
    /// when the flag is set, and the flag is then cleared, so a second call does nothing.
    /// </summary>
    internal static unsafe void ResetFormatStateLocale(boost.io.detail.bak* state)
    {
        boost.azw* locale = (boost.azw*)((byte*)state + 32);

        if (*(byte*)locale != 0)
        {
            rvj((std.locale*)((byte*)locale + 4));
            *(sbyte*)locale = 0;
        }
    }

    /// <summary>
    /// Scans forward from _Off and returns the index of the first match. For example, "abcb" with
    /// 'b' and _Off 2 gives 3. An _Off at or past the length, or no match, gives uint.MaxValue.
    /// </summary>
    internal static unsafe uint FindChar(std.ia* str, char _Ch, uint _Off)
    {
        char* data = (char*)str;
        // With a capacity below 8, up to 7 characters and the terminator fit in the 16 bytes
        // before the length field, so the text sits inline. Otherwise offset 0 holds a pointer to
        // it.
        bool isLarge = 8U <= *(uint*)((byte*)str + 20);

        if (isLarge)
        {
            data = (char*)*(int*)str;
        }

        uint size = *(uint*)((byte*)str + 16);

        if (_Off < size)
        {
            uint remaining = size - _Off;
            char* current = data + _Off;

            while (remaining > 0U)
            {
                if (*current == _Ch)
                {
                    // The result is an index counted from the start of the string, not from _Off.
                    return (uint)(current - data);
                }

                current++;
                remaining--;
            }
        }

        return uint.MaxValue;
    }

    /// <summary>
    /// Writes a pointer one past the last character, which is where the terminator sits, into the
    /// first int of result.
    /// </summary>
    internal static unsafe std.bo* StringEnd(std.ia* str, std.bo* result)
    {
        char* data = (char*)str;
        bool isLarge = 8U <= *(uint*)((byte*)str + 20);

        if (isLarge)
        {
            data = (char*)*(int*)str;
        }

        *(int*)result = (int)(data + *(int*)((byte*)str + 16));
        return result;
    }

    /// <summary>
    /// Writes a pointer to the first character, whether inline or on the heap, into the first int
    /// of result.
    /// </summary>
    internal static unsafe std.bo* StringBegin(std.ia* str, std.bo* result)
    {
        char* data = (char*)str;
        bool isLarge = 8U <= *(uint*)((byte*)str + 20);

        if (isLarge)
        {
            data = (char*)*(int*)str;
        }

        *(int*)result = (int)data;
        return result;
    }

    /// <summary>
    /// Reconciles the padding bits at offset 112 with the flags word at offset 76. With bit 1 set
    /// and flag 64 clear, bit 2 is dropped, the fill character becomes '0', and flags 64 and 128
    /// are cleared while 256 is set. With flag 64 set, bit 1 is dropped instead. Afterwards bit 2
    /// is dropped whenever flag 32 is set.
    /// </summary>
    internal static unsafe void ComputeStates(boost.io.detail.bad* item)
    {
        uint padScheme = *(uint*)((byte*)item + 112);

        if ((padScheme & 1U) != 0)
        {
            int flags = *(int*)((byte*)item + 76);

            if ((flags & 64) != 0)
            {
                *(uint*)((byte*)item + 112) = padScheme & ~1U;
            }
            else
            {
                *(uint*)((byte*)item + 112) = padScheme & ~2U;

                *(char*)((byte*)item + 72) = '0';
                *(int*)((byte*)item + 76) = flags & ~192 | 256;
            }
        }

        // Re-read because the first block may have just changed the bits.
        padScheme = *(uint*)((byte*)item + 112);

        if ((padScheme & 2U) != 0 && (*(int*)((byte*)item + 76) & 32) != 0)
        {
            *(uint*)((byte*)item + 112) = padScheme & ~2U;
        }
    }

    /// <summary>
    /// Capacity is derived from the first and end pointers over 120-byte items. The array grows by
    /// half: capacity 10 becomes 15, or _Newsize when that is larger. If adding the half would pass
    /// the maximum count, _Newsize is returned unchanged.
    /// </summary>
    internal static unsafe uint FormatItemsGrowTo(std.azx* items, uint _Newsize)
    {
        uint capacity = (uint)((*(int*)((byte*)items + 8) - *(int*)items) / 120);
        uint half = capacity >> 1;

        if (capacity > 35791394U - half)
        {
            return _Newsize;
        }

        uint grown = half + capacity;
        return grown >= _Newsize ? grown : _Newsize;
    }

    /// <summary>
    /// 35791394 is the largest item count whose size at 120 bytes each still fits in 32 bits
    /// (35791394 * 120 = 4294967280).
    /// </summary>
    internal static unsafe uint FormatItemsMaxSize(std.azx* items)
    {
        return 35791394U;
    }

    internal static unsafe boost.io.detail.bad* AllocateFormatItems(std.bae* allocator, uint _Count)
    {
        uint bytes = _Count * 120U;

        if (35791394U < _Count)
        {
            // A count over the maximum would wrap the multiplication, so the request is forced to
            // uint.MaxValue instead of a small wrapped size.
            bytes = uint.MaxValue;
        }
        else if (bytes < 4096U)
        {
            return (boost.io.detail.bad*)(bytes != 0U ? @new(bytes) : null);
        }

        return (boost.io.detail.bad*)AllocateLargeBlock(bytes);
    }

    /// <summary>
    /// Splits a bit offset into a 32-bit word address and a bit number. For example, offset 70
    /// gives word 2 (8 bytes past the base) and bit 6.
    /// </summary>
    internal static unsafe std.ban* BitIteratorAt(std.azz* bits, std.ban* result, uint _Off)
    {
        int words = *(int*)bits;
        *(int*)result = (int)(_Off >> 5) * 4 + words;

        *(int*)((byte*)result + 4) = (int)(_Off & 31U);
        return result;
    }

    /// <summary>
    /// The three pointers are zeroed first, so the array is empty even when the call returns false
    /// for a zero capacity. Counts above the maximum call rpi before allocating. On success the
    /// array is empty: first equals last, and end marks the capacity.
    /// </summary>
    internal static unsafe bool FormatItemsBuy(std.azx* items, uint _Newcapacity)
    {
        *(int*)items = 0;
        *(int*)((byte*)items + 4) = 0;
        *(int*)((byte*)items + 8) = 0;

        if (_Newcapacity == 0U)
        {
            return false;
        }

        if (_Newcapacity > 35791394U)
        {
            rpi();
        }

        boost.io.detail.bad* storage = AllocateFormatItems((std.bae*)items, _Newcapacity);
        *(int*)items = (int)storage;

        *(int*)((byte*)items + 4) = (int)storage;
        *(int*)((byte*)items + 8) = (int)((byte*)storage + _Newcapacity * 120U);

        return true;
    }

    /// <summary>
    /// Only the word pointer and bit offset are stored; the container argument is not used.
    /// </summary>
    internal static unsafe std.bao* InitBitIterator(std.bao* iterator, uint* _Ptr, uint _Off, std._Container_base0* _Mypvbool)
    {
        *(int*)iterator = (int)_Ptr;
        *(uint*)((byte*)iterator + 4) = _Off;

        return iterator;
    }

    /// <summary>
    /// The bit offset stays in 0..31 while the word pointer moves in 4-byte steps. Moving back past
    /// the start of the current word goes through the first branch. For example, bit 3 with _Off -5
    /// gives position -2, steps back one word, and leaves bit 30. Forward moves and short back
    /// moves stay in the second branch. For example, bit 30 with _Off 5 gives position 35, advances
    /// one word, and leaves bit 3.
    /// </summary>
    internal static unsafe std.azn* AdvanceBitIterator(std.azn* iterator, int _Off)
    {
        int position;

        if (_Off < 0 && *(uint*)((byte*)iterator + 4) < (uint)(-_Off))
        {
            // (-1 - position) >> 5 counts the whole extra words crossed beyond the first step
            // back, which is always taken.
            position = _Off + *(int*)((byte*)iterator + 4);
            *(int*)iterator += -4 - (int)((uint)(-1 - position) >> 5 << 2);
            *(int*)((byte*)iterator + 4) = position & 31;
        }
        else
        {
            position = _Off + *(int*)((byte*)iterator + 4);
            *(int*)iterator += (int)((uint)position >> 5 << 2);
            *(int*)((byte*)iterator + 4) = position & 31;
        }

        return iterator;
    }

    internal static unsafe std.bap* WordsEnd(std.baf* words, std.bap* result)
    {
        *(int*)result = *(int*)((byte*)words + 4);
        return result;
    }

    internal static unsafe std.bap* WordsBegin(std.baf* words, std.bap* result)
    {
        *(int*)result = *(int*)words;
        return result;
    }

    internal static unsafe void DestroyWords(std.baf* words, uint* first, uint* last)
    {
    }

    /// <summary>
    /// 1073741823 is the largest count of 4-byte words whose byte size fits in 32 bits.
    /// </summary>
    internal static unsafe uint WordsMaxSize(std.baf* words)
    {
        return 1073741823U;
    }

    internal static unsafe std.azp* InitWordIterator(std.azp* iterator, uint* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)iterator = (int)_Parg;

        return iterator;
    }

    /// <summary>
    /// Both strings must already be constructed, because SetStringLength writes a terminator into
    /// their storage. The format state at offset 56 gets the value 6 at offset 64, the given fill
    /// character, and flags 513. The pad scheme at offset 112 is cleared, so ComputeStates has
    /// nothing to adjust afterwards.
    /// </summary>
    internal static unsafe void ResetFormatItem(boost.io.detail.bad* item, char fill)
    {
        *(int*)item = -1;
        *(long*)((byte*)item + 104) = long.MaxValue;
        *(int*)((byte*)item + 112) = 0;

        SetStringLength((std.ia*)((byte*)item + 4), 0U);
        SetStringLength((std.ia*)((byte*)item + 28), 0U);

        *(long*)((byte*)item + 56) = 0L;
        *(long*)((byte*)item + 64) = 6L;

        *(char*)((byte*)item + 72) = fill;
        *(int*)((byte*)item + 76) = 513;
        *(int*)((byte*)item + 84) = 0;
        *(int*)((byte*)item + 80) = 0;
    }

    internal static unsafe void PutHeadNoop(std.baq* os, void* x)
    {
    }

    internal static unsafe void PutString(std.baq* os, void* x)
    {
        WriteString(os, (std.ia*)x);
    }

    internal static unsafe void PutLastNoop(std.baq* os, void* x)
    {
    }

    /// <summary>
    /// Reads the argument as an unsigned 32-bit value and hands it to zgy together with os.
    /// </summary>
    internal static unsafe void PutUnsigned(std.baq* os, void* x)
    {
        zgy(os, *(uint*)x);
    }

    /// <summary>
    /// Uses memmove, so overlapping source and destination ranges copy correctly. Returns the
    /// destination pointer one past the last copied word.
    /// </summary>
    internal static unsafe uint* CopyWords(uint* _First, uint* _Last, uint* _Dest)
    {
        uint bytes = (uint)((byte*)_Last - (byte*)_First);

        memmove(_Dest, _First, bytes);
        return (uint*)((byte*)_Dest + bytes);
    }

    /// <summary>
    /// Walks from first to last in 120-byte steps and calls roh on each item. It does not release
    /// the storage or reset the pointers.
    /// </summary>
    internal static unsafe void DestroyFormatItems(std.bar* items)
    {
        boost.io.detail.bad* end = (boost.io.detail.bad*)*(int*)((byte*)items + 4);
        boost.io.detail.bad* current = (boost.io.detail.bad*)*(int*)items;

        while (current != end)
        {
            roh(current);
            current = (boost.io.detail.bad*)((byte*)current + 120);
        }
    }

    /// <summary>
    /// Works the same way as FormatItemsGrowTo but for 4-byte words: capacity is the byte span
    /// shifted right by 2, grown by half, and capped by 1073741823.
    /// </summary>
    internal static unsafe uint WordsGrowTo(std.baf* words, uint _Newsize)
    {
        uint capacity = (uint)((*(int*)((byte*)words + 8) - *(int*)words) >> 2);
        uint half = capacity >> 1;

        if (capacity > 1073741823U - half)
        {
            return _Newsize;
        }

        uint grown = half + capacity;
        return grown >= _Newsize ? grown : _Newsize;
    }

    internal static unsafe void UninitializedMoveWords(std.baf* words, uint* _First, uint* _Last, uint* _Dest)
    {
        UninitializedCopyWords(_First, _Last, _Dest, (std.bah*)words);
    }

    internal static unsafe uint* AllocateWords(std.bah* allocator, uint _Count)
    {
        uint bytes = _Count << 2;

        if (1073741823U < _Count)
        {
            bytes = uint.MaxValue;
        }
        else if (bytes < 4096U)
        {
            return (uint*)(bytes != 0U ? @new(bytes) : null);
        }

        return (uint*)AllocateLargeBlock(bytes);
    }

    internal static unsafe uint* UninitializedCopyWords(uint* _First, uint* _Last, uint* _Dest, std.bah* _Al)
    {
        uint bytes = (uint)((byte*)_Last - (byte*)_First);

        memmove(_Dest, _First, bytes);
        return (uint*)((byte*)_Dest + bytes);
    }

    /// <summary>
    /// The member at offset 24 goes through rru and then zhs, in that order.
    /// </summary>
    internal static unsafe void DestroyAltStringStream(boost.io.azt* stream)
    {
        boost.io.azt* member = (boost.io.azt*)((byte*)stream + 24);
        rru(member);

        zhs((std.baw*)member);
    }

    /// <summary>
    /// Copies a 120-byte item field by field. Both strings go through nqf and the format state
    /// through AssignFormatState, so nothing is copied bitwise except the scalars.
    /// </summary>
    internal static unsafe boost.io.detail.bad* AssignFormatItem(boost.io.detail.bad* target, boost.io.detail.bad* source)
    {
        *(int*)target = *(int*)source;

        nqf((std.ia*)((byte*)target + 4), (std.ia*)((byte*)source + 4));

        nqf((std.ia*)((byte*)target + 28), (std.ia*)((byte*)source + 28));

        AssignFormatState((boost.io.detail.bak*)((byte*)target + 56), (boost.io.detail.bak*)((byte*)source + 56));

        *(long*)((byte*)target + 104) = *(long*)((byte*)source + 104);
        *(int*)((byte*)target + 112) = *(int*)((byte*)source + 112);

        return target;
    }

    /// <summary>
    /// Copies the scalar fields at offsets 0 through 28. The optional at offset 32 goes through
    /// rsf. CopyFormatState and CloneFormatState are identical except that they call rsx and zuh at
    /// this step.
    /// </summary>
    internal static unsafe boost.io.detail.bak* AssignFormatState(boost.io.detail.bak* target, boost.io.detail.bak* source)
    {
        *(long*)target = *(long*)source;
        *(long*)((byte*)target + 8) = *(long*)((byte*)source + 8);
        *(ushort*)((byte*)target + 16) = *(ushort*)((byte*)source + 16);

        *(int*)((byte*)target + 20) = *(int*)((byte*)source + 20);
        *(int*)((byte*)target + 24) = *(int*)((byte*)source + 24);

        *(int*)((byte*)target + 28) = *(int*)((byte*)source + 28);

        rsf((boost.optional_detail.baa*)((byte*)target + 32), (boost.optional_detail.baa*)((byte*)source + 32));

        return target;
    }

    /// <summary>
    /// A zero in the field at offset 4 means there is nothing to release, so pgc is skipped.
    /// </summary>
    internal static unsafe void ReleaseSharedCount(boost.bat* pointer)
    {
        uint count = *(uint*)((byte*)pointer + 4);

        if (count != 0U)
        {
            pgc(count);
        }
    }

    internal static unsafe void DestroyNothing(std.bav* value)
    {
    }

    /// <summary>
    /// Passes the resolved character pointer and the length to rsy, so an embedded zero character
    /// does not cut the output short.
    /// </summary>
    internal static unsafe std.baq* WriteString(std.baq* _Ostr, std.ia* _Str)
    {
        uint size = *(uint*)((byte*)_Str + 16);
        char* data = (char*)_Str;
        bool isLarge = 8U <= *(uint*)((byte*)_Str + 20);

        if (isLarge)
        {
            data = (char*)*(int*)_Str;
        }

        return rsy(_Ostr, data, size);
    }

    /// <summary>
    /// Rebuilds res from scratch. The padding equals w minus the text length minus one for a prefix
    /// character, and size &lt; w keeps it at zero or above. For example, "abc" with w 6 and no
    /// prefix gets 3 fill characters before the text. With flag 0x40 the same 3 go after it. With
    /// center set, 2 go before and 1 after, so an odd leftover goes before.
    /// </summary>
    internal static unsafe void PadString(std.ia* res, char* beg, uint size, long w, char fill_char, int f, char prefix_space, bool center)
    {
        SetStringLength(res, 0U);

        if (0 < w && size < (uint)w)
        {
            long prefixLength = prefix_space != 0 ? 1L : 0L;
            long padding = w - size - prefixLength;
            long before = 0L;
            long after = 0L;

            ojp(res, (uint)w);

            if (center)
            {
                after = padding / 2L;
                before = padding - after;
            }
            else if ((f & 0x40) != 0)
            {
                after = padding;
            }
            else
            {
                before = padding;
            }

            // The pieces are passed in order: leading fill, prefix character, text, trailing fill.
            // Any piece of zero length is skipped.
            if (before != 0L)
            {
                AssignString(res, (uint)before, fill_char);
            }

            if (prefix_space != 0)
            {
                AssignString(res, 1U, prefix_space);
            }

            if (size != 0U)
            {
                AssignString(res, beg, size);
            }

            if (after != 0L)
            {
                AssignString(res, (uint)after, fill_char);
            }
            return;
        }

        // A width that is zero, negative or not larger than the text means no padding: only the
        // optional prefix and the text are written.
        ojp(res, (prefix_space != 0 ? 1U : 0U) + size);

        if (prefix_space != 0)
        {
            AssignString(res, 1U, prefix_space);
        }

        if (size != 0U)
        {
            AssignString(res, beg, size);
        }
    }

    internal static unsafe uint* MoveWords(uint* _First, uint* _Last, uint* _Dest)
    {
        uint bytes = (uint)((byte*)_Last - (byte*)_First);

        memmove(_Dest, _First, bytes);
        return (uint*)((byte*)_Dest + bytes);
    }

    /// <summary>
    /// Its scalar copy is identical to AssignFormatState; only rsx at offset 32 differs.
    /// </summary>
    internal static unsafe boost.io.detail.bak* CopyFormatState(boost.io.detail.bak* target, boost.io.detail.bak* source)
    {
        *(long*)target = *(long*)source;
        *(long*)((byte*)target + 8) = *(long*)((byte*)source + 8);
        *(ushort*)((byte*)target + 16) = *(ushort*)((byte*)source + 16);

        *(int*)((byte*)target + 20) = *(int*)((byte*)source + 20);
        *(int*)((byte*)target + 24) = *(int*)((byte*)source + 24);

        *(int*)((byte*)target + 28) = *(int*)((byte*)source + 28);

        boost.azw* locale = (boost.azw*)((byte*)target + 32);

        rsx((boost.optional_detail.baa*)locale, (boost.optional_detail.baa*)((byte*)source + 32));

        return target;
    }

    /// <summary>
    /// Its scalar copy is identical to AssignFormatState; only zuh at offset 32 differs.
    /// </summary>
    internal static unsafe boost.io.detail.bak* CloneFormatState(boost.io.detail.bak* target, boost.io.detail.bak* source)
    {
        *(long*)target = *(long*)source;
        *(long*)((byte*)target + 8) = *(long*)((byte*)source + 8);
        *(ushort*)((byte*)target + 16) = *(ushort*)((byte*)source + 16);

        *(int*)((byte*)target + 20) = *(int*)((byte*)source + 20);
        *(int*)((byte*)target + 24) = *(int*)((byte*)source + 24);

        *(int*)((byte*)target + 28) = *(int*)((byte*)source + 28);

        boost.azw* locale = (boost.azw*)((byte*)target + 32);

        zuh((boost.optional_detail.baa*)locale, (boost.optional_detail.baa*)((byte*)source + 32));

        return target;
    }

    internal static unsafe void EnableSharedFromThis(boost.bau* ppx, boost.io.azy* p)
    {
    }

    /// <summary>
    /// The storage starts 16 bytes into the block.
    /// </summary>
    internal static unsafe void* GetControlBlockStorage(boost.detail.bax* block)
    {
        return (byte*)block + 0x10;
    }

    internal static unsafe void DestroyControlBlock(boost.detail.bax* block) { }

    internal static unsafe boost.io.azy** NoOpDeleter(boost.io.azt.No_Op* deleter, boost.io.azy** arg)
    {
        return arg;
    }

    internal static unsafe std.bbh* StringEnd(std.ia* str, std.bbh* result)
    {
        char* data = (char*)str;
        bool isLarge = 8U <= *(uint*)((byte*)str + 20);

        if (isLarge)
        {
            data = (char*)*(int*)str;
        }

        *(int*)result = (int)(data + *(int*)((byte*)str + 16));
        return result;
    }

    /// <summary>
    /// Sets the length and writes a zero character right after it. For example, length 0 puts the
    /// terminator at index 0. The new length must be within the current capacity.
    /// </summary>
    internal static unsafe void SetStringLength(std.ia* str, uint _Newsize)
    {
        *(uint*)((byte*)str + 16) = _Newsize;

        char* data = (char*)str;
        bool isLarge = 8U <= *(uint*)((byte*)str + 20);

        if (isLarge)
        {
            data = (char*)*(int*)str;
        }

        data[_Newsize] = '\0';
    }

    /// <summary>
    /// The slot holds a GCHandle as an int. The cast throws if the handle's target is not a Thread.
    /// </summary>
    internal static unsafe Thread GetThread(bbx* root)
    {
        IntPtr p = new IntPtr(*(int*)root);
        GCHandle h = (GCHandle)p;
        return (Thread)h.Target;
    }

    internal static unsafe Thread ThreadFromRoot(bbx* root)
    {
        IntPtr p = new IntPtr(*(int*)root);
        GCHandle h = (GCHandle)p;
        return (Thread)h.Target;
    }

    /// <summary>
    /// Replaces the target of the existing handle without allocating a new one, so AllocThreadRoot
    /// must run first.
    /// </summary>
    internal static unsafe bbx* SetThread(bbx* root, Thread t)
    {
        IntPtr p = new IntPtr(*(int*)root);
        GCHandle h = (GCHandle)p;
        h.Target = t;
        return root;
    }

    /// <summary>
    /// Zeroing the slot after Free leaves no stale handle value behind.
    /// </summary>
    internal static unsafe void FreeThreadRoot(bbx* root)
    {
        IntPtr p = new IntPtr(*(int*)root);
        GCHandle h = (GCHandle)p;
        h.Free();
        *(int*)root = 0;
    }

    /// <summary>
    /// The handle starts with a null target and is filled later by SetThread.
    /// </summary>
    internal static unsafe bbx* AllocThreadRoot(bbx* root)
    {
        IntPtr pIntPtr = (IntPtr)GCHandle.Alloc(null);
        *(int*)root = (int)pIntPtr.ToPointer();
        return root;
    }

    internal static unsafe Dispatcher GetDispatcher(bby* root)
    {
        IntPtr p = new IntPtr(*(int*)root);
        GCHandle h = (GCHandle)p;
        return (Dispatcher)h.Target;
    }

    internal static unsafe void FreeDispatcherRoot(bby* root)
    {
        IntPtr p = new IntPtr(*(int*)root);
        GCHandle h = (GCHandle)p;
        h.Free();
        *(int*)root = 0;
    }

    /// <summary>
    /// Both handles in target must already exist. The first receives the Version from nsn on
    /// source. The second receives the value nsm builds from the field at offset 4 of source.
    /// </summary>
    internal static unsafe ProgramVersion* AssignProgramVersion(ProgramVersion* target, ProgramVersion* source)
    {
        Version v = nsn((lx*)source);
        IntPtr i1 = new IntPtr(*(int*)target);
        GCHandle h1 = (GCHandle)i1;
        h1.Target = v;
        ValueType vt = nsm((lw*)((byte*)source + 4));
        IntPtr i2 = new IntPtr(*(int*)((byte*)target + 4));
        GCHandle h2 = (GCHandle)i2;
        h2.Target = vt;
        return target;
    }

    internal static unsafe void FreeMarshalContext(msclr.interop.details.bci* context)
    {
        zgp(*(int*)context);
    }

    internal static unsafe std.vn* ItemsEnd(std.ig* items, std.vn* result)
    {
        *(int*)result = *(int*)((byte*)items + 4);
        return result;
    }

    internal static unsafe std.vn* ItemsBegin(std.ig* items, std.vn* result)
    {
        *(int*)result = *(int*)items;
        return result;
    }

    /// <summary>
    /// Resolves where the text of _Right lives and passes it with its length to okb, which inserts
    /// it into str at _Off.
    /// </summary>
    internal static unsafe std.ia* InsertString(std.ia* str, uint _Off, std.ia* _Right)
    {
        char* data = (char*)_Right;
        bool isLarge = 8U <= *(uint*)((byte*)_Right + 20);

        if (isLarge)
        {
            data = (char*)*(int*)_Right;
        }

        return okb(str, _Off, data, *(uint*)((byte*)_Right + 16));
    }

    /// <summary>
    /// Allocates a fresh handle for the visual. Freeing it is left to the caller.
    /// </summary>
    internal static unsafe DpiScaling* InitDpiScaling(DpiScaling* scaling, Visual visual)
    {
        IntPtr pIntPtr = (IntPtr)GCHandle.Alloc(visual);
        *(int*)scaling = (int)pIntPtr.ToPointer();
        return scaling;
    }

    /// <summary>
    /// Only the top margin is set; the other three sides are zero.
    /// </summary>
    internal static unsafe void SetGroupSeparatorMargin(GroupSeparator* separator, double margin)
    {
        Thickness t = new Thickness(0.0, margin, 0.0, 0.0);
        // The separator's first field is read as a Line root.
        GetSeparatorLine((LineSeparator*)separator).Margin = t;
    }

    internal static unsafe DockPanel GetGroupSeparatorPanel(GroupSeparator* separator)
    {
        return rdn((awb*)((byte*)separator + 8));
    }

    internal static unsafe void FreeLineRoot(bcr* root)
    {
        IntPtr p = new IntPtr(*(int*)root);
        GCHandle h = (GCHandle)p;
        h.Free();
        *(int*)root = 0;
    }

    internal static unsafe Line GetLine(bcr* root)
    {
        IntPtr p = new IntPtr(*(int*)root);
        GCHandle h = (GCHandle)p;
        return (Line)h.Target;
    }

    internal static unsafe Line GetSeparatorLine(LineSeparator* separator)
    {
        return GetLine((bcr*)separator);
    }

    internal static unsafe TextBlock GetLinkTextBlock(Link* link)
    {
        return GetTextBlock((bcy*)((byte*)link + 20));
    }

    /// <summary>
    /// Exceptions from rfx go to handle_unhandled_exception so they never escape the click event.
    /// </summary>
    internal static unsafe void OnLinkClick(Link* link, object sender, RoutedEventArgs args)
    {
        try
        {
            rfx(*(int*)((byte*)link + 8));
        }
        catch (Exception e)
        {
            handle_unhandled_exception(e);
        }
    }

    internal static unsafe TextBlock GetTextBlock(bcy* root)
    {
        IntPtr p = new IntPtr(*(int*)root);
        GCHandle h = (GCHandle)p;
        return (TextBlock)h.Target;
    }

    internal static unsafe void FreeTextBlockRoot(bcy* root)
    {
        IntPtr p = new IntPtr(*(int*)root);
        GCHandle h = (GCHandle)p;
        h.Free();
        *(int*)root = 0;
    }

    internal static unsafe Hyperlink GetHyperlink(bcz* root)
    {
        IntPtr p = new IntPtr(*(int*)root);
        GCHandle h = (GCHandle)p;
        return (Hyperlink)h.Target;
    }

    internal static unsafe void FreeHyperlinkRoot(bcz* root)
    {
        IntPtr p = new IntPtr(*(int*)root);
        GCHandle h = (GCHandle)p;
        h.Free();
        *(int*)root = 0;
    }

    /// <summary>
    /// Walks up the visual tree from element and returns the first ListViewItem. It returns null at
    /// the root, when a parent is not a UIElement, or when element is null.
    /// </summary>
    internal static ListViewItem FindListViewItem(UIElement element)
    {
        while (element != null)
        {
            ListViewItem listViewItem = element as ListViewItem;
            if (listViewItem != null)
            {
                return listViewItem;
            }
            element = (VisualTreeHelper.GetParent(element) as UIElement);
        }
        return null;
    }

    internal static unsafe void ResetOptionalIndex(boost.bdm* optional)
    {
        if (*(sbyte*)optional != 0)
        {
            *(sbyte*)optional = 0;
        }
    }

    /// <summary>
    /// Move is allowed only when the byte at offset 36 is nonzero and the pointer is over a list
    /// item; otherwise None. Handled is set in both cases.
    /// </summary>
    internal static unsafe void OnDragOver(ListViewDragManager* manager, object sender, DragEventArgs e)
    {
        try
        {
            e.Effects = ((*((byte*)manager + 36) != 0 && FindListViewItem(e.OriginalSource as UIElement) != null) ? DragDropEffects.Move : DragDropEffects.None);
            e.Handled = true;
        }
        catch (Exception ex)
        {
            handle_unhandled_exception(ex);
        }
    }

    /// <summary>
    /// Returns null until the generator has built the item containers. After that,
    /// ContainerFromIndex itself returns null for an index with no container.
    /// </summary>
    internal static unsafe ListViewItem GetListViewItem(ListViewDragManager* manager, uint index)
    {
        ListViewDragManager* ptr = (ListViewDragManager*)((byte*)manager + 16);
        // The ListView root sits at offset 16 of the manager.
        if (GetListView((ahn*)ptr).ItemContainerGenerator.Status != GeneratorStatus.ContainersGenerated)
        {
            return null;
        }
        return GetListView((ahn*)ptr).ItemContainerGenerator.ContainerFromIndex((int)index) as ListViewItem;
    }

    internal static unsafe MouseEventHandler GetMouseEventHandler(bdo* root)
    {
        IntPtr p = new IntPtr(*(int*)root);
        GCHandle h = (GCHandle)p;
        return (MouseEventHandler)h.Target;
    }

    internal static unsafe void FreeMouseEventHandlerRoot(bdo* root)
    {
        IntPtr p = new IntPtr(*(int*)root);
        GCHandle h = (GCHandle)p;
        h.Free();
        *(int*)root = 0;
    }

    internal static unsafe ListView GetListView(ahn* root)
    {
        IntPtr p = new IntPtr(*(int*)root);
        GCHandle h = (GCHandle)p;
        return (ListView)h.Target;
    }

    /// <summary>
    /// The first byte flags whether a value is present and the int at offset 4 holds it. Both
    /// branches store the value; only an empty optional also sets the flag.
    /// </summary>
    internal static unsafe boost.bdm* AssignOptionalIndex(boost.bdm* optional, uint* expr)
    {
        if (*(sbyte*)optional != 0)
        {
            *(int*)((int*)optional + 1) = *(int*)expr;
        }
        else
        {
            *(int*)((int*)optional + 1) = *(int*)expr;
            *(sbyte*)optional = 1;
        }
        return optional;
    }

    /// <summary>
    /// Two empty optionals are equal, and an empty one never equals a set one. When both are set,
    /// only the stored ints are compared.
    /// </summary>
    internal static unsafe bool OptionalIndexEquals(boost.bdm* x, boost.bdm* y)
    {
        bool xInitialized = *(sbyte*)x != 0;
        bool yInitialized = *(sbyte*)y != 0;

        if (xInitialized != yInitialized)
        {
            return false;
        }

        return !xInitialized || *(int*)((int*)x + 1) == *(int*)((int*)y + 1);
    }

    internal static double abs(double _Xx)
    {
        return Math.Abs(_Xx);
    }

    /// <summary>
    /// A Win32Exception from Process.Start is swallowed. Any other exception propagates to the
    /// caller.
    /// </summary>
    internal static unsafe void start_shell_command(std.ia* command)
    {
        try
        {
            Process.Start(pml(command));
        }
        catch (Win32Exception)
        {
        }
    }

    internal static unsafe void TidyItemIdLists(std.bdw* lists)
    {
        ryn(lists);
    }

    /// <summary>
    /// A zero field at offset 4 means no storage is held, so pfz is skipped.
    /// </summary>
    internal static unsafe void ReleaseStorage(std.bdx* storage)
    {
        uint i = *(uint*)((byte*)storage + 4);
        if (i != 0u)
        {
            pfz(i);
        }
    }

    /// <summary>
    /// Works the same way as FormatItemsBuy but for 40-byte elements: zero pointers, false for
    /// zero, ryr above 107374182, then an empty array with the requested capacity.
    /// </summary>
    internal static unsafe bool AbsolutePathsBuy(std.ahf* paths, uint _Newcapacity)
    {
        *(int*)paths = 0;
        *(int*)((int*)paths + 1) = 0;
        *(int*)((int*)paths + 2) = 0;
        if (_Newcapacity == 0u)
        {
            return false;
        }
        if (_Newcapacity > 107374182u)
        {
            ryr();
        }
        AbsolutePath* absolutePath = AllocateAbsolutePaths((std.ahu*)paths, _Newcapacity);
        *(int*)paths = (int)absolutePath;
        *(int*)((int*)paths + 1) = (int)absolutePath;
        *(int*)((int*)paths + 2) = (int)(_Newcapacity * 40u + (uint)absolutePath);
        return true;
    }

    /// <summary>
    /// Calls zbv on each 4-byte element in [_First, _Last); an empty range does nothing.
    /// </summary>
    internal static unsafe void DestroyItemIdLists(std.bdw* lists, ItemIdList* _First, ItemIdList* _Last)
    {
        ItemIdList* ptr = _First;
        if (ptr != _Last)
        {
            do
            {
                zbv(ptr);
                ptr = (ItemIdList*)((byte*)ptr + 4);
            }
            while (ptr != _Last);
        }
    }

    internal static unsafe uint AbsolutePathsMaxSize(std.ahf* paths)
    {
        return 107374182u;
    }

    internal static unsafe AbsolutePath* AllocateAbsolutePaths(std.ahu* allocator, uint _Count)
    {
        uint num = _Count * 40u;
        if (_Count > 107374182u)
        {
            num = uint.MaxValue;
        }
        else if (num < 4096u)
        {
            return (AbsolutePath*)((num != 0u) ? @new(num) : null);
        }
        return (AbsolutePath*)AllocateLargeBlock(num);
    }

    /// <summary>
    /// Scans 16-bit units up to the zero terminator and stores [Search, terminator) in range. For
    /// example, "ab" gives an end 4 bytes past Search. The division and multiplication by 2 keep
    /// the end on a 2-byte boundary.
    /// </summary>
    internal static unsafe boost.algorithm.detail.bds* MakeSearchRange(boost.algorithm.detail.bds* range, k.da* Search)
    {
        k.da* ptr = Search;
        if (*(short*)Search != 0)
        {
            do
            {
                ptr = (k.da*)((byte*)ptr + 2);
            }
            while (*(short*)ptr != 0);
        }
        k.da* ptr2 = (k.da*)((byte*)Search + ((byte*)ptr - (byte*)Search) / 2 * 2);
        *(int*)range = (int)Search;
        *(int*)((int*)range + 1) = (int)ptr2;
        return range;
    }

    /// <summary>
    /// Builds the same kind of range as MakeSearchRange, but for Format: from its start to its
    /// 16-bit zero terminator, which is not included.
    /// </summary>
    internal static unsafe boost.algorithm.detail.bdr* MakeFormatRange(boost.algorithm.detail.bdr* range, k.dp* Format)
    {
        k.dp* ptr = Format;
        if (*(short*)Format != 0)
        {
            do
            {
                ptr = (k.dp*)((byte*)ptr + 2);
            }
            while (*(short*)ptr != 0);
        }
        *(int*)range = (int)Format;
        *(int*)((int*)range + 1) = (int)((byte*)Format + ((byte*)ptr - (byte*)Format) / 2 * 2);
        return range;
    }
}
