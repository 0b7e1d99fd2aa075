/*
 * Links natively laid-out structures to managed objects, and keeps 32-bit vectors of window and
 * group records. Many structures store a GCHandle value in their first 4-byte word. An Init or
 * Alloc call must store that handle before any get or set decodes it; set changes the target in
 * place, and Free releases the handle and zeroes the word. Vectors use three words, first, last
 * and end of storage, at offsets 0, 4 and 8: Buy sets them up, push-back either fills the slot at
 * last or hands the full case on, grow-to picks 1.5 times the capacity, and the allocators send
 * requests of 4096 bytes or more to AllocateLargeBlock. Other helpers search the WPF visual tree
 * for dock targets, pass project items to a directory, take and release a critical section stored
 * at offset 28, and wrap document save, dirty and read-only queries, each with its own exception
 * handling.
 */
#pragma warning disable 1591

namespace TabsStudio
{

  internal partial class Module1
  {
    /// <summary>
    /// Reads the 32-bit handle value from the first word of self, turns it back into a GCHandle and
    /// casts its target. InitTabsUserControlRoot must have set up self, and the handle must not
    /// have been freed. A null target comes back as null, and a target of any other type makes the
    /// cast throw InvalidCastException.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::TabsStudio.ITabsUserControl TabsUserControlFromRoot(bjr* self)
    {
      global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(new global::System.IntPtr(*(int*)self));
      return (global::TabsStudio.ITabsUserControl)handle.Target;
    }

    /// <summary>
    /// Changes the target of the existing handle instead of allocating a new one, so the handle
    /// value stored in self stays the same. Any other holder of that value sees the new control.
    /// Returns self so calls can be chained.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough, global::System.Security.SecurityCritical]
    internal static unsafe bjr* SetTabsUserControl(bjr* self, global::TabsStudio.ITabsUserControl t)
    {
      global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(new global::System.IntPtr(*(int*)self));
      handle.Target = t;
      return self;
    }

    /// <summary>
    /// Frees the handle, then zeroes the word so no released handle value is left in it. Free each
    /// root once; after that, get and set on it are invalid until it is initialized again.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough, global::System.Security.SecurityCritical]
    internal static unsafe void FreeTabsUserControlRoot(bjr* self)
    {
      global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(new global::System.IntPtr(*(int*)self));
      handle.Free();
      *(int*)self = 0;
    }

    /// <summary>
    /// Copy-initializes self from r by allocating a new handle to the same target. The two roots
    /// then share the object but not the handle, so each must be freed on its own, and freeing r
    /// afterwards still leaves self's target reachable.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe bjr* InitTabsUserControlRoot(bjr* self, bjr* r)
    {
      global::System.Runtime.InteropServices.GCHandle source = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(new global::System.IntPtr(*(int*)r));
      global::System.IntPtr copy = global::System.Runtime.InteropServices.GCHandle.ToIntPtr(global::System.Runtime.InteropServices.GCHandle.Alloc(source.Target));
      *(int*)self = copy.ToInt32();
      return self;
    }

