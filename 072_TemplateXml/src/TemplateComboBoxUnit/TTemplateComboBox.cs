/*
 * Builds a drop-down list of templates from metadata that
 * TemplateManagerUnit.TTemplateManager.GetTemplateList returns for a path, mask, type, law-of
 * value and kind. UpdateMetadataList fills FMetaDataList, drops entries whose State bit is not set
 * in FTemplateStates, sorts with the optional OnSortTemplateMetaData comparer, and then mirrors
 * the list into Items. Items and FMetaDataList share indexes, so ItemIndex selects the matching
 * metadata object for TemplateSelectedMetadata and SelectFileName. Setting TemplateFilePath
 * triggers that reload, while the other template properties only store their values. DropDown
 * widens the open list to fit the longest item text.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using TemplateComboBoxUnit;

namespace TemplateComboBoxUnit
{
	[TUnitName("TemplateComboBoxUnit")]
	public partial class TTemplateComboBox : TCustomComboBox
	{
		/// <summary>
		/// File mask passed to GetTemplateList; changing it has no effect until the next
		/// UpdateMetadataList.
		/// </summary>
		internal string FTemplateFileMask;

		internal string FTemplateType;

		internal string FTemplateFilePath;

		internal string FTemplateLawOf;

		internal TemplateMetadataUnit.TTemplateKind FTemplateKind;

		/// <summary>
		/// Set of template states to keep; UpdateMetadataList tests each entry's State ordinal as a
		/// bit position in this value's low byte.
		/// </summary>
		internal TTemplateStates FTemplateStates;

		/// <summary>
		/// Created in the constructor and freed in Destroy. It is kept index-aligned with Items, so
		/// item i of the combo box refers to entry i here.
		/// </summary>
		internal TObjectList FMetaDataList;

		/// <summary>
		/// Single comparer used by QuickSort; when it is null, UpdateMetadataList keeps the order
		/// GetTemplateList produced.
		/// </summary>
		internal SortedObjectListUnit.TCompareEvent FOnSortTemplateMetaData;

		/// <summary>
		/// Storing the path reloads the list at once with an empty OldestAppVersion. Mask, type,
		/// law-of, kind, states and the sort handler should therefore be set before the path, or
		/// UpdateMetadataList must be called again after them.
		/// </summary>
		internal void SetTemplateFilePath([In] string Value)
		{
			FTemplateFilePath = Value;
			UpdateMetadataList("");
		}

		/// <summary>
		/// Returns the metadata behind the current selection by using ItemIndex directly as an
		/// index into FMetaDataList, which relies on Items mirroring that list. With no selection
		/// (ItemIndex -1) it returns null.
		/// </summary>
		internal TemplateMetadataUnit.TTemplateMetadata GetTemplateSelectedMetadata()
		{
			TemplateMetadataUnit.TTemplateMetadata result;
			if (ItemIndex >= 0)
			{
				result = (TemplateMetadataUnit.TTemplateMetadata)FMetaDataList.get_Items(ItemIndex);
			}
			else
			{
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Measures each item string in the control's font on a screen device context and returns
		/// the widest text plus a system metric and 6 pixels of padding. For example, items
		/// measuring 80 and 120 pixels with a metric value m give 126 + m. With no items the result
		/// is just m + 6.
		/// </summary>
		internal int GetComboBoxWidth()
		{
			TCanvas canvas = new TCanvas();
			int maxWidth;
			IntPtr dc = Windows.GetDC(IntPtr.Zero);
			Borland.Vcl.TSize textExtent = default(Borland.Vcl.TSize);
			try
			{
				// Attaching the screen DC and copying Font makes GetTextExtentPoint measure text
				// as it will be drawn in the list.
				canvas.Handle = dc;
				canvas.Font = Font;
				textExtent.cy = 10;
				maxWidth = 0;
				for (int index = 0; index < Items.Count; index++)
				{
					string item = Items.get_Strings(index);
					// A null item is measured with length 0. An item whose measurement call fails
					// is skipped and does not raise maxWidth.
					if (Windows.GetTextExtentPoint(canvas.Handle, item, item == null ? 0 : item.Length, out textExtent) != (LongBool)0 && maxWidth < textExtent.cx)
					{
						maxWidth = textExtent.cx;
					}
				}
				maxWidth = maxWidth + Windows.GetSystemMetrics(2) + 6;
			}
			finally
			{
				// The handle is detached before the DC is released, so the canvas being freed next
				// no longer refers to the released DC.
				canvas.Handle = IntPtr.Zero;
				Windows.ReleaseDC(IntPtr.Zero, dc);
				canvas.Free();
			}
			return maxWidth;
		}

		/// <summary>
		/// In-place quicksort of FMetaDataList between indexes L and R inclusive, ordered by the
		/// OnSortTemplateMetaData comparer. It recurses into the left partition and loops on the
		/// right partition, so the caller must make sure the handler is non-null and the list holds
		/// at least L..R.
		/// </summary>
		internal void QuickSort(int L, int R)
		{
			int left;
			do
			{
				left = L;
				int right = R;
				// The pivot is tracked by index rather than by value. An exchange that moves the
				// pivot entry updates this index, so later comparisons still use the same object.
				int pivot = (L + R) >> 1;
				do
				{
					// Advances left past entries ordered before the pivot, and then moves right
					// back past entries ordered after it.
					while (get_OnSortTemplateMetaData()(FMetaDataList.get_Items(left), FMetaDataList.get_Items(pivot)) < 0)
					{
						left++;
					}
					while (get_OnSortTemplateMetaData()(FMetaDataList.get_Items(right), FMetaDataList.get_Items(pivot)) > 0)
					{
						right--;
					}
					if (left <= right)
					{
						// When either swapped slot held the pivot, the index follows it to its new
						// slot. Otherwise the following comparisons would use whichever entry now
						// sits at the old pivot slot.
						FMetaDataList.Exchange(left, right);
						if (pivot == left)
						{
							pivot = right;
						}
						else if (pivot == right)
						{
							pivot = left;
						}
						left++;
						right--;
					}
				}
				while (left <= right);
				// Recurses only into a left part that has at least two entries. The outer loop
				// then sorts the right part from left to R without another call.
				if (L < right)
				{
					QuickSort(L, right);
				}
				L = left;
			}
			while (left < R);
		}

		/// <summary>
		/// After the base opens the list, sends message 352 with the measured width to the
		/// control's handle, but only when that width is larger than Width. Narrow contents
		/// therefore leave the list at the control's own width.
		/// </summary>
		protected internal override void DropDown()
		{
			base.DropDown();
			int comboBoxWidth = GetComboBoxWidth();
			if (comboBoxWidth > Width)
			{
				Windows.SendMessage(Handle, 352u, new IntPtr(comboBoxWidth), IntPtr.Zero);
			}
		}

		/// <summary>
		/// Defaults are file kind, both system and user states, an empty owned list and a list-only
		/// style, which keeps the selection limited to loaded entries.
		/// </summary>
		public TTemplateComboBox(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			FTemplateKind = TemplateMetadataUnit.TTemplateKind.tkFile;
			FTemplateStates = TTemplateStates.tsSystem | TTemplateStates.tsUser;
			FMetaDataList = new TObjectList();
			Style = TComboBoxStyle.csDropDownList;
		}

		/// <summary>
		/// The Disposed_ flag makes repeated calls do nothing, so the owned list is freed only
		/// once, before the base teardown.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				FMetaDataList.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Reloads everything: clears the list, asks the template manager to fill it, filters by
		/// state, sorts, rebuilds Items and selects the first entry if there is one.
		/// OldestAppVersion is forwarded unchanged to GetTemplateList. When the list ends up empty,
		/// ItemIndex is not changed here.
		/// </summary>
		public void UpdateMetadataList([DefaultParameterValue("")] string OldestAppVersion)
		{
			FMetaDataList.Clear();
			TemplateManagerUnit.TTemplateManager.GetTemplateList(TemplateManagerUnit.TTemplateManager.n.bc, FTemplateFilePath, FTemplateFileMask, FTemplateType, FTemplateLawOf, TemplateKind, FMetaDataList, OldestAppVersion);
			// Walks backward so that Delete does not shift entries that have not been checked yet.
			for (int index = FMetaDataList.Count - 1; index >= 0; index--)
			{
				TemplateXml.TTemplateState state = ((TemplateMetadataUnit.TTemplateMetadata)FMetaDataList.get_Items(index)).State;
				int stateBit = (byte)state;
				// Keeps an entry only when its State ordinal is below 8 and that bit is set in
				// FTemplateStates. For example, a state with ordinal 1 is tested against bit value
				// 2, and an ordinal of 9 is always removed.
				if (stateBit >= 8 || ((byte)FTemplateStates & (1 << stateBit)) == 0)
				{
					FMetaDataList.Delete(index);
				}
			}
			// Sorting happens only with a handler and at least one entry, because QuickSort(0, -1)
			// would compare entries outside the list.
			if (get_OnSortTemplateMetaData() != null && FMetaDataList.Count > 0)
			{
				QuickSort(0, FMetaDataList.Count - 1);
			}
			Items.Clear();
			for (int index = 0; index < FMetaDataList.Count; index++)
			{
				// Each line shows the entry's Description and stores the metadata object as its
				// item object, which preserves the shared indexes.
				Items.AddObject(((TemplateMetadataUnit.TTemplateMetadata)FMetaDataList.get_Items(index)).Description, FMetaDataList.get_Items(index));
			}
			if (Items.Count > 0)
			{
				// A non-empty reload always resets the selection to the first entry, so any
				// previous selection is lost.
				ItemIndex = 0;
			}
		}

		/// <summary>
		/// Selects the first entry whose Filename equals the argument, ignoring case. If none
		/// matches, it compares name parts only, so "x\a.xml" can match a stored "y\A.XML". It
		/// returns false and leaves ItemIndex unchanged when neither pass finds a match.
		/// </summary>
		public bool SelectFileName(string FileName)
		{
			for (int index = 0; index < FMetaDataList.Count; index++)
			{
				if (SysUtils.AnsiSameText(FileName, ((TemplateMetadataUnit.TTemplateMetadata)FMetaDataList.get_Items(index)).Filename))
				{
					ItemIndex = index;
					return true;
				}
			}
			// The second pass starts only after the full-path pass fails, so an exact path match
			// always takes priority over a name-only match.
			FileName = SysUtils.ExtractFileName(FileName);
			for (int index = 0; index < FMetaDataList.Count; index++)
			{
				if (SysUtils.AnsiSameText(FileName, SysUtils.ExtractFileName(((TemplateMetadataUnit.TTemplateMetadata)FMetaDataList.get_Items(index)).Filename)))
				{
					ItemIndex = index;
					return true;
				}
			}
			return false;
		}

		[System.ComponentModel.Browsable(false)]
		public string TemplateFilePath
		{
			get
			{
				return FTemplateFilePath;
			}
			[param: In]
			set
			{
				SetTemplateFilePath(value);
			}
		}

		/// <summary>
		/// Returns the owned list itself, so callers that change it break the index alignment with
		/// Items until the next UpdateMetadataList.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public TObjectList TemplateMetaDataList
		{
			get
			{
				return FMetaDataList;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public TemplateMetadataUnit.TTemplateMetadata TemplateSelectedMetadata
		{
			get
			{
				return GetTemplateSelectedMetadata();
			}
		}

		/// <summary>
		/// From here on, the properties republish base control members with Browsable(true) and
		/// designer default values. Each one only forwards reads and writes to the base.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public TAlign Align
		{
			get
			{
				return base.Align;
			}
			set
			{
				base.Align = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)(-1))]
		public bool AutoComplete
		{
			get
			{
				return base.AutoComplete;
			}
			set
			{
				base.AutoComplete = value;
			}
		}

		[System.ComponentModel.DefaultValue(500)]
		[System.ComponentModel.Browsable(true)]
		public uint AutoCompleteDelay
		{
			get
			{
				return base.AutoCompleteDelay;
			}
			set
			{
				base.AutoCompleteDelay = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public bool AutoDropDown
		{
			get
			{
				return base.AutoDropDown;
			}
			set
			{
				base.AutoDropDown = value;
			}
		}

		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public bool AutoCloseUp
		{
			get
			{
				return base.AutoCloseUp;
			}
			set
			{
				base.AutoCloseUp = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)15)]
		public TBevelEdges BevelEdges
		{
			get
			{
				return base.BevelEdges;
			}
			[param: In]
			set
			{
				base.BevelEdges = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)2)]
		public TBevelCut BevelInner
		{
			get
			{
				return base.BevelInner;
			}
			[param: In]
			set
			{
				base.BevelInner = value;
			}
		}

		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public TBevelKind BevelKind
		{
			get
			{
				return base.BevelKind;
			}
			[param: In]
			set
			{
				base.BevelKind = value;
			}
		}

		[System.ComponentModel.DefaultValue((short)1)]
		[System.ComponentModel.Browsable(true)]
		public TBevelCut BevelOuter
		{
			get
			{
				return base.BevelOuter;
			}
			[param: In]
			set
			{
				base.BevelOuter = value;
			}
		}

		/// <summary>
		/// Paired get_/set_/stored_ methods forward the value and the stored check to the base
		/// member without adding any logic.
		/// </summary>
		public TAnchors get_Anchors()
		{
			return base.Anchors;
		}

		public void set_Anchors(TAnchors Value)
		{
			base.Anchors = Value;
		}

		public bool stored_Anchors()
		{
			return base.stored_Anchors();
		}

		public TBiDiMode get_BiDiMode()
		{
			return base.BiDiMode;
		}

		public void set_BiDiMode(TBiDiMode Value)
		{
			base.BiDiMode = Value;
		}

		public bool stored_BiDiMode()
		{
			return base.stored_BiDiMode();
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public TEditCharCase CharCase
		{
			get
			{
				return base.CharCase;
			}
			set
			{
				base.CharCase = value;
			}
		}

		public TColor get_Color()
		{
			return base.Color;
		}

		public void set_Color(TColor Value)
		{
			base.Color = Value;
		}

		public bool stored_Color()
		{
			return base.stored_Color();
		}

		[System.ComponentModel.Browsable(true)]
		public TSizeConstraints Constraints
		{
			get
			{
				return base.Constraints;
			}
			[param: In]
			set
			{
				base.Constraints = value;
			}
		}

		public bool get_Ctl3D()
		{
			return base.Ctl3D;
		}

		public void set_Ctl3D(bool Value)
		{
			base.Ctl3D = Value;
		}

		public bool stored_Ctl3D()
		{
			return base.stored_Ctl3D();
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)(-12))]
		public TCursor DragCursor
		{
			get
			{
				return base.DragCursor;
			}
			set
			{
				base.DragCursor = value;
			}
		}

		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public TDragKind DragKind
		{
			get
			{
				return base.DragKind;
			}
			set
			{
				base.DragKind = value;
			}
		}

		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public TDragMode DragMode
		{
			get
			{
				return base.DragMode;
			}
			set
			{
				base.DragMode = value;
			}
		}

		[System.ComponentModel.DefaultValue(8)]
		[System.ComponentModel.Browsable(true)]
		public int DropDownCount
		{
			get
			{
				return base.DropDownCount;
			}
			[param: In]
			set
			{
				base.DropDownCount = value;
			}
		}

		public bool get_Enabled()
		{
			return base.Enabled;
		}

		public void set_Enabled(bool Value)
		{
			base.Enabled = Value;
		}

		public bool stored_Enabled()
		{
			return base.stored_Enabled();
		}

		public TFont get_Font()
		{
			return base.Font;
		}

		public void set_Font(TFont Value)
		{
			base.Font = Value;
		}

		public bool stored_Font()
		{
			return base.stored_Font();
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)3)]
		public TImeMode ImeMode
		{
			get
			{
				return base.ImeMode;
			}
			set
			{
				base.ImeMode = value;
			}
		}

		[TImeName]
		[System.ComponentModel.Browsable(true)]
		public string ImeName
		{
			[return: TImeName]
			get
			{
				return base.ImeName;
			}
			[param: TImeName]
			set
			{
				base.ImeName = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public int ItemHeight
		{
			get
			{
				return base.ItemHeight;
			}
			set
			{
				base.ItemHeight = value;
			}
		}

		[System.ComponentModel.DefaultValue(-1)]
		[System.ComponentModel.Browsable(true)]
		public int ItemIndex
		{
			get
			{
				return base.ItemIndex;
			}
			[param: In]
			set
			{
				base.ItemIndex = value;
			}
		}

		[System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.Browsable(true)]
		public int MaxLength
		{
			get
			{
				return base.MaxLength;
			}
			set
			{
				base.MaxLength = value;
			}
		}

		[System.ComponentModel.DefaultValue((short)(-1))]
		[System.ComponentModel.Browsable(true)]
		public bool ParentBiDiMode
		{
			get
			{
				return base.ParentBiDiMode;
			}
			set
			{
				base.ParentBiDiMode = value;
			}
		}

		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public bool ParentColor
		{
			get
			{
				return base.ParentColor;
			}
			set
			{
				base.ParentColor = value;
			}
		}

		[System.ComponentModel.DefaultValue((short)(-1))]
		[System.ComponentModel.Browsable(true)]
		public bool ParentCtl3D
		{
			get
			{
				return base.ParentCtl3D;
			}
			set
			{
				base.ParentCtl3D = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)(-1))]
		public bool ParentFont
		{
			get
			{
				return base.ParentFont;
			}
			set
			{
				base.ParentFont = value;
			}
		}

		[System.ComponentModel.DefaultValue((short)(-1))]
		[System.ComponentModel.Browsable(true)]
		public bool ParentShowHint
		{
			get
			{
				return base.ParentShowHint;
			}
			set
			{
				base.ParentShowHint = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public TPopupMenu PopupMenu
		{
			get
			{
				return base.PopupMenu;
			}
			set
			{
				base.PopupMenu = value;
			}
		}

		public bool get_ShowHint()
		{
			return base.ShowHint;
		}

		public void set_ShowHint(bool Value)
		{
			base.ShowHint = Value;
		}

		public bool stored_ShowHint()
		{
			return base.stored_ShowHint();
		}

		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public bool Sorted
		{
			get
			{
				return base.Sorted;
			}
			set
			{
				base.Sorted = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)(-1))]
		public TTabOrder TabOrder
		{
			get
			{
				return base.TabOrder;
			}
			set
			{
				base.TabOrder = value;
			}
		}

		[System.ComponentModel.DefaultValue((short)(-1))]
		[System.ComponentModel.Browsable(true)]
		public bool TabStop
		{
			get
			{
				return base.TabStop;
			}
			set
			{
				base.TabStop = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		[TCaption]
		public string Text
		{
			[return: TCaption]
			get
			{
				return base.Text;
			}
			[param: In]
			[param: TCaption]
			set
			{
				base.Text = value;
			}
		}

		public bool get_Visible()
		{
			return base.Visible;
		}

		public void set_Visible(bool Value)
		{
			base.Visible = Value;
		}

		public bool stored_Visible()
		{
			return base.stored_Visible();
		}

		/// <summary>
		/// The event accessors below are Synchronized, so each call holds a lock on this instance
		/// while it reads or replaces the base handler.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnChange()
		{
			return base.OnChange;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnChange(TNotifyEvent Value)
		{
			base.OnChange = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnClick()
		{
			return base.OnClick;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnClick(TNotifyEvent Value)
		{
			base.OnClick = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public bool stored_OnClick()
		{
			return base.stored_OnClick();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnCloseUp()
		{
			return base.OnCloseUp;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnCloseUp(TNotifyEvent Value)
		{
			base.OnCloseUp = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TContextPopupEvent get_OnContextPopup()
		{
			return base.OnContextPopup;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnContextPopup(TContextPopupEvent Value)
		{
			base.OnContextPopup = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnDblClick()
		{
			return base.OnDblClick;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnDblClick(TNotifyEvent Value)
		{
			base.OnDblClick = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TDragDropEvent get_OnDragDrop()
		{
			return base.OnDragDrop;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnDragDrop(TDragDropEvent Value)
		{
			base.OnDragDrop = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TDragOverEvent get_OnDragOver()
		{
			return base.OnDragOver;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnDragOver(TDragOverEvent Value)
		{
			base.OnDragOver = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TDrawItemEvent get_OnDrawItem()
		{
			return base.OnDrawItem;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnDrawItem(TDrawItemEvent Value)
		{
			base.OnDrawItem = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnDropDown()
		{
			return base.OnDropDown;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnDropDown(TNotifyEvent Value)
		{
			base.OnDropDown = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TEndDragEvent get_OnEndDock()
		{
			return base.OnEndDock;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnEndDock(TEndDragEvent Value)
		{
			base.OnEndDock = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TEndDragEvent get_OnEndDrag()
		{
			return base.OnEndDrag;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnEndDrag(TEndDragEvent Value)
		{
			base.OnEndDrag = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnEnter()
		{
			return base.OnEnter;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnEnter(TNotifyEvent Value)
		{
			base.OnEnter = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnExit()
		{
			return base.OnExit;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnExit(TNotifyEvent Value)
		{
			base.OnExit = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TKeyEvent get_OnKeyDown()
		{
			return base.OnKeyDown;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnKeyDown(TKeyEvent Value)
		{
			base.OnKeyDown = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TKeyPressEvent get_OnKeyPress()
		{
			return base.OnKeyPress;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnKeyPress(TKeyPressEvent Value)
		{
			base.OnKeyPress = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TKeyEvent get_OnKeyUp()
		{
			return base.OnKeyUp;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnKeyUp(TKeyEvent Value)
		{
			base.OnKeyUp = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TMeasureItemEvent get_OnMeasureItem()
		{
			return base.OnMeasureItem;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnMeasureItem(TMeasureItemEvent Value)
		{
			base.OnMeasureItem = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnMouseEnter()
		{
			return base.OnMouseEnter;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnMouseEnter(TNotifyEvent Value)
		{
			base.OnMouseEnter = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnMouseLeave()
		{
			return base.OnMouseLeave;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnMouseLeave(TNotifyEvent Value)
		{
			base.OnMouseLeave = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnSelect()
		{
			return base.OnSelect;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnSelect(TNotifyEvent Value)
		{
			base.OnSelect = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TStartDockEvent get_OnStartDock()
		{
			return base.OnStartDock;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnStartDock(TStartDockEvent Value)
		{
			base.OnStartDock = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TStartDragEvent get_OnStartDrag()
		{
			return base.OnStartDrag;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnStartDrag(TStartDragEvent Value)
		{
			base.OnStartDrag = Value;
		}

		/// <summary>
		/// Like type, law-of, kind and states, this setter only stores the value and does not
		/// reload the list.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public string TemplateFileMask
		{
			get
			{
				return FTemplateFileMask;
			}
			set
			{
				FTemplateFileMask = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public string TemplateType
		{
			get
			{
				return FTemplateType;
			}
			set
			{
				FTemplateType = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public string TemplateLawOf
		{
			get
			{
				return FTemplateLawOf;
			}
			set
			{
				FTemplateLawOf = value;
			}
		}

		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public TemplateMetadataUnit.TTemplateKind TemplateKind
		{
			get
			{
				return FTemplateKind;
			}
			set
			{
				FTemplateKind = value;
			}
		}

		/// <summary>
		/// Takes effect on the next UpdateMetadataList, where each entry's State is tested against
		/// the bits of this value.
		/// </summary>
		[System.ComponentModel.DefaultValue((short)3)]
		[System.ComponentModel.Browsable(true)]
		public TTemplateStates TemplateStates
		{
			get
			{
				return FTemplateStates;
			}
			set
			{
				FTemplateStates = value;
			}
		}

		/// <summary>
		/// QuickSort reads the comparer through this accessor on every comparison, so replacing it
		/// during a sort affects the remaining comparisons.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public SortedObjectListUnit.TCompareEvent get_OnSortTemplateMetaData()
		{
			return FOnSortTemplateMetaData;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnSortTemplateMetaData(SortedObjectListUnit.TCompareEvent Value)
		{
			FOnSortTemplateMetaData = Value;
		}

		/// <summary>
		/// The event holds one handler: add replaces any previous handler, and remove clears it
		/// only when the given handler is the current one.
		/// </summary>
		public event SortedObjectListUnit.TCompareEvent OnSortTemplateMetaData
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnSortTemplateMetaData(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (FOnSortTemplateMetaData == value)
				{
					set_OnSortTemplateMetaData(null);
				}
			}
		}

		/// <summary>
		/// Forces the class constructor of Units.TemplateComboBoxUnit to run before this type is
		/// first used.
		/// </summary>
		static TTemplateComboBox()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.TemplateComboBoxUnit).TypeHandle);
		}
	}
}
