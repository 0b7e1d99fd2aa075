/*
 * Supports tab layout animation and a few related helpers by reading and writing fixed-layout
 * native records through raw pointer offsets. Managed objects such as WPF elements, animations,
 * event handlers and boxed Rects sit in GCHandle slots stored as 32-bit words. Accessors turn a
 * slot back into a GCHandle and cast its target, while assignments retarget handles that already
 * exist instead of allocating new ones. Growable arrays keep begin, end and capacity-end words at
 * offsets 0, 4 and 8, and an ordered tree keyed by three-word indexes holds arrangement info in
 * 56-byte nodes. AnimateTab slides each tab from its old rectangle to its new one, and a margin
 * tracker adds super group spacing as tabs are measured in order.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    internal static unsafe void MoveIntoAlternative(int internal_which, int logical_which, boost.detail.variant.move_into* visitor, void* storage, boost.mpl.cd __unnamed004, boost.bwj.has_fallback_type_ no_backup_flag, boost.mpl.adq* __unnamed006, boost.detail.variant.bxd* __unnamed007)
    {
        // Only the logical index is used to choose the alternative. The first word of the visitor
        // is read as the destination address, and storage is moved into it.
        switch (logical_which)
        {
        case 0:
            // The visitor's first 32-bit word holds the address of the target slot.
            AddinUpdateResolver.DeleteFileCommand* destination = (AddinUpdateResolver.DeleteFileCommand*)(*(int*)visitor);
            zts((AbsolutePath*)destination, (AbsolutePath*)storage);
            break;
        case 1:
            zvb((AddinUpdateResolver.MoveFileCommand*)(*(int*)visitor), (AddinUpdateResolver.MoveFileCommand*)storage);
            break;
        default:
            // Logical indexes 2 through 19 call InvalidAlternative once per step up to 21, so index 2 makes 19
            // calls and index 19 makes 2; any other value makes a single call.
            int failureCalls = logical_which >= 2 && logical_which <= 19 ? 21 - logical_which : 1;
            for (int i = 0; i < failureCalls; i++)
                InvalidAlternative();
            break;
        }
    }

    internal static unsafe void SetTitle(TitleManager* self, std.ia* new_title, boost.hs* split_title)
    {
        // The title is written at offset 12 and the optional split title at offset 36, in that
        // order.
        nqf((std.ia*)((nint)self + 12), new_title);
        nsq((boost.optional_detail.lz*)((nint)self + 36), (boost.optional_detail.lz*)split_title);
    }

    internal static unsafe TitleTransform* AssignTitleTransform(TitleTransform* self, TitleTransform* other)
    {
        // Three members, each 24 bytes wide, are assigned one after another at offsets 0, 24 and
        // 48. Returning self allows assignments to be chained.
        zsk((std.ia*)self, (std.ia*)other);
        zsk((std.ia*)((nint)self + 24), (std.ia*)((nint)other + 24));
        zsk((std.ia*)((nint)self + 48), (std.ia*)((nint)other + 48));
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsAnimating(AnimationMonitor* self)
    {
        // Returns true whenever the words at offsets 16 and 20 differ, and false when they are
        // equal.
        return *(int*)((nint)self + 16) != *(int*)((nint)self + 20);
    }

    /// <summary>
    /// Copies the array's end word at offset 4 into the caller's iterator. AnimationTabInfosBegin
    /// does the same with the begin word at offset 0.
    /// </summary>
    internal static unsafe std.cuu* AnimationTabInfosEnd(std.cux* self, std.cuu* result)
    {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    internal static unsafe std.cuu* AnimationTabInfosBegin(std.cux* self, std.cuu* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    internal static unsafe void AnimationTabInfosPushBack(std.cux* self, AnimationMonitor.TabInfo* value)
    {
        // TabInfo elements are 32 bytes wide. The end word sits at offset 4 and the capacity-end
        // word at offset 8.
        uint last = (uint)(*(int*)((nint)self + 4));
        bool hasCapacity = *(int*)((nint)self + 8) != (int)last;
        // While end is still short of capacity-end, the value is built in place at the end address
        // and end moves forward one element. Otherwise self, the end address and the value are
        // passed on to ykm.
        if (hasCapacity)
        {
            yjr(last, value);
            *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 32;
        }
        else
            ykm(self, last, value);
    }

    internal static unsafe void ykd(std.cux* self)
    {
        ykg(self);
    }

    [SecuritySafeCritical]
    internal static unsafe System.Windows.Media.Animation.AnimationTimeline GetAnimationTimeline(cuy* self)
    {
        System.IntPtr handlePointer = new System.IntPtr(*(int*)self);
        // Converting the stored word back to a GCHandle works only if the word came from an
        // allocated handle. The cast throws if the target is not an AnimationTimeline, and a null
        // target yields null.
        GCHandle handle = (GCHandle)handlePointer;
        return (System.Windows.Media.Animation.AnimationTimeline)handle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeAnimationTimelineRoot(cuy* self)
    {
        System.IntPtr handlePointer = new System.IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)handlePointer;
        // The handle is freed first and the slot is then set to 0, so the slot no longer holds the
        // freed handle's value.
        handle.Free();
        *(int*)self = 0;
    }

    internal static unsafe void DestroyAnimationTabInfos(std.cux* self, AnimationMonitor.TabInfo* _First, AnimationMonitor.TabInfo* _Last)
    {
        AnimationMonitor.TabInfo* current = _First;
        // Calls ykn with 0 on every 32-byte element in the half-open range from _First to _Last.
        // Memory is not released and no array words are changed.
        while ((nint)current != (nint)_Last)
        {
            ykn(current, 0u);
            current = (AnimationMonitor.TabInfo*)((nint)current + 32);
        }
    }

    internal static unsafe uint AnimationTabInfosGrowTo(std.cux* self, uint _Newsize)
    {
        // Capacity is the byte span between begin and capacity-end divided by 32. Because
        // 134217727 is uint.MaxValue divided by 32, growing past that guard would overflow, so the
        // exact request is returned instead.
        uint capacity = (uint)((*(int*)((nint)self + 8) - *(int*)self) >> 5);
        uint half = capacity >> 1;
        if (capacity > 134217727u - half)
            return _Newsize;
        uint grown = half + capacity;
        // Grows by half again when that is enough. For example, capacity 8 gives half 4 and grown
        // 12, so a request for 9 returns 12 while a request for 20 returns 20.
        return grown >= _Newsize ? grown : _Newsize;
    }

    internal static unsafe AnimationMonitor.TabInfo* AllocateAnimationTabInfos(std.cuz* self, uint _Count)
    {
        uint byteCount = _Count * 32u;
        // Any count above uint.MaxValue divided by 32 would make the multiplication wrap to a
        // small size, so the byte count is pinned at uint.MaxValue. For example, 10 elements need
        // 320 bytes and go through new, while 200 elements need 6400 bytes and go through
        // AllocateLargeBlock.
        if (134217727u < _Count)
            byteCount = uint.MaxValue;
        void* memory;
        // Blocks of 4096 bytes or more go through AllocateLargeBlock and smaller ones through new. A zero count
        // allocates nothing and yields null.
        if (byteCount >= 4096u)
            memory = AllocateLargeBlock(byteCount);
        else if (byteCount != 0u)
            memory = @new(byteCount);
        else
            memory = null;
        return (AnimationMonitor.TabInfo*)memory;
    }

    [SpecialName]
    internal static unsafe bkm* CopyEventHandlerRoot(bkm* self, bkm* r)
    {
        System.IntPtr sourcePointer = new System.IntPtr(*(int*)r);
        GCHandle source = (GCHandle)sourcePointer;
        // A second, independent handle is allocated for the same target. Self and r therefore each
        // own a handle, and each must be freed on its own.
        System.IntPtr copy = (System.IntPtr)GCHandle.Alloc(source.Target);
        *(int*)self = (int)copy.ToPointer();
        return self;
    }

    [SpecialName]
    internal static unsafe cuy* CopyAnimationTimelineRoot(cuy* self, cuy* r)
    {
        // Works like CopyEventHandlerRoot for the animation slot: the new handle shares the
        // source's target but not its handle.
        System.IntPtr sourcePointer = new System.IntPtr(*(int*)r);
        GCHandle source = (GCHandle)sourcePointer;
        System.IntPtr copy = (System.IntPtr)GCHandle.Alloc(source.Target);
        *(int*)self = (int)copy.ToPointer();
        return self;
    }

    internal static unsafe AnimationMonitor.TabInfo* AssignAnimationTabInfo(AnimationMonitor.TabInfo* self, AnimationMonitor.TabInfo* other)
    {
        // TabInfo layout is a 20-byte TabArrangement at offset 0, an animation handle at 20, a
        // plain word at 24 and an event handler handle at 28. Self's existing handles get new
        // targets, so self must already hold allocated handles in those slots.
        zvn((TabArrangement*)self, (TabArrangement*)other);
        System.Windows.Media.Animation.AnimationTimeline animation = AnimationTimelineFromRoot((cuy*)((nint)other + 20));
        GCHandle animationHandle = (GCHandle)new System.IntPtr(*(int*)((nint)self + 20));
        animationHandle.Target = animation;
        *(int*)((nint)self + 24) = *(int*)((nint)other + 24);
        System.EventHandler handler = GetEventHandler((bkm*)((nint)other + 28));
        GCHandle handlerHandle = (GCHandle)new System.IntPtr(*(int*)((nint)self + 28));
        handlerHandle.Target = handler;
        return self;
    }

    internal static unsafe TabArrangement* zvn(TabArrangement* self, TabArrangement* other)
    {
        // Each of self's five existing handles, at offsets 0, 4, 8, 12 and 16, is retargeted to
        // the object held by the matching handle in other. No handle is allocated or freed.
        // Offsets 12 and 16 are the slots that GetOldRect and GetNewRect read.
        System.Windows.FrameworkElement element = rds((ahg*)other);
        GCHandle elementHandle = (GCHandle)new System.IntPtr(*(int*)self);
        elementHandle.Target = element;

        System.ValueType state = GetValueType((cja*)((nint)other + 4));
        GCHandle stateHandle = (GCHandle)new System.IntPtr(*(int*)((nint)self + 4));
        stateHandle.Target = state;

        System.ValueType bounds = GetValueType((ciz*)((nint)other + 8));
        GCHandle boundsHandle = (GCHandle)new System.IntPtr(*(int*)((nint)self + 8));
        boundsHandle.Target = bounds;

        System.ValueType destination = GetValueType((ciz*)((nint)other + 12));
        GCHandle destinationHandle = (GCHandle)new System.IntPtr(*(int*)((nint)self + 12));
        destinationHandle.Target = destination;

        System.ValueType start = GetValueType((ciz*)((nint)other + 16));
        GCHandle startHandle = (GCHandle)new System.IntPtr(*(int*)((nint)self + 16));
        startHandle.Target = start;
        return self;
    }

    [SecuritySafeCritical]
    internal static unsafe System.Windows.Media.Animation.AnimationTimeline AnimationTimelineFromRoot(cuy* self)
    {
        // This method is the same as GetAnimationTimeline, including the cast behaviour.
        System.IntPtr handlePointer = new System.IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)handlePointer;
        return (System.Windows.Media.Animation.AnimationTimeline)handle.Target;
    }

    internal static unsafe void DestroyAnimationTabInfos(std.cvb* self)
    {
        // Destroys every element between the begin word and the end word in 32-byte steps. Unlike
        // DestroyTabArrangements, it leaves the end word where it is.
        AnimationMonitor.TabInfo* last = (AnimationMonitor.TabInfo*)(*(int*)((nint)self + 4));
        AnimationMonitor.TabInfo* current = (AnimationMonitor.TabInfo*)(*(int*)self);
        while ((nint)current != (nint)last)
        {
            ykn(current, 0u);
            current = (AnimationMonitor.TabInfo*)((nint)current + 32);
        }
    }

    /// <summary>
    /// Offset 0 holds the margin. The byte at 8 records whether the previous tab closed a super
    /// group, and the byte at 9 marks that no tab has been measured yet.
    /// </summary>
    internal static unsafe SuperGroupMarginInRange* InitSuperGroupMarginInRange(SuperGroupMarginInRange* self, double super_group_margin)
    {
        *(double*)self = super_group_margin;
        *(sbyte*)((nint)self + 8) = (sbyte)0;
        *(sbyte*)((nint)self + 9) = (sbyte)1;
        return self;
    }

    internal static unsafe double WidthWithMargin(SuperGroupMarginInRange* self, TabArrangement* tab)
    {
        // Returns this tab's extent along the row, including any leading super group margin; HeightWithMargin
        // is the same along the height.
        System.Windows.Size size = yli(tab);
        // Each call moves the tracker forward by one tab, so calling both the width and the height
        // method for the same tab counts that tab twice.
        return MarginBefore(self, tab) + size.Width;
    }

    internal static unsafe double HeightWithMargin(SuperGroupMarginInRange* self, TabArrangement* tab)
    {
        System.Windows.Size size = yli(tab);
        return MarginBefore(self, tab) + size.Height;
    }

    /// <summary>
    /// The margin is added when the previous tab ended a super group and this tab is not a preview
    /// tab, or when this tab starts a super group and is not the first one measured. For example,
    /// with margin 8, a super group's last tab A followed by B: A gets 0 and sets the flag, then B
    /// gets 8.
    /// </summary>
    internal static unsafe double MarginBefore(SuperGroupMarginInRange* self, TabArrangement* tab)
    {
        double margin = 0.0;
        if (*(byte*)((nint)self + 8) != 0 && !IsPreviewTab(tab)
            || IsSuperGroupFirstTab(tab) && *(byte*)((nint)self + 9) == 0)
            margin = *(double*)self;

        *(bool*)((nint)self + 8) = IsSuperGroupLastTab(tab);
        *(sbyte*)((nint)self + 9) = (sbyte)0;
        return margin;
    }

    internal static unsafe System.Windows.FrameworkElement GetTabArrangementElement(TabArrangement* self)
    {
        return ylu((ahg*)self);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SameElement(TabArrangement* self, TabArrangement* other)
    {
        // Compares the two elements by reference, so two distinct elements with equal values still
        // count as different.
        return (object)ylu((ahg*)self) == (object)ylu((ahg*)other);
    }

    internal static unsafe void SetOldRect(TabArrangement* self, System.Windows.Rect r)
    {
        // The Rect is boxed and becomes the target of the handle already stored at offset 12.
        // InitValueTypeRoot or a copy must have created that handle beforehand.
        SetValueType((ciz*)((nint)self + 12), (System.ValueType)r);
    }

    internal static unsafe System.Windows.Rect GetOldRect(TabArrangement* self)
    {
        return ylw((ciz*)((nint)self + 12));
    }

    internal static unsafe void SetNewRect(TabArrangement* self, System.Windows.Rect r)
    {
        // The new rectangle is stored at offset 16 in the same way as the old one at offset 12.
        SetValueType((ciz*)((nint)self + 16), (System.ValueType)r);
    }

    internal static unsafe System.Windows.Rect GetNewRect(TabArrangement* self)
    {
        return ylw((ciz*)((nint)self + 16));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsPreviewTab(TabArrangement* self)
    {
        // The tab element's dependency property is read and unboxed. The cast throws if the stored
        // value is not a bool.
        return (bool)rdr((ahg*)self).GetValue(TabsStudio.Tab.IsPreviewTabProperty);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSuperGroupLastTab(TabArrangement* self)
    {
        return (bool)rdr((ahg*)self).GetValue(TabsStudio.Tab.SuperGroupIsLastTabProperty);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSuperGroupFirstTab(TabArrangement* self)
    {
        return (bool)rdr((ahg*)self).GetValue(TabsStudio.Tab.SuperGroupIsFirstTabProperty);
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe ciz* SetValueType(ciz* self, System.ValueType t)
    {
        // Retargets an existing handle without allocating a new one, so repeated sets reuse the
        // same slot.
        System.IntPtr handlePointer = new System.IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)handlePointer;
        handle.Target = t;
        return self;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe ciz* InitValueTypeRoot(ciz* self)
    {
        // Allocates a normal handle whose target is null. Later SetValueType calls fill it in, and
        // until then GetValueType returns null.
        System.IntPtr handlePointer = (System.IntPtr)GCHandle.Alloc(null);
        *(int*)self = (int)handlePointer.ToPointer();
        return self;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe cja* SetValueType(cja* self, System.ValueType t)
    {
        System.IntPtr handlePointer = new System.IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)handlePointer;
        handle.Target = t;
        return self;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe cja* InitValueTypeRoot(cja* self)
    {
        System.IntPtr handlePointer = (System.IntPtr)GCHandle.Alloc(null);
        *(int*)self = (int)handlePointer.ToPointer();
        return self;
    }

    internal static unsafe void SetTabsAnimationDuration(BaseTabsLayout* self, System.Windows.Duration tabs_animation_duration)
    {
        // The Duration is boxed into the existing handle at offset 180.
        SetValueType((ciu*)((nint)self + 180), (System.ValueType)tabs_animation_duration);
    }

    /// <summary>
    /// Each of these setters only stores a value at a fixed offset: 136, 144, 152, 160 and 168.
    /// None of them calls InvalidateMeasure.
    /// </summary>
    internal static unsafe void SetBuffer(BaseTabsLayout* self, double buffer)
    {
        *(double*)((nint)self + 136) = buffer;
    }

    internal static unsafe void ymc(BaseTabsLayout* self, double priority)
    {
        *(double*)((nint)self + 144) = priority;
    }

    internal static unsafe void ymd(BaseTabsLayout* self, double priority)
    {
        *(double*)((nint)self + 152) = priority;
    }

    internal static unsafe void SetMargin(BaseTabsLayout* self, double margin)
    {
        *(double*)((nint)self + 160) = margin;
    }

    internal static unsafe void SetShortTabs(BaseTabsLayout* self, [MarshalAs(UnmanagedType.U1)] bool short_tabs)
    {
        *(bool*)((nint)self + 168) = short_tabs;
    }

    internal static unsafe void ResetOptional(boost.cvh* self)
    {
        // The byte at offset 0 is the engaged flag. When it is set, the handle at offset 4 is
        // freed and the flag is cleared. When it is clear, nothing happens, so a second reset does
        // no harm.
        if (*(byte*)self != 0)
        {
            FreeValueTypeRoot((ciz*)((nint)self + 4));
            *(sbyte*)self = (sbyte)0;
        }
    }

    internal static unsafe void InvalidateMeasure(BaseTabsLayout* self)
    {
        // The element stored at offset 176 is fetched and its WPF measure pass is invalidated.
        sbv((jk*)((nint)self + 176)).InvalidateMeasure();
    }

    [SecuritySafeCritical]
    internal static unsafe System.ValueType GetValueType(ciu* self)
    {
        System.IntPtr handlePointer = new System.IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)handlePointer;
        return (System.ValueType)handle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe ciu* SetValueType(ciu* self, System.ValueType t)
    {
        System.IntPtr handlePointer = new System.IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)handlePointer;
        handle.Target = t;
        return self;
    }

    [SecuritySafeCritical]
    internal static unsafe System.Windows.Controls.UIElementCollection GetUIElementCollection(civ* self)
    {
        // The cast throws if the handle's target is not a UIElementCollection.
        System.IntPtr handlePointer = new System.IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)handlePointer;
        return (System.Windows.Controls.UIElementCollection)handle.Target;
    }

    internal static unsafe void DestroyTabArrangements(std.ciy* self)
    {
        TabArrangement* last = (TabArrangement*)(*(int*)((nint)self + 4));
        TabArrangement* current = (TabArrangement*)(*(int*)self);
        // Each 20-byte TabArrangement from begin to end is passed to whv. End is then reset to
        // begin, which empties the array while keeping its capacity.
        while ((nint)current != (nint)last)
        {
            whv(current);
            current = (TabArrangement*)((nint)current + 20);
        }
        *(int*)((nint)self + 4) = *(int*)self;
    }

    [SecuritySafeCritical]
    internal static unsafe System.ValueType ValueTypeFromRoot(ciu* self)
    {
        System.IntPtr handlePointer = new System.IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)handlePointer;
        return (System.ValueType)handle.Target;
    }

    internal static unsafe void AssignOptionalTabArrangement(boost.optional_detail.ciw* self, TabArrangement* expr, TabArrangement* tag)
    {
        // If the optional already holds a value, expr is assigned into it. Otherwise whu builds
        // the value at offset 4 and the engaged flag is set afterwards.
        if (*(byte*)self != 0)
        {
            AssignTabArrangement((TabArrangement*)((nint)self + 4), expr);
        }
        else
        {
            whu((TabArrangement*)((nint)self + 4), expr);
            *(sbyte*)self = (sbyte)1;
        }
    }

    internal static unsafe std.cvl* TabArrangementListsEnd(std.cix* self, std.cvl* result)
    {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    internal static unsafe std.cvl* TabArrangementListsBegin(std.cix* self, std.cvl* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    internal static unsafe std.cjg* TabArrangementsEnd(std.ciy* self, std.cjg* result)
    {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    internal static unsafe std.cjg* TabArrangementsBegin(std.ciy* self, std.cjg* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    internal static unsafe void VisitTrackedObjects(boost._bi.cvg* self, boost.signals2.detail.tracked_objects_visitor* v)
    {
    }

    internal static unsafe uint ArrangedTabsSize(ArrangedTabs* self)
    {
        // The byte span is divided by the 12-byte element size. For example, a 36-byte span gives
        // 3.
        return (uint)((*(int*)((nint)self + 4) - *(int*)self) / 12);
    }

    internal static unsafe void TabArrangementListsPushBack(std.cix* self, std.ciy* value)
    {
        // Works like AnimationTabInfosPushBack with 12-byte elements, and hands off to yni when no
        // spare capacity is left.
        uint last = (uint)(*(int*)((nint)self + 4));
        bool hasCapacity = *(int*)((nint)self + 8) != (int)last;
        if (hasCapacity)
        {
            wib(last, value);
            *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 12;
        }
        else
            yni(self, last, value);
    }

    /// <summary>
    /// Takes over the three words of _Right and zeroes them, so _Right no longer refers to the
    /// buffer. Self's previous words are overwritten without being released, so self should own
    /// nothing before the call.
    /// </summary>
    internal static unsafe std.ciy* MoveVector(std.ciy* self, std.ciy* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)((nint)self + 8) = *(int*)((nint)_Right + 8);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        *(int*)((nint)_Right + 8) = 0;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IndexLess(ah.ArrangeCache.Index* self, ah.ArrangeCache.Index* other)
    {
        // Compares lexicographically over three unsigned words. For example, (1,5,0) is less than
        // (1,7,0) because the second word decides. Because the comparison is unsigned, a word read
        // as -1 compares as 4294967295.
        uint selfFirst = (uint)(*(int*)self);
        uint otherFirst = (uint)(*(int*)other);
        if (selfFirst != otherFirst)
            return selfFirst < otherFirst;
        uint selfSecond = (uint)(*(int*)((nint)self + 4));
        uint otherSecond = (uint)(*(int*)((nint)other + 4));
        if (selfSecond != otherSecond)
            return selfSecond < otherSecond;
        return (uint)(*(int*)((nint)self + 8)) < (uint)(*(int*)((nint)other + 8));
    }

    internal static unsafe void ResetOptional(boost.cvr* self)
    {
        if (*(byte*)self != 0)
        {
            // The stored info starts at offset 8, and rno destroys it only while the engaged flag
            // at offset 0 is set.
            ah.ArrangmentInfo* info = (ah.ArrangmentInfo*)((nint)self + 8);
            rno((std.baf*)info);
            *(sbyte*)self = (sbyte)0;
        }
    }

    internal static unsafe void DestroyArrangmentInfo(ah.ArrangmentInfo* self)
    {
        rno((std.baf*)self);
    }

    internal static unsafe void DestroyEnvironment(ah.Environment* self)
    {
        yoh((std.cvv*)((nint)self + 44));
    }

    internal static unsafe std.cvs* InitTree(std.cvs* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)self = (int)yoo((std.cvz*)self);
        return self;
    }

    internal static unsafe void OptionalIndexesPushBack(std.cvv* self, boost.bdm* value)
    {
        uint last = (uint)(*(int*)((nint)self + 4));
        bool hasCapacity = *(int*)((nint)self + 8) != (int)last;
        if (hasCapacity)
        {
            // Each slot is 8 bytes: an engaged byte at 0 and a value word at 4. The raw slot is
            // filled by copying the optional into it.
            boost.bdm* slot = (boost.bdm*)last;
            AssignOptional((boost.optional_detail.bdn*)slot, (boost.optional_detail.bdn*)value);
            *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 8;
        }
        else
            yow(self, last, value);
    }

    internal static unsafe void yob(std.cvv* self)
    {
        yoh(self);
    }

    internal static unsafe std.baf* MoveAssignWords(std.baf* self, std.baf* _Right)
    {
        // The self-assignment guard matters: without it, rno(self) would release the storage that
        // the copied words would then point to.
        if ((nint)self != (nint)_Right)
        {
            // Self's own storage is released first. After that, the three words are taken over and
            // _Right is left empty.
            rno(self);
            *(int*)self = *(int*)_Right;
            *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
            *(int*)((nint)self + 8) = *(int*)((nint)_Right + 8);
            *(int*)_Right = 0;
            *(int*)((nint)_Right + 4) = 0;
            *(int*)((nint)_Right + 8) = 0;
        }
        return self;
    }

    internal static unsafe void FreeHeadNode(std.cvz* self)
    {
        DeallocateMapNode((std.cwc*)self, (std.cvw*)(*(int*)self));
    }

    [SpecialName]
    internal static unsafe boost.optional_detail.bdn* AssignOptional(boost.optional_detail.bdn* self, boost.optional_detail.bdn* rhs)
    {
        *(sbyte*)self = (sbyte)0;
        // The flag is cleared first, and the value word is copied only when rhs is engaged. From
        // an empty rhs, self ends up empty and its old value word is left unchanged.
        if (*(byte*)rhs != 0)
        {
            *(int*)((nint)self + 4) = *(int*)((nint)rhs + 4);
            *(sbyte*)self = (sbyte)1;
        }
        return self;
    }

    internal static unsafe std.cwb* InitTreeIterator(std.cwb* self, std.cvw* _Pnode, std.cvx* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }

    internal static unsafe void DestroyOptionalIndexes(std.cvv* self, boost.bdm* _First, boost.bdm* _Last)
    {
        boost.bdm* current = _First;
        while ((nint)current != (nint)_Last)
        {
            // Clears the engaged flag of each 8-byte slot in the range. Memory is not freed.
            if (*(byte*)current != 0)
                *(sbyte*)current = (sbyte)0;
            current = (boost.bdm*)((nint)current + 8);
        }
    }

    internal static unsafe void EraseSubtree(std.cvu* self, std.cvw* _Rootnode)
    {
        std.cvw* node = _Rootnode;
        // A nonzero byte at offset 13 marks the end of a branch. The right subtree at offset 8 is
        // erased recursively and the loop then continues down the left child at offset 0, so
        // recursion depth follows right links only.
        while (*(sbyte*)((nint)node + 13) == 0)
        {
            EraseSubtree(self, (std.cvw*)(*(int*)((nint)node + 8)));
            std.cvw* next = (std.cvw*)(*(int*)node);
            std.cvt* value = (std.cvt*)((nint)node + 16);
            // The node's value begins at offset 16: a 12-byte Index key, then the ArrangmentInfo
            // at node offset 32, which is the only part that needs teardown.
            ah.ArrangmentInfo* info = (ah.ArrangmentInfo*)((nint)value + 16);
            rno((std.baf*)info);
            DeallocateMapNode((std.cwc*)self, node);
            node = next;
        }
    }

    internal static unsafe std.cvw* AllocateTreeNodes(std.cwc* self, uint _Count)
    {
        uint byteCount = _Count * 56u;
        // The threshold 76695844 is uint.MaxValue divided by 56, the node size, so larger counts
        // pin the size at uint.MaxValue instead of wrapping.
        if (76695844u < _Count)
            byteCount = uint.MaxValue;
        void* memory;
        if (byteCount >= 4096u)
            memory = AllocateLargeBlock(byteCount);
        else if (byteCount != 0u)
            memory = @new(byteCount);
        else
            memory = null;
        return (std.cvw*)memory;
    }

    internal static unsafe std.cvw* LowerBound(std.cvu* self, ah.ArrangeCache.Index* _Keyval)
    {
        // The search starts from the head node, and the root is the head's word at offset 4. If
        // every key is less than _Keyval, the head itself is returned.
        std.cvw* result = (std.cvw*)(*(int*)self);
        std.cvw* node = (std.cvw*)(*(int*)((nint)result + 4));
        while (*(sbyte*)((nint)node + 13) == 0)
        {
            // A node whose key is smaller leads the search to the right. Otherwise the node
            // becomes the candidate and the search goes left. For example, with keys (1,0,0) and
            // (2,0,0), a search for (1,5,0) returns the (2,0,0) node.
            if (IndexLess((ah.ArrangeCache.Index*)((nint)node + 16), _Keyval))
            {
                node = (std.cvw*)(*(int*)((nint)node + 8));
            }
            else
            {
                result = node;
                node = (std.cvw*)(*(int*)node);
            }
        }
        return result;
    }

    internal static unsafe void DeallocateMapNode(std.cwc* _Al, std.cvw* _Ptr)
    {
        // Frees one node of exactly 56 bytes, the same size AllocateTreeNodes uses for each node.
        delete((void*)_Ptr, 56u);
    }

    internal static unsafe uint OptionalIndexesGrowTo(std.cvv* self, uint _Newsize)
    {
        // Works like AnimationTabInfosGrowTo with 8-byte elements. The guard 536870911 is
        // uint.MaxValue divided by 8. For example, capacity 4 grows to 6.
        uint capacity = (uint)((*(int*)((nint)self + 8) - *(int*)self) >> 3);
        uint half = capacity >> 1;
        if (capacity > 536870911u - half)
            return _Newsize;
        uint grown = half + capacity;
        return grown >= _Newsize ? grown : _Newsize;
    }

    internal static unsafe boost.bdm* AllocateOptionalIndexes(std.cwa* self, uint _Count)
    {
        // Counts above uint.MaxValue divided by 8 would wrap on the shift, so the size is pinned
        // at uint.MaxValue.
        uint byteCount = _Count << 3;
        if (536870911u < _Count)
            byteCount = uint.MaxValue;
        void* memory;
        if (byteCount >= 4096u)
            memory = AllocateLargeBlock(byteCount);
        else if (byteCount != 0u)
            memory = @new(byteCount);
        else
            memory = null;
        return (boost.bdm*)memory;
    }

    internal static unsafe uint* ypf(std.baf* self, uint* _First, uint* _Last, uint* _Dest)
    {
        return rrl(_First, _Last, _Dest, (std.bah*)self);
    }

    internal static unsafe void DestroyOptionalIndexes(std.cwg* self)
    {
        boost.bdm* last = (boost.bdm*)(*(int*)((nint)self + 4));
        boost.bdm* current = (boost.bdm*)(*(int*)self);
        while ((nint)current != (nint)last)
        {
            if (*(byte*)current != 0)
                *(sbyte*)current = (sbyte)0;
            current = (boost.bdm*)((nint)current + 8);
        }
    }

    internal static unsafe void ypm(std.cwg* self, boost.bdm* value)
    {
        // The end word is not checked against capacity-end, so there must be room before the call.
        // The slot is built and end then advances by 8.
        boost.bdm* slot = (boost.bdm*)(*(int*)((nint)self + 4));
        *(sbyte*)slot = (sbyte)0;
        if (*(byte*)value != 0)
        {
            *(int*)((nint)slot + 4) = *(int*)((nint)value + 4);
            *(sbyte*)slot = (sbyte)1;
        }
        *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 8;
    }

    internal static unsafe void FreeTreeNode(std.cvz* self, std.cvw* _Pnode)
    {
        DeallocateMapNode((std.cwc*)self, _Pnode);
    }

    internal static unsafe void FreeUnlinkedNode(std.cvu* self, std.cvw* _Newnode)
    {
        // Only the node's ArrangmentInfo is destroyed before the 56-byte node is freed. Its Index
        // key is plain words.
        std.cvt* value = (std.cvt*)((nint)_Newnode + 16);
        ah.ArrangmentInfo* info = (ah.ArrangmentInfo*)((nint)value + 16);
        rno((std.baf*)info);
        DeallocateMapNode((std.cwc*)self, _Newnode);
    }

    internal static unsafe void AnimateTab(TabArrangement* tab, System.Windows.Duration duration)
    {
        // Both distances are compared with nax. When both are below it, the tab keeps whatever
        // RenderTransform it already has.
        double horizontalDistance = Math.Abs(GetOldRect(tab).Left - GetNewRect(tab).Left);
        double verticalDistance = Math.Abs(GetOldRect(tab).Top - GetNewRect(tab).Top);
        if (horizontalDistance < nax && verticalDistance < nax)
            return;

        // Diagonal uses exact inequality, so even a change below the threshold on one axis makes
        // the animated axis ease in and out.
        bool diagonal = GetOldRect(tab).Top != GetNewRect(tab).Top && GetOldRect(tab).Left != GetNewRect(tab).Left;
        System.Windows.Media.TranslateTransform translate = new System.Windows.Media.TranslateTransform();
        if (horizontalDistance >= nax)
        {
            System.Windows.Media.Animation.DoubleAnimation animation = new System.Windows.Media.Animation.DoubleAnimation();
            animation.Duration = duration;
            if (diagonal)
            {
                animation.AccelerationRatio = 0.5;
                animation.DecelerationRatio = 0.5;
            }
            // The animation runs from old minus new to 0, so the element is first drawn at its old
            // place and slides to its new one. For example, an old Left of 100 and a new Left of
            // 40 animate X from 60 to 0.
            animation.From = GetOldRect(tab).Left - GetNewRect(tab).Left;
            animation.To = 0d;
            // With Stop, the animation releases X when it finishes. X falls back to its base value
            // of 0, which leaves no leftover offset.
            animation.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
            translate.BeginAnimation(System.Windows.Media.TranslateTransform.XProperty, animation);
        }
        if (verticalDistance >= nax)
        {
            System.Windows.Media.Animation.DoubleAnimation animation = new System.Windows.Media.Animation.DoubleAnimation();
            animation.Duration = duration;
            if (diagonal)
            {
                animation.AccelerationRatio = 0.5;
                animation.DecelerationRatio = 0.5;
            }
            animation.From = GetOldRect(tab).Top - GetNewRect(tab).Top;
            animation.To = 0d;
            animation.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
            translate.BeginAnimation(System.Windows.Media.TranslateTransform.YProperty, animation);
        }
        // Any RenderTransform the element had before is replaced by this translate.
        GetTabArrangementElement(tab).RenderTransform = translate;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ypy(TabsAnimation* self, TabArrangement* tab)
    {
        // Passes the monitor embedded at offset 16 to yjv together with the tab.
        return yjv((AnimationMonitor*)((nint)self + 16), tab);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsAnimating(TabsAnimation* self)
    {
        // The question is delegated to the monitor at offset 16, so the answer is the comparison
        // made in IsAnimating(AnimationMonitor*).
        return IsAnimating((AnimationMonitor*)((nint)self + 16));
    }

    internal static unsafe void yqa(TabsAnimation* self)
    {
        // The word at offset 8 is passed to rfx.
        rfx(*(int*)((nint)self + 8));
    }

    internal static unsafe void VisitTrackedObjects(boost._bi.cwk* self, boost.signals2.detail.tracked_objects_visitor* v)
    {
    }

    internal static void SetStandardButtonSize(System.Windows.Controls.Button button)
    {
        // Gives 10 units of horizontal padding on each side, a minimum of 73 by 21, and centres
        // the button on both axes.
        System.Windows.Thickness padding = new System.Windows.Thickness(10d, 0d, 10d, 0d);
        button.Padding = padding;
        button.MinWidth = 73d;
        button.MinHeight = 21d;
        button.VerticalAlignment = System.Windows.VerticalAlignment.Center;
        button.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
    }

    internal static unsafe TitleSplitterManager* InitTitleSplitterManager(TitleSplitterManager* self, std.lv* title_splitting_rules)
    {
        // The TitleSplitter at offset 0 is built from the splitting rules.
        yrx((TitleSplitter*)self, title_splitting_rules);
        return self;
    }

    /// <summary>
    /// Copies the end word at offset 4 into the iterator. ProfileGroupsBegin below copies the begin
    /// word at offset 0.
    /// </summary>
    internal static unsafe std.cwn* ProfileGroupsEnd(std.ckv* self, std.cwn* result)
    {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    internal static unsafe std.cwn* ProfileGroupsBegin(std.ckv* self, std.cwn* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }
}
