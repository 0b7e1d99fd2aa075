/*
 * Low-level helpers for Module1 that work on native objects through raw pointers and fixed byte
 * offsets. They size and allocate buffers of 504-byte triplets and 84-byte file commands, and read
 * begin and end pointers out of containers. They dispatch on a two-alternative variant that holds
 * either a delete or a move file command: its index is at offset 0 and its storage at offset 4.
 * They connect and disconnect add-ins through managed interfaces kept behind GCHandles. They turn
 * native tab callbacks into events raised on the managed engine, which sits at offset 144 of the
 * engine wrapper, and they lock signal objects through a critical section whose pointer sits at
 * offset 28.
 */
using System;
using Microsoft.VisualStudio.Shell.Interop;
using EnvDTE;
using EnvDTE80;
using Microsoft.VisualStudio.CommandBars;
using ITabsStudio2010Helper;
using TabsStudioExt;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;

partial class Module1
{
    /// <summary>
    /// Zeroes the vector's three words (first, last, capacity end) before anything else, so the
    /// vector is empty even when false is returned. On success, first and last both point at the
    /// new buffer, so it holds capacity but no elements.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TripletsBuy(std.bwn* vector, uint _Newcapacity)
    {
      *(int*)vector = (int)0;
      *(int*)(checked((nint)vector + 4)) = (int)0;
      *(int*)(checked((nint)vector + 8)) = (int)0;
      // Zero capacity reports false with no allocation, leaving all three words at zero.
      if (_Newcapacity == 0U)
        return false;
      // The limit is the largest count whose byte size still fits in 32 bits: 8521760 * 504 =
      // 4294967040, just under uint.MaxValue. uig runs before AllocateTriplets, so a larger count never reaches
      // the multiplication and wraps.
      if (_Newcapacity > 8521760U)
        uig();
      AddinUpdateResolver.Triplet* buffer = AllocateTriplets((std.bwp*)vector, _Newcapacity);
      *(int*)vector = (int)buffer;
      *(int*)((nint)vector + 4) = (int)buffer;
      *(int*)((nint)vector + 8) = (int)((nint)buffer + (int)_Newcapacity * 504);
      return true;
    }

    internal static unsafe boost.bwj* AllocateFileCommands(std.bwo* allocator, uint _Count)
    {
      uint byteCount = _Count * 84U;
      // 51130563 * 84 = 4294967292 is the last count that fits in a uint. Above it the size is
      // pinned to uint.MaxValue so AllocateLargeBlock gets a size that cannot be met, rather than a wrapped small
      // one.
      if (_Count > 51130563U)
        byteCount = uint.MaxValue;
      else if (byteCount < 4096U)
      {
        void* voidPtr;
        // A zero count returns null instead of asking @new for zero bytes.
        if (byteCount != 0U)
          voidPtr = @new(byteCount);
        else
          voidPtr = null;
        return (boost.bwj*)voidPtr;
      }
      return (boost.bwj*)AllocateLargeBlock(byteCount);
    }

    internal static unsafe AddinUpdateResolver.Triplet* AllocateTriplets(std.bwp* allocator, uint _Count)
    {
      uint byteCount = _Count * 504U;
      if (_Count > 8521760U)
        byteCount = uint.MaxValue;
      else if (byteCount < 4096U)
      {
        void* voidPtr;
        if (byteCount != 0U)
          voidPtr = @new(byteCount);
        else
          voidPtr = null;
        return (AddinUpdateResolver.Triplet*)voidPtr;
      }
      return (AddinUpdateResolver.Triplet*)AllocateLargeBlock(byteCount);
    }

    /// <summary>
    /// Reads the three words at offsets 0, 4 and 8 and passes them to ufa as plain ints.
    /// </summary>
    internal static unsafe void uis(std.bwv* vector)
    {
      ufa(*(int*)vector, *(int*)(checked ((nint) vector + 4)), *(int*)(checked ((nint) vector + 8)));
    }

    /// <summary>
    /// Copies the word at offset 4 into the caller's iterator and returns that same pointer, so the
    /// call can sit inside a larger expression. Begin below reads offset 0, and together they bound
    /// the range [begin, end).
    /// </summary>
    internal static unsafe std.bws* End(std.bwm* container, std.bws* result)
    {
      *(int*)result = *(int*)(checked ((nint) container + 4));
      return result;
    }

    internal static unsafe std.bws* Begin(std.bwm* container, std.bws* result)
    {
      *(int*)result = *(int*)container;
      return result;
    }

    /// <summary>
    /// Reads offset 4, the last pointer, not the capacity end at offset 8. So right after
    /// TripletsBuy, TripletsBegin and TripletsEnd give equal iterators.
    /// </summary>
    internal static unsafe std.bwt* TripletsEnd(std.bwn* vector, std.bwt* result)
    {
      *(int*)result = *(int*)(checked ((nint) vector + 4));
      return result;
    }

    internal static unsafe std.bwt* TripletsBegin(std.bwn* vector, std.bwt* result)
    {
      *(int*)result = *(int*)vector;
      return result;
    }

