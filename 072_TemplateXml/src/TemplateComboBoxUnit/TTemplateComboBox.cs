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
		internal string FTemplateFileMask;

		internal string FTemplateType;

		internal string FTemplateFilePath;

		internal string FTemplateLawOf;

		internal TemplateMetadataUnit.TTemplateKind FTemplateKind;

		internal TTemplateStates FTemplateStates;

		internal TObjectList FMetaDataList;

		internal SortedObjectListUnit.TCompareEvent FOnSortTemplateMetaData;

		internal void SetTemplateFilePath([In] string Value)
		{
			FTemplateFilePath = Value;
			// Setting the path reloads the list at once and passes no oldest version. The mask,
			// type, legal area, kind and states setters do not reload, so assign them before the
			// path or call UpdateMetadataList yourself afterwards.
			UpdateMetadataList("");
		}

		internal TemplateMetadataUnit.TTemplateMetadata GetTemplateSelectedMetadata()
		{
			TemplateMetadataUnit.TTemplateMetadata result;
			// ItemIndex is negative when nothing is selected. The result is then null, so callers
			// must check for it.
			if (ItemIndex >= 0)
			{
				// This indexes FMetaDataList directly, which is correct only while it and Items
				// stay in the same order.
				result = (TemplateMetadataUnit.TTemplateMetadata)FMetaDataList.get_Items(ItemIndex);
			}
			else
			{
				result = null;
			}
			return result;
		}

		internal int GetComboBoxWidth()
		{
			// The text is measured through a temporary canvas bound to the screen DC with the
			// control's font. That gives the pixel width of each entry as it will be drawn.
			TCanvas canvas = new TCanvas();
			int maxWidth;
			IntPtr dc = Windows.GetDC(IntPtr.Zero);
			Borland.Vcl.TSize textExtent = default(Borland.Vcl.TSize);
			try
			{
				// The canvas borrows the DC. It is not created by the canvas.
				canvas.Handle = dc;
				canvas.Font = Font;
				textExtent.cy = 10;
				maxWidth = 0;
				for (int index = 0; index < Items.Count; index++)
				{
					string item = Items.get_Strings(index);
					// A width counts only when the measuring call succeeds. A null string is
					// measured with length 0.
					if (Windows.GetTextExtentPoint(canvas.Handle, item, item == null ? 0 : item.Length, out textExtent) != (LongBool)0 && maxWidth < textExtent.cx)
					{
						maxWidth = textExtent.cx;
					}
				}
				// Padding is added to the widest text: one system metric plus 6 pixels. For
				// example, a longest entry of 180 pixels gives 180 plus that metric plus 6.
				maxWidth = maxWidth + Windows.GetSystemMetrics(2) + 6;
			}
			finally
			{
				// The handle is detached before the DC is released and the canvas freed, so Free
				// does not act on a DC that has already been given back.
				canvas.Handle = IntPtr.Zero;
				// The DC is released with the same null window it was obtained with.
				Windows.ReleaseDC(IntPtr.Zero, dc);
				canvas.Free();
			}
			return maxWidth;
		}

		internal void QuickSort(int L, int R)
		{
			int left;
			do
			{
				left = L;
				int right = R;
				// The pivot is tracked as an index, not a copied value. When an exchange moves the
				// pivot element, the index is updated so later comparisons still use the same
				// element.
				int pivot = (L + R) >> 1;
				do
				{
					// Both scans rely on the handler returning 0 when an item is compared with
					// itself. Comparing the pivot element against itself is what stops each scan
					// inside the range.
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
						FMetaDataList.Exchange(left, right);
						// If the pivot element was one of the two exchanged, this follows it to
						// its new position.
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
				// Only the left part is sorted by recursion. The right part is handled by this
				// outer loop with L moved to left, which keeps the recursion to one side.
				if (L < right)
				{
					QuickSort(L, right);
				}
				L = left;
			}
			while (left < R);
		}

		protected internal override void DropDown()
		{
			// The base drop-down runs first. The list is then widened only when its text needs
			// more than the control's own width, so it never shrinks below Width.
			base.DropDown();
			int comboBoxWidth = GetComboBoxWidth();
			if (comboBoxWidth > Width)
			{
				Windows.SendMessage(Handle, 352u, new IntPtr(comboBoxWidth), IntPtr.Zero);
			}
		}

		public TTemplateComboBox(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			// The defaults are file templates, with both the system and user states shown. They
			// match the DefaultValue attributes on TemplateKind and TemplateStates.
			FTemplateKind = TemplateMetadataUnit.TTemplateKind.tkFile;
			FTemplateStates = TTemplateStates.tsSystem | TTemplateStates.tsUser;
			FMetaDataList = new TObjectList();
			// A drop-down list style limits the choice to loaded entries, so the text always
			// corresponds to an item.
			Style = TComboBoxStyle.csDropDownList;
		}

		public override void Destroy()
		{
			// The Disposed_ guard makes Destroy safe to call more than once. The metadata list is
			// freed before the base control is destroyed.
			if (!Disposed_)
			{
				FMetaDataList.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Everything is rebuilt from scratch each call: fetch, filter by state, optional sort,
		/// then refill the visible items.
		/// </summary>
		public void UpdateMetadataList([DefaultParameterValue("")] string OldestAppVersion)
		{
			// The previous entries are dropped before fetching, so repeated calls do not
			// accumulate duplicates.
			FMetaDataList.Clear();
			// The call passes the TemplateKind property rather than the field. Both read the same
			// value.
			TemplateManagerUnit.TTemplateManager.GetTemplateList(TemplateManagerUnit.TTemplateManager.n.bc, FTemplateFilePath, FTemplateFileMask, FTemplateType, FTemplateLawOf, TemplateKind, FMetaDataList, OldestAppVersion);
			// This walks backwards so that Delete only shifts entries that have already been
			// checked.
			for (int index = FMetaDataList.Count - 1; index >= 0; index--)
			{
				TemplateXml.TTemplateState state = ((TemplateMetadataUnit.TTemplateMetadata)FMetaDataList.get_Items(index)).State;
				int stateBit = (byte)state;
				// The state's byte value is used as a bit index into the low byte of
				// FTemplateStates. With the listed default mask 3, states 0 and 1 pass. State 2
				// tests 3 & 4 = 0 and is deleted. A state of 8 or more is always dropped, because
				// the mask has only eight bits.
				if (stateBit >= 8 || ((byte)FTemplateStates & (1 << stateBit)) == 0)
				{
					FMetaDataList.Delete(index);
				}
			}
			// Sorting happens only when a compare handler is assigned. The Count guard matters:
			// QuickSort(0, -1) would still read the items at index 0 and -1 before its loop test.
			if (get_OnSortTemplateMetaData() != null && FMetaDataList.Count > 0)
			{
				QuickSort(0, FMetaDataList.Count - 1);
			}
			Items.Clear();
			for (int index = 0; index < FMetaDataList.Count; index++)
			{
				// Each item carries the same object that sits at the same index in FMetaDataList.
				// GetTemplateSelectedMetadata and SelectFileName depend on ItemIndex matching the
				// FMetaDataList index. That holds only while Items keeps insertion order, so the
				// Sorted property must stay off for the mapping to hold.
				Items.AddObject(((TemplateMetadataUnit.TTemplateMetadata)FMetaDataList.get_Items(index)).Description, FMetaDataList.get_Items(index));
			}
			if (Items.Count > 0)
			{
				// When any entry survives, the first one is selected. When the list is empty, no
				// index is set here.
				ItemIndex = 0;
			}
		}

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
			// The fallback compares only the name part, so a path from another folder still
			// matches. Where several templates share a name, the first in list order wins.
			FileName = SysUtils.ExtractFileName(FileName);
			for (int index = 0; index < FMetaDataList.Count; index++)
			{
				if (SysUtils.AnsiSameText(FileName, SysUtils.ExtractFileName(((TemplateMetadataUnit.TTemplateMetadata)FMetaDataList.get_Items(index)).Filename)))
				{
					ItemIndex = index;
					return true;
				}
			}
			// ItemIndex is left unchanged when neither pass matches.
			return false;
		}

		[System.ComponentModel.Browsable(false)]
		public string TemplateFilePath
		{
			get
			{
				string fTemplateFilePath = FTemplateFilePath;
				return fTemplateFilePath;
			}
			[param: In]
			set
			{
				SetTemplateFilePath(value);
			}
		}

		[System.ComponentModel.Browsable(false)]
		public TObjectList TemplateMetaDataList
		{
			get
			{
				TObjectList fMetaDataList = FMetaDataList;
				return fMetaDataList;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public TemplateMetadataUnit.TTemplateMetadata TemplateSelectedMetadata
		{
			get
			{
				TemplateMetadataUnit.TTemplateMetadata templateSelectedMetadata = GetTemplateSelectedMetadata();
				return templateSelectedMetadata;
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public TAlign Align
		{
			get
			{
				TAlign align = base.Align;
				return align;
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
				bool autoComplete = base.AutoComplete;
				return autoComplete;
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
				uint autoCompleteDelay = base.AutoCompleteDelay;
				return autoCompleteDelay;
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
				bool autoDropDown = base.AutoDropDown;
				return autoDropDown;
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
				bool autoCloseUp = base.AutoCloseUp;
				return autoCloseUp;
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
				TBevelEdges bevelEdges = base.BevelEdges;
				return bevelEdges;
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
				TBevelCut bevelInner = base.BevelInner;
				return bevelInner;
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
				TBevelKind bevelKind = base.BevelKind;
				return bevelKind;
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
				TBevelCut bevelOuter = base.BevelOuter;
				return bevelOuter;
			}
			[param: In]
			set
			{
				base.BevelOuter = value;
			}
		}

		public TAnchors get_Anchors()
		{
			TAnchors anchors = base.Anchors;
			return anchors;
		}

		public void set_Anchors(TAnchors Value)
		{
			base.Anchors = Value;
		}

		public bool stored_Anchors()
		{
			bool result = base.stored_Anchors();
			return result;
		}

		public TBiDiMode get_BiDiMode()
		{
			TBiDiMode biDiMode = base.BiDiMode;
			return biDiMode;
		}

		public void set_BiDiMode(TBiDiMode Value)
		{
			base.BiDiMode = Value;
		}

		public bool stored_BiDiMode()
		{
			bool result = base.stored_BiDiMode();
			return result;
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public TEditCharCase CharCase
		{
			get
			{
				TEditCharCase charCase = base.CharCase;
				return charCase;
			}
			set
			{
				base.CharCase = value;
			}
		}

		public TColor get_Color()
		{
			TColor color = base.Color;
			return color;
		}

		public void set_Color(TColor Value)
		{
			base.Color = Value;
		}

		public bool stored_Color()
		{
			bool result = base.stored_Color();
			return result;
		}

		[System.ComponentModel.Browsable(true)]
		public TSizeConstraints Constraints
		{
			get
			{
				TSizeConstraints constraints = base.Constraints;
				return constraints;
			}
			[param: In]
			set
			{
				base.Constraints = value;
			}
		}

		public bool get_Ctl3D()
		{
			bool ctl3D = base.Ctl3D;
			return ctl3D;
		}

		public void set_Ctl3D(bool Value)
		{
			base.Ctl3D = Value;
		}

		public bool stored_Ctl3D()
		{
			bool result = base.stored_Ctl3D();
			return result;
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)(-12))]
		public TCursor DragCursor
		{
			get
			{
				TCursor dragCursor = base.DragCursor;
				return dragCursor;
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
				TDragKind dragKind = base.DragKind;
				return dragKind;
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
				TDragMode dragMode = base.DragMode;
				return dragMode;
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
				int dropDownCount = base.DropDownCount;
				return dropDownCount;
			}
			[param: In]
			set
			{
				base.DropDownCount = value;
			}
		}

		public bool get_Enabled()
		{
			bool enabled = base.Enabled;
			return enabled;
		}

		public void set_Enabled(bool Value)
		{
			base.Enabled = Value;
		}

		public bool stored_Enabled()
		{
			bool result = base.stored_Enabled();
			return result;
		}

		public TFont get_Font()
		{
			TFont font = base.Font;
			return font;
		}

		public void set_Font(TFont Value)
		{
			base.Font = Value;
		}

		public bool stored_Font()
		{
			bool result = base.stored_Font();
			return result;
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)3)]
		public TImeMode ImeMode
		{
			get
			{
				TImeMode imeMode = base.ImeMode;
				return imeMode;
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
				string imeName = base.ImeName;
				return imeName;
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
				int itemHeight = base.ItemHeight;
				return itemHeight;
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
				int itemIndex = base.ItemIndex;
				return itemIndex;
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
				int maxLength = base.MaxLength;
				return maxLength;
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
				bool parentBiDiMode = base.ParentBiDiMode;
				return parentBiDiMode;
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
				bool parentColor = base.ParentColor;
				return parentColor;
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
				bool parentCtl3D = base.ParentCtl3D;
				return parentCtl3D;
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
				bool parentFont = base.ParentFont;
				return parentFont;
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
				bool parentShowHint = base.ParentShowHint;
				return parentShowHint;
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
				TPopupMenu popupMenu = base.PopupMenu;
				return popupMenu;
			}
			set
			{
				base.PopupMenu = value;
			}
		}

		public bool get_ShowHint()
		{
			bool showHint = base.ShowHint;
			return showHint;
		}

		public void set_ShowHint(bool Value)
		{
			base.ShowHint = Value;
		}

		public bool stored_ShowHint()
		{
			bool result = base.stored_ShowHint();
			return result;
		}

		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public bool Sorted
		{
			get
			{
				bool sorted = base.Sorted;
				return sorted;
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
				TTabOrder tabOrder = base.TabOrder;
				return tabOrder;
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
				bool tabStop = base.TabStop;
				return tabStop;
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
				string text = base.Text;
				return text;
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
			bool visible = base.Visible;
			return visible;
		}

		public void set_Visible(bool Value)
		{
			base.Visible = Value;
		}

		public bool stored_Visible()
		{
			bool result = base.stored_Visible();
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnChange()
		{
			TNotifyEvent onChange = base.OnChange;
			return onChange;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnChange(TNotifyEvent Value)
		{
			base.OnChange = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnClick()
		{
			TNotifyEvent onClick = base.OnClick;
			return onClick;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnClick(TNotifyEvent Value)
		{
			base.OnClick = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public bool stored_OnClick()
		{
			bool result = base.stored_OnClick();
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnCloseUp()
		{
			TNotifyEvent onCloseUp = base.OnCloseUp;
			return onCloseUp;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnCloseUp(TNotifyEvent Value)
		{
			base.OnCloseUp = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TContextPopupEvent get_OnContextPopup()
		{
			TContextPopupEvent onContextPopup = base.OnContextPopup;
			return onContextPopup;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnContextPopup(TContextPopupEvent Value)
		{
			base.OnContextPopup = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnDblClick()
		{
			TNotifyEvent onDblClick = base.OnDblClick;
			return onDblClick;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnDblClick(TNotifyEvent Value)
		{
			base.OnDblClick = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TDragDropEvent get_OnDragDrop()
		{
			TDragDropEvent onDragDrop = base.OnDragDrop;
			return onDragDrop;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnDragDrop(TDragDropEvent Value)
		{
			base.OnDragDrop = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TDragOverEvent get_OnDragOver()
		{
			TDragOverEvent onDragOver = base.OnDragOver;
			return onDragOver;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnDragOver(TDragOverEvent Value)
		{
			base.OnDragOver = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TDrawItemEvent get_OnDrawItem()
		{
			TDrawItemEvent onDrawItem = base.OnDrawItem;
			return onDrawItem;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnDrawItem(TDrawItemEvent Value)
		{
			base.OnDrawItem = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnDropDown()
		{
			TNotifyEvent onDropDown = base.OnDropDown;
			return onDropDown;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnDropDown(TNotifyEvent Value)
		{
			base.OnDropDown = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TEndDragEvent get_OnEndDock()
		{
			TEndDragEvent onEndDock = base.OnEndDock;
			return onEndDock;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnEndDock(TEndDragEvent Value)
		{
			base.OnEndDock = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TEndDragEvent get_OnEndDrag()
		{
			TEndDragEvent onEndDrag = base.OnEndDrag;
			return onEndDrag;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnEndDrag(TEndDragEvent Value)
		{
			base.OnEndDrag = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnEnter()
		{
			TNotifyEvent onEnter = base.OnEnter;
			return onEnter;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnEnter(TNotifyEvent Value)
		{
			base.OnEnter = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnExit()
		{
			TNotifyEvent onExit = base.OnExit;
			return onExit;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnExit(TNotifyEvent Value)
		{
			base.OnExit = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TKeyEvent get_OnKeyDown()
		{
			TKeyEvent onKeyDown = base.OnKeyDown;
			return onKeyDown;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnKeyDown(TKeyEvent Value)
		{
			base.OnKeyDown = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TKeyPressEvent get_OnKeyPress()
		{
			TKeyPressEvent onKeyPress = base.OnKeyPress;
			return onKeyPress;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnKeyPress(TKeyPressEvent Value)
		{
			base.OnKeyPress = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TKeyEvent get_OnKeyUp()
		{
			TKeyEvent onKeyUp = base.OnKeyUp;
			return onKeyUp;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnKeyUp(TKeyEvent Value)
		{
			base.OnKeyUp = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TMeasureItemEvent get_OnMeasureItem()
		{
			TMeasureItemEvent onMeasureItem = base.OnMeasureItem;
			return onMeasureItem;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnMeasureItem(TMeasureItemEvent Value)
		{
			base.OnMeasureItem = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnMouseEnter()
		{
			TNotifyEvent onMouseEnter = base.OnMouseEnter;
			return onMouseEnter;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnMouseEnter(TNotifyEvent Value)
		{
			base.OnMouseEnter = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnMouseLeave()
		{
			TNotifyEvent onMouseLeave = base.OnMouseLeave;
			return onMouseLeave;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnMouseLeave(TNotifyEvent Value)
		{
			base.OnMouseLeave = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnSelect()
		{
			TNotifyEvent onSelect = base.OnSelect;
			return onSelect;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnSelect(TNotifyEvent Value)
		{
			base.OnSelect = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TStartDockEvent get_OnStartDock()
		{
			TStartDockEvent onStartDock = base.OnStartDock;
			return onStartDock;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnStartDock(TStartDockEvent Value)
		{
			base.OnStartDock = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TStartDragEvent get_OnStartDrag()
		{
			TStartDragEvent onStartDrag = base.OnStartDrag;
			return onStartDrag;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnStartDrag(TStartDragEvent Value)
		{
			base.OnStartDrag = Value;
		}

		[System.ComponentModel.Browsable(true)]
		public string TemplateFileMask
		{
			get
			{
				string fTemplateFileMask = FTemplateFileMask;
				return fTemplateFileMask;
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
				string fTemplateType = FTemplateType;
				return fTemplateType;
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
				string fTemplateLawOf = FTemplateLawOf;
				return fTemplateLawOf;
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
				TemplateMetadataUnit.TTemplateKind fTemplateKind = FTemplateKind;
				return fTemplateKind;
			}
			set
			{
				FTemplateKind = value;
			}
		}

		[System.ComponentModel.DefaultValue((short)3)]
		[System.ComponentModel.Browsable(true)]
		public TTemplateStates TemplateStates
		{
			get
			{
				TTemplateStates fTemplateStates = FTemplateStates;
				return fTemplateStates;
			}
			set
			{
				FTemplateStates = value;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public SortedObjectListUnit.TCompareEvent get_OnSortTemplateMetaData()
		{
			SortedObjectListUnit.TCompareEvent fOnSortTemplateMetaData = FOnSortTemplateMetaData;
			return fOnSortTemplateMetaData;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnSortTemplateMetaData(SortedObjectListUnit.TCompareEvent Value)
		{
			FOnSortTemplateMetaData = Value;
		}

		/// <summary>
		/// Adding a handler replaces the single stored handler rather than chaining it. Only the
		/// last one added is used for sorting.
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
				// Removing clears the handler only if the same one is stored, so removing a stale
				// handler leaves the current one in place.
				if (FOnSortTemplateMetaData == value)
				{
					set_OnSortTemplateMetaData(null);
				}
			}
		}

		static TTemplateComboBox()
		{
			// This forces the unit's class constructor to run before the combo box type is first
			// used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.TemplateComboBoxUnit).TypeHandle);
		}
	}
}
