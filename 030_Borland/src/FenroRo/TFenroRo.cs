/*
 * A drop-down list combo box for choosing a locale: its items are the names from the VCL Languages
 * collection, sorted by name, and each item carries its locale ID boxed in a TIntegerObject.
 * CreateWnd fills the list and then selects the user's default LCID, so any selection made before
 * the window exists is replaced. Language reads the LCID back from the selected item, or falls
 * back to the user default when nothing is selected. The Language and LanguageShortString setters
 * search for a matching entry and select it, and the string getters ask GetLocaleInfo to describe
 * the current Language. The rest of the class republishes inherited properties and events as
 * pass-throughs to the base combo box.
 */
using Borland.Delphi;
using Borland.Vcl;
using SimpleObjects;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace FenroRo
{
	using FenroRo.Units;
	
	
	[TUnitName("FenroRo")]
	public partial class TFenroRo : TCustomComboBox
	{
		
		public TFenroRo(Component AOwner)
			: base(AOwner)
		{
			// A drop-down list style lets the user pick only from the items, so ItemIndex is
			// either -1 or a listed entry holding an LCID.
			this.Style = TComboBoxStyle.csDropDownList;
		}
		
		/// <summary>
		/// Every item must carry a TIntegerObject. An item without an object casts to null and
		/// fails on .Value, and one with another object type fails the cast. Items replaced through
		/// the public Items property must keep this rule.
		/// </summary>
		internal uint GetLanguage()
		{
			uint Result = default(uint);
			
			// ItemIndex is -1 when no window has been created yet or when the list is empty. In
			// that case the user default LCID is reported even though nothing is selected.
			if (this.ItemIndex >= 0)
			{
				// The LCID is stored as an int and cast back to uint. A value such as 1033
				// round-trips unchanged because locale IDs fit in the positive int range.
				Result = (uint)((TIntegerObject)this.Items.get_Objects(this.ItemIndex)).Value;
			}
			else
			{
				Result = Borland.Vcl.Units.Windows.GetUserDefaultLCID();
			}
			
			return Result;
		}
		
		/// <summary>
		/// Uses the same Language value as LanguageString but asks for the abbreviated language
		/// name instead of the full one.
		/// </summary>
		internal string GetLanguageShortString()
		{
			return GetLocalString(this.Language, Borland.Vcl.Units.Windows.LOCALE_SABBREVLANGNAME);
		}
		
		internal string GetLanguageString()
		{
			return GetLocalString(this.Language, Borland.Vcl.Units.Windows.LOCALE_SLANGUAGE);
		}
		
		/// <summary>
		/// Fills a 1024-character StringBuilder through GetLocaleInfo, passing the builder's
		/// capacity as the buffer size. On success the text is returned. On failure (zero return)
		/// the result is the last Win32 error code as decimal text rather than an exception, so
		/// callers get a string of digits instead of a name.
		/// </summary>
		internal string GetLocalString(uint aLanguage, int aLocalInfo)
		{
			string Result = "";
			// Capacity and maximum capacity are both 1024, so the buffer cannot grow past what was
			// reported to GetLocaleInfo.
			System.Text.StringBuilder Data = new System.Text.StringBuilder(1024, 1024);
			
			if (Borland.Vcl.Units.Windows.GetLocaleInfo(aLanguage, (uint)aLocalInfo, Data, Data.Capacity) != 0)
			{
				Result = Data.ToString();
			}
			else
			{
				Result = Borland.Vcl.Units.SysUtils.IntToStr(Borland.Vcl.Units.Windows.GetLastError());
			}
			return Result;
		}
		
		/// <summary>
		/// Linear search over the current items for the first one whose stored LCID equals Value,
		/// compared as int. A match sets ItemIndex and stops. With no match, or an empty list, the
		/// existing selection is left unchanged rather than cleared.
		/// </summary>
		internal void SetLanguage([In] uint Value)
		{
			int I = default(int);
			
			int _stop = this.Items.Count - 1;
			I = 0;
			if (I <= _stop)
			{
				_stop += 1;
				do
				{
					if ((int)Value == ((TIntegerObject)this.Items.get_Objects(I)).Value)
					{
						this.ItemIndex = I;
						break;
					}
					I++;
				}
				while (!(I == _stop));
			}
			return;
		}
		
		/// <summary>
		/// Builds a temporary list of (language name, boxed LCID) pairs from Languages() and sorts
		/// it by name. Sorting moves each object with its string, so names keep their LCIDs. The
		/// combo's Items are then replaced in a single Assign.
		/// </summary>
		internal void UpdateLanguageList()
		{
			int I = default(int);
			TStringList TmpList = new TStringList();
			
			try
			{
				int _stop = Borland.Vcl.Units.SysUtils.Languages().Count - 1;
				I = 0;
				if (I <= _stop)
				{
					_stop += 1;
					do
					{
						TmpList.AddObject(Borland.Vcl.Units.SysUtils.Languages().get_Name(I), new TIntegerObject((int)Borland.Vcl.Units.SysUtils.Languages().get_LocaleID(I)));
						I++;
					}
					while (!(I == _stop));
				}
				TmpList.Sort();
				// Assign copies both the strings and their objects into Items, replacing whatever
				// was there, including any previous selection.
				this.Items.Assign(TmpList);
			}
			finally
			{
				// The temporary list is freed in finally, so it is released even if filling,
				// sorting or assigning raises.
				TmpList.Free();
			}
			return;
		}
		
		/// <summary>
		/// Searches the Languages collection, not the combo's items, for an entry whose Ext matches
		/// Value case-insensitively (AnsiCompareText). It then hands that entry's LCID to
		/// SetLanguage, which looks it up in the items. If nothing matches in either search, the
		/// selection stays as it was.
		/// </summary>
		internal void SetLanguageShortString([In] string Value)
		{
			int I = default(int);
			
			int _stop = Borland.Vcl.Units.SysUtils.Languages().Count - 1;
			I = 0;
			if (I <= _stop)
			{
				_stop += 1;
				do
				{
					if (Borland.Vcl.Units.SysUtils.AnsiCompareText(Value, Borland.Vcl.Units.SysUtils.Languages().get_Ext(I)) == 0)
					{
						this.SetLanguage(Borland.Vcl.Units.SysUtils.Languages().get_LocaleID(I));
						break;
					}
					I++;
				}
				while (!(I == _stop));
			}
			return;
		}
		
		/// <summary>
		/// Hidden from the designer's property browser. Reading falls back to the user default when
		/// nothing is selected, and writing a value absent from the list is silently ignored.
		/// </summary>
		[Browsable(false)]
		public uint Language
		{
			get
			{
				return this.GetLanguage();
			}
			[param: In]
			set
			{
				this.SetLanguage(value);
			}
		}
		
		/// <summary>
		/// Read-only. The full language name of the current Language, or an error-code string if
		/// the locale lookup fails.
		/// </summary>
		[Browsable(false)]
		public string LanguageString
		{
			get
			{
				return this.GetLanguageString();
			}
		}
		
		/// <summary>
		/// Getter and setter are not symmetric. The getter returns LOCALE_SABBREVLANGNAME text from
		/// Windows, while the setter matches against the Languages collection's Ext values.
		/// </summary>
		[Browsable(false)]
		public string LanguageShortString
		{
			get
			{
				return this.GetLanguageShortString();
			}
			[param: In]
			set
			{
				this.SetLanguageShortString(value);
			}
		}
		
		/// <summary>
		/// The order matters: the base creates the window first, then the list is rebuilt, then the
		/// user default is selected. SetLanguage needs the populated items to find a match. Because
		/// this runs on every window creation, a recreated window loses the previous selection.
		/// </summary>
		protected internal override void CreateWnd()
		{
			base.CreateWnd();
			this.UpdateLanguageList();
			this.Language = Borland.Vcl.Units.Windows.GetUserDefaultLCID();
		}
		
		/// <summary>
		/// Hidden from the designer. Anything assigned here replaces the locale list and must still
		/// attach a TIntegerObject to each item for Language to work.
		/// </summary>
		[Browsable(false)]
		public new TStrings Items
		{
			get
			{
				return base.Items;
			}
			[param: In]
			set
			{
				base.Items = value;
			}
		}
		
		/// <summary>
		/// The get_/set_/stored_ method groups from here on only forward to the base members of the
		/// same name. The stored_ methods return the base class's decision on whether the value is
		/// stored.
		/// </summary>
		public new TAnchors get_Anchors()
		{
			return base.Anchors;
		}
		
		public new void set_Anchors(TAnchors Value)
		{
			base.Anchors = Value;
		}
		
		public new bool stored_Anchors()
		{
			return base.stored_Anchors();
		}
		
		public new TBiDiMode get_BiDiMode()
		{
			return base.BiDiMode;
		}
		
		public new void set_BiDiMode(TBiDiMode Value)
		{
			base.BiDiMode = Value;
		}
		
		public new bool stored_BiDiMode()
		{
			return base.stored_BiDiMode();
		}
		
		public new TColor get_Color()
		{
			return base.Color;
		}
		
		public new void set_Color(TColor Value)
		{
			base.Color = Value;
		}
		
		public new bool stored_Color()
		{
			return base.stored_Color();
		}
		
		/// <summary>
		/// Made visible in the designer again. The getter and setter still act directly on the
		/// inherited constraints object.
		/// </summary>
		[Browsable(true)]
		public new TSizeConstraints Constraints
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
		
		public new bool get_Ctl3D()
		{
			return base.Ctl3D;
		}
		
		public new void set_Ctl3D(bool Value)
		{
			base.Ctl3D = Value;
		}
		
		public new bool stored_Ctl3D()
		{
			return base.stored_Ctl3D();
		}
		
		/// <summary>
		/// The DefaultValue attributes on these republished properties only tell designers and
		/// serializers what counts as the default. They do not assign that value to the control.
		/// </summary>
		[Browsable(true)]
		[DefaultValue((short)(-12))]
		public new TCursor DragCursor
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
		
		[Browsable(true)]
		[DefaultValue(TDragKind.dkDrag)]
		public new TDragKind DragKind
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
		
		[Browsable(true)]
		[DefaultValue(TDragMode.dmManual)]
		public new TDragMode DragMode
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
		
		/// <summary>
		/// DropDownCount is the number of entries the open drop-down shows before scrolling. The
		/// declared default is 8.
		/// </summary>
		[Browsable(true)]
		[DefaultValue(8)]
		public new int DropDownCount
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
		
		public new bool get_Enabled()
		{
			return base.Enabled;
		}
		
		public new void set_Enabled(bool Value)
		{
			base.Enabled = Value;
		}
		
		public new bool stored_Enabled()
		{
			return base.stored_Enabled();
		}
		
		public new TFont get_Font()
		{
			return base.Font;
		}
		
		public new void set_Font(TFont Value)
		{
			base.Font = Value;
		}
		
		public new bool stored_Font()
		{
			return base.stored_Font();
		}
		
		[Browsable(true)]
		[DefaultValue(TImeMode.imDontCare)]
		public new TImeMode ImeMode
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
		[Browsable(true)]
		public new string ImeName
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
		
		/// <summary>
		/// ItemHeight is republished without a DefaultValue attribute, so designers have no default
		/// to compare it with.
		/// </summary>
		[Browsable(true)]
		public new int ItemHeight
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
		
		[Browsable(true)]
		[DefaultValue(0)]
		public new int MaxLength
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
		
		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public new bool ParentBiDiMode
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
		
		[Browsable(true)]
		[DefaultValue((short)0)]
		public new bool ParentColor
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
		
		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public new bool ParentCtl3D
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
		
		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public new bool ParentFont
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
		
		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public new bool ParentShowHint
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
		
		[Browsable(true)]
		public new TPopupMenu PopupMenu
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
		
		public new bool get_ShowHint()
		{
			return base.ShowHint;
		}
		
		public new void set_ShowHint(bool Value)
		{
			base.ShowHint = Value;
		}
		
		public new bool stored_ShowHint()
		{
			return base.stored_ShowHint();
		}
		
		/// <summary>
		/// Sorted is independent of the name sort done in UpdateLanguageList. That sort happens on
		/// the temporary list before the items are assigned.
		/// </summary>
		[Browsable(true)]
		[DefaultValue((short)0)]
		public new bool Sorted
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
		
		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public new TTabOrder TabOrder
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
		
		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public new bool TabStop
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
		
		/// <summary>
		/// In the drop-down list style, Text reflects the selected item's name. It is passed
		/// straight through to the base control.
		/// </summary>
		[Browsable(true)]
		[TCaption]
		public new string Text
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
		
		public new bool get_Visible()
		{
			return base.Visible;
		}
		
		public new void set_Visible(bool Value)
		{
			base.Visible = Value;
		}
		
		public new bool stored_Visible()
		{
			return base.stored_Visible();
		}
		
		/// <summary>
		/// Synchronized makes each event accessor lock on this instance for the duration of the
		/// call. Reads and writes of a handler are therefore serialized per control, though the
		/// events themselves are still raised by the base class.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnChange()
		{
			return base.OnChange;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnChange(TNotifyEvent Value)
		{
			base.OnChange = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnClick()
		{
			return base.OnClick;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnClick(TNotifyEvent Value)
		{
			base.OnClick = Value;
		}
		
		/// <summary>
		/// OnClick is the only event here with a stored_ accessor, and it forwards that check to
		/// the base.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new bool stored_OnClick()
		{
			return base.stored_OnClick();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TContextPopupEvent get_OnContextPopup()
		{
			return base.OnContextPopup;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnContextPopup(TContextPopupEvent Value)
		{
			base.OnContextPopup = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnDblClick()
		{
			return base.OnDblClick;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnDblClick(TNotifyEvent Value)
		{
			base.OnDblClick = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TDragDropEvent get_OnDragDrop()
		{
			return base.OnDragDrop;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnDragDrop(TDragDropEvent Value)
		{
			base.OnDragDrop = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TDragOverEvent get_OnDragOver()
		{
			return base.OnDragOver;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnDragOver(TDragOverEvent Value)
		{
			base.OnDragOver = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TDrawItemEvent get_OnDrawItem()
		{
			return base.OnDrawItem;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnDrawItem(TDrawItemEvent Value)
		{
			base.OnDrawItem = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnDropDown()
		{
			return base.OnDropDown;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnDropDown(TNotifyEvent Value)
		{
			base.OnDropDown = Value;
		}
		
		/// <summary>
		/// OnEndDock is typed as TEndDragEvent, the same delegate type used for OnEndDrag below.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TEndDragEvent get_OnEndDock()
		{
			return base.OnEndDock;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnEndDock(TEndDragEvent Value)
		{
			base.OnEndDock = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TEndDragEvent get_OnEndDrag()
		{
			return base.OnEndDrag;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnEndDrag(TEndDragEvent Value)
		{
			base.OnEndDrag = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnEnter()
		{
			return base.OnEnter;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnEnter(TNotifyEvent Value)
		{
			base.OnEnter = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnExit()
		{
			return base.OnExit;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnExit(TNotifyEvent Value)
		{
			base.OnExit = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TKeyEvent get_OnKeyDown()
		{
			return base.OnKeyDown;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnKeyDown(TKeyEvent Value)
		{
			base.OnKeyDown = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TKeyPressEvent get_OnKeyPress()
		{
			return base.OnKeyPress;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnKeyPress(TKeyPressEvent Value)
		{
			base.OnKeyPress = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TKeyEvent get_OnKeyUp()
		{
			return base.OnKeyUp;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnKeyUp(TKeyEvent Value)
		{
			base.OnKeyUp = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TMeasureItemEvent get_OnMeasureItem()
		{
			return base.OnMeasureItem;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnMeasureItem(TMeasureItemEvent Value)
		{
			base.OnMeasureItem = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TStartDockEvent get_OnStartDock()
		{
			return base.OnStartDock;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnStartDock(TStartDockEvent Value)
		{
			base.OnStartDock = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TStartDragEvent get_OnStartDrag()
		{
			return base.OnStartDrag;
		}
		
		/// <summary>
		/// The last pass-through. Like the others, setting OnStartDrag only replaces the base
		/// handler, and only one handler is held at a time.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnStartDrag(TStartDragEvent Value)
		{
			base.OnStartDrag = Value;
		}
	}
}
