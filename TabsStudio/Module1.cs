/*
 * Provides static unsafe helpers that read and write native object layouts through raw 32-bit word
 * offsets. These layouts are vectors of three words, strings with a length at 0x10 and a capacity
 * at 0x14, optionals with a flag byte first, variants whose first int selects an alternative, and
 * counted references whose counter word is released when nonzero. The allocation helpers share one
 * pattern: multiply the count by the element size, force 0xffffffff when the count is too large,
 * route 0x1000 bytes or more through AllocateLargeBlock, and return null for zero bytes. Destroy
 * helpers either walk a range at a fixed stride or run a per-type cleanup and then free a fixed
 * byte count. A few methods reach Visual Studio automation through GCHandle words stored inside a
 * Commands block.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Concurrent;
using System.Diagnostics.Contracts;
using System.Dynamic;
using System.Linq.Expressions;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Xml.Serialization;
using System.Xaml;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Threading;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
#region Application
#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding

	internal partial class Module1
	{
		 /// <summary>
		 /// The counter word sits at offset 4. A zero word means there is nothing to release, so
		 /// the call does nothing in that case.
		 /// </summary>
		 internal static unsafe void ReleaseStorage(std.ji *pointer) { uint counter; counter = *(uint *)((nint)pointer + 0x4); if (counter != 0) pfz(counter); return; }

		 /// <summary>
		 /// Copies the container's second word, while TabsBegin copies its first word. Together the
		 /// two results bound a half-open range that DestroyTabs-style loops walk.
		 /// </summary>
		 internal static unsafe std.vi *TabsEnd(std.lq *container, std.vi *result) { *(uint *)result = *(uint *)((nint)container + 0x4); return result; }

		 internal static unsafe std.vi *TabsBegin(std.lq *container, std.vi *result) { *(uint *)result = *(uint *)container; return result; }

		 /// <summary>
		 /// No cleanup is needed for this type. The other DestroyNothing overloads in this class
		 /// are empty in the same way for their own types.
		 /// </summary>
		 internal static unsafe void DestroyNothing(std.xi *value) { return; }

		 /// <summary>
		 /// The iterator is a single word holding the raw element address. The container argument
		 /// is never read, so nothing ties the iterator to a particular vector.
		 /// </summary>
		 internal static unsafe std.vi *InitTabIterator(std.vi *iterator, Tab *_Parg, std._Container_base0 *_Pvector) { *(uint *)iterator = (uint)_Parg; return iterator; }

		 /// <summary>
		 /// Only the node addressed by the list's first word is freed, through DeallocateListNode
		 /// at 0x28 bytes. No other node reachable from it is touched here.
		 /// </summary>
		 internal static unsafe void FreeListHead(std.xo *list) { DeallocateListNode((std.xs *)list, (std.xr *)*(uint *)list); return; }

		 internal static unsafe std.hm *Begin(std.xj *container, std.hm *result) { *(uint *)result = *(uint *)container; return result; }

		 internal static unsafe std.vn *InitStringIterator(std.vn *iterator, std.ia *_Parg, std._Container_base0 *_Pvector) { *(uint *)iterator = (uint)_Parg; return iterator; }

		 /// <summary>
		 /// Like InitTabIterator and InitStringIterator, this stores only the node address. The
		 /// list argument is ignored.
		 /// </summary>
		 internal static unsafe std.xt *InitListIterator(std.xt *iterator, std.xr *_Pnode, std.xq *_Plist) { *(uint *)iterator = (uint)_Pnode; return iterator; }

		 /// <summary>
		 /// The byte count is the address difference, not an element count. memmove tolerates
		 /// overlapping ranges. The return value is one past the last written slot: _First 0x1000
		 /// and _Last 0x100C copy 12 bytes and return _Dest + 12. An empty range copies nothing and
		 /// returns _Dest.
		 /// </summary>
		 internal static unsafe HWND__** CopyWindowHandles(HWND__** _First, HWND__** _Last, HWND__** _Dest) { uint _Num; _Num = (uint)((nint)_Last - (nint)_First); memmove((void *)_Dest, (void *)_First, _Num); return (HWND__**)((nint)_Dest + (int)_Num); }

		 /// <summary>
		 /// Null is skipped. Otherwise a per-type cleanup runs before the fixed 0x18-byte block is
		 /// freed, and that order matters because the cleanup reads the object. The other three
		 /// Delete overloads differ only in which cleanup they call.
		 /// </summary>
		 internal static unsafe void Delete(boost.signals2.detail.pz *x) { if (x != null) { oxw(x); delete((void *)x, 0x18); } }

		 internal static unsafe void Delete(boost.signals2.detail.qg *x) { if (x != null) { oxx(x); delete((void *)x, 0x18); } }

		 internal static unsafe void Delete(boost.signals2.detail.qj *x) { if (x != null) { oxy(x); delete((void *)x, 0x18); } }

		 internal static unsafe void Delete(boost.signals2.detail.ra *x) { if (x != null) { oxz(x); delete((void *)x, 0x18); } }

		 /// <summary>
		 /// Same byte-difference copy as CopyWindowHandles, returning _Dest plus the copied byte
		 /// count.
		 /// </summary>
		 internal static unsafe TitleTransform **CopyTitleTransformPointers(TitleTransform **_First, TitleTransform **_Last, TitleTransform **_Dest) { uint _Num; _Num = (uint)((nint)_Last - (nint)_First); memmove((void *)_Dest, (void *)_First, _Num); return (TitleTransform**)((nint)_Dest + (int)_Num); }

		 /// <summary>
		 /// The allocator argument is unused. The fixed 0x28-byte size matches the per-node size
		 /// that AllocateListNodes multiplies by.
		 /// </summary>
		 internal static unsafe void DeallocateListNode(std.xs *_Al, std.xr *_Ptr) { delete((void *)_Ptr, 0x28); return; }

		 /// <summary>
		 /// Copies three string fields at offsets 0x00, 0x18 and 0x30, each 0x18 bytes apart. That
		 /// is the same element size ItemsBuy uses for string vectors. It returns target so
		 /// assignments can be chained.
		 /// </summary>
		 internal static unsafe TitleSplittingRule *AssignTitleSplittingRule(TitleSplittingRule *target, TitleSplittingRule *source) { nqf((std.ia *)target, (std.ia *)source); nqf((std.ia *)((nint)target + 0x18), (std.ia *)((nint)source + 0x18)); nqf((std.ia *)((nint)target + 0x30), (std.ia *)((nint)source + 0x30)); return target; }

		 /// <summary>
		 /// The layout is one string at 0, then four two-byte optional bools at 0x18, 0x1a, 0x1c
		 /// and 0x1e, then seven strings from 0x20 to 0xb0 spaced 0x18 apart. Each optional goes
		 /// through AssignOptionalBool so its flag byte and value byte stay consistent.
		 /// </summary>
		 internal static unsafe TabColoringRule *AssignTabColoringRule(TabColoringRule *target, TabColoringRule *source) { nqf((std.ia *)target, (std.ia *)source); AssignOptionalBool((boost.optional_detail.xm *)((nint)target + 0x18), (boost.optional_detail.xm *)((nint)source + 0x18)); AssignOptionalBool((boost.optional_detail.xm *)((nint)target + 0x1a), (boost.optional_detail.xm *)((nint)source + 0x1a)); AssignOptionalBool((boost.optional_detail.xm *)((nint)target + 0x1c), (boost.optional_detail.xm *)((nint)source + 0x1c)); AssignOptionalBool((boost.optional_detail.xm *)((nint)target + 0x1e), (boost.optional_detail.xm *)((nint)source + 0x1e)); nqf((std.ia *)((nint)target + 0x20), (std.ia *)((nint)source + 0x20)); nqf((std.ia *)((nint)target + 0x38), (std.ia *)((nint)source + 0x38)); nqf((std.ia *)((nint)target + 0x50), (std.ia *)((nint)source + 0x50)); nqf((std.ia *)((nint)target + 0x68), (std.ia *)((nint)source + 0x68)); nqf((std.ia *)((nint)target + 0x80), (std.ia *)((nint)source + 0x80)); nqf((std.ia *)((nint)target + 0x98), (std.ia *)((nint)source + 0x98)); nqf((std.ia *)((nint)target + 0xb0), (std.ia *)((nint)source + 0xb0)); return target; }

		 /// <summary>
		 /// Runs oic on each 0x170-byte element from the first word up to the second word, without
		 /// freeing the storage itself. The check before the do-while skips an empty range. The end
		 /// must lie a whole number of strides from the start, or the loop never meets it.
		 /// </summary>
		 internal static unsafe void DestroyTabs(std.xu *tabs) { Tab *current; Tab *_Mylast; _Mylast = (Tab *)*(uint *)((nint)tabs + 0x4); current = (Tab *)*(uint *)tabs; if (current != _Mylast) do { oic(current); current = (Tab *)((nint)current + 0x170); } while (current != _Mylast); return; }

		 /// <summary>
		 /// Reports no deleter. The overload taking a type_info below also returns null for every
		 /// requested type.
		 /// </summary>
		 internal static unsafe void* GetUntypedDeleter(boost.detail.xv *deleter) { return (void *)0; }

		 internal static unsafe void* GetDeleter(boost.detail.xv *deleter, type_info *type) { return (void *)0; }

		 /// <summary>
		 /// The state pointer is read from offset 0xc. DeleteInvocationState checks it for null, so
		 /// a zero word frees nothing.
		 /// </summary>
		 internal static unsafe void Dispose(boost.detail.xv *deleter) { DeleteInvocationState((boost.signals2.detail.nk.invocation_state *)*(uint *)((nint)deleter + 0xc)); return; }

		 internal static unsafe void* GetUntypedDeleter(boost.detail.xw *deleter) { return (void *)0; }

		 internal static unsafe void* GetDeleter(boost.detail.xw *deleter, type_info *type) { return (void *)0; }

		 internal static unsafe void Dispose(boost.detail.xw *deleter) { DeleteInvocationState((boost.signals2.detail.nh.invocation_state *)*(uint *)((nint)deleter + 0xc)); return; }

		 internal static unsafe void* GetUntypedDeleter(boost.detail.xx *deleter) { return (void *)0; }

		 internal static unsafe void* GetDeleter(boost.detail.xx *deleter, type_info *type) { return (void *)0; }

		 internal static unsafe void Dispose(boost.detail.xx *deleter) { DeleteInvocationState((boost.signals2.detail.ng.invocation_state *)*(uint *)((nint)deleter + 0xc)); return; }

		 internal static unsafe void* GetUntypedDeleter(boost.detail.xy *deleter) { return (void *)0; }

		 internal static unsafe void* GetDeleter(boost.detail.xy *deleter, type_info *type) { return (void *)0; }

		 internal static unsafe void Dispose(boost.detail.xy *deleter) { DeleteInvocationState((boost.signals2.detail.mv.invocation_state *)*(uint *)((nint)deleter + 0xc)); return; }

		 /// <summary>
		 /// The tree head starts at offset 4, so that address rather than the tree's own is what
		 /// ohr receives.
		 /// </summary>
		 internal static unsafe void FreeTreeNode(std.rt *tree, std.rr *_Pnode) { ohr((std.ue *)((nint)tree + 0x4), _Pnode); return; }

		 /// <summary>
		 /// In each node the stored value begins at 0x10. The byte at value + 4 is cleared when
		 /// set, and only then is the node handed to ohr. The three overloads below repeat this
		 /// with their own types and free calls.
		 /// </summary>
		 internal static unsafe void FreeUnlinkedNode(std.gv *tree, std.rr *_Newnode) { std.rn *value; std.ue *_Myhead; _Myhead = (std.ue *)((nint)tree + 0x4); value = (std.rn *)((nint)_Newnode + 0x10); if (*(byte *)((nint)value + 0x4) != 0) *(sbyte *)((nint)value + 0x4) = 0; ohr(_Myhead, _Newnode); return; }

		 internal static unsafe void FreeTreeNode(std.sb *tree, std.rz *_Pnode) { ohs((std.ug *)((nint)tree + 0x4), _Pnode); return; }

		 internal static unsafe void FreeUnlinkedNode(std.gw *tree, std.rz *_Newnode) { std.ro *value; std.ug *_Myhead; _Myhead = (std.ug *)((nint)tree + 0x4); value = (std.ro *)((nint)_Newnode + 0x10); if (*(byte *)((nint)value + 0x4) != 0) *(sbyte *)((nint)value + 0x4) = 0; ohs(_Myhead, _Newnode); return; }

		 internal static unsafe void FreeTreeNode(std.sg *tree, std.se *_Pnode) { oht((std.ui *)((nint)tree + 0x4), _Pnode); return; }

		 internal static unsafe void FreeUnlinkedNode(std.gx *tree, std.se *_Newnode) { std.rp *value; std.ui *_Myhead; _Myhead = (std.ui *)((nint)tree + 0x4); value = (std.rp *)((nint)_Newnode + 0x10); if (*(byte *)((nint)value + 0x4) != 0) *(sbyte *)((nint)value + 0x4) = 0; oht(_Myhead, _Newnode); return; }

		 internal static unsafe void FreeTreeNode(std.sr *tree, std.sp *_Pnode) { ohu((std.uk *)((nint)tree + 0x4), _Pnode); return; }

		 internal static unsafe void FreeUnlinkedNode(std.gy *tree, std.sp *_Newnode) { std.rq *value; std.uk *_Myhead; _Myhead = (std.uk *)((nint)tree + 0x4); value = (std.rq *)((nint)_Newnode + 0x10); if (*(byte *)((nint)value + 0x4) != 0) *(sbyte *)((nint)value + 0x4) = 0; ohu(_Myhead, _Newnode); return; }

		 /// <summary>
		 /// The flag is byte 0 and the value is byte 1. If both are set, only the value is copied.
		 /// If target is set and rhs is empty, target's flag is cleared and its value byte is left
		 /// as it was. If target is empty and rhs is set, the value is written before the flag. If
		 /// both are empty, nothing changes.
		 /// </summary>
		 internal static unsafe void AssignOptionalBool(boost.optional_detail.xm *target, boost.optional_detail.xm *rhs) { if (*(byte *)target != 0) { if (*(byte *)rhs != 0) *(byte *)((nint)target + 0x1) = *(byte *)((nint)rhs + 0x1); else *(sbyte *)target = 0; } else if (*(byte *)rhs != 0) { *(byte *)((nint)target + 0x1) = *(byte *)((nint)rhs + 0x1); *(sbyte *)target = 1; } return; }

		 /// <summary>
		 /// The value is written before the flag is set to 1, whatever the target held before.
		 /// </summary>
		 internal static unsafe void SetOptionalBool(boost.optional_detail.xm *target, bool *val) { *(byte *)((nint)target + 0x1) = *(byte *)val; *(sbyte *)target = 1; return; }

		 /// <summary>
		 /// Every VisitTrackedObjects overload here returns immediately, so these bindings hand the
		 /// visitor nothing.
		 /// </summary>
		 internal static unsafe void VisitTrackedObjects(boost._bi.hd *binding, boost.signals2.detail.tracked_objects_visitor *v) { return; }

		 internal static unsafe void VisitTrackedObjects(boost._bi.he *binding, boost.signals2.detail.tracked_objects_visitor *v) { return; }

		 internal static unsafe void VisitTrackedObjects(boost._bi.hf *binding, boost.signals2.detail.tracked_objects_visitor *v) { return; }

		 internal static unsafe void VisitTrackedObjects(boost._bi.hg *binding, boost.signals2.detail.tracked_objects_visitor *v) { return; }

		 internal static unsafe void VisitTrackedObjects(boost._bi.hh *binding, boost.signals2.detail.tracked_objects_visitor *v) { return; }

		 internal static unsafe void VisitTrackedObjects(boost._bi.hi *binding, boost.signals2.detail.tracked_objects_visitor *v) { return; }

		 internal static unsafe void VisitTrackedObjects(boost._bi.hj *binding, boost.signals2.detail.tracked_objects_visitor *v) { return; }

		 internal static unsafe void VisitTrackedObjects(boost._bi.hk *binding, boost.signals2.detail.tracked_objects_visitor *v) { return; }

		 /// <summary>
		 /// Null-safe like Delete: par runs on the state and then 0x10 bytes are freed. The three
		 /// overloads below differ only in the cleanup call.
		 /// </summary>
		 internal static unsafe void DeleteInvocationState(boost.signals2.detail.mv.invocation_state *x) { if (x != null) { par(x); delete((void *)x, 0x10); } }

		 internal static unsafe void DeleteInvocationState(boost.signals2.detail.ng.invocation_state *x) { if (x != null) { pas(x); delete((void *)x, 0x10); } }

		 internal static unsafe void DeleteInvocationState(boost.signals2.detail.nh.invocation_state *x) { if (x != null) { pat(x); delete((void *)x, 0x10); } }

		 internal static unsafe void DeleteInvocationState(boost.signals2.detail.nk.invocation_state *x) { if (x != null) { pau(x); delete((void *)x, 0x10); } }

		 /// <summary>
		 /// All three words are zeroed first, so a zero capacity returns false and leaves an empty
		 /// vector. Above 0xaaaaaaa, ojc runs before any allocation; 0xaaaaaaa * 0x18 = 0xFFFFFFF0
		 /// still fits in 32 bits. On success, first and last both equal storage, so the size is 0.
		 /// The third word is storage + n * 0x18; for example n = 4 gives storage + 0x60.
		 /// </summary>
		 [return: MarshalAs(UnmanagedType.U1)]internal static unsafe bool ItemsBuy(std.ig *vector, uint _Newcapacity) { std.ia *storage; *(uint *)vector = *(uint *)((nint)vector + 0x4) = *(uint *)((nint)vector + 0x8) = 0; if (_Newcapacity == 0) return false; if (_Newcapacity > (uint)0xaaaaaaa) ojc(); storage = ojh((std.nf *)vector, _Newcapacity); *(uint *)vector = (uint)storage; *(uint *)((nint)vector + 0x4) = (uint)storage; *(uint *)((nint)vector + 0x8) = (uint)((uint)_Newcapacity * 0x18 + (nint)storage); return true; }

		 /// <summary>
		 /// Same as above for 0x48-byte TitleTransform elements, with a limit of 0x38E38E3
		 /// elements, which matches the value TitleTransformsMaxSize reports as the maximum size.
		 /// </summary>
		 [return: MarshalAs(UnmanagedType.U1)]internal static unsafe bool TitleTransformsBuy(std.ib *vector, uint _Newcapacity) { TitleTransform *storage; *(uint *)vector = *(uint *)((nint)vector + 0x4) = *(uint *)((nint)vector + 0x8) = 0; if (_Newcapacity == 0) return false; if (_Newcapacity > (uint)0x38e38e3) pax(); storage = okj((std.nw *)vector, _Newcapacity); *(uint *)vector = (uint)storage; *(uint *)((nint)vector + 0x4) = (uint)storage; *(uint *)((nint)vector + 0x8) = (uint)((uint)_Newcapacity * 0x48 + (nint)storage); return true; }

		 /// <summary>
		 /// Constant, and independent of the vector. 0x38e38e3 * 0x48 = 0xFFFFFFD8, the largest
		 /// count whose byte size fits in 32 bits at this element size.
		 /// </summary>
		 internal static unsafe uint TitleTransformsMaxSize(std.ib *vector) { return 0x38e38e3; }

		 /// <summary>
		 /// Reinterprets the function buffer as the stored binding and forwards both arguments
		 /// unchanged. pce and pcg below do the same for their own bindings.
		 /// </summary>
		 internal static unsafe void pcc(boost.detail.function.function_buffer *function_obj_ptr, std.jh *first, std.ji *second) { pcu((boost._bi.hf *)function_obj_ptr, first, second); return; }

		 internal static unsafe void pce(boost.detail.function.function_buffer *function_obj_ptr, std.jh *first, std.jh *second) { pcv((boost._bi.he *)function_obj_ptr, first, second); return; }

		 internal static unsafe void pcg(boost.detail.function.function_buffer *function_obj_ptr, std.jh *first, std.ji *second) { pcw((boost._bi.hd *)function_obj_ptr, first, second); return; }

		 /// <summary>
		 /// Same walk as DestroyTabs, at a 0x48-byte stride, calling nke on each element. The
		 /// buffer itself is not freed.
		 /// </summary>
		 internal static unsafe void DestroyTitleTransforms(std.yd *transforms) { TitleTransform *current; TitleTransform *_Mylast; _Mylast = (TitleTransform *)*(uint *)((nint)transforms + 0x4); current = (TitleTransform *)*(uint *)transforms; if (current != _Mylast) do { nke(current); current = (TitleTransform *)((nint)current + 0x48); } while (current != _Mylast); return; }

		 /// <summary>
		 /// Allocates a second GCHandle to the same managed target, so source and target each hold
		 /// their own handle and each must be freed on its own. The previous contents of target are
		 /// overwritten without being read.
		 /// </summary>
		 [SpecialName]internal static unsafe jj *CopyTabItemHandle(jj *target, jj *source) { IntPtr h = new IntPtr(*((int *)source)); IntPtr copy = (IntPtr)GCHandle.Alloc(((GCHandle)h).Target); *(int *)target = (int)copy.ToPointer(); return target; }

		 /// <summary>
		 /// Same handle duplication as CopyTabItemHandle, for this panel type.
		 /// </summary>
		 [SpecialName]internal static unsafe jk *CopyPanelHandle(jk *target, jk *source) { IntPtr h = new IntPtr(*((int *)source)); IntPtr copy = (IntPtr)GCHandle.Alloc(((GCHandle)h).Target); *(int *)target = (int)copy.ToPointer(); return target; }

		 /// <summary>
		 /// Moves three words and zeroes the source. Unlike MoveAssignVector, it does not release whatever the
		 /// target held before.
		 /// </summary>
		 internal static unsafe std.lv *MoveVector(std.lv *target, std.lv *_Right) { *(uint *)target = *(uint *)_Right; *(uint *)((nint)target + 0x4) = *(uint *)((nint)_Right + 0x4); *(uint *)((nint)target + 0x8) = *(uint *)((nint)_Right + 0x8); *(uint *)_Right = 0; *(uint *)((nint)_Right + 0x4) = 0; *(uint *)((nint)_Right + 0x8) = 0; return target; }

		 /// <summary>
		 /// Same three-word move as the overload above, leaving _Right as an all-zero vector.
		 /// </summary>
		 internal static unsafe std.ly *MoveVector(std.ly *target, std.ly *_Right) { *(uint *)target = *(uint *)_Right; *(uint *)((nint)target + 0x4) = *(uint *)((nint)_Right + 0x4); *(uint *)((nint)target + 0x8) = *(uint *)((nint)_Right + 0x8); *(uint *)_Right = 0; *(uint *)((nint)_Right + 0x4) = 0; *(uint *)((nint)_Right + 0x8) = 0; return target; }

		 /// <summary>
		 /// The target flag is cleared first. The string at offset 4 is copied with ztl and the
		 /// flag set to 1 only when rhs is set. An empty rhs leaves target empty with its string
		 /// bytes untouched.
		 /// </summary>
		 internal static unsafe boost.optional_detail.lz *AssignOptionalString(boost.optional_detail.lz *target, boost.optional_detail.lz *rhs) { *(sbyte *)target = 0; if (*(byte *)rhs != 0) { ztl((std.ia *)((nint)target + 0x4), (std.ia *)((nint)rhs + 0x4)); *(sbyte *)target = 1; } return target; }

		 /// <summary>
		 /// ztl copies the value into offset 4 before the flag is set, regardless of the target's
		 /// previous state.
		 /// </summary>
		 internal static unsafe void SetOptionalString(boost.optional_detail.lz *target, std.ia *val) { ztl((std.ia *)((nint)target + 0x4), val); *(sbyte *)target = 1; return; }

		 internal static unsafe std.xr *AllocateListNodes(std.xs *allocator, uint _Count) { uint _Bytes; void *_Ptr; _Bytes = _Count * 0x28; if (_Count > 0x6666666) _Bytes = 0xffffffff; if (_Bytes >= 0x1000) _Ptr = AllocateLargeBlock(_Bytes); else if (_Bytes != 0) _Ptr = (void *)@new(_Bytes); else _Ptr = null; return (std.xr*)_Ptr; }

		 internal static unsafe void* GetDeleter(std._Ref_count_base *counter, type_info *type) { return (void *)0; }

		 /// <summary>
		 /// Each entry is 8 bytes; the shift by 3 multiplies by 8. Above 0x1fffffff the size is
		 /// forced to 0xffffffff rather than wrapping.
		 /// </summary>
		 internal static unsafe boost.ki *AllocateSharedPointers(std.acx *allocator, uint _Count) { uint _Bytes; void *_Ptr; _Bytes = _Count << 3; if (_Count > 0x1fffffff) _Bytes = 0xffffffff; if (_Bytes >= 0x1000) _Ptr = AllocateLargeBlock(_Bytes); else if (_Bytes != 0) _Ptr = (void *)@new(_Bytes); else _Ptr = null; return (boost.ki*)_Ptr; }

		 /// <summary>
		 /// Each 8-byte entry keeps its counter word at offset 4, and that counter is released when
		 /// nonzero. The array memory itself is not freed. An empty range does nothing.
		 /// </summary>
		 internal static unsafe void DestroySharedPointers(boost.ki *_First, boost.ki *_Last) { boost.ki *_Ptr; uint _Pobj; _Ptr = _First; if (_First != _Last) do { _Pobj = *(uint *)((nint)_Ptr + 0x4); if (_Pobj != 0) pgc(_Pobj); _Ptr = (boost.ki *)((nint)_Ptr + 0x8); } while (_Ptr != _Last); return; }

		 /// <summary>
		 /// Passes the range's first two words as the [first, last) pair to the overload above.
		 /// </summary>
		 internal static unsafe void DestroySharedPointers(std.acz *range) { DestroySharedPointers((boost.ki *)*(uint *)range, (boost.ki *)*(uint *)((nint)range + 0x4)); return; }

		 /// <summary>
		 /// Capacities up to 10 reuse the container's own address as the destination. Larger ones
		 /// allocate, for example 11 entries at 88 bytes. The old data pointer is at 0x54 and the
		 /// count at 0x58, and pdx copies count * 8 bytes' worth of entries. Neither field is
		 /// updated here, and the old buffer is not freed.
		 /// </summary>
		 internal static unsafe boost.ki *MoveToNewBuffer(boost.signals2.detail.acy *container, uint new_capacity, boost.ada *tag) { uint _Old_vptr; boost.ki *_New_vptr; if (new_capacity > (uint)0xa) _New_vptr = AllocateSharedPointers((std.acx *)container, new_capacity); else _New_vptr = (boost.ki *)container; _Old_vptr = *(uint *)((nint)container + 0x54); pdx((boost.ki *)_Old_vptr, (boost.ki *)(_Old_vptr + *(uint *)((nint)container + 0x58) * 0x8), _New_vptr); return _New_vptr; }

		 internal static unsafe void DestroyNothing(std._Ref_count_base *counter) { return; }

		 internal static unsafe void DestroyNothing(std._Iterator_base12 *iterator) { return; }

		 /// <summary>
		 /// Forwards the range's three words to pfy in their stored order.
		 /// </summary>
		 internal static unsafe void pef(std.adn *range) { pfy(*(uint *)range, *(uint *)((nint)range + 0x4), *(uint *)((nint)range + 0x8)); return; }

		 /// <summary>
		 /// The selector at offset 0 may be negative. In that case the logical index is -1 - which,
		 /// so -1 maps to 0 and -3 maps to 2. Both the raw and the logical index go to peg, along
		 /// with the storage at offset 4.
		 /// </summary>
		 internal static unsafe int ApplyConvertCopyIntoVisitor(boost.cj *variant, boost.cj.convert_copy_into *visitor) { int _Guard; if (*(int *)variant < 0) _Guard = -1 - *(int *)variant; else _Guard = *(int *)variant; return peg(*(int *)variant, _Guard, visitor, (void *)((nint)variant + 0x4), default(boost.mpl.cd), default(boost.cj.has_fallback_type_), null, null); }

		 [return: MarshalAs(UnmanagedType.U1)]internal static unsafe bool ApplyVisitor(boost.cj *variant, boost.detail.variant.ads *visitor) { int _Guard; if (*(int *)variant < 0) _Guard = -1 - *(int *)variant; else _Guard = *(int *)variant; return pel(*(int *)variant, _Guard, visitor, (void *)((nint)variant + 0x4), default(boost.mpl.cd), default(boost.cj.has_fallback_type_), null, null); }

		 /// <summary>
		 /// Alternative 0 releases the counter word at storage + 4 when it is nonzero, and
		 /// alternative 1 runs pex. Any other index calls InvalidAlternative, which is empty, so an
		 /// unknown index frees nothing.
		 /// </summary>
		 internal static unsafe void DestroyAlternative(int internal_which, int logical_which, boost.detail.variant.destroyer *visitor, void *storage, boost.mpl.cd tag, boost.ci.has_fallback_type_ no_backup_flag, boost.mpl.adq *types, boost.detail.variant.adx *backupTag) { uint counter; switch (logical_which) { case 0 : counter = *(uint *)((nint)storage + 0x4); if (counter != 0) pgc(counter); break; case 1 : pex((boost.signals2.detail.foreign_void_shared_ptr *)storage, 0); break; default : InvalidAlternative(); break; } return; }

		 /// <summary>
		 /// Uses the same negative-selector mapping as ApplyConvertCopyIntoVisitor before
		 /// dispatching to DestroyAlternative.
		 /// </summary>
		 internal static unsafe void DestroyVariant(boost.ci *variant, boost.detail.variant.destroyer *visitor) { int _Guard; if (*(int *)variant < 0) _Guard = -1 - *(int *)variant; else _Guard = *(int *)variant; DestroyAlternative(*(int *)variant, _Guard, visitor, (void *)((nint)variant + 0x4), default(boost.mpl.cd), default(boost.ci.has_fallback_type_), null, null); return; }

		 /// <summary>
		 /// The length is the int at offset 0x10, counted in characters, not bytes.
		 /// </summary>
		 internal static unsafe uint StringLength(std.ia *text) { return (uint)*(int *)((nint)text + 0x10); }

		 /// <summary>
		 /// Each variant takes 0xc bytes: a 4-byte selector plus 8 bytes of storage. Counts above
		 /// 0x15555555 force 0xffffffff.
		 /// </summary>
		 internal static unsafe boost.cj *AllocateVariants(std.tf *allocator, uint _Count) { uint _Bytes; void *_Ptr; _Bytes = _Count * 0xc; if (_Count > 0x15555555) _Bytes = 0xffffffff; if (_Bytes >= 0x1000) _Ptr = AllocateLargeBlock(_Bytes); else if (_Bytes != 0) _Ptr = (void *)@new(_Bytes); else _Ptr = null; return (boost.cj*)_Ptr; }

		 internal static unsafe void DestroyNothing(std.ady._Bxty *buffer) { return; }

		 internal static unsafe void DestroyNothing(std.aea *value) { return; }

		 internal static unsafe void DestroyNothing(boost.aed *value) { return; }

		 internal static unsafe void DestroyNothing(boost.signals2.detail.acy.members_type *members) { return; }

		 /// <summary>
		 /// Starts at the last entry, data (0x54) + count (0x58) * 8 - 8, and walks back n entries
		 /// releasing each nonzero counter. With count 5 and n 2 it releases entries 4 and 3. n = 0
		 /// does nothing. The count at 0x58 is not changed.
		 /// </summary>
		 internal static unsafe void ReleaseLastEntries(boost.signals2.detail.acy *container, uint n, boost.up *tag) { uint _Pobj; boost.ki *_Ptr_end; boost.ki *_Last; _Ptr_end = (boost.ki *)(*(int *)((nint)container + 0x58) * 0x8 + *(int *)((nint)container + 0x54) - 0x8); _Last = (boost.ki *)((nint)_Ptr_end - (int)(n << 3)); if (_Ptr_end > _Last) do { _Pobj = *(uint *)((nint)_Ptr_end + 0x4); if (_Pobj != 0) pgc(_Pobj); _Ptr_end = (boost.ki *)((nint)_Ptr_end - 0x8); } while (_Ptr_end > _Last); return; }

		 internal static unsafe void DestroyNothing(boost.adv *value) { return; }

		 internal static void InvalidAlternative() {  }

		 /// <summary>
		 /// Three alternatives for this variant: 0 and 1 call pfs and pft, and 2 calls pfu. Other
		 /// indexes fall to the empty InvalidAlternative.
		 /// </summary>
		 internal static unsafe void DestroyAlternative(int internal_which, int logical_which, boost.detail.variant.destroyer *visitor, void *storage, boost.mpl.cd tag, boost.cj.has_fallback_type_ no_backup_flag, boost.mpl.adq *types, boost.detail.variant.adr *backupTag) { switch (logical_which) { case 0 : pfs((boost.ado *)storage); break; case 1 : pft((boost.adp *)storage); break; case 2 : pfu((boost.signals2.detail.foreign_void_weak_ptr *)storage, 0); break; default : InvalidAlternative(); break; } return; }

		 internal static unsafe void DestroyVariant(boost.cj *variant, boost.detail.variant.destroyer *visitor) { int _Guard; if (*(int *)variant < 0) _Guard = -1 - *(int *)variant; else _Guard = *(int *)variant; DestroyAlternative(*(int *)variant, _Guard, visitor, (void *)((nint)variant + 0x4), default(boost.mpl.cd), default(boost.cj.has_fallback_type_), null, null); return; }

		 /// <summary>
		 /// Here the counter is the first word, while in the boost.ki overload below it sits at
		 /// offset 4.
		 /// </summary>
		 internal static unsafe void ReleaseSharedCount(boost.detail.shared_count *count) { uint counter; counter = *(uint *)count; if (counter != 0) pgc(counter); return; }

		 internal static unsafe void ReleaseSharedCount(boost.ki *pointer) { uint counter; counter = *(uint *)((nint)pointer + 0x4); if (counter != 0) pgc(counter); return; }

		 /// <summary>
		 /// A capacity word of 8 or more means the characters are on the heap, addressed by the
		 /// first word. Otherwise they are stored inline at the string's own address. A string from
		 /// InitEmptyString has capacity 7 and so reads inline. The length from 0x10 goes to the
		 /// three-argument overload.
		 /// </summary>
		 internal static unsafe std.ia *AssignString(std.ia *target, std.ia *_Right) { char *_Myptr; _Myptr = *(uint *)((nint)_Right + 0x14) >= 8 ? (char *)*(uint *)_Right : (char *)_Right; return AssignString(target, _Myptr, (uint)*(int *)((nint)_Right + 0x10)); }

		 internal static unsafe void DestroyConnection(boost.signals2.connection *connection) { pgm((boost.uv *)connection); return; }

		 /// <summary>
		 /// A constant limit in characters, independent of the string.
		 /// </summary>
		 internal static unsafe uint StringMaxSize(std.ia *text) { return 0x7ffffffe; }

		 /// <summary>
		 /// Requests 0x23 extra bytes, and if that addition wraps it asks for 0xffffffff. The
		 /// result is rounded up to a 32-byte boundary, and the raw block address is stored in the
		 /// 4 bytes just below it. For example, block 0x1004 gives 0x1027 &amp; ~0x1f = 0x1020,
		 /// with 0x1004 stored at 0x101C. The gap is always 4 to 0x23 bytes, so the slot and all
		 /// _Bytes fit inside the block.
		 /// </summary>
		 internal static unsafe void* AllocateLargeBlock(uint _Bytes) { uint _Block_size; uint _Block; void *_New_ptr; _Block_size = _Bytes + 0x23; if (_Block_size <= _Bytes) _Block_size = 0xffffffff; _Block = (uint)@new(_Block_size); if (_Block != 0) { _New_ptr = (void *)((_Block + 0x23) & 0xffffffe0); *(int *)((nint)_New_ptr - 4) = (int)_Block; return _New_ptr; } _invalid_parameter_noinfo_noreturn(); return null; }

		 /// <summary>
		 /// Two bytes per character. Counts above 0x7fffffff force 0xffffffff.
		 /// </summary>
		 internal static unsafe char *AllocateChars(std.no *allocator, uint _Count) { uint _Bytes; void *_Ptr; _Bytes = _Count << 1; if (_Count > 0x7fffffff) _Bytes = 0xffffffff; if (_Bytes >= 0x1000) _Ptr = AllocateLargeBlock(_Bytes); else if (_Bytes != 0) _Ptr = (void *)@new(_Bytes); else _Ptr = null; return (char*)_Ptr; }

		 internal static unsafe void DestroyNothing(std.adm._Bxty *buffer) { return; }

		 internal static unsafe void DestroyNothing(std.nn *value) { return; }

		 /// <summary>
		 /// Sets length 0, capacity 7 and a zero first character. A capacity below 8 marks the
		 /// inline buffer as active for AssignString and StringsEqual.
		 /// </summary>
		 internal static unsafe void InitEmptyString(std.ia *text) { *(int *)((nint)text + 0x10) = 0; *(int *)((nint)text + 0x14) = 7; *(short *)text = 0; return; }

		 /// <summary>
		 /// Only a set optional is cleaned up: osd runs on the payload at offset 4, and then the
		 /// flag is cleared. An empty optional is left alone.
		 /// </summary>
		 internal static unsafe void ResetOptionalButtonInfo(boost.aev *optional) { if (*(byte *)optional != 0) { osd((Commands.ToolbarButtonInfo *)((nint)optional + 0x4)); *(sbyte *)optional = 0; } return; }

		 /// <summary>
		 /// The settings live at offset 0xc inside Commands and are copied there through njn.
		 /// </summary>
		 internal static unsafe void SetGeneralSettings(Commands *commands, GeneralSettings *settings) { njn((GeneralSettings *)((nint)commands + 0xc), settings); return; }

		 [return: MarshalAs(UnmanagedType.U1)]internal static unsafe bool pki(Commands *commands) { return pkk(commands); }

		 /// <summary>
		 /// The Commands2 handle is at offset 0xb4 and the add-in handle at 0x4, and each string is
		 /// converted with pml. The call passes an empty context array, a picture-and-text style
		 /// and a button control. Only ArgumentException is turned into false; any other exception
		 /// propagates to the caller.
		 /// </summary>
		 [return: MarshalAs(UnmanagedType.U1)]internal static unsafe bool AddNamedCommand(Commands *commands, std.ia *name, std.ia *button_text, std.ia *tooltip) { Object[] commandOptions; try { commandOptions = new Object[0]; GetCommands2((ke *)((nint)commands + 0xb4)).AddNamedCommand2(GetAddIn((ko *)((nint)commands + 0x4)), pml(name), pml(button_text), pml(tooltip), true, 53, ref commandOptions, (int)ecb, (int)EnvDTE80.vsCommandStyle.vsCommandStylePictAndText, EnvDTE80.vsCommandControlType.vsCommandControlTypeButton); } catch (ArgumentException) { return false; } return true; }

		 /// <summary>
		 /// The command bar is removed only when pkr returns one, but pkp runs in every case.
		 /// </summary>
		 internal static unsafe void RemoveToolbar(Commands *commands) { Microsoft.VisualStudio.CommandBars.CommandBar commandBar; commandBar = pkr(commands); if (commandBar != null) GetCommands2((ke *)((nint)commands + 0xb4)).RemoveCommandBar(commandBar); pkp(commands); return; }

		 /// <summary>
		 /// The int at holder is read as a GCHandle, and its target is cast. A target of another
		 /// type makes the cast throw.
		 /// </summary>
		 [SecuritySafeCritical]internal static unsafe EnvDTE80.Commands2 GetCommands2(ke *holder) { IntPtr h = new IntPtr(*((int *)holder)); return (EnvDTE80.Commands2)((System.Runtime.InteropServices.GCHandle)h).Target; }

		 /// <summary>
		 /// Self-assignment is skipped, so nre never runs on the source. nre runs on the target
		 /// before its words are overwritten, and the source is then zeroed.
		 /// </summary>
		 internal static unsafe std.kf *MoveAssignVector(std.kf *target, std.kf *_Right) { if (target != _Right) { nre(target); *(uint *)target = *(uint *)_Right; *(uint *)((nint)target + 0x4) = *(uint *)((nint)_Right + 0x4); *(uint *)((nint)target + 0x8) = *(uint *)((nint)_Right + 0x8); *(uint *)_Right = 0; *(uint *)((nint)_Right + 0x4) = 0; *(uint *)((nint)_Right + 0x8) = 0; } return target; }

		 [SecuritySafeCritical]internal static unsafe EnvDTE.AddIn GetAddIn(ko *holder) { IntPtr h = new IntPtr(*((int *)holder)); return (EnvDTE.AddIn)((System.Runtime.InteropServices.GCHandle)h).Target; }

		 internal static unsafe void DestroyProxyPointer(std.aey *pointer) { FreeProxy(pointer); return; }

		 /// <summary>
		 /// Frees 8 bytes at the stored address and then zeroes the field, so a second call passes
		 /// a zero address.
		 /// </summary>
		 internal static unsafe void FreeProxy(std.aey *pointer) { delete((void *)*(uint *)pointer, 8); *(uint *)pointer = 0; return; }

		 /// <summary>
		 /// 0x48 bytes per entry, with the same 0x38e38e3 limit that TitleTransformsMaxSize
		 /// reports.
		 /// </summary>
		 internal static unsafe Commands.ToolbarButtonInfo *AllocateToolbarButtonInfos(std.og *allocator, uint _Count) { uint _Bytes; void *_Ptr; _Bytes = _Count * 0x48; if (_Count > 0x38e38e3) _Bytes = 0xffffffff; if (_Bytes >= 0x1000) _Ptr = AllocateLargeBlock(_Bytes); else if (_Bytes != 0) _Ptr = (void *)@new(_Bytes); else _Ptr = null; return (Commands.ToolbarButtonInfo*)_Ptr; }

		 /// <summary>
		 /// Four bytes per pointer. Counts above 0x3fffffff force 0xffffffff.
		 /// </summary>
		 internal static unsafe Commands.ToolbarButtonInfo **AllocateToolbarButtonInfoPointers(std.aez *allocator, uint _Count) { uint _Bytes; void *_Ptr; _Bytes = _Count << 2; if (_Count > 0x3fffffff) _Bytes = 0xffffffff; if (_Bytes >= 0x1000) _Ptr = AllocateLargeBlock(_Bytes); else if (_Bytes != 0) _Ptr = (void *)@new(_Bytes); else _Ptr = null; return (Commands.ToolbarButtonInfo**)_Ptr; }

		 /// <summary>
		 /// Each side picks its heap or inline buffer by the capacity rule at 0x14. Lengths are
		 /// compared first, and plx runs only when they match. For example, "ab" against "abc" is 2
		 /// against 3 and returns false without calling plx. Equal strings need the same length and
		 /// plx returning 0.
		 /// </summary>
		 [return: MarshalAs(UnmanagedType.U1)]internal static unsafe bool StringsEqual(std.ia *left, std.ia *_Right) { char *_Right_ptr; char *_Left_ptr; uint _Mysize; _Right_ptr = *(uint *)((nint)_Right + 0x14) >= 8 ? (char *)*(uint *)_Right : (char *)_Right; _Left_ptr = *(uint *)((nint)left + 0x14) >= 8 ? (char *)*(uint *)left : (char *)left; _Mysize = (uint)*(int *)((nint)left + 0x10); return *(int *)((nint)_Right + 0x10) == (int)_Mysize && plx(_Left_ptr, _Right_ptr, _Mysize) == 0; }

		 /// <summary>
		 /// No cleanup for this type, like the other DestroyNothing overloads.
		 /// </summary>
		 internal static unsafe void DestroyNothing(std.aff *value) { return; }

		 internal static unsafe void DestroyNothing(std.afg *value) { return; }
	}
#pragma warning restore 114
#pragma warning restore 108
#endregion Application
