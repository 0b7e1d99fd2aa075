/*
 * Helpers on the Module1 partial class that read and write fields of native structures at fixed
 * byte offsets from a self pointer, or forward the embedded part at an offset to another helper.
 * Tab keeps flags in its first bytes and a TabControl at 0x74, and the tab-extension setters reach
 * one WPF object through the part at 0x28. CoreController forwards most calls to the TabsManager
 * at 0x60. Typed wrappers turn a stored 32-bit GCHandle value back into a managed object or free
 * it. Small container routines grow arrays by half, allocate tree nodes and find a lower bound.
 * View methods keep a WPF panel and a current and previous tabs container selection in step.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

#pragma warning disable 618

internal partial class Module1
{
    /// <summary>
    /// Reads the byte at offset 1 of the Tab; any nonzero value counts as true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool xon(Tab* self)
    {
        return *((byte*)(self) + 0x1) != 0;
    }

    /// <summary>
    /// Reads the same byte at offset 3 that SetReadOnly writes.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsReadOnly(Tab* self)
    {
        return *((byte*)(self) + 0x3) != 0;
    }

    /// <summary>
    /// Stores the flag in the Tab's own byte at 0x3, then pushes it to the embedded TabControl at
    /// 0x74, so that IsReadOnly and the extension's IsExtensionReadOnly stay in agreement; writing
    /// only one of them would let the two drift apart.
    /// </summary>
    internal static unsafe void SetReadOnly(Tab* self, [MarshalAs(UnmanagedType.U1)] bool new_read_only)
    {
        *((bool*)((byte*)(self) + 0x3)) = new_read_only;
        SetReadOnly(((TabControl*)((byte*)(self) + 0x74)), new_read_only);
    }

    /// <summary>
    /// Two tabs count as equal when their embedded TabControls at 0x74 return the same
    /// ContentControl; == on these WPF controls compares references, so two tabs with separate
    /// controls differ even if they look alike.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TabsEqual(Tab* self, Tab* other)
    {
        return GetContentControl(((TabControl*)((byte*)(self) + 0x74))) == GetContentControl(((TabControl*)((byte*)(other) + 0x74)));
    }

    /// <summary>
    /// Exact negation of TabsEqual, computed from the same two ContentControl lookups.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TabsNotEqual(Tab* self, Tab* other)
    {
        return GetContentControl(((TabControl*)((byte*)(self) + 0x74))) != GetContentControl(((TabControl*)((byte*)(other) + 0x74)));
    }

    internal static unsafe void UpdateTitle(Tab* self)
    {
        // The byte at 0xbc picks the title helper: yjm when nonzero, yjn when zero. Both receive
        // the TitleManager at 0x34 and the ib at 0x148.
        if (*((byte*)(self) + 0xbc) != 0)
        {
            yjm(((TitleManager*)((byte*)(self) + 0x34)), ((std.ib*)((byte*)(self) + 0x148)));
        }
        else
        {
            yjn(((TitleManager*)((byte*)(self) + 0x34)), ((std.ib*)((byte*)(self) + 0x148)));
        }
    }

    /// <summary>
    /// Builds a range over a zero-terminated string of 2-byte units and writes its begin and end as
    /// 32-bit ints at offsets 0 and 4 of self.
    /// </summary>
    internal static unsafe boost.algorithm.detail.bds* make_search_range(boost.algorithm.detail.bds* self, k.dh* Search)
    {
        k.dh* end = Search;
        // If the first unit is already zero, the scan is skipped and end stays at Search, so an
        // empty string yields begin equal to end.
        if (*((short*)(Search)) != (default(short)))
        {
            do
            {
                end = (k.dh*)((byte*)(end) + 2);
            } while (*((short*)(end)) != (default(short)));
        }
        // Recomputes end as a whole number of 2-byte units: for "ab" end is Search+4, (4 >> 1) * 2
        // is 4, so last is Search+4, just past the 'b' and on the terminator.
        k.dh* last = (k.dh*)((byte*)(Search) + ((((byte*)(end) - (byte*)(Search)) >> 1) * 2));
        *((int*)(self)) = ((int)(Search));
        *((int*)((byte*)(self) + 0x4)) = ((int)(last));
        return self;
    }

    /// <summary>
    /// Default form: both option bytes start as false.
    /// </summary>
    internal static unsafe AdditionalOptions* InitAdditionalOptions(AdditionalOptions* self)
    {
        *((sbyte*)self) = 0;
        *((sbyte*)(self) + 0x1) = 0;
        return self;
    }

    /// <summary>
    /// Byte 0 holds name_and_extension_separated and byte 1 holds
    /// use_activate_tab_focus_workaround, the same two bytes the default form clears.
    /// </summary>
    internal static unsafe AdditionalOptions* InitAdditionalOptions(AdditionalOptions* self, [MarshalAs(UnmanagedType.U1)] bool name_and_extension_separated, [MarshalAs(UnmanagedType.U1)] bool use_activate_tab_focus_workaround)
    {
        *((bool*)(self)) = name_and_extension_separated;
        *((bool*)((byte*)(self) + 0x1)) = use_activate_tab_focus_workaround;
        return self;
    }

    /// <summary>
    /// The TabControl itself, at offset 0, is passed to xqo; TabsEqual depends on this lookup.
    /// </summary>
    internal static unsafe System.Windows.Controls.ContentControl GetContentControl(TabControl* self)
    {
        return xqo(((vc*)(self)));
    }

    /// <summary>
    /// The close button comes from the part at offset 0x20, a different part from the 0x28 one the
    /// state setters use.
    /// </summary>
    internal static unsafe TabsStudio.TabExtensionCloseButton GetExtensionCloseButton(TabControl* self)
    {
        return xqf(((vg*)((byte*)(self) + 0x20)));
    }

    /// <summary>
    /// The title is converted by pml and assigned as the Content of the control that xqn returns
    /// for the part at offset 0.
    /// </summary>
    internal static unsafe void SetTitle(TabControl* self, std.ia* title)
    {
        xqn(((vc*)(self))).Content = pml(title);
    }

    /// <summary>
    /// This and the SetReadOnly, SetModified, SetExecuting and SetDebugging overloads below all
    /// fetch one object through xqc on the part at 0x28 and set one IsExtension property each.
    /// </summary>
    internal static unsafe void SetActive(TabControl* self, [MarshalAs(UnmanagedType.U1)] bool active)
    {
        xqc(((vh*)((byte*)(self) + 0x28))).IsExtensionActive = active;
    }

    internal static unsafe System.Windows.FrameworkElement GetTabExtensionElement(TabControl* self)
    {
        // Uses the same part at 0x28 as the state setters, but through xqd, to get the element
        // itself.
        return xqd(((vh*)((byte*)(self) + 0x28)));
    }

    internal static unsafe void SetReadOnly(TabControl* self, [MarshalAs(UnmanagedType.U1)] bool read_only)
    {
        xqc(((vh*)((byte*)(self) + 0x28))).IsExtensionReadOnly = read_only;
    }

    internal static unsafe void SetModified(TabControl* self, [MarshalAs(UnmanagedType.U1)] bool modified)
    {
        xqc(((vh*)((byte*)(self) + 0x28))).IsExtensionModified = modified;
    }

    internal static unsafe void SetExecuting(TabControl* self, [MarshalAs(UnmanagedType.U1)] bool executing)
    {
        xqc(((vh*)((byte*)(self) + 0x28))).IsExtensionExecuting = executing;
    }

    internal static unsafe void SetDebugging(TabControl* self, [MarshalAs(UnmanagedType.U1)] bool debugging)
    {
        xqc(((vh*)((byte*)(self) + 0x28))).IsExtensionDebugging = debugging;
    }

    /// <summary>
    /// The first 32-bit field of self holds a GCHandle value. It is widened to IntPtr, turned back
    /// into a GCHandle, and its Target is cast to the wrapper's type. A target of any other type
    /// throws InvalidCastException. After FreeHandle has zeroed the slot, the conversion from a
    /// zero IntPtr throws InvalidOperationException.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe TabsStudio.TabExtension GetTarget(crs* self)
    {
        System.IntPtr pointer = new System.IntPtr(*((int*)(self)));
        var handle = ((System.Runtime.InteropServices.GCHandle)(pointer));
        return ((TabsStudio.TabExtension)(handle.Target));
    }

    /// <summary>
    /// Frees the handle so the managed object is no longer held by it, then zeroes the slot. A
    /// later GetTarget or a second FreeHandle on the same self then throws instead of using a
    /// released handle value.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeHandle(crs* self)
    {
        System.IntPtr pointer = new System.IntPtr(*((int*)(self)));
        var handle = ((System.Runtime.InteropServices.GCHandle)(pointer));
        handle.Free();
        *((int*)(self)) = 0;
    }

    /// <summary>
    /// Same handle recovery as above, with the target cast to TabExtensionModificationMarker.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe TabsStudio.TabExtensionModificationMarker GetTarget(crt* self)
    {
        System.IntPtr pointer = new System.IntPtr(*((int*)(self)));
        var handle = ((System.Runtime.InteropServices.GCHandle)(pointer));
        return ((TabsStudio.TabExtensionModificationMarker)(handle.Target));
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeHandle(crt* self)
    {
        System.IntPtr pointer = new System.IntPtr(*((int*)(self)));
        var handle = ((System.Runtime.InteropServices.GCHandle)(pointer));
        handle.Free();
        *((int*)(self)) = 0;
    }

    /// <summary>
    /// Same handle recovery, with the target cast to TabExtensionReadOnlyImage.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe TabsStudio.TabExtensionReadOnlyImage GetTarget(cru* self)
    {
        System.IntPtr pointer = new System.IntPtr(*((int*)(self)));
        var handle = ((System.Runtime.InteropServices.GCHandle)(pointer));
        return ((TabsStudio.TabExtensionReadOnlyImage)(handle.Target));
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeHandle(cru* self)
    {
        System.IntPtr pointer = new System.IntPtr(*((int*)(self)));
        var handle = ((System.Runtime.InteropServices.GCHandle)(pointer));
        handle.Free();
        *((int*)(self)) = 0;
    }

    /// <summary>
    /// Same handle recovery, with the target cast to TabExtensionExecutingDebuggingImage.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe TabsStudio.TabExtensionExecutingDebuggingImage GetTarget(crv* self)
    {
        System.IntPtr pointer = new System.IntPtr(*((int*)(self)));
        var handle = ((System.Runtime.InteropServices.GCHandle)(pointer));
        return ((TabsStudio.TabExtensionExecutingDebuggingImage)(handle.Target));
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeHandle(crv* self)
    {
        System.IntPtr pointer = new System.IntPtr(*((int*)(self)));
        var handle = ((System.Runtime.InteropServices.GCHandle)(pointer));
        handle.Free();
        *((int*)(self)) = 0;
    }

    /// <summary>
    /// Same handle recovery for the close button; GetExtensionCloseButton reaches a button of this
    /// type through xqf.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe TabsStudio.TabExtensionCloseButton GetTarget(crw* self)
    {
        System.IntPtr pointer = new System.IntPtr(*((int*)(self)));
        var handle = ((System.Runtime.InteropServices.GCHandle)(pointer));
        return ((TabsStudio.TabExtensionCloseButton)(handle.Target));
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeHandle(crw* self)
    {
        System.IntPtr pointer = new System.IntPtr(*((int*)(self)));
        var handle = ((System.Runtime.InteropServices.GCHandle)(pointer));
        handle.Free();
        *((int*)(self)) = 0;
    }

    /// <summary>
    /// Same handle recovery, with the target cast to TabExtensionGroup.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe TabsStudio.TabExtensionGroup GetTarget(crx* self)
    {
        System.IntPtr pointer = new System.IntPtr(*((int*)(self)));
        var handle = ((System.Runtime.InteropServices.GCHandle)(pointer));
        return ((TabsStudio.TabExtensionGroup)(handle.Target));
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeHandle(crx* self)
    {
        System.IntPtr pointer = new System.IntPtr(*((int*)(self)));
        var handle = ((System.Runtime.InteropServices.GCHandle)(pointer));
        handle.Free();
        *((int*)(self)) = 0;
    }

    /// <summary>
    /// Runs the cleanup helper first; then bit 0 of flags decides whether the 8-byte block is freed
    /// too. With flags 1 the object is cleaned and freed; with flags 0 it is only cleaned and its
    /// memory stays with the caller. Self is returned in both cases, so it must not be dereferenced
    /// when bit 0 was set.
    /// </summary>
    internal static unsafe void* DestroyHandleObject(vh.cos* self, uint flags)
    {
        xsg(self);
        if ((1 & (int)(flags)) != (default(int)))
        {
            delete(self, 8);
        }
        return self;
    }

    /// <summary>
    /// Same destroy pattern as the overload above: xsh does the cleanup for vg.cot.
    /// </summary>
    internal static unsafe void* DestroyHandleObject(vg.cot* self, uint flags)
    {
        xsh(self);
        if ((1 & (int)(flags)) != (default(int)))
        {
            delete(self, 8);
        }
        return self;
    }

    /// <summary>
    /// Same destroy pattern: xsi does the cleanup for vf.cou.
    /// </summary>
    internal static unsafe void* DestroyHandleObject(vf.cou* self, uint flags)
    {
        xsi(self);
        if ((1 & (int)(flags)) != (default(int)))
        {
            delete(self, 8);
        }
        return self;
    }

    /// <summary>
    /// Same destroy pattern: xsj does the cleanup for ve.cov.
    /// </summary>
    internal static unsafe void* DestroyHandleObject(ve.cov* self, uint flags)
    {
        xsj(self);
        if ((1 & (int)(flags)) != (default(int)))
        {
            delete(self, 8);
        }
        return self;
    }

    /// <summary>
    /// Same destroy pattern: xsk does the cleanup for vd.cow.
    /// </summary>
    internal static unsafe void* DestroyHandleObject(vd.cow* self, uint flags)
    {
        xsk(self);
        if ((1 & (int)(flags)) != (default(int)))
        {
            delete(self, 8);
        }
        return self;
    }

    /// <summary>
    /// Same destroy pattern: xsl does the cleanup for vc.cox.
    /// </summary>
    internal static unsafe void* DestroyHandleObject(vc.cox* self, uint flags)
    {
        xsl(self);
        if ((1 & (int)(flags)) != (default(int)))
        {
            delete(self, 8);
        }
        return self;
    }

    /// <summary>
    /// The owned object's pointer sits at offset 12. When it is null nothing happens. Otherwise it
    /// gets the same cleanup helper as the matching DestroyHandleObject overload (xsl here) and
    /// then the 8-byte block is freed.
    /// </summary>
    internal static unsafe void DeleteResource(std.cry* self)
    {
        vc.cox* owned = *((vc.cox**)((byte*)(self) + 12));
        if (owned != default(vc.cox*))
        {
            xsl(owned);
            delete(owned, 8);
        }
    }

    /// <summary>
    /// Same as above for vd.cow, with xsk as the cleanup helper.
    /// </summary>
    internal static unsafe void DeleteResource(std.crz* self)
    {
        vd.cow* owned = *((vd.cow**)((byte*)(self) + 12));
        if (owned != default(vd.cow*))
        {
            xsk(owned);
            delete(owned, 8);
        }
    }

    /// <summary>
    /// Same as above for ve.cov, with xsj as the cleanup helper.
    /// </summary>
    internal static unsafe void DeleteResource(std.csa* self)
    {
        ve.cov* owned = *((ve.cov**)((byte*)(self) + 12));
        if (owned != default(ve.cov*))
        {
            xsj(owned);
            delete(owned, 8);
        }
    }

    /// <summary>
    /// Same as above for vf.cou, with xsi as the cleanup helper.
    /// </summary>
    internal static unsafe void DeleteResource(std.csb* self)
    {
        vf.cou* owned = *((vf.cou**)((byte*)(self) + 12));
        if (owned != default(vf.cou*))
        {
            xsi(owned);
            delete(owned, 8);
        }
    }

    /// <summary>
    /// Same as above for vg.cot, with xsh as the cleanup helper.
    /// </summary>
    internal static unsafe void DeleteResource(std.csc* self)
    {
        vg.cot* owned = *((vg.cot**)((byte*)(self) + 12));
        if (owned != default(vg.cot*))
        {
            xsh(owned);
            delete(owned, 8);
        }
    }

    /// <summary>
    /// Same as above for vh.cos, with xsg as the cleanup helper.
    /// </summary>
    internal static unsafe void DeleteResource(std.csd* self)
    {
        vh.cos* owned = *((vh.cos**)((byte*)(self) + 12));
        if (owned != default(vh.cos*))
        {
            xsg(owned);
            delete(owned, 8);
        }
    }

    /// <summary>
    /// This and the five ReleaseResource overloads after it have empty bodies; only DeleteResource
    /// frees anything.
    /// </summary>
    internal static unsafe void ReleaseResource(std.cry* self)
    {
    }

    internal static unsafe void ReleaseResource(std.crz* self)
    {
    }

    internal static unsafe void ReleaseResource(std.csa* self)
    {
    }

    internal static unsafe void ReleaseResource(std.csb* self)
    {
    }

    internal static unsafe void ReleaseResource(std.csc* self)
    {
    }

    internal static unsafe void ReleaseResource(std.csd* self)
    {
    }

    /// <summary>
    /// Passes both window lists straight to the TabsManager at 0x60 through yux; xta below does the
    /// same through yuo.
    /// </summary>
    internal static unsafe void xsz(CoreController* self, std.ls* document_windows, std.ls* non_document_windows)
    {
        yux(((TabsManager*)((byte*)(self) + 0x60)), document_windows, non_document_windows);
    }

    internal static unsafe void xta(CoreController* self, std.ls* document_windows, std.ls* non_document_windows)
    {
        yuo(((TabsManager*)((byte*)(self) + 0x60)), document_windows, non_document_windows);
    }

    /// <summary>
    /// This setter and the next two only forward their argument to the TabsManager at 0x60, each
    /// through its own helper.
    /// </summary>
    internal static unsafe void SetGeneralSettings(CoreController* self, GeneralSettings* settings)
    {
        yur(((TabsManager*)((byte*)(self) + 0x60)), settings);
    }

    internal static unsafe void SetTitleSplitter(CoreController* self, TitleSplitter* title_splitter)
    {
        yus(((TabsManager*)((byte*)(self) + 0x60)), title_splitter);
    }

    internal static unsafe void SetPathGrouping(CoreController* self, PathGrouping* path_grouping)
    {
        yut(((TabsManager*)((byte*)(self) + 0x60)), path_grouping);
    }

    internal static unsafe void xtj(CoreController* self)
    {
        // Forwards to the TabsManager at 0x60 through yvd.
        yvd(((TabsManager*)((byte*)(self) + 0x60)));
    }

    /// <summary>
    /// xtk, xtl and xtm read the 32-bit values at 0x8, 0x18 and 0x28 and hand each to qgs with the
    /// container; the slots are 0x10 bytes apart.
    /// </summary>
    internal static unsafe void xtk(CoreController* self, TabsContainer* c)
    {
        qgs(*((int*)((byte*)(self) + 0x8)), c);
    }

    internal static unsafe void xtl(CoreController* self, TabsContainer* c)
    {
        qgs(*((int*)((byte*)(self) + 0x18)), c);
    }

    internal static unsafe void xtm(CoreController* self, TabsContainer* c)
    {
        qgs(*((int*)((byte*)(self) + 0x28)), c);
    }

    /// <summary>
    /// xtn, xto and xtp continue the same spacing at 0x38, 0x48 and 0x58, but call xtv and also
    /// pass the tab.
    /// </summary>
    internal static unsafe void xtn(CoreController* self, TabsContainer* c, Tab* tab)
    {
        xtv(*((int*)((byte*)(self) + 0x38)), c, tab);
    }

    internal static unsafe void xto(CoreController* self, TabsContainer* c, Tab* tab)
    {
        xtv(*((int*)((byte*)(self) + 0x48)), c, tab);
    }

    internal static unsafe void xtp(CoreController* self, TabsContainer* c, Tab* tab)
    {
        xtv(*((int*)((byte*)(self) + 0x58)), c, tab);
    }

    /// <summary>
    /// These two forward a WPF element and the transforms to the TabsManager at 0x60, through yvk
    /// for the container item and yvl for the tab.
    /// </summary>
    internal static unsafe void xtq(CoreController* self, System.Windows.Controls.TabItem tabs_container, std.ib* transforms)
    {
        yvk(((TabsManager*)((byte*)(self) + 0x60)), tabs_container, transforms);
    }

    internal static unsafe void xtr(CoreController* self, System.Windows.Controls.ContentControl tab, std.ib* transforms)
    {
        yvl(((TabsManager*)((byte*)(self) + 0x60)), tab, transforms);
    }

    /// <summary>
    /// The source controller's TabsManager is taken from the same 0x60 offset, so both arguments
    /// must be CoreController objects.
    /// </summary>
    internal static unsafe void xts(CoreController* self, CoreController* source)
    {
        yvm(((TabsManager*)((byte*)(self) + 0x60)), ((TabsManager*)((byte*)(source) + 0x60)));
    }

    /// <summary>
    /// The fields are stored in the reverse of parameter order: the tab goes to offset 0 and the
    /// container to offset 4, both as 32-bit ints.
    /// </summary>
    internal static unsafe std.clv* xug(std.clv* self, TabsContainer* _This_arg, Tab* tab)
    {
        *((int*)(self)) = ((int)(tab));
        *((int*)((byte*)(self) + 0x4)) = ((int)(_This_arg));
        return self;
    }

    /// <summary>
    /// Both deleter lookups return null whatever is asked, including any type_info passed to
    /// GetDeleter.
    /// </summary>
    internal static unsafe void* GetUntypedDeleter(boost.detail.csp* self)
    {
        return default(void*);
    }

    internal static unsafe void* GetDeleter(boost.detail.csp* self, type_info* info)
    {
        return default(void*);
    }

    /// <summary>
    /// Reads the owned pointer at offset 12 and hands it to Delete, which tolerates null.
    /// </summary>
    internal static unsafe void Dispose(boost.detail.csp* self)
    {
        Delete(*((boost.signals2.detail.clc**)((byte*)(self) + 12)));
    }

    /// <summary>
    /// A null pointer is skipped. Otherwise xuv runs first and then the 20-byte block is freed.
    /// </summary>
    internal static unsafe void Delete(boost.signals2.detail.clc* x)
    {
        if (x != default(boost.signals2.detail.clc*))
        {
            xuv(x);
            delete(x, 20);
        }
    }

    /// <summary>
    /// Both visitor overloads do nothing, so no tracked objects are reported to the visitor.
    /// </summary>
    internal static unsafe void VisitTrackedObjects(boost._bi.csk* self, boost.signals2.detail.tracked_objects_visitor* visitor)
    {
    }

    internal static unsafe void VisitTrackedObjects(boost._bi.csl* self, boost.signals2.detail.tracked_objects_visitor* visitor)
    {
    }

    /// <summary>
    /// Treats the function buffer as holding a csl object in place and calls xvh on it with the
    /// container and tab.
    /// </summary>
    internal static unsafe void InvokeFunction(boost.detail.function.function_buffer* function_obj_ptr, TabsContainer* container, Tab* tab)
    {
        xvh(((boost._bi.csl*)(function_obj_ptr)), container, tab);
    }

    /// <summary>
    /// Reads the flag byte at 0x10 of the TestHVGroups object.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool xvj(TestHVGroups* self)
    {
        return *((byte*)(self) + 0x10) != 0;
    }

    /// <summary>
    /// Copies the object's two window lists, at 0x4 and 0x10, into the caller's lists through
    /// AssignWindows. The caller's lists are the targets and the object's lists are the sources.
    /// </summary>
    internal static unsafe void xvl(TestVSWindows* self, std.ls* document_windows_ref, std.ls* non_document_windows_ref)
    {
        AssignWindows(document_windows_ref, ((std.ls*)((byte*)(self) + 0x4)));
        AssignWindows(non_document_windows_ref, ((std.ls*)((byte*)(self) + 0x10)));
    }

    /// <summary>
    /// Copies the 32-bit handle value into offset 0xc; the pointer passed in is only read.
    /// </summary>
    internal static unsafe void xvn(TestGroupedNativeWindows* self, HWND__** new_hv_group_id)
    {
        *((int*)((byte*)(self) + 0xc)) = *((int*)(new_hv_group_id));
    }

    /// <summary>
    /// Returns true regardless of the object's state.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool xvt(TestVSDocument* self)
    {
        return true;
    }

    /// <summary>
    /// xvu and xvv read the flag bytes at 0x4 and 0x5 of the document.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool xvu(TestVSDocument* self)
    {
        return *((byte*)(self) + 0x4) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool xvv(TestVSDocument* self)
    {
        return *((byte*)(self) + 0x5) != 0;
    }

    /// <summary>
    /// xwb and xwc read the same byte at 0x4 with opposite results, so exactly one of them is true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool xwb(TestVSWindow* self)
    {
        return *((byte*)(self) + 0x4) == 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool xwc(TestVSWindow* self)
    {
        return *((byte*)(self) + 0x4) != 0;
    }

    /// <summary>
    /// Returns the address of the field at 0x28 inside the window itself.
    /// </summary>
    internal static unsafe std.any* xwe(TestVSWindow* self)
    {
        return ((std.any*)((byte*)(self) + 0x28));
    }

    /// <summary>
    /// This and the two no-argument methods after the next one have empty bodies.
    /// </summary>
    internal static unsafe void xwf(TestVSWindow* self)
    {
    }

    /// <summary>
    /// Returns true regardless of state.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool xwg(TestVSWindow* self)
    {
        return true;
    }

    internal static unsafe void xwh(TestVSWindow* self)
    {
    }

    internal static unsafe void xwi(TestVSWindow* self)
    {
    }

    /// <summary>
    /// xwj and xwk both return 1 regardless of state.
    /// </summary>
    internal static unsafe uint xwj(TestVSWindow* self)
    {
        return 1;
    }

    internal static unsafe uint xwk(TestVSWindow* self)
    {
        return 1;
    }

    /// <summary>
    /// The flag bytes at 0x5, 0x6, 0x7 and 0x8 each have a getter and setter pair: xwl/xwm,
    /// xwn/xwo, xwp/xwq and xwr/xws.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool xwl(TestVSWindow* self)
    {
        return *((byte*)(self) + 0x5) != 0;
    }

    internal static unsafe void xwm(TestVSWindow* self, [MarshalAs(UnmanagedType.U1)] bool value)
    {
        *((bool*)((byte*)(self) + 0x5)) = value;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool xwn(TestVSWindow* self)
    {
        return *((byte*)(self) + 0x6) != 0;
    }

    internal static unsafe void xwo(TestVSWindow* self, [MarshalAs(UnmanagedType.U1)] bool value)
    {
        *((bool*)((byte*)(self) + 0x6)) = value;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool xwp(TestVSWindow* self)
    {
        return *((byte*)(self) + 0x7) != 0;
    }

    internal static unsafe void xwq(TestVSWindow* self, [MarshalAs(UnmanagedType.U1)] bool value)
    {
        *((bool*)((byte*)(self) + 0x7)) = value;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool xwr(TestVSWindow* self)
    {
        return *((byte*)(self) + 0x8) != 0;
    }

    internal static unsafe void xws(TestVSWindow* self, [MarshalAs(UnmanagedType.U1)] bool value)
    {
        *((bool*)((byte*)(self) + 0x8)) = value;
    }

    /// <summary>
    /// xwz and xxa return 1 regardless of state, and xxb reads the flag byte at 0x20.
    /// </summary>
    internal static unsafe uint xwz(TestNativeWindow* self)
    {
        return 1;
    }

    internal static unsafe uint xxa(TestNativeWindow* self)
    {
        return 1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool xxb(TestNativeWindow* self)
    {
        return *((byte*)(self) + 0x20) != 0;
    }

    /// <summary>
    /// The parameterless form delegates to the overload with false.
    /// </summary>
    internal static unsafe VSSettings* InitVSSettings(VSSettings* self)
    {
        InitVSSettings(self, false);
        return self;
    }

    /// <summary>
    /// Returns the address of the controller held at 0x88 within the object itself.
    /// </summary>
    internal static unsafe CoreGroupController* GetCoreGroupController(ExampleTabs* self)
    {
        return ((CoreGroupController*)((byte*)(self) + 0x88));
    }

    /// <summary>
    /// Reads the 32-bit value at offset 4 and calls pfz only when it is nonzero; the std.cst
    /// overload below works the same way.
    /// </summary>
    internal static unsafe void ReleaseStorage(std.css* self)
    {
        var stored = ((uint)(*((int*)((byte*)(self) + 0x4))));
        if (stored != (default(uint)))
        {
            pfz(stored);
        }
    }

    internal static unsafe void ReleaseStorage(std.cst* self)
    {
        var stored = ((uint)(*((int*)((byte*)(self) + 0x4))));
        if (stored != (default(uint)))
        {
            pfz(stored);
        }
    }

    /// <summary>
    /// Both words are zeroed first. Then the value from xxu on the same object replaces the first
    /// word, and the second word stays zero.
    /// </summary>
    internal static unsafe std.hv* InitTree(std.hv* self)
    {
        *((int*)(self)) = (default(int));
        *((int*)((byte*)(self) + 0x4)) = (default(int));
        *((int*)(self)) = ((int)((uint)(xxu(((std.mz*)(self))))));
        return self;
    }

    /// <summary>
    /// The array uses 8-byte elements, with its end at offset 4 and its capacity end at offset 8.
    /// When there is room, xyd moves the value into the slot at end and end advances by 8. For
    /// example, with end 0x1010 and capacity end 0x1018, one push fits and end becomes 0x1018; the
    /// next push finds them equal and goes to xxx.
    /// </summary>
    internal static unsafe void PushBackMove(std.hu* self, std.ky* value)
    {
        var last = *((std.ky**)((byte*)(self) + 0x4));
        if (*((std.ky**)((byte*)(self) + 0x8)) != last)
        {
            xyd(last, value);
            *((int*)((byte*)(self) + 0x4)) = ((int)(((uint)(*((int*)((byte*)(self) + 0x4))) + 8)));
        }
        else
        {
            xxx(self, last, value);
        }
    }

    /// <summary>
    /// Same room check as PushBackMove, but xxr handles the room case and xxy the full case.
    /// </summary>
    internal static unsafe void PushBack(std.hu* self, std.ky* value)
    {
        var last = *((std.ky**)((byte*)(self) + 0x4));
        if (*((std.ky**)((byte*)(self) + 0x8)) != last)
        {
            xxr(self, value);
        }
        else
        {
            xxy(self, last, value);
        }
    }

    /// <summary>
    /// Assigning a list to itself is skipped. Otherwise the right list's first two words are passed
    /// to xyq as a range with a forward iterator tag.
    /// </summary>
    internal static unsafe std.ls* AssignWindows(std.ls* self, std.ls* _Right)
    {
        if (self != _Right)
        {
            std.forward_iterator_tag tag = default(std.forward_iterator_tag);
            xyq(self, *((std.mx**)(_Right)), *((std.mx**)((byte*)(_Right) + 0x4)), tag);
        }
        return self;
    }

    /// <summary>
    /// Each node takes 32 bytes. 134217727 is the largest count whose size fits in a uint, since
    /// 134217727 * 32 = 4294967264. A larger count would wrap, for example 134217728 * 32 gives 0,
    /// so the size is set to uint.MaxValue instead.
    /// </summary>
    internal static unsafe std.mx* AllocateTreeNodes(std.qb* self, uint _Count)
    {
        uint size = _Count * 32;
        if (_Count > 134217727)
        {
            size = uint.MaxValue;
        }
        void* block;
        // Requests of 4096 bytes or more take the AllocateLargeBlock path and smaller ones use plain new. A count
        // of zero allocates nothing and returns null.
        if (size >= 4096)
        {
            block = AllocateLargeBlock(size);
        }
        else if (size != (default(uint)))
        {
            block = @new(size);
        }
        else
        {
            block = default(void*);
        }
        return ((std.mx*)(block));
    }

    /// <summary>
    /// The first word of self is the head node and the head's word at +4 is the root. A node whose
    /// byte at 13 is nonzero ends the descent. Each key at +16 is compared unsigned: a smaller key
    /// goes right (+8); otherwise the node becomes the candidate and the search goes left (+0).
    /// With keys 10, 20, 30 and a search for 15, the result is 20. If no key qualifies, the head is
    /// returned.
    /// </summary>
    internal static unsafe std.mx* LowerBound(std.kx* self, HWND__** _Keyval)
    {
        std.mx* result = *((std.mx**)(self));
        std.mx* node = *((std.mx**)((byte*)(result) + 4));
        if (*((sbyte*)(node) + 13) == (default(sbyte)))
        {
            uint key = ((uint)(*(_Keyval)));
            do
            {
                if ((uint)(*((int*)((byte*)(node) + 16))) < key)
                {
                    node = *((std.mx**)((byte*)(node) + 8));
                }
                else
                {
                    result = node;
                    node = *((std.mx**)(node));
                }
            } while (*((sbyte*)(node) + 13) == (default(sbyte)));
        }
        return result;
    }

    internal static unsafe uint GrowTo(std.hu* self, uint _Newsize)
    {
        // The capacity in 8-byte elements is the distance from begin at offset 0 to the capacity
        // end at offset 8, shifted right by 3.
        uint capacity = ((uint)((*((int*)((byte*)(self) + 0x8)) - *((int*)(self))) >> 3));
        uint half = ((uint)(capacity >> 1));
        // The growth is capacity plus half of it, and this check keeps that sum at most 536870911,
        // the largest 8-byte element count whose size fits in a uint. For example, capacity 10
        // gives 15: a request of 12 returns 15 and a request of 20 returns 20. Past the limit, the
        // requested size is returned unchanged.
        if (capacity <= 536870911 - half)
        {
            uint grown = half + capacity;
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
        return _Newsize;
    }

    /// <summary>
    /// Copies both words from _Right and then zeroes them, so afterwards only self holds the two
    /// values.
    /// </summary>
    internal static unsafe std.ky* xyd(std.ky* self, std.ky* _Right)
    {
        *((int*)(self)) = ((int)(((uint)(*((int*)(_Right))))));
        *((int*)((byte*)(self) + 0x4)) = ((int)(((uint)(*((int*)((byte*)(_Right) + 0x4))))));
        *((int*)(_Right)) = (default(int));
        *((int*)((byte*)(_Right) + 0x4)) = (default(int));
        return self;
    }

    /// <summary>
    /// Same growth rule for 4-byte window handles, so the limit is 1073741823 elements. A capacity
    /// of 0 grows to 0, which means the requested size is returned.
    /// </summary>
    internal static unsafe uint WindowHandlesGrowTo(std.ht* self, uint _Newsize)
    {
        uint capacity = ((uint)((*((int*)((byte*)(self) + 0x8)) - *((int*)(self))) >> 2));
        uint half = ((uint)(capacity >> 1));
        if (capacity <= 1073741823 - half)
        {
            uint grown = half + capacity;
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
        return _Newsize;
    }

    /// <summary>
    /// The handles are plain values, so the move is the same byte copy as the copy routine.
    /// </summary>
    internal static unsafe void UninitializedMoveWindowHandles(std.ht* self, HWND__** _First, HWND__** _Last, HWND__** _Dest)
    {
        UninitializedCopyWindowHandles(_First, _Last, _Dest, ((std.na*)(self)));
    }

    /// <summary>
    /// memmove allows the source and destination to overlap. The result points just past the copied
    /// bytes: copying 3 handles moves 12 bytes and returns _Dest+12.
    /// </summary>
    internal static unsafe HWND__** UninitializedCopyWindowHandles(HWND__** _First, HWND__** _Last, HWND__** _Dest, std.na* _Al)
    {
        uint size = ((uint)((byte*)(_Last) - (byte*)(_First)));
        memmove(_Dest, _First, size);
        return ((HWND__**)((byte*)(_Dest) + size));
    }

    /// <summary>
    /// Frees the 8-byte block only when _Dealloc is true; when it is false this does nothing.
    /// </summary>
    internal static unsafe void xyx(std.csx* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 8);
        }
    }

    /// <summary>
    /// The stored object begins 4 bytes into the block.
    /// </summary>
    internal static unsafe void* GetControlBlockStorage(std.csx* self)
    {
        return (byte*)(self) + 0x4;
    }

    /// <summary>
    /// The three DestroyNothing overloads have empty bodies.
    /// </summary>
    internal static unsafe void DestroyNothing(std.csv* self)
    {
    }

    internal static unsafe void DestroyNothing(std.csw* self)
    {
    }

    internal static unsafe void DestroyNothing(std.csy* self)
    {
    }

    /// <summary>
    /// Builds the element at end (offset 4) without a capacity check, so the caller must make sure
    /// there is room. The two words are zeroed, then filled from value, value is cleared, and end
    /// advances by 8.
    /// </summary>
    internal static unsafe void xzn(std.xh* self, std.ky* value)
    {
        std.ky* last = *((std.ky**)((byte*)(self) + 0x4));
        *((int*)(last)) = (default(int));
        *((int*)((byte*)(last) + 0x4)) = (default(int));
        *((int*)(last)) = ((int)(((uint)(*((int*)(value))))));
        *((int*)((byte*)(last) + 0x4)) = ((int)(((uint)(*((int*)((byte*)(value) + 0x4))))));
        *((int*)(value)) = (default(int));
        *((int*)((byte*)(value) + 0x4)) = (default(int));
        *((int*)((byte*)(self) + 0x4)) = ((int)(((uint)(*((int*)((byte*)(self) + 0x4))) + 8)));
    }

    /// <summary>
    /// Passes the node to pup, treating self as its allocator.
    /// </summary>
    internal static unsafe void FreeTreeNode(std.mz* self, std.mx* _Pnode)
    {
        pup(((std.qb*)(self)), _Pnode);
    }

    /// <summary>
    /// The entry starts 0x10 into the node, and its inner array at +4 is released through nrm
    /// before pup frees the node. Reversing the order would have nrm read memory that has already
    /// been freed.
    /// </summary>
    internal static unsafe void FreeUnlinkedNode(std.kx* self, std.mx* _Newnode)
    {
        std.kw* entry = (std.kw*)((byte*)(_Newnode) + 0x10);
        nrm(((std.hu*)((byte*)(entry) + 0x4)));
        pup(((std.qb*)(self)), _Newnode);
    }

    /// <summary>
    /// The container lives at 0x170 within the same object, and the object itself serves as the
    /// Tab.
    /// </summary>
    internal static unsafe void xzv(TabWithContainer* self)
    {
        xkl(((TabsContainer*)((byte*)(self) + 0x170)), ((Tab*)(self)));
    }

    /// <summary>
    /// Each optional has its initialized flag in byte 0 and its value at +4. If both are set, the
    /// value is move-assigned. If only lhs is set, its value is destroyed through nze and its flag
    /// cleared. If only rhs is set, a value is built through ztv and the flag set. If neither is
    /// set, nothing happens. The flag in rhs is never changed here.
    /// </summary>
    internal static unsafe void MoveAssignOptionalRelativePath(boost.optional_detail.lr* lhs, boost.optional_detail.lr* rhs)
    {
        var initialized = *((byte*)(lhs));
        if (initialized != (default(byte)))
        {
            if (*((byte*)(rhs)) != (default(byte)))
            {
                MoveAssignRelativePath(((std.qp*)((byte*)(lhs) + 0x4)), ((std.qp*)((byte*)(rhs) + 0x4)));
                return;
            }
            if (initialized != (default(byte)))
            {
                RelativePath* value = ((RelativePath*)((byte*)(lhs) + 0x4));
                nze(((std.qp*)(value)));
                *((sbyte*)(lhs)) = (default(sbyte));
            }
        }
        else
        {
            if (*((byte*)(rhs)) != (default(byte)))
            {
                RelativePath* value = ((RelativePath*)((byte*)(lhs) + 0x4));
                ztv(((std.qp*)(value)), ((std.qp*)((byte*)(rhs) + 0x4)));
                *((sbyte*)(lhs)) = 1;
            }
        }
    }

    internal static unsafe void AddTabsContainerControl(View* self, TabsContainerControl* tabs_container_control)
    {
        // The element from yba joins the panel first, and only then, when the count at 0xcc is
        // nonzero, is yav run over the list at 0xa8.
        wxr(((cnj*)((byte*)(self) + 0x8))).Children.Add((System.Windows.UIElement)yba(tabs_container_control));
        if (*((int*)((byte*)(self) + 0xcc)) != 0)
        {
            yav(((std.avo*)((byte*)(self) + 0xa8)), tabs_container_control);
        }
    }

    internal static unsafe void RemoveTabsContainerControl(View* self, TabsContainerControl* tabs_container_control)
    {
        // Removal notifies first: yav runs over the list at 0xd0 when the count at 0xf4 is
        // nonzero, before the element leaves the panel. An exception from the panel removal is
        // caught and ignored.
        if (*((int*)((byte*)(self) + 0xf4)) != 0)
        {
            yav(((std.avo*)((byte*)(self) + 0xd0)), tabs_container_control);
        }
        try
        {
            wxr(((cnj*)((byte*)(self) + 0x8))).Children.Remove((System.Windows.UIElement)yba(tabs_container_control));
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// yab and yac each call yaw only when their count is nonzero: 0x11c guards the list at 0xf8
    /// and 0x144 guards the list at 0x120.
    /// </summary>
    internal static unsafe void yab(View* self, TabControl* tab)
    {
        if (*((int*)((byte*)(self) + 0x11c)) != 0)
        {
            yaw(((std.avn*)((byte*)(self) + 0xf8)), tab);
        }
    }

    internal static unsafe void yac(View* self, TabControl* tab)
    {
        if (*((int*)((byte*)(self) + 0x144)) != 0)
        {
            yaw(((std.avn*)((byte*)(self) + 0x120)), tab);
        }
    }

    /// <summary>
    /// This is the same panel, from the part at 0x8, that the add, remove and select methods work
    /// on.
    /// </summary>
    internal static unsafe System.Windows.Controls.Panel GetViewPanel(View* self)
    {
        return wxr(((cnj*)((byte*)(self) + 0x8)));
    }

    internal static unsafe System.Windows.FrameworkElement GetViewElement(View* self)
    {
        return wxv(((cnl*)(self)));
    }

    /// <summary>
    /// The current selection is an optional at 0xc (flag byte, control at 0x10) and the previous
    /// one is at 0x58 (flag byte, control at 0x5c). The method returns at once when yax holds for
    /// the current slot and the requested control.
    /// </summary>
    internal static unsafe void SelectTabsContainerControl(View* self, TabsContainerControl* tabs_container_control)
    {
        if (yax(((boost.cmz*)((byte*)(self) + 0xc)), tabs_container_control))
        {
            return;
        }
        bool found = false;
        System.Collections.IEnumerator enumerator = ((System.Collections.IEnumerator)(wxr(((cnj*)((byte*)(self) + 0x8))).Children.GetEnumerator()));
        System.IDisposable disposable = ((enumerator) as System.IDisposable);
        try
        {
            // Looks for the current control's element among the panel's children. If the current
            // slot is empty, found stays false.
            while (enumerator.MoveNext() != false)
            {
                System.Windows.UIElement element = ((System.Windows.UIElement)(enumerator.Current));
                if (*((byte*)(self) + 0xc) != (default(byte)))
                {
                    if ((object)yba(((TabsContainerControl*)((byte*)(self) + 0x10))) == (object)element)
                    {
                        found = true;
                        break;
                    }
                }
            }
        }
        finally
        {
            if (disposable != default(System.IDisposable))
            {
                disposable.Dispose();
            }
        }
        // When a previous control exists, ybl is called with false for it if the current control
        // was found or yax holds for the previous slot and the requested control.
        if (*((byte*)(self) + 0x58) != (default(byte)))
        {
            if (found || yax(((boost.cmz*)((byte*)(self) + 0x58)), tabs_container_control))
            {
                ybl(((TabsContainerControl*)((byte*)(self) + 0x5c)), false);
            }
        }
        // A current control still in the panel gets ybg with false, and yao copies it into the
        // previous slot.
        if (found != false)
        {
            ybg(((TabsContainerControl*)((byte*)(self) + 0x10)), false);
            yao(((boost.optional_detail.cnf*)((byte*)(self) + 0x58)), ((boost.optional_detail.cnf*)((byte*)(self) + 0xc)));
        }
        View* current_slot = ((View*)((byte*)(self) + 0xc));
        boost.cmz* current = ((boost.cmz*)(current_slot));
        // The requested control goes into the current slot: zvo assigns over an existing value,
        // while pyr builds one in the empty slot and the flag byte is then set.
        if (*((byte*)(current)) != (default(byte)))
        {
            zvo(((TabsContainerControl*)((byte*)(current) + 0x4)), tabs_container_control);
        }
        else
        {
            pyr(((TabsContainerControl*)((byte*)(current) + 0x4)), tabs_container_control);
            *((sbyte*)(current)) = 1;
        }
        // If yay holds for the previous and current slots, the previous value is destroyed through
        // nuy and its flag is cleared.
        if (yay(((boost.cmz*)((byte*)(self) + 0x58)), ((boost.cmz*)(current_slot))) != false)
        {
            boost.optional_detail.cnf* previous = ((boost.optional_detail.cnf*)((byte*)(self) + 0x58));
            if (*((byte*)(previous)) != (default(byte)))
            {
                nuy(((TabsContainerControl*)((byte*)(previous) + 0x4)));
                *((sbyte*)(previous)) = (default(sbyte));
            }
        }
        // The surviving previous control gets ybl with true and the new current gets ybg with
        // true. For example, with current A still in the panel and previous B, selecting C ends
        // with A as previous and C as current.
        if (*((byte*)(self) + 0x58) != (default(byte)))
        {
            ybl(((TabsContainerControl*)((byte*)(self) + 0x5c)), true);
        }
        ybg(((TabsContainerControl*)((byte*)(self) + 0x10)), true);
    }
}