    /// <summary>
    /// Reads the variant's index from offset 0 and its storage from offset 4. A negative stored
    /// index maps to -1 - index, so -1 selects alternative 0 and -2 selects alternative 1. Both the
    /// raw and the mapped index go to ujf, with the visitor and default tag arguments.
    /// </summary>
    internal static unsafe void DestroyVariant(boost.bwj* variant, boost.detail.variant.destroyer* visitor)
    {
      int internalWhich = *(int*) variant;
      int logicalWhich;
      if (internalWhich < 0)
        logicalWhich = -1 - internalWhich;
      else
        logicalWhich = internalWhich;
      ujf(internalWhich, logicalWhich, visitor, (void*)((nint)variant + 4), default(boost.mpl.cd), default(boost.bwj.has_fallback_type_), null, null);
    }

    /// <summary>
    /// Walks the half-open range [first, last) in 504-byte steps and calls uiq on each triplet. For
    /// first = 1000 and end = 2008, uiq runs on 1000 and 1504.
    /// </summary>
    internal static unsafe void DestroyTriplets(std.bwx* range)
    {
      AddinUpdateResolver.Triplet* end = (AddinUpdateResolver.Triplet*)*(int*)((nint)range + 4);
      AddinUpdateResolver.Triplet* triplet = (AddinUpdateResolver.Triplet*)*(int*)range;
      // The check must come before the do-while. Otherwise an empty range would run uiq on the end
      // address, step past it and never meet end again.
      if (triplet == end)
        return;
      do
      {
        uiq(triplet);
        triplet = (AddinUpdateResolver.Triplet*)((nint)triplet + 504);
      }
      while (triplet != end);
    }

    /// <summary>
    /// Passes the three words at offsets 0, 4 and 8 to uhu as plain ints.
    /// </summary>
    internal static unsafe void ujb(std.bwy* range)
    {
      uhu(*(int*)range, *(int*)((nint)range + 4), *(int*)((nint)range + 8));
    }

    /// <summary>
    /// Returns the address of the variant's storage when it holds alternative 0, and null when it
    /// holds alternative 1, using the same negative-index mapping as DestroyVariant.
    /// </summary>
    internal static unsafe AddinUpdateResolver.DeleteFileCommand* GetDeleteFileCommand(boost.bwj* variant, boost.detail.variant.bxc* visitor)
    {
      int internalWhich = *(int*) variant;
      int logicalWhich;
      if (internalWhich < 0)
        logicalWhich = -1 - internalWhich;
      else
        logicalWhich = internalWhich;
      return DeleteFileCommandAlternative(internalWhich, logicalWhich, visitor, (void*)((nint)variant + 4), default(boost.mpl.cd), default(boost.bwj.has_fallback_type_), null, null);
    }

    internal static unsafe AddinUpdateResolver.MoveFileCommand* GetMoveFileCommand(boost.bwj* variant, boost.detail.variant.bxb* visitor)
    {
      int internalWhich = *(int*) variant;
      int logicalWhich;
      if (internalWhich < 0)
        logicalWhich = -1 - internalWhich;
      else
        logicalWhich = internalWhich;
      return MoveFileCommandAlternative(internalWhich, logicalWhich, visitor, (void*)((nint)variant + 4), default(boost.mpl.cd), default(boost.bwj.has_fallback_type_), null, null);
    }

    /// <summary>
    /// The result depends only on logical_which and storage. The raw index and the trailing tag
    /// arguments do not change it.
    /// </summary>
    internal static unsafe AddinUpdateResolver.DeleteFileCommand* DeleteFileCommandAlternative(int internal_which, int logical_which, boost.detail.variant.bxc* visitor, void* storage, boost.mpl.cd unusedTag, boost.bwj.has_fallback_type_ no_backup_flag, boost.mpl.adq* unusedType, boost.detail.variant.bxd* unusedStep)
    {
      switch (logical_which)
      {
        case 0:
          return (AddinUpdateResolver.DeleteFileCommand*) storage;
        case 1:
          return (AddinUpdateResolver.DeleteFileCommand*) null;
        default:
          // Any other index runs InvalidAlternative repeatedly: 21 - index times for indices 2 to 19 (for
          // example, index 2 runs it 19 times), and once for anything outside that range. A null
          // is returned only if InvalidAlternative comes back.
          int failureCount = logical_which >= 2 && logical_which <= 19 ? 21 - logical_which : 1;
          for (int i = 0; i < failureCount; i++)
            InvalidAlternative();
          return (AddinUpdateResolver.DeleteFileCommand*) null;
      }
    }

    internal static unsafe AddinUpdateResolver.MoveFileCommand* MoveFileCommandAlternative(int internal_which, int logical_which, boost.detail.variant.bxb* visitor, void* storage, boost.mpl.cd unusedTag, boost.bwj.has_fallback_type_ no_backup_flag, boost.mpl.adq* unusedType, boost.detail.variant.bxd* unusedStep)
    {
      // The mirror of DeleteFileCommandAlternative: only index 1, the MoveFileCommand, yields the storage pointer.
      switch (logical_which)
      {
        // A variant holding the delete alternative yields null here, so a null result tells the
        // caller that no move command is held.
        case 0:
          return (AddinUpdateResolver.MoveFileCommand*) null;
        case 1:
          return (AddinUpdateResolver.MoveFileCommand*) storage;
        default:
          int failureCount = logical_which >= 2 && logical_which <= 19 ? 21 - logical_which : 1;
          for (int i = 0; i < failureCount; i++)
            InvalidAlternative();
          return (AddinUpdateResolver.MoveFileCommand*) null;
      }
    }

