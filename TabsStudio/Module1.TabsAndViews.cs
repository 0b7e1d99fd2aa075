using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

#pragma warning disable 618

internal partial class Module1
{
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool xon(Tab* a)
    {
        return *((byte*)(a) + 0x1) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsReadOnly(Tab* a)
    {
        return *((byte*)(a) + 0x3) != 0;
    }

    internal static unsafe void SetReadOnly(Tab* a, [MarshalAs(UnmanagedType.U1)] bool new_read_only)
    {
        *((bool*)((byte*)(a) + 0x3)) = new_read_only;
        SetReadOnly(((TabControl*)((byte*)(a) + 0x74)), new_read_only);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TabsEqual(Tab* a, Tab* other)
    {
        return GetContentControl(((TabControl*)((byte*)(a) + 0x74))) == GetContentControl(((TabControl*)((byte*)(other) + 0x74)));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TabsNotEqual(Tab* a, Tab* other)
    {
        return GetContentControl(((TabControl*)((byte*)(a) + 0x74))) != GetContentControl(((TabControl*)((byte*)(other) + 0x74)));
    }

    internal static unsafe void UpdateTitle(Tab* a)
    {
        // The flag at +0xbc chooses which title update runs. Both use the same title manager and
        // the same data at +0x148.
        if (*((byte*)(a) + 0xbc) != 0)
        {
            yjm(((TitleManager*)((byte*)(a) + 0x34)), ((std.ib*)((byte*)(a) + 0x148)));
        }
        else
        {
            yjn(((TitleManager*)((byte*)(a) + 0x34)), ((std.ib*)((byte*)(a) + 0x148)));
        }
    }

    internal static unsafe boost.algorithm.detail.bds* make_search_range(boost.algorithm.detail.bds* a, k.dh* Search)
    {
        k.dh* end = Search;
        if (*((short*)(Search)) != (default(short)))
        {
            do
            {
                end = (k.dh*)((byte*)(end) + 2);
            } while (*((short*)(end)) != (default(short)));
        }
        // The byte distance is rounded down to whole 2-byte characters, so "last" is the
        // terminator's address: the range stored at a is [Search, end).
        k.dh* last = (k.dh*)((byte*)(Search) + ((((byte*)(end) - (byte*)(Search)) >> 1) * 2));
        *((int*)(a)) = ((int)(Search));
        *((int*)((byte*)(a) + 0x4)) = ((int)(last));
        return a;
    }

    internal static unsafe AdditionalOptions* InitAdditionalOptions(AdditionalOptions* a)
    {
        *((sbyte*)a) = 0;
        *((sbyte*)(a) + 0x1) = 0;
        return a;
    }

    internal static unsafe AdditionalOptions* InitAdditionalOptions(AdditionalOptions* a, [MarshalAs(UnmanagedType.U1)] bool name_and_extension_separated, [MarshalAs(UnmanagedType.U1)] bool use_activate_tab_focus_workaround)
    {
        *((bool*)(a)) = name_and_extension_separated;
        *((bool*)((byte*)(a) + 0x1)) = use_activate_tab_focus_workaround;
        return a;
    }

    internal static unsafe System.Windows.Controls.ContentControl GetContentControl(TabControl* a)
    {
        return xqo(((vc*)(a)));
    }

    internal static unsafe TabsStudio.TabExtensionCloseButton GetExtensionCloseButton(TabControl* a)
    {
        return xqf(((vg*)((byte*)(a) + 0x20)));
    }

    internal static unsafe void SetTitle(TabControl* a, std.ia* title)
    {
        xqn(((vc*)(a))).Content = pml(title);
    }

    internal static unsafe void SetActive(TabControl* a, [MarshalAs(UnmanagedType.U1)] bool active)
    {
        xqc(((vh*)((byte*)(a) + 0x28))).IsExtensionActive = active;
    }

    internal static unsafe System.Windows.FrameworkElement GetTabExtensionElement(TabControl* a)
    {
        return xqd(((vh*)((byte*)(a) + 0x28)));
    }

    internal static unsafe void SetReadOnly(TabControl* a, [MarshalAs(UnmanagedType.U1)] bool read_only)
    {
        xqc(((vh*)((byte*)(a) + 0x28))).IsExtensionReadOnly = read_only;
    }

    internal static unsafe void SetModified(TabControl* a, [MarshalAs(UnmanagedType.U1)] bool modified)
    {
        xqc(((vh*)((byte*)(a) + 0x28))).IsExtensionModified = modified;
    }

    internal static unsafe void SetExecuting(TabControl* a, [MarshalAs(UnmanagedType.U1)] bool executing)
    {
        xqc(((vh*)((byte*)(a) + 0x28))).IsExtensionExecuting = executing;
    }

    internal static unsafe void SetDebugging(TabControl* a, [MarshalAs(UnmanagedType.U1)] bool debugging)
    {
        xqc(((vh*)((byte*)(a) + 0x28))).IsExtensionDebugging = debugging;
    }

    [SecuritySafeCritical]
    internal static unsafe TabsStudio.TabExtension GetTarget(crs* a)
    {
        // The slot holds a GCHandle as a 32-bit integer. Target returns the managed object while
        // the handle is allocated.
        System.IntPtr pointer = new System.IntPtr(*((int*)(a)));
        var handle = ((System.Runtime.InteropServices.GCHandle)(pointer));
        return ((TabsStudio.TabExtension)(handle.Target));
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeHandle(crs* a)
    {
        System.IntPtr pointer = new System.IntPtr(*((int*)(a)));
        var handle = ((System.Runtime.InteropServices.GCHandle)(pointer));
        // The slot is cleared after Free so it no longer holds the freed handle. The matching
        // getter reads this same slot.
        handle.Free();
        *((int*)(a)) = 0;
    }

    [SecuritySafeCritical]
    internal static unsafe TabsStudio.TabExtensionModificationMarker GetTarget(crt* a)
    {
        System.IntPtr pointer = new System.IntPtr(*((int*)(a)));
        var handle = ((System.Runtime.InteropServices.GCHandle)(pointer));
        return ((TabsStudio.TabExtensionModificationMarker)(handle.Target));
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeHandle(crt* a)
    {
        System.IntPtr pointer = new System.IntPtr(*((int*)(a)));
        var handle = ((System.Runtime.InteropServices.GCHandle)(pointer));
        handle.Free();
        *((int*)(a)) = 0;
    }

    [SecuritySafeCritical]
    internal static unsafe TabsStudio.TabExtensionReadOnlyImage GetTarget(cru* a)
    {
        System.IntPtr pointer = new System.IntPtr(*((int*)(a)));
        var handle = ((System.Runtime.InteropServices.GCHandle)(pointer));
        return ((TabsStudio.TabExtensionReadOnlyImage)(handle.Target));
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeHandle(cru* a)
    {
        System.IntPtr pointer = new System.IntPtr(*((int*)(a)));
        var handle = ((System.Runtime.InteropServices.GCHandle)(pointer));
        handle.Free();
        *((int*)(a)) = 0;
    }

    [SecuritySafeCritical]
    internal static unsafe TabsStudio.TabExtensionExecutingDebuggingImage GetTarget(crv* a)
    {
        System.IntPtr pointer = new System.IntPtr(*((int*)(a)));
        var handle = ((System.Runtime.InteropServices.GCHandle)(pointer));
        return ((TabsStudio.TabExtensionExecutingDebuggingImage)(handle.Target));
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeHandle(crv* a)
    {
        System.IntPtr pointer = new System.IntPtr(*((int*)(a)));
        var handle = ((System.Runtime.InteropServices.GCHandle)(pointer));
        handle.Free();
        *((int*)(a)) = 0;
    }

    [SecuritySafeCritical]
    internal static unsafe TabsStudio.TabExtensionCloseButton GetTarget(crw* a)
    {
        System.IntPtr pointer = new System.IntPtr(*((int*)(a)));
        var handle = ((System.Runtime.InteropServices.GCHandle)(pointer));
        return ((TabsStudio.TabExtensionCloseButton)(handle.Target));
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeHandle(crw* a)
    {
        System.IntPtr pointer = new System.IntPtr(*((int*)(a)));
        var handle = ((System.Runtime.InteropServices.GCHandle)(pointer));
        handle.Free();
        *((int*)(a)) = 0;
    }

    [SecuritySafeCritical]
    internal static unsafe TabsStudio.TabExtensionGroup GetTarget(crx* a)
    {
        System.IntPtr pointer = new System.IntPtr(*((int*)(a)));
        var handle = ((System.Runtime.InteropServices.GCHandle)(pointer));
        return ((TabsStudio.TabExtensionGroup)(handle.Target));
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeHandle(crx* a)
    {
        System.IntPtr pointer = new System.IntPtr(*((int*)(a)));
        var handle = ((System.Runtime.InteropServices.GCHandle)(pointer));
        handle.Free();
        *((int*)(a)) = 0;
    }

    internal static unsafe void* DestroyHandleObject(vh.cos* a, uint flags)
    {
        xsg(a);
        if ((1 & (int)(flags)) != (default(int)))
        {
            delete(a, 8);
        }
        return a;
    }

    internal static unsafe void* DestroyHandleObject(vg.cot* a, uint flags)
    {
        xsh(a);
        if ((1 & (int)(flags)) != (default(int)))
        {
            delete(a, 8);
        }
        return a;
    }

    internal static unsafe void* DestroyHandleObject(vf.cou* a, uint flags)
    {
        xsi(a);
        if ((1 & (int)(flags)) != (default(int)))
        {
            delete(a, 8);
        }
        return a;
    }

    internal static unsafe void* DestroyHandleObject(ve.cov* a, uint flags)
    {
        xsj(a);
        if ((1 & (int)(flags)) != (default(int)))
        {
            delete(a, 8);
        }
        return a;
    }

    internal static unsafe void* DestroyHandleObject(vd.cow* a, uint flags)
    {
        xsk(a);
        if ((1 & (int)(flags)) != (default(int)))
        {
            delete(a, 8);
        }
        return a;
    }

    internal static unsafe void* DestroyHandleObject(vc.cox* a, uint flags)
    {
        xsl(a);
        if ((1 & (int)(flags)) != (default(int)))
        {
            delete(a, 8);
        }
        return a;
    }

    internal static unsafe void DeleteResource(std.cry* a)
    {
        // The owned pointer at +12 may be null. When set, the object is destroyed and then its 8
        // bytes are freed.
        vc.cox* owned = *((vc.cox**)((byte*)(a) + 12));
        if (owned != default(vc.cox*))
        {
            xsl(owned);
            delete(owned, 8);
        }
    }

    internal static unsafe void DeleteResource(std.crz* a)
    {
        vd.cow* owned = *((vd.cow**)((byte*)(a) + 12));
        if (owned != default(vd.cow*))
        {
            xsk(owned);
            delete(owned, 8);
        }
    }

    internal static unsafe void DeleteResource(std.csa* a)
    {
        ve.cov* owned = *((ve.cov**)((byte*)(a) + 12));
        if (owned != default(ve.cov*))
        {
            xsj(owned);
            delete(owned, 8);
        }
    }

    internal static unsafe void DeleteResource(std.csb* a)
    {
        vf.cou* owned = *((vf.cou**)((byte*)(a) + 12));
        if (owned != default(vf.cou*))
        {
            xsi(owned);
            delete(owned, 8);
        }
    }

    internal static unsafe void DeleteResource(std.csc* a)
    {
        vg.cot* owned = *((vg.cot**)((byte*)(a) + 12));
        if (owned != default(vg.cot*))
        {
            xsh(owned);
            delete(owned, 8);
        }
    }

    internal static unsafe void DeleteResource(std.csd* a)
    {
        vh.cos* owned = *((vh.cos**)((byte*)(a) + 12));
        if (owned != default(vh.cos*))
        {
            xsg(owned);
            delete(owned, 8);
        }
    }

    internal static unsafe void ReleaseResource(std.cry* a)
    {
    }

    internal static unsafe void ReleaseResource(std.crz* a)
    {
    }

    internal static unsafe void ReleaseResource(std.csa* a)
    {
    }

    internal static unsafe void ReleaseResource(std.csb* a)
    {
    }

    internal static unsafe void ReleaseResource(std.csc* a)
    {
    }

    internal static unsafe void ReleaseResource(std.csd* a)
    {
    }

    internal static unsafe void xsz(CoreController* a, std.ls* document_windows, std.ls* non_document_windows)
    {
        yux(((TabsManager*)((byte*)(a) + 0x60)), document_windows, non_document_windows);
    }

    internal static unsafe void xta(CoreController* a, std.ls* document_windows, std.ls* non_document_windows)
    {
        yuo(((TabsManager*)((byte*)(a) + 0x60)), document_windows, non_document_windows);
    }

    internal static unsafe void SetGeneralSettings(CoreController* a, GeneralSettings* settings)
    {
        yur(((TabsManager*)((byte*)(a) + 0x60)), settings);
    }

    internal static unsafe void SetTitleSplitter(CoreController* a, TitleSplitter* title_splitter)
    {
        yus(((TabsManager*)((byte*)(a) + 0x60)), title_splitter);
    }

    internal static unsafe void SetPathGrouping(CoreController* a, PathGrouping* path_grouping)
    {
        yut(((TabsManager*)((byte*)(a) + 0x60)), path_grouping);
    }

    internal static unsafe void xtj(CoreController* a)
    {
        yvd(((TabsManager*)((byte*)(a) + 0x60)));
    }

    internal static unsafe void xtk(CoreController* a, TabsContainer* c)
    {
        // The first argument is the value at +0x8 of the controller. The other overloads read
        // +0x18 and +0x28.
        qgs(*((int*)((byte*)(a) + 0x8)), c);
    }

    internal static unsafe void xtl(CoreController* a, TabsContainer* c)
    {
        qgs(*((int*)((byte*)(a) + 0x18)), c);
    }

    internal static unsafe void xtm(CoreController* a, TabsContainer* c)
    {
        qgs(*((int*)((byte*)(a) + 0x28)), c);
    }

    internal static unsafe void xtn(CoreController* a, TabsContainer* c, Tab* tab)
    {
        // The value at +0x38 is passed on with the container and tab. The two overloads below read
        // +0x48 and +0x58.
        xtv(*((int*)((byte*)(a) + 0x38)), c, tab);
    }

    internal static unsafe void xto(CoreController* a, TabsContainer* c, Tab* tab)
    {
        xtv(*((int*)((byte*)(a) + 0x48)), c, tab);
    }

    internal static unsafe void xtp(CoreController* a, TabsContainer* c, Tab* tab)
    {
        xtv(*((int*)((byte*)(a) + 0x58)), c, tab);
    }

    internal static unsafe void xtq(CoreController* a, System.Windows.Controls.TabItem tabs_container, std.ib* transforms)
    {
        yvk(((TabsManager*)((byte*)(a) + 0x60)), tabs_container, transforms);
    }

    internal static unsafe void xtr(CoreController* a, System.Windows.Controls.ContentControl tab, std.ib* transforms)
    {
        yvl(((TabsManager*)((byte*)(a) + 0x60)), tab, transforms);
    }

    internal static unsafe void xts(CoreController* a, CoreController* source)
    {
        yvm(((TabsManager*)((byte*)(a) + 0x60)), ((TabsManager*)((byte*)(source) + 0x60)));
    }

    internal static unsafe std.clv* xug(std.clv* a, TabsContainer* _This_arg, Tab* b)
    {
        *((int*)(a)) = ((int)(b));
        *((int*)((byte*)(a) + 0x4)) = ((int)(_This_arg));
        return a;
    }

    internal static unsafe void* GetUntypedDeleter(boost.detail.csp* a)
    {
        return default(void*);
    }

    internal static unsafe void* GetDeleter(boost.detail.csp* a, type_info* info)
    {
        return default(void*);
    }

    internal static unsafe void Dispose(boost.detail.csp* a)
    {
        Delete(*((boost.signals2.detail.clc**)((byte*)(a) + 12)));
    }

    /// <summary>
    /// A null pointer is ignored. Otherwise the 20-byte object is destroyed before it is freed.
    /// </summary>
    internal static unsafe void Delete(boost.signals2.detail.clc* x)
    {
        if (x != default(boost.signals2.detail.clc*))
        {
            xuv(x);
            delete(x, 20);
        }
    }

    internal static unsafe void VisitTrackedObjects(boost._bi.csk* a, boost.signals2.detail.tracked_objects_visitor* visitor)
    {
    }

    internal static unsafe void VisitTrackedObjects(boost._bi.csl* a, boost.signals2.detail.tracked_objects_visitor* visitor)
    {
    }

    internal static unsafe void InvokeFunction(boost.detail.function.function_buffer* function_obj_ptr, TabsContainer* container, Tab* tab)
    {
        xvh(((boost._bi.csl*)(function_obj_ptr)), container, tab);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool xvj(TestHVGroups* a)
    {
        return *((byte*)(a) + 0x10) != 0;
    }

    internal static unsafe void xvl(TestVSWindows* a, std.ls* document_windows_ref, std.ls* non_document_windows_ref)
    {
        AssignWindows(document_windows_ref, ((std.ls*)((byte*)(a) + 0x4)));
        AssignWindows(non_document_windows_ref, ((std.ls*)((byte*)(a) + 0x10)));
    }

    internal static unsafe void xvn(TestGroupedNativeWindows* a, HWND__** new_hv_group_id)
    {
        *((int*)((byte*)(a) + 0xc)) = *((int*)(new_hv_group_id));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool xvt(TestVSDocument* a)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool xvu(TestVSDocument* a)
    {
        return *((byte*)(a) + 0x4) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool xvv(TestVSDocument* a)
    {
        return *((byte*)(a) + 0x5) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool xwb(TestVSWindow* a)
    {
        return *((byte*)(a) + 0x4) == 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool xwc(TestVSWindow* a)
    {
        return *((byte*)(a) + 0x4) != 0;
    }

    internal static unsafe std.any* xwe(TestVSWindow* a)
    {
        return ((std.any*)((byte*)(a) + 0x28));
    }

    internal static unsafe void xwf(TestVSWindow* a)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool xwg(TestVSWindow* a)
    {
        return true;
    }

    internal static unsafe void xwh(TestVSWindow* a)
    {
    }

    internal static unsafe void xwi(TestVSWindow* a)
    {
    }

    internal static unsafe uint xwj(TestVSWindow* a)
    {
        return 1;
    }

    internal static unsafe uint xwk(TestVSWindow* a)
    {
        return 1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool xwl(TestVSWindow* a)
    {
        return *((byte*)(a) + 0x5) != 0;
    }

    internal static unsafe void xwm(TestVSWindow* a, [MarshalAs(UnmanagedType.U1)] bool value)
    {
        *((bool*)((byte*)(a) + 0x5)) = value;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool xwn(TestVSWindow* a)
    {
        return *((byte*)(a) + 0x6) != 0;
    }

    internal static unsafe void xwo(TestVSWindow* a, [MarshalAs(UnmanagedType.U1)] bool value)
    {
        *((bool*)((byte*)(a) + 0x6)) = value;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool xwp(TestVSWindow* a)
    {
        return *((byte*)(a) + 0x7) != 0;
    }

    internal static unsafe void xwq(TestVSWindow* a, [MarshalAs(UnmanagedType.U1)] bool value)
    {
        *((bool*)((byte*)(a) + 0x7)) = value;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool xwr(TestVSWindow* a)
    {
        return *((byte*)(a) + 0x8) != 0;
    }

    internal static unsafe void xws(TestVSWindow* a, [MarshalAs(UnmanagedType.U1)] bool value)
    {
        *((bool*)((byte*)(a) + 0x8)) = value;
    }

    internal static unsafe uint xwz(TestNativeWindow* a)
    {
        return 1;
    }

    internal static unsafe uint xxa(TestNativeWindow* a)
    {
        return 1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool xxb(TestNativeWindow* a)
    {
        return *((byte*)(a) + 0x20) != 0;
    }

    internal static unsafe VSSettings* InitVSSettings(VSSettings* a)
    {
        InitVSSettings(a, false);
        return a;
    }

    internal static unsafe CoreGroupController* GetCoreGroupController(ExampleTabs* a)
    {
        return ((CoreGroupController*)((byte*)(a) + 0x88));
    }

    internal static unsafe void ReleaseStorage(std.css* a)
    {
        // A stored value of zero means nothing is held, and pfz is skipped.
        var stored = ((uint)(*((int*)((byte*)(a) + 0x4))));
        if (stored != (default(uint)))
        {
            pfz(stored);
        }
    }

    internal static unsafe void ReleaseStorage(std.cst* a)
    {
        var stored = ((uint)(*((int*)((byte*)(a) + 0x4))));
        if (stored != (default(uint)))
        {
            pfz(stored);
        }
    }

    internal static unsafe std.hv* InitTree(std.hv* a)
    {
        *((int*)(a)) = (default(int));
        *((int*)((byte*)(a) + 0x4)) = (default(int));
        *((int*)(a)) = ((int)((uint)(xxu(((std.mz*)(a))))));
        return a;
    }

    internal static unsafe void PushBackMove(std.hu* a, std.ky* value)
    {
        // Offset +4 is the end of the used range and +8 the end of capacity. With room left, the
        // value is moved in place and the end advances by one 8-byte element. When full, xxx takes
        // the reallocating path.
        var last = *((std.ky**)((byte*)(a) + 0x4));
        if (*((std.ky**)((byte*)(a) + 0x8)) != last)
        {
            xyd(last, value);
            *((int*)((byte*)(a) + 0x4)) = ((int)(((uint)(*((int*)((byte*)(a) + 0x4))) + 8)));
        }
        else
        {
            xxx(a, last, value);
        }
    }

    internal static unsafe void PushBack(std.hu* a, std.ky* value)
    {
        var last = *((std.ky**)((byte*)(a) + 0x4));
        if (*((std.ky**)((byte*)(a) + 0x8)) != last)
        {
            xxr(a, value);
        }
        else
        {
            xxy(a, last, value);
        }
    }

    internal static unsafe std.ls* AssignWindows(std.ls* a, std.ls* _Right)
    {
        // Assigning a list to itself is skipped. Otherwise the contents of _Right are copied over
        // the range from its first to its second pointer.
        if (a != _Right)
        {
            std.forward_iterator_tag tag = default(std.forward_iterator_tag);
            xyq(a, *((std.mx**)(_Right)), *((std.mx**)((byte*)(_Right) + 0x4)), tag);
        }
        return a;
    }

    internal static unsafe std.mx* AllocateTreeNodes(std.qb* a, uint _Count)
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

    internal static unsafe std.mx* LowerBound(std.kx* a, HWND__** _Keyval)
    {
        std.mx* result = *((std.mx**)(a));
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

    internal static unsafe uint GrowTo(std.hu* a, uint _Newsize)
    {
        uint capacity = ((uint)((*((int*)((byte*)(a) + 0x8)) - *((int*)(a))) >> 3));
        uint half = ((uint)(capacity >> 1));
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

    internal static unsafe std.ky* xyd(std.ky* a, std.ky* _Right)
    {
        *((int*)(a)) = ((int)(((uint)(*((int*)(_Right))))));
        *((int*)((byte*)(a) + 0x4)) = ((int)(((uint)(*((int*)((byte*)(_Right) + 0x4))))));
        *((int*)(_Right)) = (default(int));
        *((int*)((byte*)(_Right) + 0x4)) = (default(int));
        return a;
    }

    internal static unsafe uint WindowHandlesGrowTo(std.ht* a, uint _Newsize)
    {
        uint capacity = ((uint)((*((int*)((byte*)(a) + 0x8)) - *((int*)(a))) >> 2));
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

    internal static unsafe void UninitializedMoveWindowHandles(std.ht* a, HWND__** _First, HWND__** _Last, HWND__** _Dest)
    {
        UninitializedCopyWindowHandles(_First, _Last, _Dest, ((std.na*)(a)));
    }

    internal static unsafe HWND__** UninitializedCopyWindowHandles(HWND__** _First, HWND__** _Last, HWND__** _Dest, std.na* _Al)
    {
        // The length is in bytes. memmove allows the source and destination ranges to overlap. The
        // return value is the end of the copied range.
        uint size = ((uint)((byte*)(_Last) - (byte*)(_First)));
        memmove(_Dest, _First, size);
        return ((HWND__**)((byte*)(_Dest) + size));
    }

    internal static unsafe void xyx(std.csx* a, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(a, 8);
        }
    }

    internal static unsafe void* GetControlBlockStorage(std.csx* a)
    {
        return (byte*)(a) + 0x4;
    }

    internal static unsafe void DestroyNothing(std.csv* a)
    {
    }

    internal static unsafe void DestroyNothing(std.csw* a)
    {
    }

    internal static unsafe void DestroyNothing(std.csy* a)
    {
    }

    internal static unsafe void xzn(std.xh* a, std.ky* value)
    {
        std.ky* last = *((std.ky**)((byte*)(a) + 0x4));
        *((int*)(last)) = (default(int));
        *((int*)((byte*)(last) + 0x4)) = (default(int));
        *((int*)(last)) = ((int)(((uint)(*((int*)(value))))));
        *((int*)((byte*)(last) + 0x4)) = ((int)(((uint)(*((int*)((byte*)(value) + 0x4))))));
        *((int*)(value)) = (default(int));
        *((int*)((byte*)(value) + 0x4)) = (default(int));
        *((int*)((byte*)(a) + 0x4)) = ((int)(((uint)(*((int*)((byte*)(a) + 0x4))) + 8)));
    }

    internal static unsafe void FreeTreeNode(std.mz* a, std.mx* _Pnode)
    {
        pup(((std.qb*)(a)), _Pnode);
    }

    internal static unsafe void FreeUnlinkedNode(std.kx* a, std.mx* _Newnode)
    {
        std.kw* entry = (std.kw*)((byte*)(_Newnode) + 0x10);
        nrm(((std.hu*)((byte*)(entry) + 0x4)));
        pup(((std.qb*)(a)), _Newnode);
    }

    internal static unsafe void xzv(TabWithContainer* a)
    {
        xkl(((TabsContainer*)((byte*)(a) + 0x170)), ((Tab*)(a)));
    }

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

    internal static unsafe void AddTabsContainerControl(View* a, TabsContainerControl* tabs_container_control)
    {
        // The control is added to the panel first, and then handlers (count at +0xcc) are told
        // about it, so they see it already in place.
        wxr(((cnj*)((byte*)(a) + 0x8))).Children.Add((System.Windows.UIElement)yba(tabs_container_control));
        if (*((int*)((byte*)(a) + 0xcc)) != 0)
        {
            yav(((std.avo*)((byte*)(a) + 0xa8)), tabs_container_control);
        }
    }

    internal static unsafe void RemoveTabsContainerControl(View* a, TabsContainerControl* tabs_container_control)
    {
        // Handlers are told before the control leaves the panel. Any exception from the removal is
        // swallowed, so removing a control that is not a child does not throw.
        if (*((int*)((byte*)(a) + 0xf4)) != 0)
        {
            yav(((std.avo*)((byte*)(a) + 0xd0)), tabs_container_control);
        }
        try
        {
            wxr(((cnj*)((byte*)(a) + 0x8))).Children.Remove((System.Windows.UIElement)yba(tabs_container_control));
        }
        catch (Exception)
        {
        }
    }

    internal static unsafe void yab(View* a, TabControl* tab)
    {
        // Handlers run only when some are registered. The count at +0x11c is nonzero then.
        if (*((int*)((byte*)(a) + 0x11c)) != 0)
        {
            yaw(((std.avn*)((byte*)(a) + 0xf8)), tab);
        }
    }

    internal static unsafe void yac(View* a, TabControl* tab)
    {
        if (*((int*)((byte*)(a) + 0x144)) != 0)
        {
            yaw(((std.avn*)((byte*)(a) + 0x120)), tab);
        }
    }

    internal static unsafe System.Windows.Controls.Panel GetViewPanel(View* a)
    {
        return wxr(((cnj*)((byte*)(a) + 0x8)));
    }

    internal static unsafe System.Windows.FrameworkElement GetViewElement(View* a)
    {
        return wxv(((cnl*)(a)));
    }

    internal static unsafe void SelectTabsContainerControl(View* a, TabsContainerControl* tabs_container_control)
    {
        if (yax(((boost.cmz*)((byte*)(a) + 0xc)), tabs_container_control))
        {
            return;
        }
        bool found = false;
        // Looks for the control that currently has focus among the panel's children. The current
        // slot is checked before each compare, so an empty slot never matches.
        System.Collections.IEnumerator enumerator = ((System.Collections.IEnumerator)(wxr(((cnj*)((byte*)(a) + 0x8))).Children.GetEnumerator()));
        System.IDisposable disposable = ((enumerator) as System.IDisposable);
        try
        {
            while (enumerator.MoveNext() != false)
            {
                System.Windows.UIElement element = ((System.Windows.UIElement)(enumerator.Current));
                if (*((byte*)(a) + 0xc) != (default(byte)))
                {
                    if ((object)yba(((TabsContainerControl*)((byte*)(a) + 0x10))) == (object)element)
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
        // If a previous control is recorded and either the current one is still shown or the new
        // one is that previous control, the previous one is switched off first.
        if (*((byte*)(a) + 0x58) != (default(byte)))
        {
            if (found || yax(((boost.cmz*)((byte*)(a) + 0x58)), tabs_container_control))
            {
                ybl(((TabsContainerControl*)((byte*)(a) + 0x5c)), false);
            }
        }
        // A current control that is still shown is switched off and becomes the new previous one.
        if (found != false)
        {
            ybg(((TabsContainerControl*)((byte*)(a) + 0x10)), false);
            yao(((boost.optional_detail.cnf*)((byte*)(a) + 0x58)), ((boost.optional_detail.cnf*)((byte*)(a) + 0xc)));
        }
        // The new control goes into the current slot. It is assigned over an existing value, or
        // constructed in place and marked set when the slot was empty.
        View* current_slot = ((View*)((byte*)(a) + 0xc));
        boost.cmz* current = ((boost.cmz*)(current_slot));
        if (*((byte*)(current)) != (default(byte)))
        {
            zvo(((TabsContainerControl*)((byte*)(current) + 0x4)), tabs_container_control);
        }
        else
        {
            pyr(((TabsContainerControl*)((byte*)(current) + 0x4)), tabs_container_control);
            *((sbyte*)(current)) = 1;
        }
        // A previous value equal to the new current one is dropped, so the same control is never
        // both previous and current.
        if (yay(((boost.cmz*)((byte*)(a) + 0x58)), ((boost.cmz*)(current_slot))) != false)
        {
            boost.optional_detail.cnf* previous = ((boost.optional_detail.cnf*)((byte*)(a) + 0x58));
            if (*((byte*)(previous)) != (default(byte)))
            {
                nuy(((TabsContainerControl*)((byte*)(previous) + 0x4)));
                *((sbyte*)(previous)) = (default(sbyte));
            }
        }
        // States are switched on only after both slots are final. Doing it earlier could switch on
        // a control that the steps above turn off again.
        if (*((byte*)(a) + 0x58) != (default(byte)))
        {
            ybl(((TabsContainerControl*)((byte*)(a) + 0x5c)), true);
        }
        ybg(((TabsContainerControl*)((byte*)(a) + 0x10)), true);
    }
}