    /// <summary>
    /// Starts a root with a new normal handle whose target is null. This must run before any get or
    /// set on self, because those calls decode whatever value sits in the first word.
    /// </summary>
    [global::System.Security.SecuritySafeCritical, global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe bjr* InitTabsUserControlRoot(bjr* self)
    {
      global::System.IntPtr handle = global::System.Runtime.InteropServices.GCHandle.ToIntPtr(global::System.Runtime.InteropServices.GCHandle.Alloc(null));
      *(int*)self = handle.ToInt32();
      return self;
    }

    /// <summary>
    /// Decodes the handle the same way as TabsUserControlFromRoot, for a root whose target is an
    /// EnvDTE.Window.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::EnvDTE.Window WindowFromRoot(bga* self)
    {
      global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(new global::System.IntPtr(*(int*)self));
      return (global::EnvDTE.Window)handle.Target;
    }

    /// <summary>
    /// Points the window root's existing handle at t; the handle value in self is unchanged.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough, global::System.Security.SecurityCritical]
    internal static unsafe bga* SetWindow(bga* self, global::EnvDTE.Window t)
    {
      global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(new global::System.IntPtr(*(int*)self));
      handle.Target = t;
      return self;
    }

    /// <summary>
    /// Allocates the window root's handle with a null target, which SetWindow can fill in later.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough, global::System.Security.SecuritySafeCritical]
    internal static unsafe bga* InitWindowRoot(bga* self)
    {
      global::System.IntPtr handle = global::System.Runtime.InteropServices.GCHandle.ToIntPtr(global::System.Runtime.InteropServices.GCHandle.Alloc(null));
      *(int*)self = handle.ToInt32();
      return self;
    }

    /// <summary>
    /// Forwards the range _First.._Last to sos, together with self viewed as bjs.
    /// </summary>
    internal static unsafe void DestroyToolWindowInfos(std.bjq* self, TabsToolWindows.ToolWindowInfo* _First, TabsToolWindows.ToolWindowInfo* _Last)
      { global::TabsStudio.Module1.sos(_First, _Last, (std.bjs*)self); }

    /// <summary>
    /// Chooses a new capacity for the 8-byte ToolWindowInfo vector: 1.5 times the current capacity,
    /// or _Newsize if that is larger. Capacity is the span from the first word to the
    /// end-of-storage word at offset 8, shifted right by 3. Example: 80 bytes of storage gives
    /// capacity 10, half 5 and geometric 15, so a request for 12 returns 15 and a request for 20
    /// returns 20.
    /// </summary>
    internal static unsafe uint ToolWindowInfosGrowTo(std.bjq* self, uint _Newsize)
    {
      uint capacity = (uint)(*(int*)((nint)self + 8) - *(int*)self >> 3);
      uint half = capacity >> 1;
      // 536870911 is the largest count whose byte size, count times 8, still fits in 32 bits. If
      // adding half would pass it, growth stops being geometric and exactly _Newsize is returned.
      if (capacity > 536870911U - half)
        return _Newsize;
      uint geometric = half + capacity;
      return geometric >= _Newsize ? geometric : _Newsize;
    }

    /// <summary>
    /// The byte size is _Count times 8. A count above 536870911 would wrap that shift, so the size
    /// is set to uint.MaxValue instead, and that request then takes the large-block path. A count
    /// of 0 returns null without calling either allocator.
    /// </summary>
    internal static unsafe TabsToolWindows.ToolWindowInfo* AllocateToolWindowInfos(std.bjs* self, uint _Count)
    {
      uint size = _Count << 3;
      if (536870911U < _Count)
        size = uint.MaxValue;
      // Example: 511 elements need 4088 bytes and go to @new, while 512 elements need exactly 4096
      // bytes and go to AllocateLargeBlock.
      void* memory;
      // Requests of 4096 bytes or more go through AllocateLargeBlock and smaller ones through @new. A block must
      // be released by the routine matching the path that allocated it.
      if (size >= 4096U)
        memory = (void*)global::TabsStudio.Module1.AllocateLargeBlock(size);
      else if (size != 0U)
        memory = (void*)global::TabsStudio.Module1.@new(size);
      else
        memory = null;
      return (TabsToolWindows.ToolWindowInfo*)memory;
    }

    /// <summary>
    /// Sets up an empty WindowFrame vector with room for _Newcapacity 8-byte elements. All three
    /// words are zeroed first, so a request for 0 returns false and leaves a valid empty vector.
    /// Otherwise first and last both point at the new block, and the end word lies _Newcapacity
    /// times 8 bytes past it; for 4 elements, end is first plus 32.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool WindowFramesBuy(std.bfx* self, uint _Newcapacity)
    {
      *(int*)self = 0;
      *(int*)((nint)self + 4) = 0;
      *(int*)((nint)self + 8) = 0;
      if (_Newcapacity == 0U)
        return false;
      // A request above the 32-bit size limit reaches sep before any allocation is attempted.
      if (_Newcapacity > 536870911U)
        global::TabsStudio.Module1.sep();
      EnumWindowFrames.WindowFrame* wndFramePtr = global::TabsStudio.Module1.AllocateWindowFrames((std.bgb*)self, _Newcapacity);
      *(int*)self = (int)wndFramePtr;
      *(int*)((nint)self + 4) = (int)wndFramePtr;
      *(int*)((nint)self + 8) = (int)((int)_Newcapacity * 8 + (nint)wndFramePtr);
      return true;
    }

    /// <summary>
    /// Passes the three words of self to sos in layout order.
    /// </summary>
    internal static unsafe void spc(std.bjy* self)
      { global::TabsStudio.Module1.sos(*(int*)self, *(int*)((nint)self + 4), *(int*)((nint)self + 8)); }

    /// <summary>
    /// Writes the last word, at offset 4, into result and returns result. End therefore gives the
    /// position after the last element, while ToolWindowInfosBegin gives the first word.
    /// </summary>
    internal static unsafe std.bjx* ToolWindowInfosEnd(std.bjq* self, std.bjx* result)
    {
      *(int*)result = *(int*)((nint)self + 4);
      return result;
    }

    internal static unsafe std.bjx* ToolWindowInfosBegin(std.bjq* self, std.bjx* result)
    {
      *(int*)result = *(int*)self;
      return result;
    }

    /// <summary>
    /// The WindowFrame iterators are built the same way: End reads offset 4 and Begin reads offset
    /// 0.
    /// </summary>
    internal static unsafe std.bjw* WindowFramesEnd(std.bfx* self, std.bjw* result)
    {
      *(int*)result = *(int*)((nint)self + 4);
      return result;
    }

    internal static unsafe std.bjw* WindowFramesBegin(std.bfx* self, std.bjw* result)
    {
      *(int*)result = *(int*)self;
      return result;
    }

    /// <summary>
    /// Updates up to three controls held in consecutive 4-byte slots at offsets 0, 4 and 8. A slot
    /// whose rds result is null is skipped, so missing controls are left alone. The Grid slot at
    /// offset 12, which AssignVSTabControls copies, is not changed here.
    /// </summary>
    internal static unsafe void SetVSTabControlsVisibility(TabsWindowManager2010.VSTabControls* controls, global::System.Windows.Visibility visibility)
    {
      if ((object)global::TabsStudio.Module1.rds((ahg*)controls) != null)
        global::TabsStudio.Module1.rdr((ahg*)controls).Visibility = visibility;
      TabsWindowManager2010.VSTabControls* vsTabControlsPtr1 = (TabsWindowManager2010.VSTabControls*)((nint)controls + 4);
      if ((object)global::TabsStudio.Module1.rds((ahg*)vsTabControlsPtr1) != null)
        global::TabsStudio.Module1.rdr((ahg*)vsTabControlsPtr1).Visibility = visibility;
      TabsWindowManager2010.VSTabControls* vsTabControlsPtr2 = (TabsWindowManager2010.VSTabControls*)((nint)controls + 8);
      if ((object)global::TabsStudio.Module1.rds((ahg*)vsTabControlsPtr2) != null)
        global::TabsStudio.Module1.rdr((ahg*)vsTabControlsPtr2).Visibility = visibility;
    }

    internal static unsafe TabsWindowManager2010.VSTabControls* AssignVSTabControls(TabsWindowManager2010.VSTabControls* self, TabsWindowManager2010.VSTabControls* source)
    {
      // Each of the four handles already in self gets the target read from the matching slot of source,
      // at offsets 0, 4, 8 and 12. self must already hold four live handles.
      global::System.Windows.FrameworkElement first = global::TabsStudio.Module1.rds((ahg*)source);
      global::System.Runtime.InteropServices.GCHandle firstHandle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(new global::System.IntPtr(*(int*)self));
      firstHandle.Target = first;
      global::System.Windows.FrameworkElement second = global::TabsStudio.Module1.rds((ahg*)((nint)source + 4));
      global::System.Runtime.InteropServices.GCHandle secondHandle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(new global::System.IntPtr(*(int*)((nint)self + 4)));
      secondHandle.Target = second;
      global::System.Windows.FrameworkElement third = global::TabsStudio.Module1.rds((ahg*)((nint)source + 8));
      global::System.Runtime.InteropServices.GCHandle thirdHandle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(new global::System.IntPtr(*(int*)((nint)self + 8)));
      thirdHandle.Target = third;
      // The fourth slot is read through prm as a Grid, not through rds, which matches the type
      // that GetGrid and SetGrid handle.
      global::System.Windows.Controls.Grid grid = global::TabsStudio.Module1.prm((ahj*)((nint)source + 12));
      global::System.Runtime.InteropServices.GCHandle gridHandle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(new global::System.IntPtr(*(int*)((nint)self + 12)));
      gridHandle.Target = grid;
      return self;
    }

    /// <summary>
    /// Decodes the handle the same way as the other roots, for a slot whose target is a Grid.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::System.Windows.Controls.Grid GetGrid(ahj* self)
    {
      global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(new global::System.IntPtr(*(int*)self));
      return (global::System.Windows.Controls.Grid)handle.Target;
    }

    /// <summary>
    /// Changes the Grid target in place; the handle value in self is unchanged.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough, global::System.Security.SecurityCritical]
    internal static unsafe ahj* SetGrid(ahj* self, global::System.Windows.Controls.Grid t)
    {
      global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(new global::System.IntPtr(*(int*)self));
      handle.Target = t;
      return self;
    }

    /// <summary>
    /// Must run before GetGrid or SetGrid is used on self; the new handle starts with a null
    /// target.
    /// </summary>
    [global::System.Security.SecuritySafeCritical, global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe ahj* AllocGridRoot(ahj* self)
    {
      global::System.IntPtr handle = global::System.Runtime.InteropServices.GCHandle.ToIntPtr(global::System.Runtime.InteropServices.GCHandle.Alloc(null));
      *(int*)self = handle.ToInt32();
      return self;
    }

    /// <summary>
    /// Reads the group's element from the slot at offset 4 of self, using the same rds accessor as
    /// the tab-control slots.
    /// </summary>
    internal static unsafe global::System.Windows.FrameworkElement GetGroupElement(VS2010Group* self)
      { return global::TabsStudio.Module1.rds((ahg*)((nint)self + 4)); }

    /// <summary>
    /// Searches the WPF visual tree below v depth-first and appends to groups_list each
    /// FrameworkElement whose Name equals "InsertTabPreviewDockTarget", compared ordinally and
    /// case-sensitively. A match is added without searching its own children, so targets nested
    /// beneath a match are not collected. Children that are not a Visual are skipped.
    /// </summary>
    internal static void FindInsertTabPreviewDockTargets(global::System.Windows.Media.Visual v, global::System.Collections.Generic.List<global::System.Windows.FrameworkElement> groups_list)
    {
      // The child count is asked for again on each pass, and the recursion goes one level deeper
      // for each level of the tree.
      for (int index = 0; index < global::System.Windows.Media.VisualTreeHelper.GetChildrenCount((System.Windows.DependencyObject)v); ++index)
      {
        global::System.Windows.Media.Visual child = global::System.Windows.Media.VisualTreeHelper.GetChild((System.Windows.DependencyObject)v, index) as global::System.Windows.Media.Visual;
        if (child != null)
        {
          global::System.Windows.FrameworkElement node = child as global::System.Windows.FrameworkElement;
          if (node != null && node.Name.Equals("InsertTabPreviewDockTarget"))
          {
            groups_list.Add(node);
          }
          else
          {
            global::TabsStudio.Module1.FindInsertTabPreviewDockTargets(child, groups_list);
          }
        }
      }
    }

    /// <summary>
    /// Returns true every time; self is not read.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool sqn(VS2010GroupsWithWindows* self)
      { return true; }

    /// <summary>
    /// Ignores sender and e and passes the word at offset 12 of self to rfx, so the result depends
    /// only on that stored value.
    /// </summary>
    internal static unsafe void sqr(VS2010GroupsWithWindows* self, object sender, global::System.EventArgs e)
      { global::TabsStudio.Module1.rfx(*(int*)((nint)self + 12)); }

    /// <summary>
    /// Passes the word at offset 4 to pfz only when it is non-zero, so an empty holder makes no
    /// call.
    /// </summary>
    internal static unsafe void ReleaseStorage(std.bkl* self)
    {
      uint block = (uint)*(int*)((nint)self + 4);
      if (block != 0U)
        global::TabsStudio.Module1.pfz(block);
    }

    /// <summary>
    /// Decodes the handle in the first word and casts its target to EventHandler.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::System.EventHandler GetEventHandler(bkm* self)
    {
      global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(new global::System.IntPtr(*(int*)self));
      return (global::System.EventHandler)handle.Target;
    }

    /// <summary>
    /// Frees the handle and zeroes the word; call it once for each allocated root.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough, global::System.Security.SecurityCritical]
    internal static unsafe void FreeEventHandlerRoot(bkm* self)
    {
      global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(new global::System.IntPtr(*(int*)self));
      handle.Free();
      *(int*)self = 0;
    }

    /// <summary>
    /// Appends one 32-byte GroupWithWindows. If last differs from the end-of-storage word there is
    /// room: sqp builds the element at last and last moves up 32 bytes. If they are equal the
    /// vector is full, and the append, with last, goes to srj instead.
    /// </summary>
    internal static unsafe void GroupsWithWindowsPushBack(std.bkk* self, IVSGroupsWithWindows.GroupWithWindows* value)
    {
      uint last = (uint)*(int*)((nint)self + 4);
      if (*(int*)((nint)self + 8) != (int)last)
      {
        global::TabsStudio.Module1.sqp(last, value);
        *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 32;
      }
      else
        global::TabsStudio.Module1.srj(self, last, value);
    }

    internal static unsafe void sqx(std.bkk* self)
      { global::TabsStudio.Module1.sra(self); }

    /// <summary>
    /// Copies first, last and end from _Right, then zeroes _Right, which leaves _Right empty and
    /// self as the only holder of the block. Any block self held before is overwritten, not
    /// released, so self should be empty when this is called.
    /// </summary>
    internal static unsafe std.bkk* MoveVector(std.bkk* self, std.bkk* _Right)
    {
      *(int*)self = *(int*)_Right;
      *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
      *(int*)((nint)self + 8) = *(int*)((nint)_Right + 8);
      *(int*)_Right = 0;
      *(int*)((nint)_Right + 4) = 0;
      *(int*)((nint)_Right + 8) = 0;
      return self;
    }

    /// <summary>
    /// Uses the same append pattern for 8-byte std.lt elements: zsy fills the free slot at last and
    /// last moves up 8 bytes, or srk handles the full case.
    /// </summary>
    internal static unsafe void WindowsPushBack(std.ls* self, std.lt* value)
    {
      uint groups_there_start = (uint)*(int*)((nint)self + 4);
      if (*(int*)((nint)self + 8) != (int)groups_there_start)
      {
        global::TabsStudio.Module1.zsy(groups_there_start, value);
        *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 8;
      }
      else
        global::TabsStudio.Module1.srk(self, groups_there_start, value);
    }

    internal static unsafe void DestroyWindows(std.ls* self, std.lt* first, std.lt* last)
    {
    }

    /// <summary>
    /// Passes each 32-byte element to sqq, starting at _First and stopping on reaching _Last; equal
    /// pointers visit nothing. _Last must be reachable from _First in 32-byte steps, or the loop
    /// never meets it.
    /// </summary>
    internal static unsafe void DestroyGroupsWithWindows(std.bkk* self, IVSGroupsWithWindows.GroupWithWindows* _First, IVSGroupsWithWindows.GroupWithWindows* _Last)
    {
      for (IVSGroupsWithWindows.GroupWithWindows* item = _First; item != _Last; item = (IVSGroupsWithWindows.GroupWithWindows*)((nint)item + 32))
      {
        global::TabsStudio.Module1.sqq(item);
      }
    }

    /// <summary>
    /// Applies the same growth rule to 32-byte elements, so the storage span is shifted right by 5.
    /// Example: 320 bytes gives capacity 10, and 15 is returned unless _Newsize is larger.
    /// </summary>
    internal static unsafe uint GroupsWithWindowsGrowTo(std.bkk* self, uint _Newsize)
    {
      uint capacity = (uint)(*(int*)((nint)self + 8) - *(int*)self >> 5);
      uint half = capacity >> 1;
      // 134217727 is the largest count whose byte size, count times 32, fits in 32 bits.
      if (capacity > 134217727U - half)
        return _Newsize;
      uint geometric = half + capacity;
      return geometric >= _Newsize ? geometric : _Newsize;
    }

    internal static unsafe IVSGroupsWithWindows.GroupWithWindows* AllocateGroupsWithWindows(std.bkn* self, uint _Count)
    {
      uint size = _Count * 32U;
      if (134217727U < _Count)
        size = uint.MaxValue;
      void* memory;
      if (size >= 4096U)
        memory = (void*)global::TabsStudio.Module1.AllocateLargeBlock(size);
      else if (size != 0U)
        memory = (void*)global::TabsStudio.Module1.@new(size);
      else
        memory = null;
      return (IVSGroupsWithWindows.GroupWithWindows*)memory;
    }

    /// <summary>
    /// Applies the growth rule to the 8-byte std.lt vector; its limit is the value returned by
    /// WindowsMaxSize.
    /// </summary>
    internal static unsafe uint WindowsGrowTo(std.ls* self, uint _Newsize)
    {
      uint capacity = (uint)(*(int*)((nint)self + 8) - *(int*)self >> 3);
      uint half = capacity >> 1;
      if (capacity > 536870911U - half)
        return _Newsize;
      uint geometric = half + capacity;
      return geometric >= _Newsize ? geometric : _Newsize;
    }

    /// <summary>
    /// Forwards the range and destination to srz, with self viewed as nj, the same view
    /// AllocateWindows takes.
    /// </summary>
    internal static unsafe std.lt* UninitializedMoveWindows(std.ls* self, std.lt* _First, std.lt* _Last, std.lt* _Dest)
    {
      return global::TabsStudio.Module1.srz(_First, _Last, _Dest, (std.nj*)self);
    }

    /// <summary>
    /// This limit is shared with WindowsGrowTo, AllocateWindows and WindowsBuy; a larger count
    /// times 8 would not fit in 32 bits.
    /// </summary>
    internal static unsafe uint WindowsMaxSize(std.ls* self)
      { return 536870911U; }

    /// <summary>
    /// Sizes the block and picks the allocator the same way as AllocateToolWindowInfos, for 8-byte
    /// std.lt elements.
    /// </summary>
    internal static unsafe std.lt* AllocateWindows(std.nj* self, uint _Count)
    {
      uint size = _Count << 3;
      if (536870911U < _Count)
        size = uint.MaxValue;
      void* memory;
      if (size >= 4096U)
        memory = (void*)global::TabsStudio.Module1.AllocateLargeBlock(size);
      else if (size != 0U)
        memory = (void*)global::TabsStudio.Module1.@new(size);
      else
        memory = null;
      return (std.lt*)memory;
    }

    /// <summary>
    /// Sets up the std.lt vector the same way as WindowFramesBuy, with srp called for oversize
    /// requests. A _Newcapacity of 0 returns false and leaves an empty vector.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool WindowsBuy(std.ls* self, uint _Newcapacity)
    {
      *(int*)self = 0;
      *(int*)((nint)self + 4) = 0;
      *(int*)((nint)self + 8) = 0;
      if (_Newcapacity == 0U)
        return false;
      if (_Newcapacity > 536870911U)
        global::TabsStudio.Module1.srp();
      std.lt* index = global::TabsStudio.Module1.AllocateWindows((std.nj*)self, _Newcapacity);
      *(int*)self = (int)index;
      *(int*)((nint)self + 4) = (int)index;
      *(int*)((nint)self + 8) = (int)((int)_Newcapacity * 8 + (nint)index);
      return true;
    }

    internal static unsafe void DestroyNothing(std.bkq* self)
    {
    }

    /// <summary>
    /// Passes the three words of self to pur in layout order.
    /// </summary>
    internal static unsafe void ssh(std.yb* self)
      { global::TabsStudio.Module1.pur(*(int*)self, *(int*)((nint)self + 4), *(int*)((nint)self + 8)); }

    /// <summary>
    /// Passes each 32-byte element to sqq, stepping from the first word to the last word of self;
    /// the storage itself is not released here.
    /// </summary>
    internal static unsafe void DestroyGroupsWithWindows(std.bkr* self)
    {
      IVSGroupsWithWindows.GroupWithWindows* groupWithWindowsPtr = (IVSGroupsWithWindows.GroupWithWindows*)*(int*)((nint)self + 4);
      for (IVSGroupsWithWindows.GroupWithWindows* item = (IVSGroupsWithWindows.GroupWithWindows*)*(int*)self; item != groupWithWindowsPtr; item = (IVSGroupsWithWindows.GroupWithWindows*)((nint)item + 32))
      {
        global::TabsStudio.Module1.sqq(item);
      }
    }

    /// <summary>
    /// These overloads return bkp iterators but read the same offsets as the bjw ones: offset 4 for
    /// End and offset 0 for Begin.
    /// </summary>
    internal static unsafe std.bkp* WindowFramesEnd(std.bfx* self, std.bkp* result)
    {
      *(int*)result = *(int*)((nint)self + 4);
      return result;
    }

    internal static unsafe std.bkp* WindowFramesBegin(std.bfx* self, std.bkp* result)
    {
      *(int*)result = *(int*)self;
      return result;
    }

    internal static unsafe void DestroyNothing(std.bks* self)
    {
    }

    /// <summary>
    /// No room check is made: the caller must ensure that last is below the end word at offset 8
    /// before calling.
    /// </summary>
    internal static unsafe void EmplaceBack(std.yb* self, std.lt* value)
    {
      // The two words of value are moved into the slot at last, and value is zeroed so only the new slot
      // owns them. last then advances by 8 bytes.
      std.lt* iteratorPtr1 = (std.lt*)*(int*)((nint)self + 4);
      *(int*)iteratorPtr1 = 0;
      *(int*)((nint)iteratorPtr1 + 4) = 0;
      *(int*)iteratorPtr1 = *(int*)value;
      *(int*)((nint)iteratorPtr1 + 4) = *(int*)((nint)value + 4);
      *(int*)value = 0;
      *(int*)((nint)value + 4) = 0;
      *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 8;
    }

    /// <summary>
    /// This is a move like MoveVector: copy the three words, then clear the source so the block has a
    /// single owner.
    /// </summary>
    internal static unsafe std.ls* MoveVector(std.ls* self, std.ls* _Right)
    {
      *(int*)self = *(int*)_Right;
      *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
      *(int*)((nint)self + 8) = *(int*)((nint)_Right + 8);
      *(int*)_Right = 0;
      *(int*)((nint)_Right + 4) = 0;
      *(int*)((nint)_Right + 8) = 0;
      return self;
    }

    internal static unsafe void sss(boost.biy* self)
      { global::TabsStudio.Module1.stw((boost.bja*)self); }

    internal static unsafe void sst(boost.bix* self)
      { global::TabsStudio.Module1.stu((boost.biz*)self); }

    /// <summary>
    /// Only the project's ProjectItems collection is passed on, so a project whose ProjectItems is
    /// null adds nothing. A null project throws as soon as its property is read.
    /// </summary>
    internal static unsafe void AddProject(VSDirectory* self, global::EnvDTE.Project project)
      { global::TabsStudio.Module1.AddProjectItems(self, project.ProjectItems); }

    /// <summary>
    /// Hands each non-null item to ssy in enumeration order; a null item is skipped and does not
    /// stop the loop.
    /// </summary>
    internal static unsafe void AddProjectItems(VSDirectory* self, global::EnvDTE.ProjectItems project_items)
    {
      if (project_items == null)
        return;
      global::System.Collections.IEnumerator enumerator = project_items.GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          global::EnvDTE.ProjectItem current = (global::EnvDTE.ProjectItem)enumerator.Current;
          if (current != null)
            global::TabsStudio.Module1.ssy(self, current);
        }
      }
      finally
      {
        // The enumerator is disposed here when it implements IDisposable, so it is released even
        // if ssy throws partway through.
        if (enumerator is global::System.IDisposable disposable)
          disposable.Dispose();
      }
    }