    /// <summary>
    /// Treats the command's start address as an AbsolutePath and hands it to nlm.
    /// </summary>
    internal static unsafe void DestroyDeleteFileCommand(AddinUpdateResolver.DeleteFileCommand* command)
    {
      nlm((AbsolutePath*) command);
    }

    /// <summary>
    /// Normalizes the index as in DestroyVariant and copies the held alternative into the
    /// destination named by the visitor. The alternative's index comes back as the result.
    /// </summary>
    internal static unsafe int ApplyConvertCopyIntoVisitor(boost.bwj* variant, boost.bwj.convert_copy_into* visitor)
    {
      int internalWhich = *(int*) variant;
      int logicalWhich;
      if (internalWhich < 0)
        logicalWhich = -1 - internalWhich;
      else
        logicalWhich = internalWhich;
      return ConvertCopyIntoAlternative(internalWhich, logicalWhich, visitor, (void*)((nint)variant + 4), default(boost.mpl.cd), default(boost.bwj.has_fallback_type_), null, null);
    }

    /// <summary>
    /// The visitor's first word holds the destination pointer. Alternative 0 is copied with qex as
    /// an AbsolutePath, and alternative 1 with uhc as a MoveFileCommand. The return value equals
    /// the index of the alternative that was copied.
    /// </summary>
    internal static unsafe int ConvertCopyIntoAlternative(int internal_which, int logical_which, boost.bwj.convert_copy_into* visitor, void* storage, boost.mpl.cd unusedTag, boost.bwj.has_fallback_type_ no_backup_flag, boost.mpl.adq* unusedType, boost.detail.variant.bxd* unusedStep)
    {
      switch (logical_which)
      {
        case 0:
          AddinUpdateResolver.DeleteFileCommand* destination = (AddinUpdateResolver.DeleteFileCommand*) *(int*) visitor;
          qex((AbsolutePath*) destination, (AbsolutePath*) storage);
          return 0;
        case 1:
          uhc((AddinUpdateResolver.MoveFileCommand*) *(int*) visitor, (AddinUpdateResolver.MoveFileCommand*) storage);
          return 1;
        default:
          // Same fallback as ujj. It returns 0 only if InvalidAlternative comes back.
          int failureCount = logical_which >= 2 && logical_which <= 19 ? 21 - logical_which : 1;
          for (int i = 0; i < failureCount; i++)
            InvalidAlternative();
          return 0;
      }
    }

    /// <summary>
    /// The wrapper keeps two handle slots: offset 0 for ITabsStudioAddin and offset 4 for
    /// ITabsStudioAddin2. When ufg reports a non-null second slot, OnConnection gets engine, dte
    /// and package. Otherwise the older interface is called with engine and dte only, and package
    /// is not passed on.
    /// </summary>
    internal static unsafe void ConnectAddin(AddinWrapper* wrapper, TabsStudioExt.ITabsStudioEngine engine, EnvDTE80.DTE2 dte, TabsStudioExt.IVsPackage package)
    {
      if (ufg((buw*) ((nint) wrapper + 4)) != null)
        GetTabsStudioAddin2((buw*) checked ((nint) wrapper + 4)).OnConnection(engine, dte, package);
      else
        GetTabsStudioAddin((bux*) wrapper).OnConnection(engine, dte);
    }

    internal static unsafe void DisconnectAddin(AddinWrapper* wrapper)
    {
      AddinWrapper* addin2Handle = (AddinWrapper*) checked ((nint) wrapper + 4);
      // Must choose the same interface as ConnectAddin, so that an add-in is disconnected through the same
      // interface it was connected with.
      if (ufg((buw*) addin2Handle) != null)
        GetTabsStudioAddin2((buw*) addin2Handle).OnDisconnection();
      else
        GetTabsStudioAddin((bux*) wrapper).OnDisconnection();
    }

    /// <summary>
    /// Runs the same test on offset 4 that ConnectAddin and DisconnectAddin use to pick an
    /// interface.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasTabsStudioAddin2(AddinWrapper* wrapper)
    {
      return ufg((buw*) ((nint) wrapper + 4)) != null;
    }

    /// <summary>
    /// Turns the 32-bit value at handle into a GCHandle through IntPtr and casts its Target. If the
    /// target does not implement ITabsStudioAddin2, the cast throws InvalidCastException.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe TabsStudioExt.ITabsStudioAddin2 GetTabsStudioAddin2(buw* handle)
    {
      GCHandle gcHandle = (GCHandle) new IntPtr(*(int*) handle);
      return (TabsStudioExt.ITabsStudioAddin2) gcHandle.Target;
    }

    /// <summary>
    /// The same steps as GetTabsStudioAddin2, casting the target to ITabsStudioAddin instead.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe TabsStudioExt.ITabsStudioAddin GetTabsStudioAddin(bux* handle)
    {
      GCHandle gcHandle = (GCHandle) new IntPtr(*(int*) handle);
      return (TabsStudioExt.ITabsStudioAddin) gcHandle.Target;
    }

