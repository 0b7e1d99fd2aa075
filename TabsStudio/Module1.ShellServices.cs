/*
 * Links the native records here to managed Visual Studio shell and WPF objects, and works with
 * native containers through raw byte offsets. Many records keep GCHandle values in 32-bit words:
 * Get helpers read a handle's target, Set helpers and the ToolWindowInfo assigners retarget an
 * existing handle, Alloc, Init and Copy helpers create one, and Free helpers release it and zero
 * the word. The container routines cover arrays of 8-byte window-frame and tool-window entries,
 * 16-byte list nodes, 32-byte ordered-tree nodes with lower-bound search and subtree erase, and
 * fixed-size deleters. scw checks the WPF main window first and then each floating window through
 * scv. A slot must hold an allocated handle before any Set or assign call, because those calls
 * only change Target.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows;
using EnvDTE80;
using ITabsStudio2010Helper;
using Microsoft.VisualStudio.Shell.Interop;
using boost;
using boost.detail;
using boost.signals2.detail;
using std;

internal partial class Module1
{
    /// <summary>
    /// Checks the WPF main window first and then each floating window from the tab groups service.
    /// The same list goes to scv every time and is never cleared, so the count check after each
    /// window means "found anything so far", and the method returns true at the first non-empty
    /// result. It returns false when there is no main window and the service slot is null, or when
    /// no window adds anything.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool scw(VS2019VerticalTabs* self)
    {
        List<FrameworkElement> list = new List<FrameworkElement>();
        System.Windows.Window mainWindow = System.Windows.Application.Current.MainWindow;
        if (mainWindow != null)
        {
            scv(self, mainWindow, list);
            if (list.Count > 0)
            {
                return true;
            }
        }
        // TabGroupsServiceFromRoot and GetTabGroupsService read the same handle word, so this test
        // keeps the enumeration below from running on a null target.
        if (TabGroupsServiceFromRoot((ks*)self) != null)
        {
            foreach (System.Windows.Window window in GetTabGroupsService((ks*)self).GetFloatingWindows())
            {
                scv(self, window, list);
                if (list.Count > 0)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Reads the first 32-bit word of self as a GCHandle value and casts its target to
    /// ITabGroupsService. A null target comes back as null, and a target of another type throws
    /// InvalidCastException.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static ITabGroupsService GetTabGroupsService(ks* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        return (ITabGroupsService)gCHandle.Target;
    }

    /// <summary>
    /// Has the same body as GetTabGroupsService: both return the target of the handle held in the
    /// first word.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static ITabGroupsService TabGroupsServiceFromRoot(ks* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        return (ITabGroupsService)gCHandle.Target;
    }

    /// <summary>
    /// Retargets the handle already stored in the word instead of allocating one, so the word keeps
    /// its value and must already hold an allocated handle. The local GCHandle is a copy of the
    /// struct, but setting Target changes the shared runtime handle, so later Get calls see t.
    /// Returns self so calls can be chained.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static ks* SetTabGroupsService(ks* self, ITabGroupsService t)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle target = (GCHandle)intPtr;
        target.Target = t;
        return self;
    }

    /// <summary>
    /// Allocates a new normal handle for dte and writes its value into the first word without
    /// reading what was there before. The handle keeps dte reachable until it is freed.
    /// </summary>
    internal unsafe static VSExtensions* InitVSExtensions(VSExtensions* self, DTE2 dte)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(dte);
        *(int*)self = (int)intPtr.ToPointer();
        return self;
    }

    /// <summary>
    /// Passes the 32-bit value at byte offset 8 of the listener to rfx.
    /// </summary>
    internal unsafe static void sde(BroadcastEventsListener* self)
    {
        rfx(*(int*)((byte*)self + 8));
    }

    /// <summary>
    /// Returns the IVsShell target of the handle in the first word. This bfr slot is used together
    /// with SetShell, AllocShellRoot and FreeShellRoot below.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static IVsShell GetShell(bfr* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        return (IVsShell)gCHandle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static bfr* SetShell(bfr* self, IVsShell t)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle target = (GCHandle)intPtr;
        target.Target = t;
        return self;
    }

    /// <summary>
    /// Frees the handle and then zeroes the word, so the slot no longer holds the value of a
    /// released handle. Any later Get or Free on the zeroed slot converts 0 to a GCHandle, which
    /// throws InvalidOperationException.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void FreeShellRoot(bfr* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(int*)self = 0;
    }

    /// <summary>
    /// Allocates a handle whose target is null, which gives SetShell a live handle to retarget.
    /// FreeShellRoot releases it.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal unsafe static bfr* AllocShellRoot(bfr* self)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
        *(int*)self = (int)intPtr.ToPointer();
        return self;
    }

    /// <summary>
    /// Returns the BroadcastMessagesSink target of the handle in the first word.
    /// FreeBroadcastMessagesSinkRoot below releases that handle and zeroes the word.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static BroadcastMessagesSink GetBroadcastMessagesSink(bft* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        return (BroadcastMessagesSink)gCHandle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void FreeBroadcastMessagesSinkRoot(bft* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(int*)self = 0;
    }

    /// <summary>
    /// Returns at once and leaves the visitor untouched.
    /// </summary>
    internal unsafe static void VisitTrackedObjects(boost._bi.bfq* self, tracked_objects_visitor* v)
    {
    }

    /// <summary>
    /// A WindowFrame holds two handle words: the EnvDTE.Window handle at offset 0, read here
    /// through GetWindow, and the IVsWindowFrame handle at offset 4, read by GetFrame below.
    /// </summary>
    internal unsafe static EnvDTE.Window GetFrameWindow(EnumWindowFrames.WindowFrame* self)
    {
        return GetWindow((bga*)self);
    }

    internal unsafe static IVsWindowFrame GetFrame(EnumWindowFrames.WindowFrame* self)
    {
        return GetWindowFrame((bfz*)((byte*)self + 4));
    }

    [SecuritySafeCritical]
    internal unsafe static IVsUIShell GetUIShell(bfy* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        return (IVsUIShell)gCHandle.Target;
    }

    /// <summary>
    /// Has the same body as GetUIShell.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static IVsUIShell UIShellFromRoot(bfy* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        return (IVsUIShell)gCHandle.Target;
    }

    /// <summary>
    /// Changes only Target of the handle already in the slot, so AllocUIShellRoot must have run
    /// first. It returns self.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static bfy* SetUIShell(bfy* self, IVsUIShell t)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle target = (GCHandle)intPtr;
        target.Target = t;
        return self;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void FreeUIShellRoot(bfy* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(int*)self = 0;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal unsafe static bfy* AllocUIShellRoot(bfy* self)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
        *(int*)self = (int)intPtr.ToPointer();
        return self;
    }

    /// <summary>
    /// Treats self as a three-word array header. Offset 0 is the first element, offset 4 is the
    /// current end and offset 8 is the end of capacity, matching the capacity formula in
    /// WindowFramesGrowTo. When the end has not reached capacity, sds is called with the end
    /// address and the end moves on by 8 bytes, the size of one WindowFrame. Otherwise the call
    /// goes to sen with the same arguments.
    /// </summary>
    internal unsafe static void WindowFramesPushBack(bfx* self, EnumWindowFrames.WindowFrame* frame)
    {
        uint last = (uint)(*(int*)((byte*)self + 4));
        if (*(int*)((byte*)self + 8) != (int)last)
        {
            sds(last, frame);
            *(int*)((byte*)self + 4) += 8;
            return;
        }
        sen(self, last, frame);
    }

    internal unsafe static void sef(bfx* self)
    {
        sek(self);
    }

    [SecuritySafeCritical]
    internal unsafe static IVsWindowFrame GetWindowFrame(bfz* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        return (IVsWindowFrame)gCHandle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void FreeWindowFrameRoot(bfz* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(int*)self = 0;
    }

    [SecuritySafeCritical]
    internal unsafe static EnvDTE.Window GetWindow(bga* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        return (EnvDTE.Window)gCHandle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void FreeWindowRoot(bga* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(int*)self = 0;
    }

    internal unsafe static void DestroyWindowFrames(bfx* self, EnumWindowFrames.WindowFrame* _First, EnumWindowFrames.WindowFrame* _Last)
    {
        seo(_First, _Last, (bgb*)self);
    }

    /// <summary>
    /// Computes a new element capacity. The current capacity is (capacity end minus first) / 8, and
    /// it grows by half of itself. 536870911 is the largest count whose byte size (count × 8) fits
    /// in uint, so when adding half would pass it, _Newsize is returned unchanged. Example:
    /// capacity 10 gives half 5 and 15, so a request of 11 gets 15 and a request of 20 gets 20.
    /// </summary>
    internal unsafe static uint WindowFramesGrowTo(bfx* self, uint _Newsize)
    {
        uint oldCapacity = (uint)((*(int*)((byte*)self + 8) - *(int*)self) >> 3);
        uint half = oldCapacity >> 1;
        if (oldCapacity > 536870911u - half)
        {
            return _Newsize;
        }
        uint newCapacity = half + oldCapacity;
        if (newCapacity < _Newsize)
        {
            newCapacity = _Newsize;
        }
        return newCapacity;
    }

    internal unsafe static EnumWindowFrames.WindowFrame* AllocateWindowFrames(bgb* self, uint _Count)
    {
        uint size = _Count << 3;
        if (536870911u < _Count)
        {
            size = uint.MaxValue;
        }
        void* ptr;
        if (size >= 4096u)
        {
            ptr = AllocateLargeBlock(size);
        }
        else if (size != 0u)
        {
            ptr = @new(size);
        }
        else
        {
            ptr = null;
        }
        return (EnumWindowFrames.WindowFrame*)ptr;
    }

    /// <summary>
    /// Allocates a second, independent handle to the source's target. Source and copy can then each
    /// be freed by FreeWindowFrameRoot without affecting the other.
    /// </summary>
    [SpecialName]
    internal unsafe static bfz* CopyWindowFrameRoot(bfz* self, bfz* source)
    {
        IntPtr intPtr = new IntPtr(*(int*)source);
        GCHandle target = (GCHandle)intPtr;
        IntPtr intPtr2 = (IntPtr)GCHandle.Alloc(target.Target);
        *(int*)self = (int)intPtr2.ToPointer();
        return self;
    }

    /// <summary>
    /// Copies the EnvDTE.Window slot the same way CopyWindowFrameRoot copies a frame slot;
    /// FreeWindowRoot releases the result.
    /// </summary>
    [SpecialName]
    internal unsafe static bga* InitWindowRoot(bga* self, bga* source)
    {
        IntPtr intPtr = new IntPtr(*(int*)source);
        GCHandle target = (GCHandle)intPtr;
        IntPtr intPtr2 = (IntPtr)GCHandle.Alloc(target.Target);
        *(int*)self = (int)intPtr2.ToPointer();
        return self;
    }

    /// <summary>
    /// Passes the three words at offsets 0, 4 and 8 to seo.
    /// </summary>
    internal unsafe static void sey(bgc* self)
    {
        seo(*(int*)self, *(int*)((byte*)self + 4), *(int*)((byte*)self + 8));
    }

    internal unsafe static void DestroyPDTFiles(PDTFiles* self)
    {
        nrw((ig*)self);
    }

    /// <summary>
    /// Reads the second word, at offset 4; SharedPointerGet below returns the first word of the
    /// same layout. pgc runs only when the second word is nonzero, so a zero second word makes this
    /// a no-op. The other ReleaseSharedCount overloads have the same body.
    /// </summary>
    internal unsafe static void ReleaseSharedCount(bgt* self)
    {
        uint num = (uint)(*(int*)((byte*)self + 4));
        if (num != 0u)
        {
            pgc(num);
        }
    }

    internal unsafe static void ReleaseSharedCount(bgv* self)
    {
        uint num = (uint)(*(int*)((byte*)self + 4));
        if (num != 0u)
        {
            pgc(num);
        }
    }

    internal unsafe static void ReleaseSharedCount(bhh* self)
    {
        uint num = (uint)(*(int*)((byte*)self + 4));
        if (num != 0u)
        {
            pgc(num);
        }
    }

    internal unsafe static void sgl(bhi* self)
    {
        DeleteHeadNode((bhq*)self);
    }

    internal unsafe static void ReleaseSharedCount(bhk* self)
    {
        uint num = (uint)(*(int*)((byte*)self + 4));
        if (num != 0u)
        {
            pgc(num);
        }
    }

    internal unsafe static void sgn(bhl* self)
    {
        DeleteHeadNode((bhs*)self);
    }

    internal unsafe static void FreeHeadNode(bhp* self)
    {
        DeallocateMapNode((bih*)((byte*)self + 4), (bhv*)(*(int*)((byte*)self + 4)));
    }

    /// <summary>
    /// Frees the 16-byte block whose address is in the first word; 16 bytes is the list-node size
    /// used by AllocateListNodes.
    /// </summary>
    internal unsafe static void DeleteHeadNode(bhq* self)
    {
        delete((void*)(*(int*)self), 16u);
    }

    internal unsafe static void sgs(bha* self)
    {
        shj(self);
    }

    /// <summary>
    /// Begin copies the first word of self into the iterator. The End overloads for bgn and bgp
    /// copy the word at offset 4, the head that LowerBound returns when nothing matches.
    /// </summary>
    internal unsafe static bge* Begin(bha* self, bge* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    internal unsafe static void FreeHeadNode(bhr* self)
    {
        DeallocateMapNode((bil*)((byte*)self + 4), (bib*)(*(int*)((byte*)self + 4)));
    }

    internal unsafe static void DeleteHeadNode(bhs* self)
    {
        delete((void*)(*(int*)self), 16u);
    }

    internal unsafe static void sha(bhe* self)
    {
        sht(self);
    }

    internal unsafe static bgg* Begin(bhe* self, bgg* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    internal unsafe static bgk* End(bgn* self, bgk* result)
    {
        *(int*)result = *(int*)((byte*)self + 4);
        return result;
    }

    /// <summary>
    /// A list node keeps its value at offset 8, after two 4-byte link words, which gives the
    /// 16-byte node size. The first word of that value is the pointer SharedPointerGet returns.
    /// </summary>
    internal unsafe static bhw* IteratorValue(bge* self)
    {
        return (bhw*)(*(int*)self + 8);
    }

    internal unsafe static bhb* SharedPointerGet(bhw* self)
    {
        return (bhb*)(*(int*)self);
    }

    internal unsafe static bgm* End(bgp* self, bgm* result)
    {
        *(int*)result = *(int*)((byte*)self + 4);
        return result;
    }

    internal unsafe static bic* IteratorValue(bgg* self)
    {
        return (bic*)(*(int*)self + 8);
    }

    internal unsafe static bhf* SharedPointerGet(bic* self)
    {
        return (bhf*)(*(int*)self);
    }

    /// <summary>
    /// Passes the value's second word to pgc when it is nonzero, then frees the 16-byte node. The
    /// self argument is not used.
    /// </summary>
    internal unsafe static void DestroyListNode(bhi* self, bhx* _Pnode)
    {
        bhw* ptr = (bhw*)((byte*)_Pnode + 8);
        uint num = (uint)(*(int*)((byte*)ptr + 4));
        if (num != 0u)
        {
            pgc(num);
        }
        delete((void*)_Pnode, 16u);
    }

    internal unsafe static void DestroyListNode(bhl* self, bid* _Pnode)
    {
        bic* ptr = (bic*)((byte*)_Pnode + 8);
        uint num = (uint)(*(int*)((byte*)ptr + 4));
        if (num != 0u)
        {
            pgc(num);
        }
        delete((void*)_Pnode, 16u);
    }

    /// <summary>
    /// Stores only the node pointer; _Plist is not recorded.
    /// </summary>
    internal unsafe static big* InitListIterator(big* self, bhv* _Pnode, bhu* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }

    /// <summary>
    /// Frees a whole subtree of 32-byte nodes. As used here, the words at 0 and 8 are child links,
    /// byte 13 marks sentinel nodes, and the value starts at offset 16. The method recurses down
    /// the offset-8 side and loops down the offset-0 side, so recursion depth follows only one
    /// side. The next node is read before DeallocateMapNode frees the current one, and the flag
    /// byte at value offset 4 is cleared first.
    /// </summary>
    internal unsafe static void EraseSubtree(bgn* self, bhv* _Rootnode)
    {
        bhv* ptr = _Rootnode;
        // A root already marked at byte 13 is a sentinel, so there is nothing to erase.
        if (*(sbyte*)((byte*)_Rootnode + 13) != 0)
        {
            return;
        }
        bih* allocator = (bih*)((byte*)self + 4);
        do
        {
            EraseSubtree(self, (bhv*)(*(int*)((byte*)ptr + 8)));
            ptr = (bhv*)(*(int*)ptr);
            bht* ptr2 = (bht*)((byte*)_Rootnode + 16);
            pk* ptr3 = (pk*)((byte*)ptr2 + 4);
            if (*(byte*)ptr3 != 0)
            {
                *(sbyte*)ptr3 = 0;
            }
            DeallocateMapNode(allocator, _Rootnode);
            _Rootnode = ptr;
        } while (*(sbyte*)((byte*)ptr + 13) == 0);
    }

    internal unsafe static bgo* InitListIterator(bgo* self, bhx* _Pnode, bhy* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }

    internal unsafe static bik* InitListIterator(bik* self, bib* _Pnode, bia* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }

    internal unsafe static void EraseSubtree(bgp* self, bib* _Rootnode)
    {
        bib* ptr = _Rootnode;
        if (*(sbyte*)((byte*)_Rootnode + 13) != 0)
        {
            return;
        }
        bil* allocator = (bil*)((byte*)self + 4);
        do
        {
            EraseSubtree(self, (bib*)(*(int*)((byte*)ptr + 8)));
            ptr = (bib*)(*(int*)ptr);
            bhz* ptr2 = (bhz*)((byte*)_Rootnode + 16);
            pk* ptr3 = (pk*)((byte*)ptr2 + 4);
            if (*(byte*)ptr3 != 0)
            {
                *(sbyte*)ptr3 = 0;
            }
            DeallocateMapNode(allocator, _Rootnode);
            _Rootnode = ptr;
        } while (*(sbyte*)((byte*)ptr + 13) == 0);
    }

    internal unsafe static bgq* InitListIterator(bgq* self, bid* _Pnode, bie* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }

    /// <summary>
    /// Follows the AllocateWindowFrames pattern for 32-byte tree nodes. 134217727 is the largest
    /// count whose size × 32 fits in uint, and 128 nodes (4096 bytes) is the first count routed to
    /// AllocateLargeBlock.
    /// </summary>
    internal unsafe static bhv* AllocateTreeNodes(bih* allocator, uint _Count)
    {
        uint size = _Count * 32u;
        if (134217727u < _Count)
        {
            size = uint.MaxValue;
        }
        void* ptr;
        if (size >= 4096u)
        {
            ptr = AllocateLargeBlock(size);
        }
        else if (size != 0u)
        {
            ptr = @new(size);
        }
        else
        {
            ptr = null;
        }
        return (bhv*)ptr;
    }

    /// <summary>
    /// List nodes are 16 bytes each. Counts above 268435455 set the size to uint.MaxValue, and 256
    /// nodes is the first count sent to AllocateLargeBlock.
    /// </summary>
    internal unsafe static bhx* AllocateListNodes(bii* allocator, uint _Count)
    {
        uint size = _Count * 16u;
        if (268435455u < _Count)
        {
            size = uint.MaxValue;
        }
        void* ptr;
        if (size >= 4096u)
        {
            ptr = AllocateLargeBlock(size);
        }
        else if (size != 0u)
        {
            ptr = @new(size);
        }
        else
        {
            ptr = null;
        }
        return (bhx*)ptr;
    }

    internal unsafe static bib* AllocateTreeNodes(bil* allocator, uint _Count)
    {
        uint size = _Count * 32u;
        if (134217727u < _Count)
        {
            size = uint.MaxValue;
        }
        void* ptr;
        if (size >= 4096u)
        {
            ptr = AllocateLargeBlock(size);
        }
        else if (size != 0u)
        {
            ptr = @new(size);
        }
        else
        {
            ptr = null;
        }
        return (bib*)ptr;
    }

    internal unsafe static bid* AllocateListNodes(bim* allocator, uint _Count)
    {
        uint size = _Count * 16u;
        if (268435455u < _Count)
        {
            size = uint.MaxValue;
        }
        void* ptr;
        if (size >= 4096u)
        {
            ptr = AllocateLargeBlock(size);
        }
        else if (size != 0u)
        {
            ptr = @new(size);
        }
        else
        {
            ptr = null;
        }
        return (bid*)ptr;
    }

    /// <summary>
    /// Stores target at word 0 and _This_arg at word 4, then returns self.
    /// </summary>
    internal unsafe static bhn* sje(bhn* self, PDTFiles* _This_arg, PDTFiles* target)
    {
        *(int*)self = (int)target;
        *(int*)((byte*)self + 4) = (int)_This_arg;
        return self;
    }

    /// <summary>
    /// Acts only when the word at offset 20 is nonzero, pek on it returns true, and the byte at
    /// offset 12 is set. The byte is cleared before oqw runs, so a repeat call on the same state
    /// does nothing. flag is a constant true used only in the comparison.
    /// </summary>
    internal unsafe static void Disconnect(bhb* self, nr* lock_arg)
    {
        bool flag = true;
        uint num = (uint)(*(int*)((byte*)self + 20));
        if (num != 0u && pek(num) == flag && *(byte*)((byte*)self + 12) != 0)
        {
            *(sbyte*)((byte*)self + 12) = 0;
            oqw((connection_body_base*)self, lock_arg);
        }
    }

    internal unsafe static void Disconnect(bhf* self, nr* lock_arg)
    {
        bool flag = true;
        uint num = (uint)(*(int*)((byte*)self + 20));
        if (num != 0u && pek(num) == flag && *(byte*)((byte*)self + 12) != 0)
        {
            *(sbyte*)((byte*)self + 12) = 0;
            oqw((connection_body_base*)self, lock_arg);
        }
    }

    /// <summary>
    /// Frees 32 bytes, the tree-node size; _Al is not consulted.
    /// </summary>
    internal unsafe static void DeallocateMapNode(bih* _Al, bhv* _Ptr)
    {
        delete((void*)_Ptr, 32u);
    }

    internal unsafe static void DeallocateMapNode(bil* _Al, bib* _Ptr)
    {
        delete((void*)_Ptr, 32u);
    }

    /// <summary>
    /// Returns the first node whose key is not less than _Keyval, or the head (offset 4 of self)
    /// when every key is less or the tree is empty. The search starts at the head's offset-4 link.
    /// It moves to offset 8 when a node's key is less and to offset 0 otherwise, remembering the
    /// last node that was not less. Keys compare by their first int; when both first ints are 1,
    /// the ints at value offset 8 decide, and equal first ints other than 1 count as not less.
    /// Example: with keys (0), (1,5), (1,9), (2), searching (1,7) returns (1,9) and searching (3)
    /// returns the head.
    /// </summary>
    internal unsafe static bhv* LowerBound(bgn* self, pd* _Keyval)
    {
        bhv* ptr = (bhv*)(*(int*)((byte*)self + 4));
        bhv* ptr2 = (bhv*)(*(int*)((byte*)ptr + 4));
        if (*(sbyte*)((byte*)ptr2 + 13) == 0)
        {
            int key = *(int*)_Keyval;
            do
            {
                int num2 = *(int*)((byte*)ptr2 + 16);
                bool less;
                if (num2 != key)
                {
                    less = num2 < key;
                }
                else if (num2 == 1)
                {
                    less = *(int*)((byte*)ptr2 + 24) < *(int*)((byte*)_Keyval + 8);
                }
                else
                {
                    less = false;
                }
                if (less)
                {
                    ptr2 = (bhv*)(*(int*)((byte*)ptr2 + 8));
                }
                else
                {
                    ptr = ptr2;
                    ptr2 = (bhv*)(*(int*)ptr2);
                }
            } while (*(sbyte*)((byte*)ptr2 + 13) == 0);
        }
        return ptr;
    }

    internal unsafe static bib* LowerBound(bgp* self, pd* _Keyval)
    {
        bib* ptr = (bib*)(*(int*)((byte*)self + 4));
        bib* ptr2 = (bib*)(*(int*)((byte*)ptr + 4));
        if (*(sbyte*)((byte*)ptr2 + 13) == 0)
        {
            int key = *(int*)_Keyval;
            do
            {
                int num2 = *(int*)((byte*)ptr2 + 16);
                bool less;
                if (num2 != key)
                {
                    less = num2 < key;
                }
                else if (num2 == 1)
                {
                    less = *(int*)((byte*)ptr2 + 24) < *(int*)((byte*)_Keyval + 8);
                }
                else
                {
                    less = false;
                }
                if (less)
                {
                    ptr2 = (bib*)(*(int*)((byte*)ptr2 + 8));
                }
                else
                {
                    ptr = ptr2;
                    ptr2 = (bib*)(*(int*)ptr2);
                }
            } while (*(sbyte*)((byte*)ptr2 + 13) == 0);
        }
        return ptr;
    }

    /// <summary>
    /// Clears the byte at offset 4 when it is set and touches nothing else. EraseSubtree and
    /// FreeUnlinkedNode do the same to a node's value before freeing it.
    /// </summary>
    internal unsafe static void DestroyPair(bht* head)
    {
        pk* ptr = (pk*)((byte*)head + 4);
        if (*(byte*)ptr != 0)
        {
            *(sbyte*)ptr = 0;
        }
    }

    internal unsafe static void ReleaseSharedCount(bhw* self)
    {
        uint num = (uint)(*(int*)((byte*)self + 4));
        if (num != 0u)
        {
            pgc(num);
        }
    }

    internal unsafe static void DestroyPair(bhz* head)
    {
        pk* ptr = (pk*)((byte*)head + 4);
        if (*(byte*)ptr != 0)
        {
            *(sbyte*)ptr = 0;
        }
    }

    internal unsafe static void ReleaseSharedCount(bic* self)
    {
        uint num = (uint)(*(int*)((byte*)self + 4));
        if (num != 0u)
        {
            pgc(num);
        }
    }

    /// <summary>
    /// Stores _This_arg at word 0; tag only selects this overload.
    /// </summary>
    internal unsafe static bho* skh(bho* self, _Exact_args_t tag, PDTFiles* _This_arg)
    {
        *(int*)self = (int)_This_arg;
        return self;
    }

    /// <summary>
    /// None of the bir to biw records report a deleter: both lookups return null whatever type is
    /// asked for.
    /// </summary>
    internal unsafe static void* GetUntypedDeleter(bir* self)
    {
        return null;
    }

    internal unsafe static void* GetDeleter(bir* self, type_info* typeInfo)
    {
        return null;
    }

    /// <summary>
    /// Each Dispose passes the pointer at offset 12 to the matching Delete or
    /// DeleteInvocationState, and those skip null.
    /// </summary>
    internal unsafe static void Dispose(bir* self)
    {
        Delete((bgw*)(*(int*)((byte*)self + 12)));
    }

    internal unsafe static void* GetUntypedDeleter(bis* self)
    {
        return null;
    }

    internal unsafe static void* GetDeleter(bis* self, type_info* typeInfo)
    {
        return null;
    }

    internal unsafe static void Dispose(bis* self)
    {
        Delete((bgu*)(*(int*)((byte*)self + 12)));
    }

    internal unsafe static void* GetUntypedDeleter(bit* self)
    {
        return null;
    }

    internal unsafe static void* GetDeleter(bit* self, type_info* typeInfo)
    {
        return null;
    }

    internal unsafe static void Dispose(bit* self)
    {
        DeleteInvocationState((bgs.invocation_state*)(*(int*)((byte*)self + 12)));
    }

    internal unsafe static void* GetUntypedDeleter(biu* self)
    {
        return null;
    }

    internal unsafe static void* GetDeleter(biu* self, type_info* typeInfo)
    {
        return null;
    }

    internal unsafe static void Dispose(biu* self)
    {
        DeleteInvocationState((bgr.invocation_state*)(*(int*)((byte*)self + 12)));
    }

    internal unsafe static void* GetUntypedDeleter(biv* self)
    {
        return null;
    }

    internal unsafe static void* GetDeleter(biv* self, type_info* typeInfo)
    {
        return null;
    }

    internal unsafe static void Dispose(biv* self)
    {
        Delete((bgs*)(*(int*)((byte*)self + 12)));
    }

    internal unsafe static void* GetUntypedDeleter(biw* self)
    {
        return null;
    }

    internal unsafe static void* GetDeleter(biw* self, type_info* typeInfo)
    {
        return null;
    }

    internal unsafe static void Dispose(biw* self)
    {
        Delete((bgr*)(*(int*)((byte*)self + 12)));
    }

    /// <summary>
    /// Runs smq on the object and then frees its 20 bytes; a null pointer skips both steps. The
    /// other Delete and DeleteInvocationState overloads have the same shape with their own helper
    /// and size (16, 20 or 24 bytes).
    /// </summary>
    internal unsafe static void Delete(bgr* x)
    {
        if (x != null)
        {
            smq(x);
            delete((void*)x, 20u);
        }
    }

    internal unsafe static void Delete(bgs* x)
    {
        if (x != null)
        {
            smr(x);
            delete((void*)x, 20u);
        }
    }

    internal unsafe static void DeleteInvocationState(bgr.invocation_state* x)
    {
        if (x != null)
        {
            sms(x);
            delete((void*)x, 16u);
        }
    }

    internal unsafe static void DeleteInvocationState(bgs.invocation_state* x)
    {
        if (x != null)
        {
            smt(x);
            delete((void*)x, 16u);
        }
    }

    internal unsafe static void Delete(bgu* x)
    {
        if (x != null)
        {
            sfp(x);
            delete((void*)x, 24u);
        }
    }

    internal unsafe static void Delete(bgw* x)
    {
        if (x != null)
        {
            sfr(x);
            delete((void*)x, 24u);
        }
    }

    internal unsafe static void FreeTreeNode(bhp* self, bhv* _Pnode)
    {
        DeallocateMapNode((bih*)((byte*)self + 4), _Pnode);
    }

    /// <summary>
    /// Handles a node that was allocated but not linked. It clears the flag byte at value offset 4
    /// and frees the 32-byte block, the same steps EraseSubtree takes for each node.
    /// </summary>
    internal unsafe static void FreeUnlinkedNode(bgn* self, bhv* _Newnode)
    {
        bih* allocator = (bih*)((byte*)self + 4);
        bht* ptr = (bht*)((byte*)_Newnode + 16);
        pk* ptr2 = (pk*)((byte*)ptr + 4);
        if (*(byte*)ptr2 != 0)
        {
            *(sbyte*)ptr2 = 0;
        }
        DeallocateMapNode(allocator, _Newnode);
    }

    internal unsafe static void FreeTreeNode(bhr* self, bib* _Pnode)
    {
        DeallocateMapNode((bil*)((byte*)self + 4), _Pnode);
    }

    internal unsafe static void FreeUnlinkedNode(bgp* self, bib* _Newnode)
    {
        bil* allocator = (bil*)((byte*)self + 4);
        bhz* ptr = (bhz*)((byte*)_Newnode + 16);
        pk* ptr2 = (pk*)((byte*)ptr + 4);
        if (*(byte*)ptr2 != 0)
        {
            *(sbyte*)ptr2 = 0;
        }
        DeallocateMapNode(allocator, _Newnode);
    }

    /// <summary>
    /// The first word of EnumWindowFrames is its IVsUIShell handle slot, so destroying it frees
    /// that handle and zeroes the word.
    /// </summary>
    internal unsafe static void DestroyEnumWindowFrames(EnumWindowFrames* self)
    {
        FreeUIShellRoot((bfy*)self);
    }

    /// <summary>
    /// Retargets self's two existing handles, the ITabsUserControl one at offset 0 and the
    /// EnvDTE.Window one at offset 4, to the targets of source. It allocates nothing, so both words
    /// in self must already hold allocated handles. zul below has the same body.
    /// </summary>
    internal unsafe static TabsToolWindows.ToolWindowInfo* AssignToolWindowInfo(TabsToolWindows.ToolWindowInfo* self, TabsToolWindows.ToolWindowInfo* source)
    {
        ITabsUserControl tabsUserControl = TabsUserControlFromRoot((bjr*)source);
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Target = tabsUserControl;
        EnvDTE.Window window = GetWindow((bga*)((byte*)source + 4));
        IntPtr intPtr2 = new IntPtr(*(int*)((byte*)self + 4));
        GCHandle gCHandle2 = (GCHandle)intPtr2;
        gCHandle2.Target = window;
        return self;
    }

    internal unsafe static TabsToolWindows.ToolWindowInfo* zul(TabsToolWindows.ToolWindowInfo* self, TabsToolWindows.ToolWindowInfo* source)
    {
        ITabsUserControl tabsUserControl = TabsUserControlFromRoot((bjr*)source);
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Target = tabsUserControl;
        EnvDTE.Window window = GetWindow((bga*)((byte*)source + 4));
        IntPtr intPtr2 = new IntPtr(*(int*)((byte*)self + 4));
        GCHandle gCHandle2 = (GCHandle)intPtr2;
        gCHandle2.Target = window;
        return self;
    }

    /// <summary>
    /// snz and sef both pass the array header to sek.
    /// </summary>
    internal unsafe static void snz(boost.foreach_detail_.bjo* it)
    {
        sek((bfx*)it);
    }

    [SecuritySafeCritical]
    internal unsafe static ITabWindowsService GetTabWindowsService(bjp* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        return (ITabWindowsService)gCHandle.Target;
    }

    [SecuritySafeCritical]
    internal unsafe static ITabWindowsService TabWindowsServiceFromRoot(bjp* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        return (ITabWindowsService)gCHandle.Target;
    }

    /// <summary>
    /// Retargets the handle in place, like SetTabGroupsService, so AllocTabWindowsServiceRoot must
    /// have filled the slot first.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static bjp* SetTabWindowsService(bjp* self, ITabWindowsService t)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle target = (GCHandle)intPtr;
        target.Target = t;
        return self;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void FreeTabWindowsServiceRoot(bjp* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(int*)self = 0;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal unsafe static bjp* AllocTabWindowsServiceRoot(bjp* self)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
        *(int*)self = (int)intPtr.ToPointer();
        return self;
    }

    /// <summary>
    /// Uses the same append logic as WindowFramesPushBack. Each ToolWindowInfo takes 8 bytes, the
    /// two handle words that AssignToolWindowInfo writes. When there is room, sot is called with
    /// the end address and the end moves on by 8; otherwise the call goes to sor.
    /// </summary>
    internal unsafe static void ToolWindowInfosPushBack(bjq* self, TabsToolWindows.ToolWindowInfo* info)
    {
        uint last = (uint)(*(int*)((byte*)self + 4));
        if (*(int*)((byte*)self + 8) != (int)last)
        {
            sot(last, info);
            *(int*)((byte*)self + 4) += 8;
            return;
        }
        sor(self, last, info);
    }

    internal unsafe static void sog(bjq* self)
    {
        soo(self);
    }

    /// <summary>
    /// Reads the ITabsUserControl handle that AssignToolWindowInfo retargets at offset 0 of a
    /// ToolWindowInfo.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static ITabsUserControl GetTabsUserControl(bjr* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        return (ITabsUserControl)gCHandle.Target;
    }
}