    /// <summary>
    /// Clears the byte flag at offset 20 of self.
    /// </summary>
    internal static unsafe void ssz(VSDirectory* self)
      { *(sbyte*)((nint)self + 20) = (sbyte)0; }

    /// <summary>
    /// The order is fixed: old_files go to stb before new_files reach sta.
    /// </summary>
    internal static unsafe void ReplaceFiles(VSDirectory* self, PDTFiles* old_files, PDTFiles* new_files)
    {
      global::TabsStudio.Module1.stb(self, old_files);
      global::TabsStudio.Module1.sta(self, new_files);
    }

    internal static unsafe void ste(boost.biz* self)
      { global::TabsStudio.Module1.stu(self); }

    internal static unsafe void stf(boost.bja* self)
      { global::TabsStudio.Module1.stw(self); }

    /// <summary>
    /// GetSolution and SolutionFromRoot decode the same handle in the same way and return the same
    /// object.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::Microsoft.VisualStudio.Shell.Interop.IVsSolution GetSolution(bkz* self)
    {
      global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(new global::System.IntPtr(*(int*)self));
      return (global::Microsoft.VisualStudio.Shell.Interop.IVsSolution)handle.Target;
    }

    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::Microsoft.VisualStudio.Shell.Interop.IVsSolution SolutionFromRoot(bkz* self)
    {
      global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(new global::System.IntPtr(*(int*)self));
      return (global::Microsoft.VisualStudio.Shell.Interop.IVsSolution)handle.Target;
    }

