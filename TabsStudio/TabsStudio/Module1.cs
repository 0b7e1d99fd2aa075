/*
 * Connects the WPF tab menus to native state that is addressed by raw byte offsets. Click handlers
 * read an int from a fixed offset of a menu or controller and pass it to a native command
 * function, and any exception goes to handle_unhandled_exception. GCHandle helpers store managed
 * objects (menu items, tabs, resolve handlers) as int slots, and can resolve, duplicate or free
 * them. The remaining helpers allocate, copy, walk and tear down native containers, optionals,
 * variants and signal connection lists. The sized allocators share one pattern: multiply the count
 * by the element size, saturate to uint.MaxValue when the product would overflow, and then pick
 * the large-block or small path.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows;
using System.Windows.Controls;

namespace TabsStudio;

internal partial class Module1
{
	/// <summary>
	/// Calls nup on each element of the range whose begin pointer is at offset 0 and end pointer at
	/// offset 4, stepping 496 bytes at a time. An empty range (begin equals end) does nothing. The
	/// loop stops only on exact equality, so end must lie a whole number of 496-byte steps past
	/// begin.
	/// </summary>
	internal unsafe static void DestroyTabsContainers(std.aje* range)
	{
		TabsContainer* current = *(TabsContainer**)range;
		TabsContainer* end = *(TabsContainer**)((byte*)range + 4);
		while (current != end)
		{
			nup(current);
			current = (TabsContainer*)((byte*)current + 496);
		}
	}

	/// <summary>
	/// Reads the discriminator at offset 0 and maps a negative value back to an index with -1 -
	/// which, so -1 gives 0 and -3 gives 2. Both the raw and the mapped value go to pzm, together
	/// with the storage at offset 8.
	/// </summary>
	internal unsafe static global::Tab* ApplyTabVisitor(boost.afz* variant, boost.detail.variant.aji* visitor)
	{
		int which = *(int*)variant;
		int logicalWhich = ((which < 0) ? (-1 - which) : which);
		boost.afz.has_fallback_type_ fallback = default;
		boost.mpl.cd step = default;
		return pzm(which, logicalWhich, visitor, (byte*)variant + 8, step, fallback, 0, 0);
	}

	/// <summary>
	/// Uses the same dispatch and variant layout as ApplyTabVisitor, but goes through pzn and
	/// returns a TabsContainer pointer.
	/// </summary>
	internal unsafe static TabsContainer* ApplyTabsContainerVisitor(boost.afz* variant, boost.detail.variant.ajh* visitor)
	{
		int which = *(int*)variant;
		int logicalWhich = ((which < 0) ? (-1 - which) : which);
		boost.afz.has_fallback_type_ fallback = default;
		boost.mpl.cd step = default;
		return pzn(which, logicalWhich, visitor, (byte*)variant + 8, step, fallback, 0, 0);
	}

	/// <summary>
	/// Sizes the block at 384 bytes per node. Above 11184810 nodes the product would pass 32 bits
	/// (11184811 × 384 = 4294967424). In that case size saturates at uint.MaxValue and the request
	/// takes the large-block path instead of wrapping to a small number.
	/// </summary>
	internal unsafe static std.sm* AllocateTabNodes(std.tb* allocator, uint count)
	{
		uint size = count * 384u;
		if (count > 11184810u)
		{
			size = uint.MaxValue;
		}
		void* memory;
		// Requests of 4096 bytes or more go through AllocateLargeBlock and smaller ones through @new. A zero size
		// allocates nothing and returns null, so callers must accept null for count 0.
		if (size >= 4096u)
		{
			memory = AllocateLargeBlock(size);
		}
		else
		{
			memory = ((size != 0u) ? @new(size) : null);
		}
		return (std.sm*)memory;
	}

	internal unsafe static void FreeTabNode(std.rl* list, std.sm* node)
	{
		ohg((std.tb*)list, node);
	}

	/// <summary>
	/// Decodes which like the other dispatchers, but this variant's storage begins at offset 4
	/// rather than 8, and qaj returns an int.
	/// </summary>
	internal unsafe static int ApplyConvertCopyIntoVisitor(boost.ci* variant, boost.ci.convert_copy_into* visitor)
	{
		int which = *(int*)variant;
		int logicalWhich = ((which < 0) ? (-1 - which) : which);
		boost.ci.has_fallback_type_ fallback = default;
		boost.mpl.cd step = default;
		return qaj(which, logicalWhich, visitor, (byte*)variant + 4, step, fallback, 0, 0);
	}

	internal unsafe static void DestroyException(std.exception* exception)
	{
	}

	/// <summary>
	/// Uses 12 bytes per variant. 357913941 × 12 = 4294967292 is the largest product that fits, so
	/// any larger count saturates to uint.MaxValue.
	/// </summary>
	internal unsafe static boost.ci* AllocateVariants(std.aij* allocator, uint count)
	{
		uint size = count * 12u;
		if (count > 357913941u)
		{
			size = uint.MaxValue;
		}
		void* memory;
		if (size >= 4096u)
		{
			memory = AllocateLargeBlock(size);
		}
		else
		{
			memory = ((size != 0u) ? @new(size) : null);
		}
		return (boost.ci*)memory;
	}

	internal unsafe static void DestroyScopeGuard(boost.multi_index.detail.scope_guard_impl_base* guard)
	{
	}

	/// <summary>
	/// Reads the int at offset 4 of the menu and passes it to pnn. Any exception is handed to
	/// handle_unhandled_exception, so it does not leave the click handler.
	/// </summary>
	internal unsafe static void OnMenuCommand1Click(CommonContextMenu* menu, object sender, RoutedEventArgs e)
	{
		try
		{
			pnn(*(int*)((byte*)menu + 4));
		}
		catch (Exception ex)
		{
			handle_unhandled_exception(ex);
		}
	}

	/// <summary>
	/// Follows the same pattern as the other menu handlers, passing the int at offset 4 to pny with
	/// false as the second argument.
	/// </summary>
	internal unsafe static void OnMenuCommand2Click(CommonContextMenu* menu, object sender, RoutedEventArgs e)
	{
		try
		{
			pny(*(int*)((byte*)menu + 4), false);
		}
		catch (Exception ex)
		{
			handle_unhandled_exception(ex);
		}
	}

	internal unsafe static void OnMenuCommand3Click(CommonContextMenu* menu, object sender, RoutedEventArgs e)
	{
		try
		{
			pou(*(int*)((byte*)menu + 4));
		}
		catch (Exception ex)
		{
			handle_unhandled_exception(ex);
		}
	}

	/// <summary>
	/// Reads no menu state; only start_documentation runs, inside the same exception capture as the
	/// command handlers.
	/// </summary>
	internal unsafe static void OnDocumentationClick(CommonContextMenu* menu, object sender, RoutedEventArgs e)
	{
		try
		{
			start_documentation();
		}
		catch (Exception ex)
		{
			handle_unhandled_exception(ex);
		}
	}

	internal unsafe static void OnMenuCommand4Click(CommonContextMenu* menu, object sender, RoutedEventArgs e)
	{
		try
		{
			pnp(*(int*)((byte*)menu + 4));
		}
		catch (Exception ex)
		{
			handle_unhandled_exception(ex);
		}
	}

	internal unsafe static void OnMenuCommand5Click(CommonContextMenu* menu, object sender, RoutedEventArgs e)
	{
		try
		{
			pnv(*(int*)((byte*)menu + 4));
		}
		catch (Exception ex)
		{
			handle_unhandled_exception(ex);
		}
	}

	internal unsafe static void OnOrderNowClick(CommonContextMenu* menu, object sender, RoutedEventArgs e)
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

	internal unsafe static void OnLicenseClick(CommonContextMenu* menu, object sender, RoutedEventArgs e)
	{
		try
		{
			start_license();
		}
		catch (Exception ex)
		{
			handle_unhandled_exception(ex);
		}
	}

	/// <summary>
	/// Treats the menu's first four bytes as a GCHandle value and returns its target as a MenuItem.
	/// The cast throws if the handle refers to an object of another type.
	/// </summary>
	internal unsafe static MenuItem GetMenuItem(CommonContextMenu* menu)
	{
		return GetMenuItemHandleTarget((kl*)menu);
	}

	[SecuritySafeCritical]
	internal unsafe static MenuItem GetMenuItemTarget(kl* root)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)root));
		return (MenuItem)handle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static MenuItem GetMenuItemHandleTarget(kl* root)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)root));
		return (MenuItem)handle.Target;
	}

	internal unsafe static void DestroyContainer(std.akp* container)
	{
		qcg(container);
	}

	internal unsafe static void DestroyContainer(std.akq* container)
	{
		FreeProxy(container);
	}

	/// <summary>
	/// Deletes the 8-byte block referenced at offset 0, then nulls that slot so the container keeps
	/// no pointer to freed memory.
	/// </summary>
	internal unsafe static void FreeProxy(std.akq* container)
	{
		delete(*(void**)container, 8u);
		*(void**)container = null;
	}

	/// <summary>
	/// The size counter is at offset 16. When it drops to zero, the field at offset 12 is also set
	/// to 0; for example, size 1 going to 0 clears offset 12, while size 3 going to 2 leaves it
	/// untouched.
	/// </summary>
	internal unsafe static void DecrementDequeSize(std.ako* deque)
	{
		int* size = (int*)((byte*)deque + 16);
		*size = *size - 1;
		if (*size == 0)
		{
			*(int*)((byte*)deque + 12) = 0;
		}
	}

	/// <summary>
	/// Uses 4 bytes per pointer (count &lt;&lt; 2). Counts above 1073741823 would shift past 32
	/// bits, so size saturates instead.
	/// </summary>
	internal unsafe static sbyte** AllocatePointers(std.aks* allocator, uint count)
	{
		uint size = count << 2;
		if (count > 1073741823u)
		{
			size = uint.MaxValue;
		}
		void* memory;
		if (size >= 4096u)
		{
			memory = AllocateLargeBlock(size);
		}
		else
		{
			memory = ((size != 0u) ? @new(size) : null);
		}
		return (sbyte**)memory;
	}

	/// <summary>
	/// Uses the same 4-byte sizing and 1073741823 limit as AllocatePointers, but returns storage
	/// for pointer-block pointers.
	/// </summary>
	internal unsafe static sbyte*** AllocatePointerBlocks(std.akr* allocator, uint count)
	{
		uint size = count << 2;
		if (count > 1073741823u)
		{
			size = uint.MaxValue;
		}
		void* memory;
		if (size >= 4096u)
		{
			memory = AllocateLargeBlock(size);
		}
		else
		{
			memory = ((size != 0u) ? @new(size) : null);
		}
		return (sbyte***)memory;
	}

	internal unsafe static void DestroyPointerAllocator(std.aku* allocator)
	{
	}

	/// <summary>
	/// The byte count is the distance from first to last, and memmove tolerates overlap between
	/// source and destination. Returns the position just past the copied data: copying 3 pointers
	/// moves 12 bytes and returns destination + 12.
	/// </summary>
	internal unsafe static sbyte*** CopyPointerBlocks(sbyte*** first, sbyte*** last, sbyte*** destination)
	{
		uint byteCount = (uint)((byte*)last - (byte*)first);
		memmove(destination, first, byteCount);
		return (sbyte***)((byte*)destination + byteCount);
	}

	internal unsafe static void DestroyPointerBlockAllocator(std.akw* allocator)
	{
	}

	/// <summary>
	/// Nulls the vector's begin, last and end pointers at offsets 0, 4 and 8 before anything else,
	/// so a zero request leaves an empty vector and returns false. Above 178956970 entries, qdh is
	/// called before allocating. On success, begin and last both point at the new storage (no
	/// elements yet) and end sits 24 × newCapacity bytes further; 10 entries put end 240 bytes past
	/// begin.
	/// </summary>
	internal unsafe static bool BuyEntries(std.akp* vector, uint newCapacity)
	{
		*(void**)vector = null;
		*(void**)((byte*)vector + 4) = null;
		*(void**)((byte*)vector + 8) = null;
		if (newCapacity == 0u)
		{
			return false;
		}
		if (newCapacity > 178956970u)
		{
			qdh();
		}
		std.aec* entries = AllocateEntries((std.akt*)vector, newCapacity);
		*(std.aec**)vector = entries;
		*(std.aec**)((byte*)vector + 4) = entries;
		*(std.aec**)((byte*)vector + 8) = (std.aec*)((byte*)entries + newCapacity * 24);
		return true;
	}

	/// <summary>
	/// Uses 24 bytes per entry. 178956970 × 24 = 4294967280 fits and one more does not, so larger
	/// counts saturate to uint.MaxValue.
	/// </summary>
	internal unsafe static std.aec* AllocateEntries(std.akt* allocator, uint count)
	{
		uint size = count * 24u;
		if (count > 178956970u)
		{
			size = uint.MaxValue;
		}
		void* memory;
		if (size >= 4096u)
		{
			memory = AllocateLargeBlock(size);
		}
		else
		{
			memory = ((size != 0u) ? @new(size) : null);
		}
		return (std.aec*)memory;
	}

	internal unsafe static uint GetEntryMaxSize(std.aec* entry)
	{
		return 2147483647u;
	}

	internal unsafe static void RegisterExitHandler()
	{
		_atexit_m((delegate*<void>)(&qdu));
	}

	[SecuritySafeCritical]
	internal unsafe static ResolveEventHandler GetResolveHandler(ala* root)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)root));
		return (ResolveEventHandler)handle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeResolveHandler(ala* root)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)root));
		handle.Free();
		*(int*)root = 0;
	}

	/// <summary>
	/// Passes the int at controller offset 40 and the container to qgs, then returns xlo's result
	/// for the same container. qgs always runs first.
	/// </summary>
	internal unsafe static bool UpdateTabsContainer(TabsController* controller, TabsContainer* tabs_container)
	{
		qgs(*(int*)((byte*)controller + 40), tabs_container);
		return xlo(tabs_container);
	}

	/// <summary>
	/// The flag at byte 0 marks a held Tab at offset 4. oic runs on it only when the flag is set,
	/// and the flag is cleared afterwards, so a second reset does nothing.
	/// </summary>
	internal unsafe static void ResetOptionalTab(boost.anw* optional)
	{
		if (*(byte*)optional != 0)
		{
			oic((global::Tab*)((byte*)optional + 4));
			*(sbyte*)optional = 0;
		}
	}

	/// <summary>
	/// Controller handlers read the int at offset 64 and pass it to a native command, here poi.
	/// Failures go to handle_unhandled_exception.
	/// </summary>
	internal unsafe static void OnControllerCommand1Click(TabsController* controller, object sender, RoutedEventArgs e)
	{
		try
		{
			poi(*(int*)((byte*)controller + 64));
		}
		catch (Exception ex)
		{
			handle_unhandled_exception(ex);
		}
	}

	internal unsafe static void OnControllerCommand2Click(TabsController* controller, object sender, RoutedEventArgs e)
	{
		try
		{
			pov(*(int*)((byte*)controller + 64));
		}
		catch (Exception ex)
		{
			handle_unhandled_exception(ex);
		}
	}

	/// <summary>
	/// Runs xzv on the tab before calling poj with the controller's int at offset 64. Unlike the
	/// click handlers, these tab commands catch no exceptions.
	/// </summary>
	internal unsafe static void OnTabCommand1(TabsController* controller, TabWithContainer* tab)
	{
		xzv(tab);
		poj(*(int*)((byte*)controller + 64));
	}

	internal unsafe static void OnTabCommand2(TabsController* controller, TabWithContainer* tab)
	{
		xzv(tab);
		pol(*(int*)((byte*)controller + 64));
	}

	[SecuritySafeCritical]
	internal unsafe static TabsStudio.Tab GetTab(anf* root)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)root));
		return (TabsStudio.Tab)handle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeTabHandle(anf* root)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)root));
		handle.Free();
		*(int*)root = 0;
	}

	/// <summary>
	/// Allocates a second, independent GCHandle to the same managed object. Target and source then
	/// each own a handle, and each must be freed on its own, for example with FreeTabHandle. The
	/// source handle is left as is.
	/// </summary>
	internal unsafe static anf* CopyTabHandle(anf* target, anf* source)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)source));
		*(void**)target = GCHandle.ToIntPtr(GCHandle.Alloc(handle.Target)).ToPointer();
		return target;
	}

	/// <summary>
	/// Duplicates the handle in the same way as CopyTabHandle, giving the target its own handle to
	/// free.
	/// </summary>
	internal unsafe static mt* CopyHandle(mt* target, mt* source)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)source));
		*(void**)target = GCHandle.ToIntPtr(GCHandle.Alloc(handle.Target)).ToPointer();
		return target;
	}

	/// <summary>
	/// Clears the target flag first, then qkb copies the value at offset 4, and the flag is set
	/// only after qkb returns. If qkb throws, the target is left marked empty. An empty source
	/// leaves an empty target.
	/// </summary>
	internal unsafe static boost.jf* CopyOptionalRelativePath(boost.jf* target, boost.jf* source)
	{
		*(sbyte*)target = 0;
		if (*(byte*)source != 0)
		{
			qkb((std.qp*)((byte*)target + 4), (std.qp*)((byte*)source + 4));
			*(sbyte*)target = 1;
		}
		return target;
	}

	/// <summary>
	/// Follows the same zero check on the count at offset 4 as ReleaseSharedCount, but releases
	/// through pfz.
	/// </summary>
	internal unsafe static void ReleaseAnyHolder(std.any* holder)
	{
		uint count = (uint)(*(int*)((byte*)holder + 4));
		if (count != 0u)
		{
			pfz(count);
		}
	}

	internal unsafe static void DestroyVisitor(boost.ajk* visitor)
	{
	}

	/// <summary>
	/// Uses the same flag-then-copy order as CopyOptionalRelativePath, on a different optional
	/// type.
	/// </summary>
	internal unsafe static boost.optional_detail.lr* CopyOptionalPath(boost.optional_detail.lr* target, boost.optional_detail.lr* source)
	{
		*(sbyte*)target = 0;
		if (*(byte*)source != 0)
		{
			qkb((std.qp*)((byte*)target + 4), (std.qp*)((byte*)source + 4));
			*(sbyte*)target = 1;
		}
		return target;
	}

	/// <summary>
	/// When the flag at byte 0 is set, the existing value at offset 4 is handed to zsk with the new
	/// value. Otherwise ztl fills the empty storage and the flag is set afterwards.
	/// </summary>
	internal unsafe static void AssignOptionalValue(boost.optional_detail.lz* optional, std.ia* value)
	{
		if (*(byte*)optional != 0)
		{
			zsk((std.ia*)((byte*)optional + 4), value);
		}
		else
		{
			ztl((std.ia*)((byte*)optional + 4), value);
			*(sbyte*)optional = 1;
		}
	}

	/// <summary>
	/// Unlike AssignOptionalValue, ignores any prior contents: the flag is cleared, ztl fills
	/// offset 4, and then the flag is set.
	/// </summary>
	internal unsafe static boost.optional_detail.lz* ConstructOptionalValue(boost.optional_detail.lz* optional, std.ia* value)
	{
		*(sbyte*)optional = 0;
		ztl((std.ia*)((byte*)optional + 4), value);
		*(sbyte*)optional = 1;
		return optional;
	}

	/// <summary>
	/// The count is at offset 4, and zero means there is nothing to release, so pgc is called only
	/// for a nonzero value. The other ReleaseSharedCount overloads use the same layout.
	/// </summary>
	internal unsafe static void ReleaseSharedCount(boost.aod* pointer)
	{
		uint count = (uint)(*(int*)((byte*)pointer + 4));
		if (count != 0u)
		{
			pgc(count);
		}
	}

	internal unsafe static void ReleaseSharedCount(boost.aof* pointer)
	{
		uint count = (uint)(*(int*)((byte*)pointer + 4));
		if (count != 0u)
		{
			pgc(count);
		}
	}

	internal unsafe static void ReleaseSharedCount(boost.aoh* pointer)
	{
		uint count = (uint)(*(int*)((byte*)pointer + 4));
		if (count != 0u)
		{
			pgc(count);
		}
	}

	internal unsafe static void ReleaseSharedCount(boost.aoj* pointer)
	{
		uint count = (uint)(*(int*)((byte*)pointer + 4));
		if (count != 0u)
		{
			pgc(count);
		}
	}

	internal unsafe static void ReleaseSharedCount(boost.apf* pointer)
	{
		uint count = (uint)(*(int*)((byte*)pointer + 4));
		if (count != 0u)
		{
			pgc(count);
		}
	}

	/// <summary>
	/// Frees only the list's head node through FreeListHead.
	/// </summary>
	internal unsafe static void DestroyList(std.apg* list)
	{
		FreeListHead((std.apw*)list);
	}

	internal unsafe static void ReleaseSharedCount(boost.api* pointer)
	{
		uint count = (uint)(*(int*)((byte*)pointer + 4));
		if (count != 0u)
		{
			pgc(count);
		}
	}

	internal unsafe static void DestroyList(std.apj* list)
	{
		FreeListHead((std.apy*)list);
	}

	internal unsafe static void ReleaseSharedCount(boost.apl* pointer)
	{
		uint count = (uint)(*(int*)((byte*)pointer + 4));
		if (count != 0u)
		{
			pgc(count);
		}
	}

	internal unsafe static void DestroyList(std.apm* list)
	{
		FreeListHead((std.aqa*)list);
	}

	internal unsafe static void ReleaseSharedCount(boost.apo* pointer)
	{
		uint count = (uint)(*(int*)((byte*)pointer + 4));
		if (count != 0u)
		{
			pgc(count);
		}
	}

	internal unsafe static void DestroyList(std.app* list)
	{
		FreeListHead((std.aqc*)list);
	}

	/// <summary>
	/// Takes the allocator at offset 4 and reads the node pointer to deallocate from that same
	/// slot.
	/// </summary>
	internal unsafe static void FreeTreeHead(std.apv* tree)
	{
		DeallocateMapNode((std.ard*)((byte*)tree + 4), *(std.aqf**)((byte*)tree + 4));
	}

	/// <summary>
	/// Releases the 16-byte head node whose pointer is at offset 0. The list's element nodes are
	/// not touched here.
	/// </summary>
	internal unsafe static void FreeListHead(std.apw* list)
	{
		delete(*(void**)list, 16u);
	}

	internal unsafe static void DestroyContainer(std.aoq* container)
	{
		qkh(container);
	}

	/// <summary>
	/// Copies the container's first pointer into result, so the caller's iterator starts at that
	/// node.
	/// </summary>
	internal unsafe static std.ame* GetBegin(std.aoq* container, std.ame* result)
	{
		*(void**)result = *(void**)container;
		return result;
	}

	internal unsafe static void FreeTreeHead(std.apx* tree)
	{
		DeallocateMapNode((std.ari*)((byte*)tree + 4), *(std.aql**)((byte*)tree + 4));
	}

	internal unsafe static void FreeListHead(std.apy* list)
	{
		delete(*(void**)list, 16u);
	}

	internal unsafe static void DestroyContainer(std.aou* container)
	{
		qkr(container);
	}

	internal unsafe static std.amg* GetBegin(std.aou* container, std.amg* result)
	{
		*(void**)result = *(void**)container;
		return result;
	}

	internal unsafe static void FreeTreeHead(std.apz* tree)
	{
		DeallocateMapNode((std.arm*)((byte*)tree + 4), *(std.aqr**)((byte*)tree + 4));
	}

	internal unsafe static void FreeListHead(std.aqa* list)
	{
		delete(*(void**)list, 16u);
	}

	internal unsafe static void DestroyContainer(std.aoy* container)
	{
		qlb(container);
	}

	internal unsafe static std.ami* GetBegin(std.aoy* container, std.ami* result)
	{
		*(void**)result = *(void**)container;
		return result;
	}

	internal unsafe static void FreeTreeHead(std.aqb* tree)
	{
		DeallocateMapNode((std.arq*)((byte*)tree + 4), *(std.aqx**)((byte*)tree + 4));
	}

	internal unsafe static void FreeListHead(std.aqc* list)
	{
		delete(*(void**)list, 16u);
	}

	internal unsafe static void DestroyContainer(std.apc* container)
	{
		qll(container);
	}

	internal unsafe static std.amk* GetBegin(std.apc* container, std.amk* result)
	{
		*(void**)result = *(void**)container;
		return result;
	}

	/// <summary>
	/// Uses the pointer at offset 4 of the container as the end iterator.
	/// </summary>
	internal unsafe static std.amq* GetEnd(std.ang* container, std.amq* result)
	{
		*(void**)result = *(void**)((byte*)container + 4);
		return result;
	}

	/// <summary>
	/// The value lies 8 bytes into the node the iterator points at.
	/// </summary>
	internal unsafe static boost.aqg* GetValue(std.ame* iterator)
	{
		return (boost.aqg*)(*(byte**)iterator + 8);
	}

	/// <summary>
	/// The connection body pointer is the first field of the value.
	/// </summary>
	internal unsafe static boost.signals2.detail.aor* GetConnectionBody(boost.aqg* pointer)
	{
		return *(boost.signals2.detail.aor**)pointer;
	}

	internal unsafe static std.ams* GetEnd(std.ani* container, std.ams* result)
	{
		*(void**)result = *(void**)((byte*)container + 4);
		return result;
	}

	internal unsafe static boost.aqm* GetValue(std.amg* iterator)
	{
		return (boost.aqm*)(*(byte**)iterator + 8);
	}

	internal unsafe static boost.signals2.detail.aov* GetConnectionBody(boost.aqm* pointer)
	{
		return *(boost.signals2.detail.aov**)pointer;
	}

	internal unsafe static std.amu* GetEnd(std.ank* container, std.amu* result)
	{
		*(void**)result = *(void**)((byte*)container + 4);
		return result;
	}

	internal unsafe static boost.aqs* GetValue(std.ami* iterator)
	{
		return (boost.aqs*)(*(byte**)iterator + 8);
	}

	internal unsafe static boost.signals2.detail.aoz* GetConnectionBody(boost.aqs* pointer)
	{
		return *(boost.signals2.detail.aoz**)pointer;
	}

	internal unsafe static std.amw* GetEnd(std.anm* container, std.amw* result)
	{
		*(void**)result = *(void**)((byte*)container + 4);
		return result;
	}

	internal unsafe static boost.aqy* GetValue(std.amk* iterator)
	{
		return (boost.aqy*)(*(byte**)iterator + 8);
	}

	internal unsafe static boost.signals2.detail.apd* GetConnectionBody(boost.aqy* pointer)
	{
		return *(boost.signals2.detail.apd**)pointer;
	}

	/// <summary>
	/// Works like BuyEntries but with 24-byte FileName elements. qmh is called above 178956970, the
	/// same limit GetFileNamesMaxSize reports.
	/// </summary>
	internal unsafe static bool BuyFileNames(std.qp* vector, uint newCapacity)
	{
		*(void**)vector = null;
		*(void**)((byte*)vector + 4) = null;
		*(void**)((byte*)vector + 8) = null;
		if (newCapacity == 0u)
		{
			return false;
		}
		if (newCapacity > 178956970u)
		{
			qmh();
		}
		FileName* names = AllocateFileNames((std.so*)vector, newCapacity);
		*(FileName**)vector = names;
		*(FileName**)((byte*)vector + 4) = names;
		*(FileName**)((byte*)vector + 8) = (FileName*)((byte*)names + newCapacity * 24);
		return true;
	}

	/// <summary>
	/// The node's value starts at offset 8, and its count sits at offset 4 inside the value. The
	/// count is released through pgc before the 16-byte node is deleted, so it is never read from
	/// freed memory.
	/// </summary>
	internal unsafe static void FreeListNode(std.apg* list, std.aqh* node)
	{
		boost.aqg* value = (boost.aqg*)((byte*)node + 8);
		uint count = (uint)(*(int*)((byte*)value + 4));
		if (count != 0u)
		{
			pgc(count);
		}
		delete(node, 16u);
	}

	internal unsafe static void FreeListNode(std.apj* list, std.aqn* node)
	{
		boost.aqm* value = (boost.aqm*)((byte*)node + 8);
		uint count = (uint)(*(int*)((byte*)value + 4));
		if (count != 0u)
		{
			pgc(count);
		}
		delete(node, 16u);
	}

	internal unsafe static void FreeListNode(std.apm* list, std.aqt* node)
	{
		boost.aqs* value = (boost.aqs*)((byte*)node + 8);
		uint count = (uint)(*(int*)((byte*)value + 4));
		if (count != 0u)
		{
			pgc(count);
		}
		delete(node, 16u);
	}

	internal unsafe static void FreeListNode(std.app* list, std.aqz* node)
	{
		boost.aqy* value = (boost.aqy*)((byte*)node + 8);
		uint count = (uint)(*(int*)((byte*)value + 4));
		if (count != 0u)
		{
			pgc(count);
		}
		delete(node, 16u);
	}

	/// <summary>
	/// Matches the limit checked in BuyFileNames and AllocateFileNames.
	/// </summary>
	internal unsafe static uint GetFileNamesMaxSize(std.qp* vector)
	{
		return 178956970u;
	}

	/// <summary>
	/// Uses 24 bytes per name, and counts above 178956970 saturate to uint.MaxValue.
	/// </summary>
	internal unsafe static FileName* AllocateFileNames(std.so* allocator, uint count)
	{
		uint size = count * 24u;
		if (count > 178956970u)
		{
			size = uint.MaxValue;
		}
		void* memory;
		if (size >= 4096u)
		{
			memory = AllocateLargeBlock(size);
		}
		else
		{
			memory = ((size != 0u) ? @new(size) : null);
		}
		return (FileName*)memory;
	}

	/// <summary>
	/// Stores only the node; the list argument is not used.
	/// </summary>
	internal unsafe static std.arc* InitIterator(std.arc* iterator, std.aqf* node, std.aqe* list)
	{
		*(std.aqf**)iterator = node;
		return iterator;
	}

	/// <summary>
	/// A nonzero byte at offset 13 marks a node that holds nothing, so such a root returns at once.
	/// For a real node, the subtree at offset 8 is erased recursively. The loop then moves to the
	/// node at offset 0 and frees the current one, so one direction is handled by recursion and the
	/// other by iteration. The byte at offset 20 is cleared before each node is freed. The loop
	/// stops at the first node whose offset-13 byte is nonzero.
	/// </summary>
	internal unsafe static void EraseTree(std.ang* tree, std.aqf* root)
	{
		std.aqf* node = root;
		if (*((sbyte*)root + 13) == 0)
		{
			std.ard* allocator = (std.ard*)((byte*)tree + 4);
			do
			{
				EraseTree(tree, *(std.aqf**)((byte*)node + 8));
				// The next node is read before the current one is handed to DeallocateMapNode, because it cannot
				// be read afterwards.
				node = *(std.aqf**)node;
				byte* initialized = (byte*)root + 20;
				if (*initialized != 0)
				{
					*initialized = 0;
				}
				DeallocateMapNode(allocator, root);
				root = node;
			}
			while (*((sbyte*)node + 13) == 0);
		}
	}

	internal unsafe static std.anh* InitIterator(std.anh* iterator, std.aqh* node, std.aqi* list)
	{
		*(std.aqh**)iterator = node;
		return iterator;
	}

	internal unsafe static std.arh* InitIterator(std.arh* iterator, std.aql* node, std.aqk* list)
	{
		*(std.aql**)iterator = node;
		return iterator;
	}

	/// <summary>
	/// Uses the same recursive and iterative teardown as the first EraseTree, on aql nodes.
	/// </summary>
	internal unsafe static void EraseTree(std.ani* tree, std.aql* root)
	{
		std.aql* node = root;
		if (*((sbyte*)root + 13) == 0)
		{
			std.ari* allocator = (std.ari*)((byte*)tree + 4);
			do
			{
				EraseTree(tree, *(std.aql**)((byte*)node + 8));
				node = *(std.aql**)node;
				byte* initialized = (byte*)root + 20;
				if (*initialized != 0)
				{
					*initialized = 0;
				}
				DeallocateMapNode(allocator, root);
				root = node;
			}
			while (*((sbyte*)node + 13) == 0);
		}
	}

	internal unsafe static std.anj* InitIterator(std.anj* iterator, std.aqn* node, std.aqo* list)
	{
		*(std.aqn**)iterator = node;
		return iterator;
	}

	internal unsafe static std.arl* InitIterator(std.arl* iterator, std.aqr* node, std.aqq* list)
	{
		*(std.aqr**)iterator = node;
		return iterator;
	}

	internal unsafe static void EraseTree(std.ank* tree, std.aqr* root)
	{
		std.aqr* node = root;
		if (*((sbyte*)root + 13) == 0)
		{
			std.arm* allocator = (std.arm*)((byte*)tree + 4);
			do
			{
				EraseTree(tree, *(std.aqr**)((byte*)node + 8));
				node = *(std.aqr**)node;
				byte* initialized = (byte*)root + 20;
				if (*initialized != 0)
				{
					*initialized = 0;
				}
				DeallocateMapNode(allocator, root);
				root = node;
			}
			while (*((sbyte*)node + 13) == 0);
		}
	}

	internal unsafe static std.anl* InitIterator(std.anl* iterator, std.aqt* node, std.aqu* list)
	{
		*(std.aqt**)iterator = node;
		return iterator;
	}

	internal unsafe static std.arp* InitIterator(std.arp* iterator, std.aqx* node, std.aqw* list)
	{
		*(std.aqx**)iterator = node;
		return iterator;
	}

	internal unsafe static void EraseTree(std.anm* tree, std.aqx* root)
	{
		std.aqx* node = root;
		if (*((sbyte*)root + 13) == 0)
		{
			std.arq* allocator = (std.arq*)((byte*)tree + 4);
			do
			{
				EraseTree(tree, *(std.aqx**)((byte*)node + 8));
				node = *(std.aqx**)node;
				byte* initialized = (byte*)root + 20;
				if (*initialized != 0)
				{
					*initialized = 0;
				}
				DeallocateMapNode(allocator, root);
				root = node;
			}
			while (*((sbyte*)node + 13) == 0);
		}
	}

	internal unsafe static std.ann* InitIterator(std.ann* iterator, std.aqz* node, std.ara* list)
	{
		*(std.aqz**)iterator = node;
		return iterator;
	}

	/// <summary>
	/// Uses 32 bytes per tree node. 134217728 × 32 reaches 2^32, so counts above 134217727 saturate
	/// to uint.MaxValue.
	/// </summary>
	internal unsafe static std.aqf* AllocateTreeNodes(std.ard* allocator, uint count)
	{
		uint size = count * 32u;
		if (count > 134217727u)
		{
			size = uint.MaxValue;
		}
		void* memory;
		if (size >= 4096u)
		{
			memory = AllocateLargeBlock(size);
		}
		else
		{
			memory = ((size != 0u) ? @new(size) : null);
		}
		return (std.aqf*)memory;
	}

	/// <summary>
	/// Uses 16 bytes per list node, matching the 16-byte deletes in FreeListNode and FreeListHead.
	/// Counts above 268435455 saturate.
	/// </summary>
	internal unsafe static std.aqh* AllocateListNodes(std.are* allocator, uint count)
	{
		uint size = count * 16u;
		if (count > 268435455u)
		{
			size = uint.MaxValue;
		}
		void* memory;
		if (size >= 4096u)
		{
			memory = AllocateLargeBlock(size);
		}
		else
		{
			memory = ((size != 0u) ? @new(size) : null);
		}
		return (std.aqh*)memory;
	}

	internal unsafe static std.aql* AllocateTreeNodes(std.ari* allocator, uint count)
	{
		uint size = count * 32u;
		if (count > 134217727u)
		{
			size = uint.MaxValue;
		}
		void* memory;
		if (size >= 4096u)
		{
			memory = AllocateLargeBlock(size);
		}
		else
		{
			memory = ((size != 0u) ? @new(size) : null);
		}
		return (std.aql*)memory;
	}

	internal unsafe static std.aqn* AllocateListNodes(std.arj* allocator, uint count)
	{
		uint size = count * 16u;
		if (count > 268435455u)
		{
			size = uint.MaxValue;
		}
		void* memory;
		if (size >= 4096u)
		{
			memory = AllocateLargeBlock(size);
		}
		else
		{
			memory = ((size != 0u) ? @new(size) : null);
		}
		return (std.aqn*)memory;
	}

	internal unsafe static std.aqr* AllocateTreeNodes(std.arm* allocator, uint count)
	{
		uint size = count * 32u;
		if (count > 134217727u)
		{
			size = uint.MaxValue;
		}
		void* memory;
		if (size >= 4096u)
		{
			memory = AllocateLargeBlock(size);
		}
		else
		{
			memory = ((size != 0u) ? @new(size) : null);
		}
		return (std.aqr*)memory;
	}

	internal unsafe static std.aqt* AllocateListNodes(std.arn* allocator, uint count)
	{
		uint size = count * 16u;
		if (count > 268435455u)
		{
			size = uint.MaxValue;
		}
		void* memory;
		if (size >= 4096u)
		{
			memory = AllocateLargeBlock(size);
		}
		else
		{
			memory = ((size != 0u) ? @new(size) : null);
		}
		return (std.aqt*)memory;
	}

	internal unsafe static std.aqx* AllocateTreeNodes(std.arq* allocator, uint count)
	{
		uint size = count * 32u;
		if (count > 134217727u)
		{
			size = uint.MaxValue;
		}
		void* memory;
		if (size >= 4096u)
		{
			memory = AllocateLargeBlock(size);
		}
		else
		{
			memory = ((size != 0u) ? @new(size) : null);
		}
		return (std.aqx*)memory;
	}

	internal unsafe static std.aqz* AllocateListNodes(std.ars* allocator, uint count)
	{
		uint size = count * 16u;
		if (count > 268435455u)
		{
			size = uint.MaxValue;
		}
		void* memory;
		if (size >= 4096u)
		{
			memory = AllocateLargeBlock(size);
		}
		else
		{
			memory = ((size != 0u) ? @new(size) : null);
		}
		return (std.aqz*)memory;
	}

	/// <summary>
	/// Decodes which like the other dispatchers and hands the storage at offset 8 to
	/// DestroyAlternative, which returns nothing.
	/// </summary>
	internal unsafe static void DestroyTabVariant(boost.afz* variant, boost.detail.variant.destroyer* visitor)
	{
		int which = *(int*)variant;
		int logicalWhich = ((which < 0) ? (-1 - which) : which);
		boost.afz.has_fallback_type_ fallback = default;
		boost.mpl.cd step = default;
		DestroyAlternative(which, logicalWhich, visitor, (byte*)variant + 8, step, fallback, 0, 0);
	}

	/// <summary>
	/// Stores the container in the first field and the target in the second, the reverse of the
	/// argument order.
	/// </summary>
	internal unsafe static std.aps* Bind(std.aps* binder, mt* target, TabsContainer* container)
	{
		*(TabsContainer**)binder = container;
		*(mt**)((byte*)binder + 4) = target;
		return binder;
	}

	internal unsafe static std.apt* Bind(std.apt* binder, mt* target, global::Tab* tab)
	{
		*(global::Tab**)binder = tab;
		*(mt**)((byte*)binder + 4) = target;
		return binder;
	}

	/// <summary>
	/// Proceeds only if the count at offset 20 is nonzero, pek accepts it, and the byte at offset
	/// 12 is still set. That byte is then cleared before oqw runs with the lock argument, so a
	/// second call on the same body does no more work.
	/// </summary>
	internal unsafe static void DisconnectIfExpired(boost.signals2.detail.aor* body, boost.signals2.detail.nr* lock_arg)
	{
		uint count = (uint)(*(int*)((byte*)body + 20));
		if (count != 0u && pek(count) && *((byte*)body + 12) != 0)
		{
			*((sbyte*)body + 12) = 0;
			oqw((boost.signals2.detail.connection_body_base*)body, lock_arg);
		}
	}

	/// <summary>
	/// Applies the same expiry check and single-shot disconnect as the overload above, on an aov
	/// body.
	/// </summary>
	internal unsafe static void DisconnectIfExpired(boost.signals2.detail.aov* body, boost.signals2.detail.nr* lock_arg)
	{
		uint count = (uint)(*(int*)((byte*)body + 20));
		if (count != 0u && pek(count) && *((byte*)body + 12) != 0)
		{
			*((sbyte*)body + 12) = 0;
			oqw((boost.signals2.detail.connection_body_base*)body, lock_arg);
		}
	}
}