    /// <summary>
    /// Reinterprets self as std.bzg and forwards it to umd; ult makes the same call when it already
    /// has a bzg.
    /// </summary>
    internal static unsafe void ujv(std.bxf* self)
    {
      umd((std.bzg*) self);
    }

    /// <summary>
    /// Reinterprets the bound storage as avj and passes it to rat.
    /// </summary>
    internal static unsafe void DestroyBindStorage(boost._bi.byu* self)
    {
      rat((avj*) self);
    }

    /// <summary>
    /// Copies other into self through rau and returns self, so the call can be used like an
    /// assignment.
    /// </summary>
    [SpecialName]
    internal static unsafe boost._bi.byv* CopyBindStorage(boost._bi.byv* self, boost._bi.byv* other)
    {
      rau((avj*) self, (avj*) other);
      return self;
    }

    internal static unsafe void DestroyBindStorage(boost._bi.byx* self)
    {
      nop((jj*) self);
    }

    /// <summary>
    /// Copies other into self through CopyTabItemHandle, treating both as jj, and returns self.
    /// </summary>
    [SpecialName]
    internal static unsafe boost._bi.byy* CopyBindStorage(boost._bi.byy* self, boost._bi.byy* other)
    {
      CopyTabItemHandle((jj*) self, (jj*) other);
      return self;
    }

    /// <summary>
    /// ukm through uks each reinterpret self as a related boost type and make one call. ulz, uma,
    /// umb, umc, ulu, ulv and ulw reach the same targets when they already have the converted type.
    /// </summary>
    internal static unsafe void ukm(boost.bzc* self)
    {
      ump((boost.bzh*) self);
    }

    internal static unsafe void ukn(boost.bzd* self)
    {
      umt((boost.bzj*) self);
    }

    internal static unsafe void uko(boost.bze* self)
    {
      umr((boost.bzi*) self);
    }

    internal static unsafe void ukp(boost.ass* self)
    {
      umm((boost.asw*) self);
    }

    internal static unsafe void ukq(boost.asr* self)
    {
      umk((boost.asv*) self);
    }

    internal static unsafe void ukr(boost.ast* self)
    {
      umv((boost.asx*) self);
    }

    internal static unsafe void uks(boost.asq* self)
    {
      umi((boost.asu*) self);
    }

    /// <summary>
    /// The engine wrapper keeps the managed engine at offset 144, reached through nqx. Every event
    /// method below raises its event on that object.
    /// </summary>
    internal static unsafe TabsStudioEngine GetEngine(TabsStudioEngineWrapper* wrapper)
    {
      return nqx((ms*) checked ((nint) wrapper + 144));
    }

    /// <summary>
    /// Fetches the engine twice, once as the sender and once to raise the event on. The event args
    /// are built from the native tabs, container and tab.
    /// </summary>
    internal static unsafe void OnTabExtensionCreated(TabsStudioEngineWrapper* wrapper, Tabs* tabs, TabsContainer* c, Tab* tab)
    {
      TabsStudioEngine studioEngine = nqx((ms*) checked ((nint) wrapper + 144));
      nqx((ms*) checked ((nint) wrapper + 144)).RaiseTabExtensionCreated(studioEngine, MakeTabExtensionEventArgs(wrapper, tabs, c, tab));
    }

    internal static unsafe void OnTabExtensionDestroyed(TabsStudioEngineWrapper* wrapper, Tabs* view, TabsContainer* c, Tab* tab)
    {
      TabsStudioEngine studioEngine = nqx((ms*) checked ((nint) wrapper + 144));
      nqx((ms*) checked ((nint) wrapper + 144)).RaiseTabExtensionDestroyed(studioEngine, MakeTabExtensionEventArgs(wrapper, view, c, tab));
    }

    internal static unsafe void OnTabExtensionRenamed(TabsStudioEngineWrapper* wrapper, Tabs* view, TabsContainer* c, Tab* tab)
    {
      TabsStudioEngine studioEngine = nqx((ms*) checked ((nint) wrapper + 144));
      nqx((ms*) checked ((nint) wrapper + 144)).RaiseTabExtensionRenamed(studioEngine, MakeTabExtensionEventArgs(wrapper, view, c, tab));
    }

    /// <summary>
    /// Two lookups inside the wrapper convert native objects to TabsStudioExt ones: offset 152
    /// (passed as std.iy) and offset 192 (passed as std.iz). Tabs and containers need both lookups,
    /// while a single tab needs only the one at 192.
    /// </summary>
    internal static unsafe TabsStudioExt.TabExtensionEventArgs MakeTabExtensionEventArgs(TabsStudioEngineWrapper* wrapper, Tabs* tabs, TabsContainer* c, Tab* tab)
    {
      TabsStudioEngineWrapper* tabLookup = (TabsStudioEngineWrapper*) checked ((nint) wrapper + 192);
      TabsStudioEngineWrapper* tabsLookup = (TabsStudioEngineWrapper*) checked ((nint) wrapper + 152);
      TabsStudioExt.Tabs tabs1 = ukc(tabs, (std.iy*) tabsLookup, (std.iz*) tabLookup);
      TabsStudioExt.TabsContainer tabsContainer = ujy(c, (std.iy*) tabsLookup, (std.iz*) tabLookup);
      TabsStudioExt.Tab tab1 = ujt(tab, (std.iz*) tabLookup);
      return new TabsStudioExt.TabExtensionEventArgs(tabs1, tabsContainer, tab1);
    }