    /// <summary>
    /// Changes the solution target in place; the handle value in self is unchanged.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough, global::System.Security.SecurityCritical]
    internal static unsafe bkz* SetSolution(bkz* self, global::Microsoft.VisualStudio.Shell.Interop.IVsSolution t)
    {
      global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(new global::System.IntPtr(*(int*)self));
      handle.Target = t;
      return self;
    }

    /// <summary>
    /// Frees the solution handle and zeroes the word, so the root must be initialized again before
    /// further use.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough, global::System.Security.SecurityCritical]
    internal static unsafe void FreeSolutionRoot(bkz* self)
    {
      global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(new global::System.IntPtr(*(int*)self));
      handle.Free();
      *(int*)self = 0;
    }

    /// <summary>
    /// Must run before any solution getter or SetSolution is used on self.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough, global::System.Security.SecuritySafeCritical]
    internal static unsafe bkz* AllocSolutionRoot(bkz* self)
    {
      global::System.IntPtr handle = global::System.Runtime.InteropServices.GCHandle.ToIntPtr(global::System.Runtime.InteropServices.GCHandle.Alloc(null));
      *(int*)self = handle.ToInt32();
      return self;
    }

    /// <summary>
    /// GetTrackProjectDocuments and TrackProjectDocumentsFromRoot decode the same handle in the
    /// same way.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::Microsoft.VisualStudio.Shell.Interop.IVsTrackProjectDocuments2 GetTrackProjectDocuments(bla* self)
    {
      global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(new global::System.IntPtr(*(int*)self));
      return (global::Microsoft.VisualStudio.Shell.Interop.IVsTrackProjectDocuments2)handle.Target;
    }

    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::Microsoft.VisualStudio.Shell.Interop.IVsTrackProjectDocuments2 TrackProjectDocumentsFromRoot(bla* self)
    {
      global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(new global::System.IntPtr(*(int*)self));
      return (global::Microsoft.VisualStudio.Shell.Interop.IVsTrackProjectDocuments2)handle.Target;
    }

