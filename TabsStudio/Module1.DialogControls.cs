/*
 * Helpers for the dialogs and tab strips of a WPF-based extension that mixes managed objects with
 * raw memory laid out as 32-bit structures. Managed objects such as timers, bitmaps, panels and
 * tabs are kept in unmanaged structures through a 32-bit slot that holds a GCHandle value: init_*
 * allocates the handle with a null target, set_* swaps its target, get_* reads it back, and free_*
 * releases it and zeroes the slot. A small vector of such panel handles grows by half its capacity
 * when it runs out of room. Tab dragging is a state machine stored at fixed offsets of a TabsDnD
 * block: mouse-down records the press and mouse-move promotes it to a drag and picks the cursor.
 * The remaining helpers build WPF dialog controls with fixed margins, paddings and minimum sizes,
 * and search the visual tree for document group tab lists.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Windows.Threading;
using ITabsStudio2010Helper;
using stdole;
using TabsStudioExt;
using Bitmap = System.Drawing.Bitmap;

internal partial class Module1
{
	/// <summary>
	/// Scans 16-bit units from Search up to the first zero unit, then writes begin at offset 0 and
	/// end at offset 4 of range, with the terminator excluded. For a three-character string at
	/// address A, end is A+6; an empty string gives begin equal to end.
	/// </summary>
	internal unsafe static boost.algorithm.detail.bds* make_search_range(boost.algorithm.detail.bds* range, k.fb* Search)
	{
		k.fb* end = Search;
		while (*(short*)end != 0)
		{
			end = (k.fb*)((byte*)end + 2);
		}
		*(int*)range = (int)Search;
		*(int*)((byte*)range + 4) = (int)end;
		return range;
	}

	/// <summary>
	/// Same terminator scan as make_search_range, filling a format range instead.
	/// </summary>
	internal unsafe static boost.algorithm.detail.bdr* make_format_range(boost.algorithm.detail.bdr* range, k.fb* Format)
	{
		k.fb* end = Format;
		while (*(short*)end != 0)
		{
			end = (k.fb*)((byte*)end + 2);
		}
		*(int*)range = (int)Format;
		*(int*)((byte*)range + 4) = (int)end;
		return range;
	}

	/// <summary>
	/// Walks from the begin pointer at offset 0 to the end pointer at offset 4 in 40-byte steps and
	/// calls nlm on each element; the storage itself is not released here.
	/// </summary>
	internal unsafe static void destroy_absolute_paths(std.bdz* paths)
	{
		AbsolutePath* end = (AbsolutePath*)(*(int*)((byte*)paths + 4));
		AbsolutePath* current = (AbsolutePath*)(*(int*)paths);
		while (current != end)
		{
			nlm(current);
			current = (AbsolutePath*)((byte*)current + 40);
		}
	}

	/// <summary>
	/// Same zero-terminated range construction as make_search_range, for a literal.
	/// </summary>
	internal unsafe static boost.bea* make_literal_range(boost.bea* range, k.fb* arr)
	{
		k.fb* end = arr;
		while (*(short*)end != 0)
		{
			end = (k.fb*)((byte*)end + 2);
		}
		*(int*)range = (int)arr;
		*(int*)((byte*)range + 4) = (int)end;
		return range;
	}

	internal unsafe static void release_range_iterator(boost.range_detail.bed*** iterator)
	{
	}

	internal unsafe static std.ia* replace_string_range(std.ia* text, std.bo _First, std.bo _Last, char* _First2, char* _Last2)
	{
		// A default-initialized std.bn value is passed as the last argument to rsm, which does the
		// actual replacement of [_First, _Last) with [_First2, _Last2).
		std.bn tag = default(std.bn);
		return rsm(text, _First, _Last, _First2, _Last2, tag);
	}

	internal unsafe static std.bbh* get_string_data(std.ia* text, std.bbh* result)
	{
		char* data = (char*)text;
		// The word at offset 20 selects the layout: at 8 or more, the characters live in a
		// separate buffer whose address is stored at offset 0; below 8, they sit inline at the
		// start of the object. A value of 7 returns text itself, and 15 returns the stored
		// pointer.
		if (*(uint*)((byte*)text + 20) >= 8)
		{
			data = (char*)(*(int*)text);
		}
		*(int*)result = (int)data;
		return result;
	}

	internal unsafe static Button get_paste_button(PasteButton* self)
	{
		// The button lives in a holder at offset 4 of PasteButton; update_paste_button writes
		// IsEnabled through the same slot.
		return prs((ahl*)((byte*)self + 4));
	}

	internal unsafe static void paste_button_click(PasteButton* self, object sender, RoutedEventArgs e)
	{
		// The target text box comes from the holder at offset 8 through pry; sender and e are not
		// consulted.
		paste_from_clipboard(pry((agy*)((byte*)self + 8)));
	}

	internal unsafe static void paste_button_timer_tick(PasteButton* self, object sender, EventArgs e)
	{
		// Re-checks the clipboard on every tick, so the button's enabled state follows clipboard
		// changes made by other programs.
		update_paste_button(self);
	}

	internal unsafe static void update_paste_button(PasteButton* self)
	{
		// Starts at false, so if Clipboard.ContainsText throws (for example while another process
		// holds the clipboard), the button ends up disabled instead of the exception escaping the
		// timer tick.
		bool has_text = false;
		try
		{
			has_text = global::System.Windows.Clipboard.ContainsText();
		}
		catch (Exception)
		{
		}
		prs((ahl*)((byte*)self + 4)).IsEnabled = has_text;
	}

	/// <summary>
	/// The first 32 bits of holder are a GCHandle value; its target is cast to DispatcherTimer, so
	/// a different object type stored there raises InvalidCastException.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static DispatcherTimer get_dispatcher_timer(beo* holder)
	{
		IntPtr target = new IntPtr(*(int*)holder);
		GCHandle handle = (GCHandle)target;
		return (DispatcherTimer)handle.Target;
	}

	/// <summary>
	/// Frees the handle and zeroes the slot; the slot must hold a handle from a matching
	/// allocation, and the holder must not be read through get_dispatcher_timer afterwards.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void free_dispatcher_timer(beo* holder)
	{
		IntPtr value = new IntPtr(*(int*)holder);
		GCHandle handle = (GCHandle)value;
		handle.Free();
		*(int*)holder = 0;
	}

	internal unsafe static void register_exit_cleanup()
	{
		// Passes the address of sad to _atexit_m so that sad runs during shutdown.
		_atexit_m(&sad);
	}

	internal unsafe static std.ig* assign_vector(std.ig* target, std.ig* _Right)
	{
		// Self-assignment is skipped; otherwise sai receives the source's begin (offset 0) and end
		// (offset 4) together with a forward_iterator_tag value.
		if (target != _Right)
		{
			std.forward_iterator_tag tag = default(std.forward_iterator_tag);
			sai(target, *(int*)_Right, *(int*)((byte*)_Right + 4), tag);
		}
		return target;
	}

	/// <summary>
	/// Decodes the resource with WPF, re-encodes it as BMP into memory, loads that with
	/// System.Drawing, and converts it to a StdPicture with ag.AxHostConverter.ImageToPictureDisp.
	/// The conversion happens before either the bitmap or the stream is disposed.
	/// </summary>
	internal unsafe static StdPicture load_toolbar_picture(std.ia* resource_name)
	{
		MemoryStream memoryStream = null;
		Bitmap bitmap = null;
		StdPicture result;
		try
		{
			memoryStream = new MemoryStream();
			BmpBitmapEncoder bmpBitmapEncoder = new BmpBitmapEncoder();
			bmpBitmapEncoder.Frames.Add(BitmapFrame.Create(make_resource_uri(resource_name)));
			bmpBitmapEncoder.Save(memoryStream);
			// If this constructor throws, only the stream is disposed, by the outer finally.
			Bitmap loaded_bitmap = new Bitmap(memoryStream);
			try
			{
				bitmap = loaded_bitmap;
				result = ag.AxHostConverter.ImageToPictureDisp(bitmap);
			}
			finally
			{
				((IDisposable)bitmap).Dispose();
			}
		}
		finally
		{
			((IDisposable)memoryStream).Dispose();
		}
		return result;
	}

	internal unsafe static void release_handle(bes* holder)
	{
		// The handle sits at offset 4; zero means nothing to release. The field is not cleared
		// afterwards, so a second call would pass the same value to pfz again.
		uint handle = *(uint*)((byte*)holder + 4);
		if (handle != 0)
		{
			pfz(handle);
		}
	}

	internal unsafe static void release_std_handle(std.beu* holder)
	{
		// Same zero check and pfz call as release_handle, for the std.beu layout.
		uint handle = *(uint*)((byte*)holder + 4);
		if (handle != 0)
		{
			pfz(handle);
		}
	}

	/// <summary>
	/// Same GCHandle slot pattern as get_dispatcher_timer, with the target cast to
	/// System.Drawing.Bitmap.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static Bitmap get_bitmap(bev* holder)
	{
		IntPtr target = new IntPtr(*(int*)holder);
		GCHandle handle = (GCHandle)target;
		return (Bitmap)handle.Target;
	}

	/// <summary>
	/// Frees the bitmap's GCHandle and zeroes the slot, in the same way as free_dispatcher_timer.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void free_bitmap(bev* holder)
	{
		IntPtr value = new IntPtr(*(int*)holder);
		GCHandle handle = (GCHandle)value;
		handle.Free();
		*(int*)holder = 0;
	}

	/// <summary>
	/// Runs saw on entry, then releases its 8 bytes with delete only when bit 0 of flags is set.
	/// The pointer is returned either way, so flags of 0 leave the storage to the caller.
	/// </summary>
	internal unsafe static void* delete_entry(bes.bet* entry, uint flags)
	{
		saw(entry);
		if ((flags & 1u) != 0)
		{
			delete(entry, 8u);
		}
		return entry;
	}

	internal unsafe static void delete_owned_entry(std.bew* owner)
	{
		// The owned entry pointer is at offset 12 of owner; null means nothing is owned. The
		// pointer is not reset after deletion.
		bes.bet* entry = (bes.bet*)(*(int*)((byte*)owner + 12));
		if (entry != null)
		{
			saw(entry);
			delete(entry, 8u);
		}
	}

	internal unsafe static void release_owned_entry(std.bew* owner)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool is_mouse_over(FrameworkElement control, MouseEventArgs e)
	{
		Point position = e.GetPosition(control);
		bool result;
		// Bounds are half-open: X must lie in [0, ActualWidth) and Y in [0, ActualHeight). With a
		// width of 100, X=99.5 counts as inside and X=100 does not.
		if (position.X >= 0.0 && position.X < control.ActualWidth && position.Y >= 0.0)
		{
			result = (position.Y < control.ActualHeight);
		}
		else
		{
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Returns the first TabItem child, in panel order, that contains the pointer, and skips
	/// children that are not TabItems. Returns null when no tab is hit, including for an empty
	/// panel.
	/// </summary>
	internal static TabItem find_tab_under_mouse(Panel tab_panel, MouseEventArgs e)
	{
		foreach (UIElement child in tab_panel.Children)
		{
			TabItem tab = child as TabItem;
			if (tab != null && is_mouse_over(tab, e))
			{
				return tab;
			}
		}
		return null;
	}

	internal unsafe static void destroy_insertion_point(z.InsertionPoint* point)
	{
		nop((jj*)point);
	}

	internal unsafe static void reset_insertion_point(boost.bfg* optional_point)
	{
		// The first byte is a presence flag and the point itself starts at offset 4; clearing the
		// flag after nop makes a second reset do nothing.
		if (*(byte*)optional_point != 0)
		{
			z.InsertionPoint* point = (z.InsertionPoint*)((byte*)optional_point + 4);
			nop((jj*)point);
			*(sbyte*)optional_point = 0;
		}
	}

	internal unsafe static void move_tab(Panel panel, UIElement tab, z.InsertionPoint* target)
	{
		// Does nothing when ofx(target) is the tab being moved, or when oix(target) is no longer
		// in the panel, because IndexOf would then return -1.
		if (ofx((jj*)target) != tab && panel.Children.Contains(oix((jj*)target)))
		{
			// Removing first means the index is computed on the shortened list. With children
			// [A,B,C], moving A after C gives [B,C], IndexOf(C)=1, plus 1 = 2, and the result is
			// [B,C,A].
			panel.Children.Remove(tab);
			int offset;
			// The byte at offset 4 of the insertion point chooses the side: 0 inserts before the
			// reference element and nonzero inserts after it.
			if (*(byte*)((byte*)target + 4) == 0)
			{
				offset = 0;
			}
			else
			{
				offset = 1;
			}
			int index = panel.Children.IndexOf(oix((jj*)target)) + offset;
			panel.Children.Insert(index, tab);
		}
	}

	/// <summary>
	/// Offset 82 is read by tabs_mouse_move; while it is set, a drag away from any tab shows the No
	/// cursor instead of ScrollAll.
	/// </summary>
	internal unsafe static void set_disable_drag_float(TabsDnD* dnd, [MarshalAs(UnmanagedType.U1)] bool new_disable_drag_float)
	{
		*(bool*)((byte*)dnd + 82) = new_disable_drag_float;
	}

	internal unsafe static void tabs_mouse_down(TabsDnD* dnd, object sender, MouseButtonEventArgs e)
	{
		try
		{
			// The drag state at offset 128 is 0 for idle, 1 for pressed and 2 for dragging. A drag
			// still active from an earlier press is ended through sbo before the new press is
			// evaluated.
			if (*(int*)((byte*)dnd + 128) == 2)
			{
				sbo(dnd);
			}
			Panel panel = sender as Panel;
			TabItem tabItem = find_tab_under_mouse(panel, e);
			// PointToScreen throws for a visual that is not connected to a PresentationSource, so
			// a press on a detached panel is treated as no press.
			if (tabItem != null && PresentationSource.FromVisual(panel) != null)
			{
				*(int*)((byte*)dnd + 128) = 1;
				Point position = e.GetPosition(panel);
				*(Point*)((byte*)dnd + 96) = position;
				set_tab((jj*)((byte*)dnd + 132), tabItem);
				set_panel((jk*)((byte*)dnd + 136), panel);
				Point origin = new Point(0.0, 0.0);
				Point screen_origin = panel.PointToScreen(origin);
				*(Point*)((byte*)dnd + 112) = screen_origin;
			}
			else
			{
				*(int*)((byte*)dnd + 128) = 0;
			}
		}
		catch (Exception ex)
		{
			// Exceptions go to handle_unhandled_exception so they do not propagate out of the WPF
			// input event.
			handle_unhandled_exception(ex);
		}
	}

	internal unsafe static void tabs_mouse_move(TabsDnD* dnd, object sender, MouseEventArgs e)
	{
		try
		{
			// A pending press survives only while the left button is held, the tab is still in its
			// panel, the panel is still connected, and the panel has not moved on screen;
			// otherwise the state falls back to 0.
			if (*(int*)((byte*)dnd + 128) == 1)
			{
				bool keep_state = false;
				if (e.LeftButton == MouseButtonState.Pressed)
				{
					jj* tab_handle = (jj*)((byte*)dnd + 132);
					jk* panel_handle = (jk*)((byte*)dnd + 136);
					if (get_panel(panel_handle).Children.Contains(oix(tab_handle)) && PresentationSource.FromVisual(ojo(panel_handle)) != null)
					{
						Point origin = new Point(0.0, 0.0);
						Point screen_origin = get_panel(panel_handle).PointToScreen(origin);
						// A changed screen origin means the panel moved under the pointer, so the
						// stored press point no longer matches and the press is dropped.
						if (*(Point*)((byte*)dnd + 112) == screen_origin)
						{
							keep_state = true;
							Vector vector = e.GetPosition(ojo(panel_handle)) - *(Point*)((byte*)dnd + 96);
							// The drag starts once the pointer is more than 8 units from the press
							// point. A press at (10,10) with the pointer now at (16,16) gives
							// about 8.49 and starts the drag; (15,15) gives about 7.07 and keeps
							// waiting.
							if (vector.Length > 8.0)
							{
								// Capturing the mouse on the tab keeps move events arriving after
								// the pointer leaves the tab strip.
								get_tab(tab_handle).CaptureMouse();
								*(int*)((byte*)dnd + 128) = 2;
							}
						}
					}
				}
				if (!keep_state)
				{
					*(int*)((byte*)dnd + 128) = 0;
				}
			}
			// This is checked after the promotion above, so the same move event that starts the
			// drag also sets the first cursor.
			if (*(int*)((byte*)dnd + 128) == 2)
			{
				jk* source_panel = (jk*)((byte*)dnd + 136);
				if (e.LeftButton == MouseButtonState.Pressed && get_panel(source_panel).Children.Contains(oix((jj*)((byte*)dnd + 132))))
				{
					Panel target_panel = sbp(dnd, e, true);
					// UpArrow is shown over a tab of the panel returned by sbp when that panel is
					// the source panel, or any panel if the byte at offset 80 is set.
					if (target_panel != null && find_tab_under_mouse(target_panel, e) != null && (*(byte*)((byte*)dnd + 80) != 0 || target_panel == ojo(source_panel)))
					{
						get_panel(source_panel).Cursor = Cursors.UpArrow;
					}
					else
					{
						// Away from an acceptable tab, ScrollAll needs offset 81 set and offset 82
						// clear; any other combination shows No.
						bool can_float = *(byte*)((byte*)dnd + 81) != 0 && *(byte*)((byte*)dnd + 82) == 0;
						Cursor cursor;
						if (can_float)
						{
							cursor = Cursors.ScrollAll;
						}
						else
						{
							cursor = Cursors.No;
						}
						get_panel(source_panel).Cursor = cursor;
					}
				}
				else
				{
					// A released button or a tab removed from its source panel ends the drag
					// through sbo.
					sbo(dnd);
				}
			}
		}
		catch (Exception ex)
		{
			handle_unhandled_exception(ex);
		}
	}

	/// <summary>
	/// The panel vector keeps begin at offset 0, end at offset 4 and capacity end at offset 8, each
	/// pointing at 4-byte handle slots.
	/// </summary>
	internal unsafe static std.bfh* panel_vector_end(std.bfi* pair, std.bfh* result)
	{
		*(int*)result = *(int*)((byte*)pair + 4);
		return result;
	}

	internal unsafe static std.bfh* panel_vector_begin(std.bfi* pair, std.bfh* result)
	{
		*(int*)result = *(int*)pair;
		return result;
	}

	internal unsafe static void panel_vector_push_back(std.bfi* vector, jk* value)
	{
		uint end = *(uint*)((byte*)vector + 4);
		bool has_room;
		// End equal to capacity end means a full buffer, so scj takes over the reallocation and
		// insertion; otherwise the handle is copied into the slot at end and end advances by one
		// 4-byte slot.
		if (*(int*)((byte*)vector + 8) == (int)end)
		{
			has_room = false;
		}
		else
		{
			has_room = true;
		}
		if (has_room)
		{
			CopyPanelHandle(end, value);
			*(int*)((byte*)vector + 4) = *(int*)((byte*)vector + 4) + 4;
		}
		else
		{
			scj(vector, end, value);
		}
	}

	internal unsafe static void destroy_panel_vector(std.bfi* vector)
	{
		sbz(vector);
	}

	[SecuritySafeCritical]
	internal unsafe static Panel get_panel(jk* holder)
	{
		IntPtr target = new IntPtr(*(int*)holder);
		GCHandle handle = (GCHandle)target;
		return (Panel)handle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static jk* set_panel(jk* holder, Panel t)
	{
		IntPtr target = new IntPtr(*(int*)holder);
		GCHandle handle = (GCHandle)target;
		handle.Target = t;
		return holder;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static jk* init_panel_handle(jk* holder)
	{
		// Allocates a normal GCHandle with a null target and stores its value in 32 bits;
		// set_panel later fills in the actual panel.
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(int*)holder = (int)value.ToPointer();
		return holder;
	}

	[SecuritySafeCritical]
	internal unsafe static TabItem get_tab(jj* holder)
	{
		IntPtr target = new IntPtr(*(int*)holder);
		GCHandle handle = (GCHandle)target;
		return (TabItem)handle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static jj* set_tab(jj* holder, TabItem t)
	{
		IntPtr target = new IntPtr(*(int*)holder);
		GCHandle handle = (GCHandle)target;
		handle.Target = t;
		return holder;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static jj* init_tab_handle(jj* holder)
	{
		// Same allocation as init_panel_handle, for a tab slot.
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(int*)holder = (int)value.ToPointer();
		return holder;
	}

	internal unsafe static void destroy_panel_handles(std.bfi* vector, jk* _First, jk* _Last)
	{
		// Calls nps on each 4-byte handle slot in [_First, _Last).
		jk* current = _First;
		while (current != _Last)
		{
			nps(current);
			current = (jk*)((byte*)current + 4);
		}
	}

	/// <summary>
	/// Destination slots must already hold allocated handles, because only their targets are
	/// overwritten; source and destination end up with separate handles to the same Panel. Returns
	/// the slot one past the last one written.
	/// </summary>
	internal unsafe static jk* copy_panel_handles(jk* _First, jk* _Last, jk* _Dest)
	{
		jk* destination = _Dest;
		jk* source = _First;
		while (source != _Last)
		{
			Panel target = ojo(source);
			IntPtr pointer = new IntPtr(*(int*)destination);
			GCHandle handle = (GCHandle)pointer;
			handle.Target = target;
			destination = (jk*)((byte*)destination + 4);
			source = (jk*)((byte*)source + 4);
		}
		return destination;
	}

	internal unsafe static uint calculate_panel_vector_growth(std.bfi* vector, uint _Newsize)
	{
		// Capacity in elements is (capacity end − begin) / 4. 1073741823 is the largest element
		// count whose size in bytes, count × 4, still fits in 32 bits.
		uint capacity = (uint)(*(int*)((byte*)vector + 8) - *(int*)vector >> 2);
		uint half = capacity >> 1;
		uint result;
		// Growth is 1.5 times the capacity unless that would pass the limit, in which case exactly
		// _Newsize is used. With a capacity of 10 the grown size is 15: _Newsize 12 yields 15, and
		// _Newsize 16 yields 16.
		if (capacity > 1073741823 - half)
		{
			result = _Newsize;
		}
		else
		{
			uint grown = half + capacity;
			uint size;
			if (grown >= _Newsize)
			{
				size = grown;
			}
			else
			{
				size = _Newsize;
			}
			result = size;
		}
		return result;
	}

	internal unsafe static jk* allocate_panel_handles(std.bfj* _Al, uint _Count)
	{
		// Counts above 1073741823 would overflow the shift, so the size saturates to
		// uint.MaxValue. Blocks of 4096 bytes or more go to AllocateLargeBlock: 1024 handles (4096
		// bytes) take that path, while 1023 (4092 bytes) use @new. A count of 0 returns null.
		uint size = _Count << 2;
		if (_Count > 1073741823u)
		{
			size = uint.MaxValue;
		}
		void* result;
		if (size >= 4096)
		{
			result = AllocateLargeBlock(size);
		}
		else if (size != 0)
		{
			result = @new(size);
		}
		else
		{
			result = null;
		}
		return (jk*)result;
	}

	internal unsafe static void destroy_panel_handle_range(std.bfm* range)
	{
		// Same nps walk as destroy_panel_handles, reading begin and end from the range's offsets 0
		// and 4.
		jk* end = (jk*)(*(int*)((byte*)range + 4));
		jk* current = (jk*)(*(int*)range);
		while (current != end)
		{
			nps(current);
			current = (jk*)((byte*)current + 4);
		}
	}

	internal static void add_auto_row_definition(Grid grid)
	{
		RowDefinition rowDefinition = new RowDefinition();
		GridLength auto = GridLength.Auto;
		rowDefinition.Height = auto;
		grid.RowDefinitions.Add(rowDefinition);
	}

	/// <summary>
	/// height is a star weight, and star rows share the leftover space in proportion: weights 1 and
	/// 2 split 300 units into 100 and 200.
	/// </summary>
	internal static void add_star_row_definition(double height, Grid grid)
	{
		RowDefinition rowDefinition = new RowDefinition();
		GridLength height2 = new GridLength(height, GridUnitType.Star);
		rowDefinition.Height = height2;
		grid.RowDefinitions.Add(rowDefinition);
	}

	internal static void add_auto_column_definition(Grid grid)
	{
		ColumnDefinition columnDefinition = new ColumnDefinition();
		GridLength auto = GridLength.Auto;
		columnDefinition.Width = auto;
		grid.ColumnDefinitions.Add(columnDefinition);
	}

	/// <summary>
	/// width is a star weight that divides leftover width in the same way as
	/// add_star_row_definition.
	/// </summary>
	internal static void add_star_column_definition(double width, Grid grid)
	{
		ColumnDefinition columnDefinition = new ColumnDefinition();
		GridLength width2 = new GridLength(width, GridUnitType.Star);
		columnDefinition.Width = width2;
		grid.ColumnDefinitions.Add(columnDefinition);
	}

	internal static void add_child(Grid grid, FrameworkElement child, uint row, uint column)
	{
		// Row and column are attached properties, so setting them after the child joins the grid
		// still places it.
		grid.Children.Add(child);
		Grid.SetRow(child, (int)row);
		Grid.SetColumn(child, (int)column);
	}

	internal unsafe static Label create_label(std.ia* text)
	{
		Label label = new Label();
		// pml turns the native string into the label's content.
		label.Content = pml(text);
		label.VerticalAlignment = VerticalAlignment.Center;
		return label;
	}

	internal unsafe static System.Windows.Controls.Image load_icon_for_menu(std.ia* resource_name)
	{
		// make_resource_uri turns the native resource name into the image's source URI.
		BitmapImage bitmapImage = new BitmapImage(make_resource_uri(resource_name));
		System.Windows.Controls.Image image = new System.Windows.Controls.Image();
		image.Source = bitmapImage;
		return image;
	}

	internal unsafe static Bitmap load_bitmap(std.ia* resource_name)
	{
		// Looks the name up in the executing assembly's "TabsStudio.g" resources; a missing name
		// yields null, and an object that is not a Bitmap raises InvalidCastException.
		ResourceManager resourceManager = new ResourceManager("TabsStudio.g", Assembly.GetExecutingAssembly());
		return (Bitmap)resourceManager.GetObject(pml(resource_name));
	}

	internal static void paste_from_clipboard(TextBox box)
	{
		string text = null;
		try
		{
			text = global::System.Windows.Clipboard.GetText();
		}
		catch (Exception)
		{
		}
		// A clipboard read that throws leaves text null, so the box is left untouched.
		if (text != null)
		{
			// Line breaks become spaces so the text fits a single-line box; "a\r\nb" becomes "a
			// b", with two spaces.
			text = text.Replace("\n", " ");
			text = text.Replace("\r", " ");
			box.Text = text;
			// The caret moves to the end and focus moves to the box, so the user can keep typing
			// after the pasted text.
			box.CaretIndex = box.Text.Length;
			box.Focus();
		}
	}

	internal static Brush get_main_window_background()
	{
		// Returns null when no WPF Application exists in the process or it has no main window.
		System.Windows.Application current = global::System.Windows.Application.Current;
		if (current != null)
		{
			Window mainWindow = current.MainWindow;
			if (mainWindow != null)
			{
				return mainWindow.Background;
			}
		}
		return null;
	}

	internal unsafe static void setup_image_button(Button button, std.ia* image_resource, std.ia* text)
	{
		Label label = new Label();
		label.Content = pml(text);
		// The 4-unit left padding separates the label text from the icon that precedes it.
		Thickness padding = new Thickness(4.0, 1.0, 2.0, 1.0);
		label.Padding = padding;
		StackPanel stackPanel = new StackPanel();
		stackPanel.Orientation = Orientation.Horizontal;
		stackPanel.Children.Add(load_icon_for_menu(image_resource));
		stackPanel.Children.Add(label);
		button.Content = stackPanel;
	}

	internal static void setup_read_only_text_box(TextBox text_box, int number_of_lines)
	{
		text_box.IsReadOnly = true;
		// Equal minimum and maximum line counts fix the box's height at number_of_lines lines;
		// longer text wraps and scrolls.
		text_box.MinLines = number_of_lines;
		text_box.MaxLines = number_of_lines;
		text_box.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
		text_box.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
		text_box.AcceptsReturn = true;
		text_box.TextWrapping = TextWrapping.Wrap;
	}

	internal static void init_button(Button button)
	{
		Thickness padding = new Thickness(10.0, 0.0, 10.0, 0.0);
		button.Padding = padding;
		// Minimum size of 73 by 21, with 10 units of horizontal padding.
		button.MinWidth = 73.0;
		button.MinHeight = 21.0;
		button.VerticalAlignment = VerticalAlignment.Center;
		button.HorizontalAlignment = HorizontalAlignment.Center;
	}

	internal static void init_right_margin(FrameworkElement element)
	{
		Thickness margin = new Thickness(0.0, 0.0, 8.0, 0.0);
		element.Margin = margin;
	}

	internal static void init_left_margin(FrameworkElement element)
	{
		Thickness margin = new Thickness(8.0, 0.0, 0.0, 0.0);
		element.Margin = margin;
	}

	internal static void init_centered_label(Label label)
	{
		// Clears both margin and padding so that centring is exact.
		Thickness thickness = (label.Margin = new Thickness(0.0, 0.0, 0.0, 0.0));
		thickness = (label.Padding = new Thickness(0.0, 0.0, 0.0, 0.0));
		label.HorizontalAlignment = HorizontalAlignment.Center;
	}

	internal static void init_centered_text_block(TextBlock block)
	{
		Thickness thickness = (block.Margin = new Thickness(0.0, 0.0, 0.0, 0.0));
		thickness = (block.Padding = new Thickness(0.0, 0.0, 0.0, 0.0));
		block.HorizontalAlignment = HorizontalAlignment.Center;
	}

	/// <summary>
	/// init_grid applies 11 units on every side; init_tab_grid uses 7.
	/// </summary>
	internal static void init_grid(Grid grid)
	{
		Thickness margin = new Thickness(11.0, 11.0, 11.0, 11.0);
		grid.Margin = margin;
	}

	internal static void init_tab_grid(Grid grid)
	{
		Thickness margin = new Thickness(7.0, 7.0, 7.0, 7.0);
		grid.Margin = margin;
	}

	internal static void init_check_box(System.Windows.Controls.CheckBox check_box)
	{
		check_box.HorizontalAlignment = HorizontalAlignment.Left;
	}

	internal static void init_label_for_control_below(Label label)
	{
		// Leaves a 2-unit gap between the label and the control beneath it.
		Thickness thickness = (label.Margin = new Thickness(0.0, 0.0, 0.0, 2.0));
		thickness = (label.Padding = new Thickness(0.0, 0.0, 0.0, 0.0));
	}

	/// <summary>
	/// Leaves a 6-unit gap before the control to the right, with no padding.
	/// </summary>
	internal static void init_label_for_right_control(Label label)
	{
		Thickness thickness = (label.Margin = new Thickness(0.0, 0.0, 6.0, 0.0));
		thickness = (label.Padding = new Thickness(0.0, 0.0, 0.0, 0.0));
	}

	internal static void init_rectangle_for_right_control(Rectangle rectangle)
	{
		Thickness margin = new Thickness(0.0, 0.0, 6.0, 0.0);
		rectangle.Margin = margin;
	}

	internal static void init_top_unrelated_control_margin(FrameworkElement element)
	{
		// Replaces the whole margin, discarding any earlier left, right or bottom values.
		Thickness margin = new Thickness(0.0, 11.0, 0.0, 0.0);
		element.Margin = margin;
	}

	internal static void add_top_unrelated_control_margin(FrameworkElement element)
	{
		Thickness old_margin = element.Margin;
		// Adds to the existing top margin instead of replacing it, so two calls on a zero margin
		// give 22.
		Thickness margin = new Thickness(old_margin.Left, old_margin.Top + 11.0, old_margin.Right, old_margin.Bottom);
		element.Margin = margin;
	}

	internal static void add_top_related_control_margin(FrameworkElement element)
	{
		Thickness old_margin = element.Margin;
		// Related controls get 7 extra units on top; unrelated controls get 11.
		Thickness margin = new Thickness(old_margin.Left, old_margin.Top + 7.0, old_margin.Right, old_margin.Bottom);
		element.Margin = margin;
	}

	internal static void add_bottom_unrelated_control_margin(FrameworkElement element)
	{
		Thickness old_margin = element.Margin;
		// Adds 11 to the bottom margin while keeping the other sides.
		Thickness margin = new Thickness(old_margin.Left, old_margin.Top, old_margin.Right, old_margin.Bottom + 11.0);
		element.Margin = margin;
	}

	internal static void add_bottom_related_control_margin(FrameworkElement element)
	{
		Thickness old_margin = element.Margin;
		// Adds 7 to the bottom margin while keeping the other sides.
		Thickness margin = new Thickness(old_margin.Left, old_margin.Top, old_margin.Right, old_margin.Bottom + 7.0);
		element.Margin = margin;
	}

	internal static void add_top_margin_for_label_with_multiline_textbox(FrameworkElement element)
	{
		Thickness old_margin = element.Margin;
		// Adds 3 to the top for a label that sits beside a multi-line text box.
		Thickness margin = new Thickness(old_margin.Left, old_margin.Top + 3.0, old_margin.Right, old_margin.Bottom);
		element.Margin = margin;
	}

	internal static void correct_label_top_margin(FrameworkElement element)
	{
		Thickness old_margin = element.Margin;
		// Subtracts from the top margin, and the result can go negative: an 11-unit top becomes 7,
		// and a 0 top becomes −4.
		Thickness margin = new Thickness(old_margin.Left, old_margin.Top - 4.0, old_margin.Right, old_margin.Bottom);
		element.Margin = margin;
	}

	internal static void correct_top_margin_to_label(FrameworkElement element)
	{
		Thickness old_margin = element.Margin;
		// Pulls the element 3 units closer to a label above it.
		Thickness margin = new Thickness(old_margin.Left, old_margin.Top - 3.0, old_margin.Right, old_margin.Bottom);
		element.Margin = margin;
	}

	internal static void correct_top_margin_to_check_box(FrameworkElement element)
	{
		Thickness old_margin = element.Margin;
		// Pulls the element 4 units closer to a check box above it.
		Thickness margin = new Thickness(old_margin.Left, old_margin.Top - 4.0, old_margin.Right, old_margin.Bottom);
		element.Margin = margin;
	}

	internal static void correct_top_margin_from_label_to_check_box(FrameworkElement element)
	{
		Thickness old_margin = element.Margin;
		// Pulls a check box 2 units closer to a label above it.
		Thickness margin = new Thickness(old_margin.Left, old_margin.Top - 2.0, old_margin.Right, old_margin.Bottom);
		element.Margin = margin;
	}

	internal unsafe static void set_tab_groups_service(VS2019VerticalTabs* tabs, ITabGroupsService service)
	{
		// The VS2019VerticalTabs pointer is reinterpreted as ks* for SetTabGroupsService.
		SetTabGroupsService((ks*)tabs, service);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool is_document_group_tab_list(FrameworkElement e)
	{
		// Exact match on the full type name string, so subclasses of that type do not match.
		return e.GetType().FullName == "Microsoft.VisualStudio.Platform.WindowManagement.DocumentGroupTabList";
	}

	/// <summary>
	/// Depth-first, pre-order search that does not descend into a matched tab list, so lists nested
	/// inside a match are not collected. Children that are not Visual are skipped together with
	/// their subtrees, and tabs is only passed down unchanged.
	/// </summary>
	internal unsafe static void collect_document_groups(VS2019VerticalTabs* tabs, System.Windows.Media.Visual v, List<FrameworkElement> groups_list)
	{
		int index = 0;
		if (0 < VisualTreeHelper.GetChildrenCount(v))
		{
			do
			{
				DependencyObject child = VisualTreeHelper.GetChild(v, index);
				if (child is global::System.Windows.Media.Visual visual)
				{
					if (visual is FrameworkElement frameworkElement && is_document_group_tab_list(frameworkElement))
					{
						groups_list.Add(frameworkElement);
					}
					else
					{
						collect_document_groups(tabs, visual, groups_list);
					}
				}
				index = index + 1;
			}
			while (index < VisualTreeHelper.GetChildrenCount(v));
		}
	}
}