    /// <summary>
    /// Converts tabs and container the same way as MakeTabExtensionEventArgs. The TabEventArgs
    /// carries no tab, and the engine passes itself as sender.
    /// </summary>
    internal static unsafe void OnTabCreated(TabsStudioEngineWrapper* wrapper, Tabs* tabs, TabsContainer* c)
    {
      TabsStudioEngineWrapper* tabLookup = (TabsStudioEngineWrapper*) checked ((nint) wrapper + 192);
      TabsStudioEngineWrapper* tabsLookup = (TabsStudioEngineWrapper*) checked ((nint) wrapper + 152);
      TabsStudioExt.Tabs tabs1 = ukc(tabs, (std.iy*) tabsLookup, (std.iz*) tabLookup);
      TabsStudioExt.TabsContainer tabsContainer = ujy(c, (std.iy*) tabsLookup, (std.iz*) tabLookup);
      TabsStudioExt.TabEventArgs e = new TabsStudioExt.TabEventArgs(tabs1, tabsContainer);
      TabsStudioEngineWrapper* engineHolder = (TabsStudioEngineWrapper*) checked ((nint) wrapper + 144);
      TabsStudioEngine studioEngine = nqx((ms*) engineHolder);
      nqx((ms*) engineHolder).RaiseTabCreated(studioEngine, e);
    }

    internal static unsafe void OnTabDestroyed(TabsStudioEngineWrapper* wrapper, Tabs* view, TabsContainer* c)
    {
      TabsStudioEngineWrapper* tabLookup = (TabsStudioEngineWrapper*) checked ((nint) wrapper + 192);
      TabsStudioEngineWrapper* tabsLookup = (TabsStudioEngineWrapper*) checked ((nint) wrapper + 152);
      TabsStudioExt.Tabs tabs = ukc(view, (std.iy*) tabsLookup, (std.iz*) tabLookup);
      TabsStudioExt.TabsContainer tabsContainer = ujy(c, (std.iy*) tabsLookup, (std.iz*) tabLookup);
      TabsStudioExt.TabEventArgs e = new TabsStudioExt.TabEventArgs(tabs, tabsContainer);
      TabsStudioEngineWrapper* engineHolder = (TabsStudioEngineWrapper*) checked ((nint) wrapper + 144);
      TabsStudioEngine studioEngine = nqx((ms*) engineHolder);
      nqx((ms*) engineHolder).RaiseTabDestroyed(studioEngine, e);
    }

    internal static unsafe void OnTabRenamed(TabsStudioEngineWrapper* wrapper, Tabs* view, TabsContainer* c)
    {
      TabsStudioEngineWrapper* tabLookup = (TabsStudioEngineWrapper*) checked ((nint) wrapper + 192);
      TabsStudioEngineWrapper* tabsLookup = (TabsStudioEngineWrapper*) checked ((nint) wrapper + 152);
      TabsStudioExt.Tabs tabs = ukc(view, (std.iy*) tabsLookup, (std.iz*) tabLookup);
      TabsStudioExt.TabsContainer tabsContainer = ujy(c, (std.iy*) tabsLookup, (std.iz*) tabLookup);
      TabsStudioExt.TabEventArgs e = new TabsStudioExt.TabEventArgs(tabs, tabsContainer);
      TabsStudioEngineWrapper* engineHolder = (TabsStudioEngineWrapper*) checked ((nint) wrapper + 144);
      TabsStudioEngine studioEngine = nqx((ms*) engineHolder);
      nqx((ms*) engineHolder).RaiseTabRenamed(studioEngine, e);
    }

    /// <summary>
    /// Only the Tabs object is converted, but ukc still needs both lookups, at 152 and 192.
    /// </summary>
    internal static unsafe void OnTabsCreated(TabsStudioEngineWrapper* wrapper, Tabs* tabs)
    {
      TabsStudioEngineWrapper* engineHolder = (TabsStudioEngineWrapper*) checked ((nint) wrapper + 144);
      TabsStudioEngine studioEngine = nqx((ms*) engineHolder);
      TabsStudioEngineWrapper* tabsLookup = (TabsStudioEngineWrapper*) checked ((nint) wrapper + 152);
      TabsStudioEngineWrapper* tabLookup = (TabsStudioEngineWrapper*) checked ((nint) wrapper + 192);
      TabsStudioExt.Tabs tabs1 = ukc(tabs, (std.iy*) tabsLookup, (std.iz*) tabLookup);
      TabsStudioExt.TabsEventArgs e = new TabsStudioExt.TabsEventArgs(tabs1);
      nqx((ms*) engineHolder).RaiseTabsCreated(studioEngine, e);
    }