    [global::System.Diagnostics.DebuggerStepThrough, global::System.Security.SecurityCritical]
    internal static unsafe bla* SetTrackProjectDocuments(bla* self, global::Microsoft.VisualStudio.Shell.Interop.IVsTrackProjectDocuments2 t)
    {
      global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(new global::System.IntPtr(*(int*)self));
      handle.Target = t;
      return self;
    }

    [global::System.Diagnostics.DebuggerStepThrough, global::System.Security.SecurityCritical]
    internal static unsafe void FreeTrackProjectDocumentsRoot(bla* self)
    {
      global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(new global::System.IntPtr(*(int*)self));
      handle.Free();
      *(int*)self = 0;
    }

    /// <summary>
    /// Allocates the handle with a null target; SetTrackProjectDocuments fills it in later.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough, global::System.Security.SecuritySafeCritical]
    internal static unsafe bla* AllocTrackProjectDocumentsRoot(bla* self)
    {
      global::System.IntPtr handle = global::System.Runtime.InteropServices.GCHandle.ToIntPtr(global::System.Runtime.InteropServices.GCHandle.Alloc(null));
      *(int*)self = handle.ToInt32();
      return self;
    }

    /// <summary>
    /// Zeroes both words, then stores in the first word the result of pdl, called with self viewed
    /// as xo. pdl therefore sees zeroed words when it runs, and the second word stays 0.
    /// </summary>
    internal static unsafe std.wj* InitList(std.wj* self)
    {
      *(int*)self = 0;
      *(int*)((nint)self + 4) = 0;
      *(int*)self = (int)global::TabsStudio.Module1.pdl((std.xo*)self);
      return self;
    }

