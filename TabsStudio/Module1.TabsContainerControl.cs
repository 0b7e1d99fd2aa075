/*
 * Static helpers that connect native structures to managed WPF tab objects and .NET types,
 * reaching every member through raw pointers at fixed byte offsets. Tab-group flags and settings
 * on a view go to the object that wxr returns for the view's field at offset 8. Tab-container
 * fields at offsets 8 through 64 are used to fill a panel's children, set name flags and store
 * text properties. Managed objects held by native code sit behind GCHandles stored as 32-bit
 * integers, which GetTarget reads and FreeHandle releases. The remaining helpers manage native
 * vectors (begin, end and capacity words, growing by half again), optionals flagged by their first
 * byte, and package and stream work.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1 
{
    /// <summary>
    /// Each group-flag setter and getter below passes the view's field at offset 8 to wxr. The
    /// setter and getter for a flag touch the same property on the returned object.
    /// </summary>
    internal static unsafe void SetGroupSelected(
        View* view, 
        [MarshalAs(UnmanagedType.U1)] bool selected
    )
    {
        wxr((cnj*)((nint)view + 8)).IsGroupSelected = selected;
    }

    internal static unsafe void SetGroupFocused(
        View* view, 
        [MarshalAs(UnmanagedType.U1)] bool focused
    )
    {
        wxr((cnj*)((nint)view + 8)).IsGroupFocused = focused;
    }

    internal static unsafe void SetGroupWithLastActiveDocument(
        View* view, 
        [MarshalAs(UnmanagedType.U1)] bool active
    )
    {
        wxr((cnj*)((nint)view + 8)).IsGroupWithLastActiveDocument = active;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsGroupSelected(
        View* view
    )
    {
        return wxr((cnj*)((nint)view + 8)).IsGroupSelected;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsGroupFocused(
        View* view
    )
    {
        return wxr((cnj*)((nint)view + 8)).IsGroupFocused;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsGroupWithLastActiveDocument(
        View* view
    )
    {
        return wxr((cnj*)((nint)view + 8)).IsGroupWithLastActiveDocument;
    }

    /// <summary>
    /// Both settings updates go through the same offset-8 field as the group flags and hand the
    /// native pointer on unchanged to update_settings or update_vs_settings.
    /// </summary>
    internal static unsafe void UpdateSettings(
        View* view, 
        GeneralSettings* settings
    )
    {
        wxr((cnj*)((nint)view + 8)).update_settings(settings);
    }

    internal static unsafe void UpdateVSSettings(
        View* view, 
        VSSettings* vs_settings
    )
    {
        wxr((cnj*)((nint)view + 8)).update_vs_settings(vs_settings);
    }

    /// <summary>
    /// The first byte is the has-value flag and the container is stored at offset 4. If both sides
    /// hold a value, it is assigned member-wise. If only the target holds one, nuy tears it down
    /// and the flag is cleared. If only rhs holds one, pyr builds a copy into the empty storage and
    /// the flag is set. If both are empty, nothing happens.
    /// </summary>
    internal static unsafe void AssignOptionalTabsContainer(
        boost.optional_detail.cnf* target, 
        boost.optional_detail.cnf* rhs
    )
    {
        if (*(byte*)target != 0)
        {
            if (*(byte*)rhs != 0)
            {
                AssignTabsContainer(
                    (TabsContainerControl*)((nint)target + 4), 
                    (TabsContainerControl*)((nint)rhs + 4));
                return;
            }
            else
            {
                // The flag is cleared only after nuy has run, so it never stays set for storage
                // that has already been torn down.
                nuy((TabsContainerControl*)((nint)target + 4));
                *(sbyte*)target = 0;
                return;
            }
        }
        if (*(byte*)rhs != 0)
        {
            // The flag is set only after pyr has filled the storage, so it never marks storage
            // that has not been built.
            pyr(
                (TabsContainerControl*)((nint)target + 4), 
                (TabsContainerControl*)((nint)rhs + 4));
            *(sbyte*)target = 1;
        }
    }

    /// <summary>
    /// Assigns nine fields at 8-byte steps, offsets 0 through 64, each with its own routine. It
    /// returns target so calls can be chained.
    /// </summary>
    internal static unsafe TabsContainerControl* AssignTabsContainer(
        TabsContainerControl* target, 
        TabsContainerControl* source
    )
    {
        zvz((std.qy*)target, (std.qy*)source);
        zvy((std.qx*)((nint)target + 8), (std.qx*)((nint)source + 8));
        zvx((std.qw*)((nint)target + 16), (std.qw*)((nint)source + 16));
        zvw((std.qv*)((nint)target + 24), (std.qv*)((nint)source + 24));
        zvv((std.qu*)((nint)target + 32), (std.qu*)((nint)source + 32));
        zvu((std.qt*)((nint)target + 40), (std.qt*)((nint)source + 40));
        zvt((std.qs*)((nint)target + 48), (std.qs*)((nint)source + 48));
        zvs((std.qr*)((nint)target + 56), (std.qr*)((nint)source + 56));
        zvr((std.qq*)((nint)target + 64), (std.qq*)((nint)source + 64));
        return target;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool OptionalTabsContainersEqual(
        boost.cmz* x, 
        boost.cmz* y
    )
    {
        // If exactly one side is empty, the result is false; if both are empty, it is true. After
        // the mismatch test both flags agree, so only x's flag needs checking. When both hold
        // values, TabsContainersEqual decides.
        byte hasValue = *(byte*)x;
        bool firstEmpty = hasValue == 0;
        bool secondEmpty = *(byte*)y == 0;
        if (firstEmpty != secondEmpty)
        {
            return false;
        }
        if (hasValue == 0)
        {
            return true;
        }
        return TabsContainersEqual(
            (TabsContainerControl*)((nint)x + 4), 
            (TabsContainerControl*)((nint)y + 4));
    }

    /// <summary>
    /// Compares the objects that yck returns for the two containers by reference. Two containers
    /// are equal only when they yield the same instance, not when their contents match.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TabsContainersEqual(
        TabsContainerControl* container, 
        TabsContainerControl* other
    )
    {
        return (object)yck((pl*)container) == (object)yck((pl*)other);
    }

    internal static unsafe TabsStudio.Tab GetTab(
        TabsContainerControl* container
    )
    {
        return yck((pl*)container);
    }

    /// <summary>
    /// Rebuilds the panel held at offset 8 from scratch. It sets the title and the four name flags,
    /// then adds children in a fixed order: the element at offset 64, one element per control, the
    /// preview button at 48 and the close button at 56.
    /// </summary>
    internal static unsafe void SetupTabsContainer(
        TabsContainerControl* container, 
        std.ia* title, 
        std.cqq* controls, 
        [MarshalAs(UnmanagedType.U1)] bool read_only, 
        [MarshalAs(UnmanagedType.U1)] bool modified, 
        [MarshalAs(UnmanagedType.U1)] bool executing, 
        [MarshalAs(UnmanagedType.U1)] bool debugging, 
        [MarshalAs(UnmanagedType.U1)] bool is_document
    )
    {
        yzh(
            title, 
            yce((po*)((nint)container + 16)));
        // Clearing first lets the method run again on the same container without adding an element
        // that is already a child of the panel.
        ycg((pm*)((nint)container + 8)).Children.Clear();
        ybr((pu*)((nint)container + 64)).IsNameReadOnly = read_only;
        ybr((pu*)((nint)container + 64)).IsNameModified = modified;
        ybr((pu*)((nint)container + 64)).IsNameExecuting = executing;
        ybr((pu*)((nint)container + 64)).IsNameDebugging = debugging;
        int node;
        // The controls vector is empty when its begin word equals its end word at offset 4.
        // IsMultiExtensions is true only when there is at least one control.
        bool hasControls = *(int*)controls != *(int*)((nint)controls + 4);
        ycj((pl*)container).IsMultiExtensions = hasControls;
        ycj((pl*)container).IsDocument = is_document;
        ycg((pm*)((nint)container + 8)).Children.Add(
            (System.Windows.UIElement)ybs((pu*)((nint)container + 64)));
        // Walks the controls from begin to end in 48-byte steps and passes each element's address
        // as an int. For example, with begin 1000 and end 1096, two elements are added, for the
        // controls at 1000 and 1048.
        node = *(int*)controls;
        while (node != *(int*)((nint)controls + 4))
        {
            ycg((pm*)((nint)container + 8)).Children.Add(
                (System.Windows.UIElement)GetTabExtensionElement(node));
            node = node + 48;
        }
        // The preview and close buttons are added last, so they follow the name element and every
        // control element in Children.
        ycg((pm*)((nint)container + 8)).Children.Add(
            (System.Windows.UIElement)ybw((ps*)((nint)container + 48)));
        ycg((pm*)((nint)container + 8)).Children.Add(
            (System.Windows.UIElement)ybu((pt*)((nint)container + 56)));
    }

    /// <summary>
    /// Performs the same title update as the first step of SetupTabsContainer, without touching the
    /// panel's children.
    /// </summary>
    internal static unsafe void SetTitle(
        TabsContainerControl* container, 
        std.ia* title
    )
    {
        yzh(
            title, 
            yce((po*)((nint)container + 16)));
    }

    /// <summary>
    /// Remove matches by instance. The element GetTabExtensionElement returns here must be the one
    /// SetupTabsContainer added for this control, or it will not leave the panel.
    /// </summary>
    internal static unsafe void RemoveTabControl(
        TabsContainerControl* container, 
        TabControl* control
    )
    {
        ycg((pm*)((nint)container + 8)).Children.Remove(
            (System.Windows.UIElement)GetTabExtensionElement(control));
    }

    /// <summary>
    /// This and GetCloseTabButton return the same objects that SetupTabsContainer places at the end
    /// of the panel.
    /// </summary>
    internal static unsafe TabsStudio.OpenPreviewTabButton GetOpenPreviewTabButton(
        TabsContainerControl* container
    )
    {
        return ybw((ps*)((nint)container + 48));
    }

    internal static unsafe TabsStudio.CloseTabButton GetCloseTabButton(
        TabsContainerControl* container
    )
    {
        return ybu((pt*)((nint)container + 56));
    }

    internal static unsafe void SetTabSelected(
        TabsContainerControl* container, 
        [MarshalAs(UnmanagedType.U1)] bool selected
    )
    {
        ycj((pl*)container).IsTabSelected = selected;
    }

    /// <summary>
    /// Each of the four name setters changes one flag on the element at offset 64. They are the
    /// same flags that SetupTabsContainer sets together.
    /// </summary>
    internal static unsafe void SetNameReadOnly(
        TabsContainerControl* container, 
        [MarshalAs(UnmanagedType.U1)] bool read_only
    )
    {
        ybr((pu*)((nint)container + 64)).IsNameReadOnly = read_only;
    }

    internal static unsafe void SetNameExecuting(
        TabsContainerControl* container, 
        [MarshalAs(UnmanagedType.U1)] bool executing
    )
    {
        ybr((pu*)((nint)container + 64)).IsNameExecuting = executing;
    }

    internal static unsafe void SetNameDebugging(
        TabsContainerControl* container, 
        [MarshalAs(UnmanagedType.U1)] bool debugging
    )
    {
        ybr((pu*)((nint)container + 64)).IsNameDebugging = debugging;
    }

    internal static unsafe void SetNameModified(
        TabsContainerControl* container, 
        [MarshalAs(UnmanagedType.U1)] bool modified
    )
    {
        ybr((pu*)((nint)container + 64)).IsNameModified = modified;
    }

    internal static unsafe void SetPreviouslySelectedTab(
        TabsContainerControl* container, 
        [MarshalAs(UnmanagedType.U1)] bool selected
    )
    {
        ycj((pl*)container).IsPreviouslySelectedTab = selected;
    }

    internal static unsafe void SetPreviewTab(
        TabsContainerControl* container, 
        [MarshalAs(UnmanagedType.U1)] bool value
    )
    {
        ycj((pl*)container).IsPreviewTab = value;
    }

    /// <summary>
    /// pml turns the native string into a managed string before it is stored. SetProjectName below
    /// works the same way.
    /// </summary>
    internal static unsafe void SetTabName(
        TabsContainerControl* container, 
        std.ia* name
    )
    {
        ycj((pl*)container).TabName = pml(name);
    }

    /// <summary>
    /// An empty optional (first byte zero) sets TabExtensions to null rather than to an empty
    /// string. A present value is read from offset 4.
    /// </summary>
    internal static unsafe void SetTabExtensions(
        TabsContainerControl* container, 
        boost.hs* extensions
    )
    {
        string native_string;
        if (*(byte*)extensions != 0)
        {
            native_string = pml(
                (std.ia*)((nint)extensions + 4));
        }
        else
        {
            native_string = null;
        }
        ycj((pl*)container).TabExtensions = native_string;
    }

    internal static unsafe void SetProjectName(
        TabsContainerControl* container, 
        std.ia* name
    )
    {
        ycj((pl*)container).ProjectName = pml(name);
    }

    /// <summary>
    /// Handles the optional the same way as SetTabExtensions and stores the result in Paths.
    /// </summary>
    internal static unsafe void SetPaths(
        TabsContainerControl* container, 
        boost.hs* paths
    )
    {
        string native_string;
        if (*(byte*)paths != 0)
        {
            native_string = pml(
                (std.ia*)((nint)paths + 4));
        }
        else
        {
            native_string = null;
        }
        ycj((pl*)container).Paths = native_string;
    }

    /// <summary>
    /// Each GetTarget overload reads a GCHandle stored as a 32-bit integer in the first word of the
    /// handle and casts its Target to the expected type. A Target of any other type throws
    /// InvalidCastException.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe TabsStudio.TabNameModificationMarker GetTarget(
        cti* handle
    )
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)handle));
        return (TabsStudio.TabNameModificationMarker)gcHandle.Target;
    }

    /// <summary>
    /// Each FreeHandle overload frees the GCHandle and writes 0 back, so the freed handle value is
    /// not left in the slot.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeHandle(
        cti* handle
    )
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)handle));
        gcHandle.Free();
        *(int*)handle = 0;
    }

    [SecuritySafeCritical]
    internal static unsafe TabsStudio.TabNameReadOnlyImage GetTarget(
        ctj* handle
    )
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)handle));
        return (TabsStudio.TabNameReadOnlyImage)gcHandle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeHandle(
        ctj* handle
    )
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)handle));
        gcHandle.Free();
        *(int*)handle = 0;
    }

    [SecuritySafeCritical]
    internal static unsafe TabsStudio.TabNameExecutingDebuggingImage GetTarget(
        ctk* handle
    )
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)handle));
        return (TabsStudio.TabNameExecutingDebuggingImage)gcHandle.Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeHandle(
        ctk* handle
    )
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)handle));
        gcHandle.Free();
        *(int*)handle = 0;
    }

    [SecuritySafeCritical]
    internal static unsafe TabsStudio.OpenPreviewTabButton GetTarget(
        ctl* handle
    )
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)handle));
        return (TabsStudio.OpenPreviewTabButton)gcHandle.Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeHandle(
        ctl* handle
    )
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)handle));
        gcHandle.Free();
        *(int*)handle = 0;
    }

    [SecuritySafeCritical]
    internal static unsafe TabsStudio.CloseTabButton GetTarget(
        ctm* handle
    )
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)handle));
        return (TabsStudio.CloseTabButton)gcHandle.Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeHandle(
        ctm* handle
    )
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)handle));
        gcHandle.Free();
        *(int*)handle = 0;
    }

    [SecuritySafeCritical]
    internal static unsafe TabsStudio.TabNameGroup GetTarget(
        ctn* handle
    )
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)handle));
        return (TabsStudio.TabNameGroup)gcHandle.Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeHandle(
        ctn* handle
    )
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)handle));
        gcHandle.Free();
        *(int*)handle = 0;
    }

    /// <summary>
    /// Runs the cleanup routine yer on the object, then frees its 8 bytes only when bit 0 of flags
    /// is set. With flags 0 the memory stays allocated. The pointer is returned either way. The
    /// following overloads follow the same pattern, each with its own cleanup routine.
    /// </summary>
    internal static unsafe void* DestroyHandleObject(
        pu.coj* handle, 
        uint flags
    )
    {
        yer(handle);
        if ((flags & 1u) != 0u)
        {
            delete((void*)handle, 8u);
        }
        return (void*)handle;
    }

    internal static unsafe void* DestroyHandleObject(
        pt.cok* handle, 
        uint flags
    )
    {
        yes(handle);
        if ((flags & 1u) != 0u)
        {
            delete((void*)handle, 8u);
        }
        return (void*)handle;
    }

    internal static unsafe void* DestroyHandleObject(
        ps.col* handle, 
        uint flags
    )
    {
        yet(handle);
        if ((flags & 1u) != 0u)
        {
            delete((void*)handle, 8u);
        }
        return (void*)handle;
    }

    internal static unsafe void* DestroyHandleObject(
        pr.com* handle, 
        uint flags
    )
    {
        yeu(handle);
        if ((flags & 1u) != 0u)
        {
            delete((void*)handle, 8u);
        }
        return (void*)handle;
    }

    internal static unsafe void* DestroyHandleObject(
        pq.con* handle, 
        uint flags
    )
    {
        yev(handle);
        if ((flags & 1u) != 0u)
        {
            delete((void*)handle, 8u);
        }
        return (void*)handle;
    }

    internal static unsafe void* DestroyHandleObject(
        pp.coo* handle, 
        uint flags
    )
    {
        yew(handle);
        if ((flags & 1u) != 0u)
        {
            delete((void*)handle, 8u);
        }
        return (void*)handle;
    }

    internal static unsafe void* DestroyHandleObject(
        po.cop* handle, 
        uint flags
    )
    {
        yex(handle);
        if ((flags & 1u) != 0u)
        {
            delete((void*)handle, 8u);
        }
        return (void*)handle;
    }

    internal static unsafe void* DestroyHandleObject(
        pm.coq* handle, 
        uint flags
    )
    {
        yey(handle);
        if ((flags & 1u) != 0u)
        {
            delete((void*)handle, 8u);
        }
        return (void*)handle;
    }

    internal static unsafe void* DestroyHandleObject(
        pl.cor* handle, 
        uint flags
    )
    {
        yez(handle);
        if ((flags & 1u) != 0u)
        {
            delete((void*)handle, 8u);
        }
        return (void*)handle;
    }

    /// <summary>
    /// Reads the owned object pointer from offset 12 of the resource. A null pointer means nothing
    /// is owned, and the call does nothing. Otherwise it runs the cleanup for that type (yez, as
    /// DestroyHandleObject does) and frees 8 bytes. The overloads below differ only in the cleanup
    /// routine.
    /// </summary>
    internal static unsafe void DeleteResource(
        std.cto* resource
    )
    {
        pl.cor* ptr = (pl.cor*)(*(int*)((nint)resource + 12));
        if (ptr != null)
        {
            yez(ptr);
            delete((void*)ptr, 8u);
        }
    }

    internal static unsafe void DeleteResource(
        std.ctp* resource
    )
    {
        pm.coq* ptr = (pm.coq*)(*(int*)((nint)resource + 12));
        if (ptr != null)
        {
            yey(ptr);
            delete((void*)ptr, 8u);
        }
    }

    internal static unsafe void DeleteResource(
        std.ctq* resource
    )
    {
        po.cop* ptr = (po.cop*)(*(int*)((nint)resource + 12));
        if (ptr != null)
        {
            yex(ptr);
            delete((void*)ptr, 8u);
        }
    }

    internal static unsafe void DeleteResource(
        std.ctr* resource
    )
    {
        pp.coo* ptr = (pp.coo*)(*(int*)((nint)resource + 12));
        if (ptr != null)
        {
            yew(ptr);
            delete((void*)ptr, 8u);
        }
    }

    internal static unsafe void DeleteResource(
        std.cts* resource
    )
    {
        pq.con* ptr = (pq.con*)(*(int*)((nint)resource + 12));
        if (ptr != null)
        {
            yev(ptr);
            delete((void*)ptr, 8u);
        }
    }

    internal static unsafe void DeleteResource(
        std.ctt* resource
    )
    {
        pr.com* ptr = (pr.com*)(*(int*)((nint)resource + 12));
        if (ptr != null)
        {
            yeu(ptr);
            delete((void*)ptr, 8u);
        }
    }

    internal static unsafe void DeleteResource(
        std.ctu* resource
    )
    {
        ps.col* ptr = (ps.col*)(*(int*)((nint)resource + 12));
        if (ptr != null)
        {
            yet(ptr);
            delete((void*)ptr, 8u);
        }
    }

    internal static unsafe void DeleteResource(
        std.ctv* resource
    )
    {
        pt.cok* ptr = (pt.cok*)(*(int*)((nint)resource + 12));
        if (ptr != null)
        {
            yes(ptr);
            delete((void*)ptr, 8u);
        }
    }

    internal static unsafe void DeleteResource(
        std.ctw* resource
    )
    {
        pu.coj* ptr = (pu.coj*)(*(int*)((nint)resource + 12));
        if (ptr != null)
        {
            yer(ptr);
            delete((void*)ptr, 8u);
        }
    }

    internal static unsafe void ReleaseResource(
        std.cto* resource
    )
    {
    }

    internal static unsafe void ReleaseResource(
        std.ctp* resource
    )
    {
    }

    internal static unsafe void ReleaseResource(
        std.ctq* resource
    )
    {
    }

    internal static unsafe void ReleaseResource(
        std.ctr* resource
    )
    {
    }

    internal static unsafe void ReleaseResource(
        std.cts* resource
    )
    {
    }

    internal static unsafe void ReleaseResource(
        std.ctt* resource
    )
    {
    }

    internal static unsafe void ReleaseResource(
        std.ctu* resource
    )
    {
    }

    internal static unsafe void ReleaseResource(
        std.ctv* resource
    )
    {
    }

    internal static unsafe void ReleaseResource(
        std.ctw* resource
    )
    {
    }

    /// <summary>
    /// Copies from source's current position to its end in 4096-byte chunks. Only the bytes
    /// actually read are written, so a final read of 100 bytes writes 100 bytes, not 4096. Neither
    /// stream is flushed, closed or rewound.
    /// </summary>
    internal static void CopyStream(
        Stream source, 
        Stream dest
    )
    {
        byte[] buffer = new byte[4096];
        while (true) 
        {
            int read = source.Read(buffer, 0, buffer.Length);
            // A read count of zero marks the end of the stream. Testing <= also stops on any
            // non-positive count.
            if (read <= 0)
            {
                break;
            }
            dest.Write(buffer, 0, read);
        }
    }

    /// <summary>
    /// Scans every part in turn. The == operator on Uri compares values rather than references.
    /// ygc(path) is evaluated again for each part.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ContainsPartUri(
        ZipPackage* package, 
        RelativePath* path
    )
    {
        IEnumerator<System.IO.Packaging.PackagePart> item = tbb((bmg*)package).GetParts().GetEnumerator();
        // The finally block disposes the enumerator even when the loop returns early on a match.
        try
        {
            while (item.MoveNext())
            {
                System.IO.Packaging.PackagePart part = item.Current;
                if (part.Uri == ygc(path))
                {
                    return true;
                }
            }
        }
        finally
        {
            if (item != null)
            {
                item.Dispose();
            }
        }
        return false;
    }

    /// <summary>
    /// Performs the same scan as ContainsPartUri, but each part is tested with yge instead of a Uri
    /// comparison.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ContainsMatchingPart(
        ZipPackage* package, 
        RelativePath* path
    )
    {
        IEnumerator<System.IO.Packaging.PackagePart> item = tbb((bmg*)package).GetParts().GetEnumerator();
        try
        {
            while (item.MoveNext())
            {
                System.IO.Packaging.PackagePart part = item.Current;
                if (yge(part, path))
                {
                    return true;
                }
            }
        }
        finally
        {
            if (item != null)
            {
                item.Dispose();
            }
        }
        return false;
    }

    [SecuritySafeCritical]
    internal static unsafe Stream GetTarget(
        cuf* handle
    )
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)handle));
        return (Stream)gcHandle.Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeHandle(
        cuf* handle
    )
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)handle));
        gcHandle.Free();
        *(int*)handle = 0;
    }

    /// <summary>
    /// Passing the package already held does nothing, which keeps it from being disposed and then
    /// stored again. Otherwise a present old package is disposed before the new one is stored. A
    /// null _new_ptr disposes the old package and leaves the handle's target null.
    /// </summary>
    internal static unsafe void ResetPackage(
        msclr.bmc* root, 
        System.IO.Packaging.Package _new_ptr
    )
    {
        if ((object)tbb((bmg*)root) != (object)_new_ptr)
        {
            int num;
            if ((object)tbb((bmg*)root) == null)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            if (num != 0)
            {
                IDisposable disposable = tbb((bmg*)root);
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            SetPackageTarget((bmg*)root, _new_ptr);
        }
    }

    /// <summary>
    /// Changes the Target of the existing GCHandle in place instead of allocating a new handle, so
    /// the handle value stored in root stays the same.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe bmg* SetPackageTarget(
        bmg* root, 
        System.IO.Packaging.Package package
    )
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)root));
        gcHandle.Target = package;
        return root;
    }

    [SecuritySafeCritical]
    internal static unsafe System.Text.RegularExpressions.Regex GetTarget(
        cug* handle
    )
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)handle));
        return (System.Text.RegularExpressions.Regex)gcHandle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeHandle(
        cug* handle
    )
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)handle));
        gcHandle.Free();
        *(int*)handle = 0;
    }

    /// <summary>
    /// Follows the same destroy-then-optionally-free pattern as the overloads above, using yhg as
    /// the cleanup routine.
    /// </summary>
    internal static unsafe void* DestroyHandleObject(
        pv.coi* handle, 
        uint flags
    )
    {
        yhg(handle);
        if ((flags & 1u) != 0u)
        {
            delete((void*)handle, 8u);
        }
        return (void*)handle;
    }

    /// <summary>
    /// Frees the object at offset 12 through yhg, in the same way as the DeleteResource overloads
    /// above.
    /// </summary>
    internal static unsafe void DeleteResource(
        std.cuh* resource
    )
    {
        pv.coi* ptr = (pv.coi*)(*(int*)((nint)resource + 12));
        if (ptr != null)
        {
            yhg(ptr);
            delete((void*)ptr, 8u);
        }
    }

    internal static unsafe void ReleaseResource(
        std.cuh* resource
    )
    {
    }

    /// <summary>
    /// The vector is read as three words: begin at 0, end of the used elements at 4 and end of
    /// capacity at 8, with 96-byte elements. If end and capacity differ, zwl builds the value in
    /// place at end and end moves forward 96 bytes. Otherwise yhu is called with the same position
    /// and value.
    /// </summary>
    internal static unsafe void PushBackFindFileData(
        std.buv* vector, 
        FindFileData* value
    )
    {
        uint last = (uint)(*(int*)((nint)vector + 4));
        int hasCapacity;
        if (*(int*)((nint)vector + 8) == (int)last)
        {
            hasCapacity = 0;
        }
        else
        {
            hasCapacity = 1;
        }
        if (hasCapacity != 0)
        {
            zwl(last, value);
            *(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 96;
            return;
        }
        yhu(vector, last, value);
    }

    /// <summary>
    /// All three words are zeroed first, so a zero capacity leaves an empty vector and returns
    /// false. 44739242 is uint.MaxValue / 96 rounded down, and larger counts go to yhs before
    /// allocating. On success, begin and end point at the buffer and capacity end is buffer plus
    /// count times 96; for example, a buffer at 4000 with 10 elements gives 4960.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AllocateFindFileDataBuffer(
        std.buv* vector, 
        uint _Newcapacity
    )
    {
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        if (_Newcapacity == 0u)
        {
            return false;
        }
        if (_Newcapacity > 44739242u)
        {
            yhs();
        }
        FindFileData* buffer = AllocateFindFileData(
            (std.bvc*)vector, 
            _Newcapacity);
        *(int*)vector = (int)buffer;
        *(int*)((nint)vector + 4) = (int)buffer;
        *(int*)((nint)vector + 8) = (int)((int)_Newcapacity * 96 + (nint)buffer);
        return true;
    }

    /// <summary>
    /// The first byte is the flag and the string is stored at offset 4. An existing value is
    /// assigned over with zsk. For an empty optional, ztl builds the storage and only then is the
    /// flag set.
    /// </summary>
    internal static unsafe void AssignOptionalFileName(
        boost.optional_detail.bvf* optional, 
        FileName* val
    )
    {
        boost.optional_detail.bvf* storage = (boost.optional_detail.bvf*)((nint)optional + 4);
        byte hasValue = *(byte*)optional;
        if (hasValue != 0)
        {
            zsk((std.ia*)storage, (std.ia*)val);
            return;
        }
        ztl((std.ia*)storage, (std.ia*)val);
        *(sbyte*)optional = 1;
    }

    internal static unsafe FindFileData* AllocateFindFileData(
        std.bvc* allocator, 
        uint _Count
    )
    {
        uint num = _Count * 96u;
        if (44739242u < _Count)
        {
            num = uint.MaxValue;
        }
        else if (num < 4096u)
        {
            if (num == 0u)
            {
                return null;
            }
            return (FindFileData*)@new(num);
        }
        return (FindFileData*)AllocateLargeBlock(num);
    }

    /// <summary>
    /// Current capacity is (capacity end minus begin) divided by 96, and the new capacity is that
    /// value plus half of it, but never less than _Newsize. If adding the half would pass 44739242
    /// elements, _Newsize is returned as is. For example, capacity 10 gives 15, so _Newsize 12
    /// yields 15 and _Newsize 20 yields 20.
    /// </summary>
    internal static unsafe uint CalculateFindFileDataGrowth(
        std.buv* vector, 
        uint _Newsize
    )
    {
        uint num = (uint)((*(int*)((nint)vector + 8) - *(int*)vector) / 96);
        uint num2 = num >> 1;
        if (num > 44739242u - num2)
        {
            return _Newsize;
        }
        uint num3 = num2 + num;
        uint result2;
        if (num3 >= _Newsize)
        {
            result2 = num3;
        }
        else
        {
            result2 = _Newsize;
        }
        return result2;
    }

    /// <summary>
    /// Runs ucq on each 96-byte element from begin to end. An empty vector, where begin equals end,
    /// runs nothing. The buffer is not freed and the end word is not reset.
    /// </summary>
    internal static unsafe void DestroyStreamFiles(
        std.cuj* vector
    )
    {
        FindFileData* ptr2;
        FindFileData* ptr = (FindFileData*)(*(int*)((nint)vector + 4));
        ptr2 = (FindFileData*)(*(int*)vector);
        if ((nint)ptr2 != (nint)ptr)
        {
            do
            {
                ucq(ptr2);
                ptr2 = (FindFileData*)((nint)ptr2 + 96);
            }
            while ((nint)ptr2 != (nint)ptr);
        }
    }

    /// <summary>
    /// Returns null when the optional flag is clear. Otherwise it builds a Version from the string
    /// at offset 96, so text that Version cannot parse throws instead of yielding null.
    /// </summary>
    internal static unsafe Version GetVersion(
        boost.bwu* info
    )
    {
        Version result = null;
        if (*(byte*)info != 0)
        {
            result = new Version(pml(
                (std.ia*)((nint)info + 96)));
        }
        return result;
    }

    /// <summary>
    /// Performs the same in-place append as PushBackFindFileData, but with 84-byte elements, yiz to
    /// build the element and yit when there is no room.
    /// </summary>
    internal static unsafe void PushBackAddinInfo(
        std.bwm* vector, 
        boost.bwj* val
    )
    {
        uint last = (uint)(*(int*)((nint)vector + 4));
        int hasCapacity;
        if (*(int*)((nint)vector + 8) == (int)last)
        {
            hasCapacity = 0;
        }
        else
        {
            hasCapacity = 1;
        }
        if (hasCapacity != 0)
        {
            yiz(last, val);
            *(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 84;
            return;
        }
        yit(vector, last, val);
    }

    /// <summary>
    /// Takes over _Right's three words and zeroes them, so only vector refers to the buffer
    /// afterwards and _Right is left as an empty vector.
    /// </summary>
    internal static unsafe std.bwm* MoveAddinInfoVector(
        std.bwm* vector, 
        std.bwm* _Right
    )
    {
        *(int*)vector = *(int*)_Right;
        *(int*)((nint)vector + 4) = *(int*)((nint)_Right + 4);
        *(int*)((nint)vector + 8) = *(int*)((nint)_Right + 8);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        *(int*)((nint)_Right + 8) = 0;
        return vector;
    }

    /// <summary>
    /// Performs the same append pattern with 504-byte elements, using ujg to build in place and yiu
    /// when capacity is used up.
    /// </summary>
    internal static unsafe void PushBackTriplet(
        std.bwn* vector, 
        AddinUpdateResolver.Triplet* val
    )
    {
        uint last = (uint)(*(int*)((nint)vector + 4));
        int hasCapacity;
        if (*(int*)((nint)vector + 8) == (int)last)
        {
            hasCapacity = 0;
        }
        else
        {
            hasCapacity = 1;
        }
        if (hasCapacity != 0)
        {
            ujg(last, val);
            *(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 504;
            return;
        }
        yiu(vector, last, val);
    }

    /// <summary>
    /// Assigns three members in order: the string at 0 with nqf, the optional path at 24, and the
    /// AddinInfo at 40 with zva. It returns target for chaining.
    /// </summary>
    internal static unsafe AddinUpdateResolver.StartupInfo* AssignStartupInfo(
        AddinUpdateResolver.StartupInfo* target, 
        AddinUpdateResolver.StartupInfo* source
    )
    {
        nqf(
            (std.ia*)target, 
            (std.ia*)source);
        AssignOptionalRelativePath(
            (boost.optional_detail.lr*)((nint)target + 24), 
            (boost.optional_detail.lr*)((nint)source + 24));
        zva(
            (AddinInfo*)((nint)target + 40), 
            (AddinInfo*)((nint)source + 40));
        return target;
    }

    /// <summary>
    /// Follows the same four cases as AssignOptionalTabsContainer, with nze tearing down and qkb
    /// building the path stored at offset 4.
    /// </summary>
    internal static unsafe void AssignOptionalRelativePath(
        boost.optional_detail.lr* optional, 
        boost.optional_detail.lr* rhs
    )
    {
        byte hasValue = *(byte*)optional;
        if (hasValue != 0)
        {
            if (*(byte*)rhs != 0)
            {
                AssignRelativePath(
                    (std.qp*)((nint)optional + 4), 
                    (std.qp*)((nint)rhs + 4));
                return;
            }
            nze((std.qp*)((nint)optional + 4));
            *(sbyte*)optional = 0;
            return;
        }
        if (*(byte*)rhs != 0)
        {
            qkb(
                (std.qp*)((nint)optional + 4), 
                (std.qp*)((nint)rhs + 4));
            *(sbyte*)optional = 1;
        }
    }

    /// <summary>
    /// Assigning a path to itself returns it unchanged. Otherwise the begin and end words of _Right
    /// are passed to yja as a forward-iterator range.
    /// </summary>
    internal static unsafe std.qp* AssignRelativePath(
        std.qp* path, 
        std.qp* _Right
    )
    {
        if ((nint)path != (nint)_Right)
        {
            std.forward_iterator_tag tag = default(std.forward_iterator_tag);
            yja(
                path, 
                *(int*)_Right, 
                *(int*)((nint)_Right + 4), 
                tag);
        }
        return path;
    }

    /// <summary>
    /// Uses the same half-again growth as CalculateFindFileDataGrowth, but for 84-byte elements;
    /// 51130563 is uint.MaxValue / 84 rounded down. For example, capacity 8 gives 12.
    /// </summary>
    internal static unsafe uint CalculateAddinInfoGrowth(
        std.bwm* vector, 
        uint _Newsize
    )
    {
        uint num = (uint)((*(int*)((nint)vector + 8) - *(int*)vector) / 84);
        uint num2 = num >> 1;
        if (num > 51130563u - num2)
        {
            return _Newsize;
        }
        uint num3 = num2 + num;
        uint result2;
        if (num3 >= _Newsize)
        {
            result2 = num3;
        }
        else
        {
            result2 = _Newsize;
        }
        return result2;
    }

    /// <summary>
    /// Applies the same growth rule to 504-byte elements, with a limit of 8521760, which is
    /// uint.MaxValue / 504 rounded down. Capacity 4 gives 6. Capacity 1 gives 1 because half of 1
    /// rounds to 0, so a _Newsize of 2 decides the result.
    /// </summary>
    internal static unsafe uint CalculateTripletGrowth(
        std.bwn* vector, 
        uint _Newsize
    )
    {
        uint num = (uint)((*(int*)((nint)vector + 8) - *(int*)vector) / 504);
        uint num2 = num >> 1;
        if (num > 8521760u - num2)
        {
            return _Newsize;
        }
        uint num3 = num2 + num;
        uint result2;
        if (num3 >= _Newsize)
        {
            result2 = num3;
        }
        else
        {
            result2 = _Newsize;
        }
        return result2;
    }

    /// <summary>
    /// The first word holds the which value. A negative value encodes an index as -1 minus which,
    /// so -3 decodes to 2, while 0 and positive values are used as they are. Both the raw and
    /// decoded values go to MoveIntoAlternative, together with the storage at offset 4 and default
    /// tag and fallback instances.
    /// </summary>
    internal static unsafe void ApplyMoveVisitor(
        boost.bwj* variant, 
        boost.detail.variant.move_into* visitor
    )
    {
        int which = *(int*)variant;
        int num;
        if (which < 0)
        {
            num = -1 - which;
        }
        else
        {
            num = which;
        }
        boost.bwj.has_fallback_type_ fallback = default(boost.bwj.has_fallback_type_);
        boost.mpl.cd tag = default(boost.mpl.cd);
        MoveIntoAlternative(
            which, 
            num, 
            visitor, 
            (void*)((nint)variant + 4), 
            tag, 
            fallback, 
            0, 
            0);
    }

    /// <summary>
    /// Copies the word at offset 4 of source into result and returns result. MakeIterator does the
    /// same with the word at offset 0.
    /// </summary>
    internal static unsafe std.bwd* MakeIteratorFromSecond(
        std.bvq* source, 
        std.bwd* result
    )
    {
        *(int*)result = *(int*)((nint)source + 4);
        return result;
    }

    internal static unsafe std.bwd* MakeIterator(
        std.bvq* source, 
        std.bwd* result
    )
    {
        *(int*)result = *(int*)source;
        return result;
    }
}