    internal static unsafe void OnTabsDestroyed(TabsStudioEngineWrapper* wrapper, Tabs* view)
    {
      TabsStudioEngineWrapper* engineHolder = (TabsStudioEngineWrapper*) checked ((nint) wrapper + 144);
      TabsStudioEngine studioEngine = nqx((ms*) engineHolder);
      TabsStudioEngineWrapper* tabsLookup = (TabsStudioEngineWrapper*) checked ((nint) wrapper + 152);
      TabsStudioEngineWrapper* tabLookup = (TabsStudioEngineWrapper*) checked ((nint) wrapper + 192);
      TabsStudioExt.Tabs tabs = ukc(view, (std.iy*) tabsLookup, (std.iz*) tabLookup);
      TabsStudioExt.TabsEventArgs e = new TabsStudioExt.TabsEventArgs(tabs);
      nqx((ms*) engineHolder).RaiseTabsDestroyed(studioEngine, e);
    }

    /// <summary>
    /// The add-in is reached at offset 8 of the engine wrapper and the interop service at offset
    /// 12; each is passed to its own accessor.
    /// </summary>
    internal static unsafe EnvDTE.AddIn GetAddIn(TabsStudioEngineWrapper* wrapper)
    {
      return GetAddIn((ko*) checked ((nint) wrapper + 8));
    }

    internal static unsafe ITabsStudio2010Helper.IEnvDTEInteropService GetInterop(TabsStudioEngineWrapper* wrapper)
    {
      return oir((km*) checked ((nint) wrapper + 12));
    }

    internal static unsafe void ult(std.bzg* self)
    {
      umd(self);
    }

    internal static unsafe void ulu(boost.asu* self)
    {
      umi(self);
    }

    internal static unsafe void ulv(boost.asv* self)
    {
      umk(self);
    }

    internal static unsafe void ulw(boost.asw* self)
    {
      umm(self);
    }

    /// <summary>
    /// Both words are zero when tkd runs on self. Its result then replaces the first word, and the
    /// second word stays zero.
    /// </summary>
    internal static unsafe std.hy* InitContainer(std.hy* self)
    {
      *(int*)self = (int)0;
      *(int*)(checked((nint)self + 4)) = (int)0;
      *(int*)self = tkd((std.nd*)self);
      return self;
    }

    internal static unsafe void uly(std.bzf* self)
    {
      umo(self);
    }

    internal static unsafe void ulz(boost.bzh* self)
    {
      ump(self);
    }

    internal static unsafe void uma(boost.bzi* self)
    {
      umr(self);
    }

    internal static unsafe void umb(boost.bzj* self)
    {
      umt(self);
    }

    internal static unsafe void umc(boost.asx* self)
    {
      umv(self);
    }

    /// <summary>
    /// The same steps as the other InitContainer; _Parg takes no part.
    /// </summary>
    internal static unsafe std.nd* InitContainer(std.nd* self, std.ye* _Parg)
    {
      *(int*)self = (int)0;
      *(int*)(checked((nint)self + 4)) = (int)0;
      *(int*)self = tkd(self);
      return self;
    }

    /// <summary>
    /// Walks [_First, _Last) in 20-byte steps and calls vcr with 0 on each Tabs; three elements
    /// span 60 bytes. An empty range returns before the do-while for the same reason as in
    /// DestroyTriplets.
    /// </summary>
    internal static unsafe void DestroyTabsGroups(std.bzf* allocator, Tabs* _First, Tabs* _Last)
    {
      Tabs* current = _First;
      if ((nint)_First == (nint)_Last)
        return;
      do
      {
        vcr(current, 0U);
        current = (Tabs*)((nint)current + 20);
      }
      while ((nint)current != (nint)_Last);
    }

    /// <summary>
    /// The count pointer is at offset 4. Zero means nothing is held, so pgc runs only for a
    /// non-zero count. Every ReleaseSharedCount overload below follows these steps.
    /// </summary>
    internal static unsafe void ReleaseSharedCount(boost.bzs* self)
    {
      uint countHandle = (uint)*(int*)((nint)self + 4);
      if (countHandle == 0U)
        return;
      pgc(countHandle);
    }

    internal static unsafe void ReleaseSharedCount(boost.bzt* self)
    {
      uint countHandle = (uint)*(int*)((nint)self + 4);
      if (countHandle == 0U)
        return;
      pgc(countHandle);
    }

    internal static unsafe void ReleaseSharedCount(boost.bzu* self)
    {
      uint countHandle = (uint)*(int*)((nint)self + 4);
      if (countHandle == 0U)
        return;
      pgc(countHandle);
    }

    /// <summary>
    /// The critical section pointer is read from offset 28 on each call. Under the Win32 rules,
    /// every Lock must be matched by an Unlock on the same thread.
    /// </summary>
    internal static unsafe void Unlock(boost.signals2.detail.aor* self)
    {
      LeaveCriticalSection((boost.signals2.critical_section*) *(int*) ((nint) self + 28));
    }

    internal static unsafe void Lock(boost.signals2.detail.aor* self)
    {
      EnterCriticalSection((boost.signals2.critical_section*) *(int*) ((nint) self + 28));
    }

    internal static unsafe void Unlock(boost.signals2.detail.aov* self)
    {
      LeaveCriticalSection((boost.signals2.critical_section*) *(int*) ((nint) self + 28));
    }

    internal static unsafe void Lock(boost.signals2.detail.aov* self)
    {
      EnterCriticalSection((boost.signals2.critical_section*) *(int*) ((nint) self + 28));
    }