    /// <summary>
    /// Decodes the handle in the first word and casts its target to SolutionEventsListener.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe SolutionEventsListener GetSolutionEventsListener(ble* self)
    {
      global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(new global::System.IntPtr(*(int*)self));
      return (SolutionEventsListener)handle.Target;
    }

    [global::System.Diagnostics.DebuggerStepThrough, global::System.Security.SecurityCritical]
    internal static unsafe void FreeSolutionEventsListenerRoot(ble* self)
    {
      global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(new global::System.IntPtr(*(int*)self));
      handle.Free();
      *(int*)self = 0;
    }

    /// <summary>
    /// Decodes the handle in the first word and casts its target to ProjectDocumentsTracker.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe ProjectDocumentsTracker GetProjectDocumentsTracker(blf* self)
    {
      global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(new global::System.IntPtr(*(int*)self));
      return (ProjectDocumentsTracker)handle.Target;
    }

    [global::System.Diagnostics.DebuggerStepThrough, global::System.Security.SecurityCritical]
    internal static unsafe void FreeProjectDocumentsTrackerRoot(blf* self)
    {
      global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(new global::System.IntPtr(*(int*)self));
      handle.Free();
      *(int*)self = 0;
    }

    /// <summary>
    /// Sets up the list the same way as the wj overload; _Parg is not read.
    /// </summary>
    internal static unsafe std.xo* InitList(std.xo* self, std.ye* _Parg)
    {
      *(int*)self = 0;
      *(int*)((nint)self + 4) = 0;
      *(int*)self = (int)global::TabsStudio.Module1.pdl(self);
      return self;
    }

    /// <summary>
    /// Leaves the critical section whose pointer is stored at offset 28 of self; it must follow a
    /// matching Lock on the same object.
    /// </summary>
    internal static unsafe void Unlock(boost.signals2.detail.bhb* self)
      { global::TabsStudio.Module1.LeaveCriticalSection((boost.signals2.critical_section*)*(int*)((nint)self + 28)); }

    /// <summary>
    /// Enters the critical section at offset 28; each Lock needs a later Unlock on the same self.
    /// </summary>
    internal static unsafe void Lock(boost.signals2.detail.bhb* self)
      { global::TabsStudio.Module1.EnterCriticalSection((boost.signals2.critical_section*)*(int*)((nint)self + 28)); }

    internal static unsafe void Unlock(boost.signals2.detail.bhf* self)
      { global::TabsStudio.Module1.LeaveCriticalSection((boost.signals2.critical_section*)*(int*)((nint)self + 28)); }

    internal static unsafe void Lock(boost.signals2.detail.bhf* self)
      { global::TabsStudio.Module1.EnterCriticalSection((boost.signals2.critical_section*)*(int*)((nint)self + 28)); }

    /// <summary>
    /// Passes the count pointer at offset 4 to pgc only when it is non-zero, so an empty holder
    /// makes no call.
    /// </summary>
    internal static unsafe void ReleaseSharedCount(boost.bhj* self)
    {
      uint counter = (uint)*(int*)((nint)self + 4);
      if (counter != 0U)
        global::TabsStudio.Module1.pgc(counter);
    }

    internal static unsafe void ReleaseSharedCount(boost.bhm* self)
    {
      uint counter = (uint)*(int*)((nint)self + 4);
      if (counter != 0U)
        global::TabsStudio.Module1.pgc(counter);
    }

    /// <summary>
    /// Tests whether two keys are equivalent. Keys are ordered first by their leading int, and the
    /// int at offset 8 decides only when both leading ints are 1. The result is true only when
    /// neither key orders before the other. Example: (1,3) against (1,5) gives false, (1,5) against
    /// (1,5) gives true, and (0,3) against (0,9) gives true, because the second field counts only
    /// when the leading int is 1.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool GroupKeyLess(boost.signals2.detail.bgu* self, std.pd* arg1, std.pd* arg2)
    {
      int num1 = *(int*)arg1;
      int num2 = *(int*)arg2;
      bool firstLess = num1 != num2 ? num1 < num2 : num1 == 1 && *(int*)((nint)arg1 + 8) < *(int*)((nint)arg2 + 8);
      if (firstLess)
        return false;
      bool secondLess = num2 != num1 ? num2 < num1 : num2 == 1 && *(int*)((nint)arg2 + 8) < *(int*)((nint)arg1 + 8);
      return !secondLess;
    }

    /// <summary>
    /// Runs the identical comparison for the bgw view of the key.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool GroupKeyLess(boost.signals2.detail.bgw* self, std.pd* arg1, std.pd* arg2)
    {
      int num1 = *(int*)arg1;
      int num2 = *(int*)arg2;
      bool firstLess = num1 != num2 ? num1 < num2 : num1 == 1 && *(int*)((nint)arg1 + 8) < *(int*)((nint)arg2 + 8);
      if (firstLess)
        return false;
      bool secondLess = num2 != num1 ? num2 < num1 : num2 == 1 && *(int*)((nint)arg2 + 8) < *(int*)((nint)arg1 + 8);
      return !secondLess;
    }