    internal static unsafe void Unlock(boost.signals2.detail.aoz* self)
    {
      LeaveCriticalSection((boost.signals2.critical_section*) *(int*) ((nint) self + 28));
    }

    internal static unsafe void Lock(boost.signals2.detail.aoz* self)
    {
      EnterCriticalSection((boost.signals2.critical_section*) *(int*) ((nint) self + 28));
    }

    /// <summary>
    /// Returns the raw object pointer from offset 0; ReleaseSharedCount reads the count at offset 4
    /// of the same object.
    /// </summary>
    internal static unsafe boost.signals2.detail.bzx* SharedPointerGet(boost.bzs* self)
    {
      return (boost.signals2.detail.bzx*) *(int*) self;
    }

    internal static unsafe void Unlock(boost.signals2.detail.bzx* self)
    {
      LeaveCriticalSection((boost.signals2.critical_section*) *(int*) ((nint) self + 28));
    }

    internal static unsafe void Lock(boost.signals2.detail.bzx* self)
    {
      EnterCriticalSection((boost.signals2.critical_section*) *(int*) ((nint) self + 28));
    }

    internal static unsafe boost.signals2.detail.caa* SharedPointerGet(boost.bzt* self)
    {
      return (boost.signals2.detail.caa*) *(int*) self;
    }

    internal static unsafe void Unlock(boost.signals2.detail.caa* self)
    {
      LeaveCriticalSection((boost.signals2.critical_section*) *(int*) ((nint) self + 28));
    }

    internal static unsafe void Lock(boost.signals2.detail.caa* self)
    {
      EnterCriticalSection((boost.signals2.critical_section*) *(int*) ((nint) self + 28));
    }

    internal static unsafe boost.signals2.detail.cad* SharedPointerGet(boost.bzu* self)
    {
      return (boost.signals2.detail.cad*) *(int*) self;
    }

    internal static unsafe void Unlock(boost.signals2.detail.cad* self)
    {
      LeaveCriticalSection((boost.signals2.critical_section*) *(int*) ((nint) self + 28));
    }

    internal static unsafe void Lock(boost.signals2.detail.cad* self)
    {
      EnterCriticalSection((boost.signals2.critical_section*) *(int*) ((nint) self + 28));
    }

    internal static unsafe void Unlock(boost.signals2.detail.apd* self)
    {
      LeaveCriticalSection((boost.signals2.critical_section*) *(int*) ((nint) self + 28));
    }

    internal static unsafe void Lock(boost.signals2.detail.apd* self)
    {
      EnterCriticalSection((boost.signals2.critical_section*) *(int*) ((nint) self + 28));
    }

    internal static unsafe void ReleaseSharedCount(boost.aph* self)
    {
      uint countHandle = (uint)*(int*)((nint)self + 4);
      if (countHandle == 0U)
        return;
      pgc(countHandle);
    }

    internal static unsafe void ReleaseSharedCount(boost.apk* self)
    {
      uint countHandle = (uint)*(int*)((nint)self + 4);
      if (countHandle == 0U)
        return;
      pgc(countHandle);
    }

    internal static unsafe void ReleaseSharedCount(boost.apn* self)
    {
      uint countHandle = (uint)*(int*)((nint)self + 4);
      if (countHandle == 0U)
        return;
      pgc(countHandle);
    }

    internal static unsafe void ReleaseSharedCount(boost.cae* self)
    {
      uint countHandle = (uint)*(int*)((nint)self + 4);
      if (countHandle == 0U)
        return;
      pgc(countHandle);
    }

    internal static unsafe void ReleaseSharedCount(boost.caf* self)
    {
      uint countHandle = (uint)*(int*)((nint)self + 4);
      if (countHandle == 0U)
        return;
      pgc(countHandle);
    }

    internal static unsafe void ReleaseSharedCount(boost.cag* self)
    {
      uint countHandle = (uint)*(int*)((nint)self + 4);
      if (countHandle == 0U)
        return;
      pgc(countHandle);
    }

    internal static unsafe void ReleaseSharedCount(boost.apq* self)
    {
      uint countHandle = (uint)*(int*)((nint)self + 4);
      if (countHandle == 0U)
        return;
      pgc(countHandle);
    }

    internal static unsafe std.bxt* End(std.byj* container, std.bxt* result)
    {
      *(int*)result = *(int*)(checked ((nint) container + 4));
      return result;
    }

    internal static unsafe std.bxv* End(std.byk* container, std.bxv* result)
    {
      *(int*)result = *(int*)(checked ((nint) container + 4));
      return result;
    }

    internal static unsafe std.bxx* End(std.byl* container, std.bxx* result)
    {
      *(int*)result = *(int*)(checked ((nint) container + 4));
      return result;
    }

    /// <summary>
    /// The byte at offset 4 is a flag. If it is set, it is cleared; nothing else in the pair is
    /// touched.
    /// </summary>
    internal static unsafe void DestroyPair(std.cak* self)
    {
      boost.pk* flag = (boost.pk*) checked ((nint) self + 4);
      if ((int) *(sbyte*)flag == 0)
        return;
      *(sbyte*)flag = (sbyte) 0;
    }