    internal static unsafe void FreeUnlinkedNode(std.bgn* self, std._Not_a_node_tag tag)
    {
    }

    internal static unsafe void FreeUnlinkedNode(std.bgp* self, std._Not_a_node_tag tag)
    {
    }

    internal static unsafe void swf(std.xj* self, std._Not_a_node_tag tag)
    {
    }

    /// <summary>
    /// Returns null whatever self is, and the deleter query below returns null for any type.
    /// </summary>
    internal static unsafe void* GetUntypedDeleter(boost.detail.blj* self)
      { return (void*)null; }

    internal static unsafe void* GetDeleter(boost.detail.blj* self, type_info* type)
      { return (void*)null; }

    /// <summary>
    /// Passes the word at offset 12 of self to sxs.
    /// </summary>
    internal static unsafe void Dispose(boost.detail.blj* self)
      { global::TabsStudio.Module1.sxs(*(int*)((nint)self + 12)); }

    internal static unsafe void* GetUntypedDeleter(boost.detail.blk* self)
      { return (void*)null; }

    internal static unsafe void* GetDeleter(boost.detail.blk* self, type_info* type)
      { return (void*)null; }

    /// <summary>
    /// Passes the word at offset 12 of self to sxr.
    /// </summary>
    internal static unsafe void Dispose(boost.detail.blk* self)
      { global::TabsStudio.Module1.sxr(*(int*)((nint)self + 12)); }

    internal static unsafe void* GetUntypedDeleter(boost.detail.bll* self)
      { return (void*)null; }

    internal static unsafe void* GetDeleter(boost.detail.bll* self, type_info* type)
      { return (void*)null; }

    internal static unsafe void* GetUntypedDeleter(boost.detail.blm* self)
      { return (void*)null; }

    internal static unsafe void* GetDeleter(boost.detail.blm* self, type_info* type)
      { return (void*)null; }

    internal static unsafe void VisitTrackedObjects(boost._bi.bkw* self, boost.signals2.detail.tracked_objects_visitor* v)
    {
    }

    internal static unsafe void VisitTrackedObjects(boost._bi.bkx* self, boost.signals2.detail.tracked_objects_visitor* v)
    {
    }

    internal static unsafe void VisitTrackedObjects(boost._bi.bky* self, boost.signals2.detail.tracked_objects_visitor* v)
    {
    }

    /// <summary>
    /// Hands the node to DeallocateListNode, with self viewed as xs.
    /// </summary>
    internal static unsafe void FreeListNode(std.xo* self, std.xr* _Pnode)
    {
      global::TabsStudio.Module1.DeallocateListNode((std.xs*)self, _Pnode);
    }

    /// <summary>
    /// Reinterprets the function buffer as bkx and calls syp with both file pointers in the same
    /// order.
    /// </summary>
    internal static unsafe void InvokeFunction(boost.detail.function.function_buffer* function_obj_ptr, PDTFiles* a0, PDTFiles* a1)
      { global::TabsStudio.Module1.syp((boost._bi.bkx*)function_obj_ptr, a0, a1); }

    /// <summary>
    /// Saves through the object that nnw returns for offset 4, passing the value szc returns for
    /// offset 8, the word at offset 12, and 0 as the last argument. A COMException makes it return
    /// false; other exceptions reach the caller.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SaveDocument(VSDocument* self)
    {
      try
      {
        return global::TabsStudio.Module1.nnw((km*)((nint)self + 4)).SaveDocument(global::TabsStudio.Module1.szc((bls*)((nint)self + 8)), (uint)*(int*)((nint)self + 12), 0U);
      }
      catch (global::System.Runtime.InteropServices.COMException)
      {
      }
      return false;
    }

    /// <summary>
    /// Reports the opposite of IsDocumentDirty. Any exception, not only a COM one, makes it return
    /// true, so a failed query reads as a saved document.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsDocumentSaved(VSDocument* self)
    {
      try
      {
        return !global::TabsStudio.Module1.nnw((km*)((nint)self + 4)).IsDocumentDirty(global::TabsStudio.Module1.szc((bls*)((nint)self + 8)), (uint)*(int*)((nint)self + 12));
      }
      catch (global::System.Exception)
      {
      }
      return true;
    }

    /// <summary>
    /// Unlike the two methods above, this catches no exception, so a failure in the query reaches
    /// the caller.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsDocumentReadOnly(VSDocument* self)
      { return global::TabsStudio.Module1.nnw((km*)((nint)self + 4)).IsDocumentReadOnly(global::TabsStudio.Module1.szc((bls*)((nint)self + 8)), (uint)*(int*)((nint)self + 12)); }

    /// <summary>
    /// GetProjectItem and ProjectItemFromRoot decode the same handle in the same way and return the
    /// same object.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::EnvDTE.ProjectItem GetProjectItem(blr* self)
    {
      global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(new global::System.IntPtr(*(int*)self));
      return (global::EnvDTE.ProjectItem)handle.Target;
    }

    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::EnvDTE.ProjectItem ProjectItemFromRoot(blr* self)
    {
      global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(new global::System.IntPtr(*(int*)self));
      return (global::EnvDTE.ProjectItem)handle.Target;
    }
  }
}