    internal static unsafe void DestroyPair(std.cal* self)
    {
      boost.pk* flag = (boost.pk*) checked ((nint) self + 4);
      if ((int) *(sbyte*)flag == 0)
        return;
      *(sbyte*)flag = (sbyte) 0;
    }

    internal static unsafe void DestroyPair(std.cam* self)
    {
      boost.pk* flag = (boost.pk*) checked ((nint) self + 4);
      if ((int) *(sbyte*)flag == 0)
        return;
      *(sbyte*)flag = (sbyte) 0;
    }

    /// <summary>
    /// Keys order first by the kind value at offset 0. Only when both are kind 1 do they then
    /// compare the int at offset 8. The result is true when neither key orders before the other:
    /// (1,5) against (1,5) gives true, (1,3) against (1,5) gives false, and two kind-0 keys give
    /// true whatever their offset-8 values.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GroupKeysEquivalent(boost.signals2.detail.aoe* comparer, std.pd* arg1, std.pd* arg2)
    {
      int firstWhich = *(int*) arg1;
      int secondWhich = *(int*) arg2;
      bool firstLess;
      // Different kinds order by kind alone. Equal kinds other than 1 never order before each
      // other.
      if (firstWhich != secondWhich)
        firstLess = firstWhich < secondWhich;
      else
        firstLess = firstWhich == 1 && *(int*)((nint)arg1 + 8) < *(int*)((nint)arg2 + 8);
      if (firstLess)
        return false;
      bool secondLess;
      if (secondWhich != firstWhich)
        secondLess = secondWhich < firstWhich;
      else
        secondLess = secondWhich == 1 && *(int*)((nint)arg2 + 8) < *(int*)((nint)arg1 + 8);
      return !secondLess;
    }

    /// <summary>
    /// The body is identical to GroupKeysEquivalent, so true means neither key orders before the
    /// other. Keys of kinds 0 and 1 give false in either order.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GroupKeyLess(boost.signals2.detail.aog* comparer, std.pd* arg1, std.pd* arg2)
    {
      int firstWhich = *(int*) arg1;
      int secondWhich = *(int*) arg2;
      bool firstLess;
      if (firstWhich != secondWhich)
        firstLess = firstWhich < secondWhich;
      else
        firstLess = firstWhich == 1 && *(int*)((nint)arg1 + 8) < *(int*)((nint)arg2 + 8);
      if (firstLess)
        return false;
      bool secondLess;
      if (secondWhich != firstWhich)
        secondLess = secondWhich < firstWhich;
      else
        secondLess = secondWhich == 1 && *(int*)((nint)arg2 + 8) < *(int*)((nint)arg1 + 8);
      return !secondLess;
    }

    /// <summary>
    /// The same computation as the GroupKeyLess above, for the aoi comparer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GroupKeyLess(boost.signals2.detail.aoi* comparer, std.pd* arg1, std.pd* arg2)
    {
      int firstWhich = *(int*) arg1;
      int secondWhich = *(int*) arg2;
      bool firstLess;
      if (firstWhich != secondWhich)
        firstLess = firstWhich < secondWhich;
      else
        firstLess = firstWhich == 1 && *(int*)((nint)arg1 + 8) < *(int*)((nint)arg2 + 8);
      if (firstLess)
        return false;
      bool secondLess;
      if (secondWhich != firstWhich)
        secondLess = secondWhich < firstWhich;
      else
        secondLess = secondWhich == 1 && *(int*)((nint)arg2 + 8) < *(int*)((nint)arg1 + 8);
      return !secondLess;
    }

    /// <summary>
    /// The same computation again, for the bzw comparer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GroupKeyLess(boost.signals2.detail.bzw* comparer, std.pd* arg1, std.pd* arg2)
    {
      int firstWhich = *(int*) arg1;
      int secondWhich = *(int*) arg2;
      bool firstLess;
      if (firstWhich != secondWhich)
        firstLess = firstWhich < secondWhich;
      else
        firstLess = firstWhich == 1 && *(int*)((nint)arg1 + 8) < *(int*)((nint)arg2 + 8);
      if (firstLess)
        return false;
      bool secondLess;
      if (secondWhich != firstWhich)
        secondLess = secondWhich < firstWhich;
      else
        secondLess = secondWhich == 1 && *(int*)((nint)arg2 + 8) < *(int*)((nint)arg1 + 8);
      return !secondLess;
    }

    /// <summary>
    /// The same computation again, for the bzz comparer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GroupKeyLess(boost.signals2.detail.bzz* comparer, std.pd* arg1, std.pd* arg2)
    {
      int firstWhich = *(int*) arg1;
      int secondWhich = *(int*) arg2;
      bool firstLess;
      if (firstWhich != secondWhich)
        firstLess = firstWhich < secondWhich;
      else
        firstLess = firstWhich == 1 && *(int*)((nint)arg1 + 8) < *(int*)((nint)arg2 + 8);
      if (firstLess)
        return false;
      bool secondLess;
      if (secondWhich != firstWhich)
        secondLess = secondWhich < firstWhich;
      else
        secondLess = secondWhich == 1 && *(int*)((nint)arg2 + 8) < *(int*)((nint)arg1 + 8);
      return !secondLess;
    }
}
