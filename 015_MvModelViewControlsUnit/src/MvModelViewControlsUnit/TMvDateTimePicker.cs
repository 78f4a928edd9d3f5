/*
 * A date-time picker bound to a model-view framework. It finds a view, either given or located
 * with TView.FindView, registers itself there under a trimmed address, and then moves values in
 * both directions. Model values reach the control through GetValueFromModel, which ModelChanged
 * calls when a notification's address covers the control's address. Edits go back through SetValue
 * on exit, on StopEditing, or when Value is read while focused: string models get the text
 * unchanged, date models get the parsed date, and blank text becomes zero. The remaining members
 * pass inherited picker properties and events straight through to the base class.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using Math = System.Math;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using MvModelViewControlsUnit.Units;
using MvModelUnit;
using MvViewUnit;
using Borland.Vcl.Units;

namespace MvModelViewControlsUnit {
	[TUnitNameAttribute("MvModelViewControlsUnit")]
	public partial class TMvDateTimePicker 
		: TDateTimePicker, IMvControl {
		
		/// <summary>
		/// Address relative to the view, stored trimmed by SetAddress; it is passed to
		/// ConcatAddress to reach the model and to RegisterMvControl when binding.
		/// </summary>
		internal String FAddress;
		/// <summary>
		/// Plain storage behind DrawButtonOnlyOnFocusedLine; nothing else in this class reads it.
		/// </summary>
		internal Boolean FDrawButtonOnlyOnFocusedLine;
		/// <summary>
		/// When bit 16 of ComponentState is set, shows the component's Name and consults no view or
		/// model. Otherwise it loads Date through the static GetValueFromAddress, which yields zero
		/// when there is no view, no model or an unparseable string.
		/// </summary>
		internal void GetValueFromModel() {
			if (((int)TComponentHelper.get_ComponentState(this) & 16) != 0) {
				Text = Name;
			}
			else {
				Date = GetValueFromAddress(null, FView, FAddress);
			}
		}
		
		/// <summary>
		/// Commits the current text; the explicit IMvControl implementation below forwards here.
		/// </summary>
		internal void SetValueToModel() {
			SetValue(Text);
		}
		
		void IMvControl.SetValueToModel() {
			this.SetValueToModel();
		}
		
		/// <summary>
		/// Trimming first means addresses that differ only by surrounding whitespace count as equal
		/// and cause no reconnect; null and empty also compare equal through the ?? "" coalescing.
		/// </summary>
		internal void SetAddress(String Address) {
			Address = Borland.Vcl.Units.SysUtils.Trim(Address);
			if ((FAddress ?? "") != (Address ?? "")) {
				FAddress = Address;
				// Rebinding is skipped while bit 16 or bit 1 of ComponentState is set, so the new
				// address is only stored at that point.
				if (((int)TComponentHelper.get_ComponentState(this) & 16) == 0 
					&& ((int)TComponentHelper.get_ComponentState(this) & 1) == 0) {
					
					// Passing the current FView keeps the same view when one is bound; when FView
					// is null, ReconnectToView looks one up with FindView.
					ReconnectToView(FView);
					GetValueFromModel();
				}
			}
		}
		
		/// <summary>
		/// While focused, the text may hold an edit not yet pushed, so it is written to the model
		/// before being returned; a conversion exception from SetValue propagates out of this
		/// getter.
		/// </summary>
		internal String GetValue() {
			String result = default(String);
			if (Focused()) {
				SetValue(Text);
			}
			result = Text;
			return result;
		}
		
		/// <summary>
		/// Does nothing when bit 16 of ComponentState is set, when no view is attached, or when the
		/// view has no model at the concatenated address.
		/// </summary>
		internal void SetValue([In]String Value) {
			if (((int)TComponentHelper.get_ComponentState(this) & 16) == 0 && FView != null) {
				TMd Model = default(TMd);
				IAddress Addr = null;
				Addr = FView.ConcatAddress(FAddress);
				Model = FView.GetModel(Addr);
				if (Model != null) {
					// A string model receives the Value argument as given, with no parsing.
					if (Model is TStrMd) {
						(Model as TStrMd).Value = Value;
					}
					else if (Model is TDateMd) {
						// A date model is fed from the control's Text rather than from the Value
						// argument; text that is empty or only whitespace stores TDateTime zero
						// instead of failing.
						try {
							if (String.IsNullOrEmpty(SysUtils.Trim(Text))) {
								(Model as TDateMd).Value = (TDateTime)0;
							}
							else {
								(Model as TDateMd).Value = SysUtils.StrToDate(Text);
							}
						}
						catch (Exception) {
							// The typed text is captured before GetValueFromModel overwrites Text
							// with the model's value, so the error message can report what was
							// entered. The control is then reset to the model, and an exception
							// built from the unit's resource string is thrown.
							string S = Text;
							GetValueFromModel();
							throw new Exception(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit), "MvModelViewControlsUnit:ConvertTextToDateError"), new object[] { S }));
						}
					}
					else {
						// Any other model type only produces a message box naming the full
						// address, and nothing is written.
						Borland.Vcl.Units.Dialogs.ShowMessage("Wrong model type at this address " + (FView.ConcatAddress(FAddress)).GetAsString());
					}
				}
			}
		}
		
		/// <summary>
		/// Only a focused control can hold an uncommitted edit, so an unfocused one writes nothing.
		/// </summary>
		internal void StopEditing() {
			if (Focused()) {
				SetValueToModel();
			}
		}
		
		void IMvControl.StopEditing() {
			this.StopEditing();
		}
		
		/// <summary>
		/// The inherited handling sees the carriage return first, and Key is then set to '\0', so
		/// the Enter character goes no further after this override.
		/// </summary>
		protected internal override void KeyPress(ref Char Key) {
			base.KeyPress(ref Key);
			if (Key == '\r') {
				Key = '\0';
			}
		}
		
		/// <summary>
		/// After streaming completes, binds to the view, looking it up when FView is null, and
		/// loads the value, unless bit 16 of ComponentState is set.
		/// </summary>
		protected internal override void Loaded() {
			base.Loaded();
			if (((int)TComponentHelper.get_ComponentState(this) & 16) == 0) {
				ReconnectToView(FView);
			}
		}
		
		/// <summary>
		/// Leaving the control commits its text; if conversion fails, the control has already been
		/// reset to the model's value when the exception surfaces here.
		/// </summary>
		protected internal override void DoExit() {
			base.DoExit();
			SetValue(Text);
		}
		
		/// <summary>
		/// Relies on the FreeNotification registered in ReconnectToView: when that view is removed,
		/// FView becomes null, so later calls skip it instead of touching a freed object.
		/// </summary>
		protected internal override void Notification(Component AComponent, TOperation Operation) {
			base.Notification(AComponent, Operation);
			if (Operation == TOperation.opRemove && object.Equals(AComponent, FView)) {
				FView = null;
			}
		}
		
		/// <summary>
		/// FView starts null; a view is bound later by Loaded, SetAddress or an explicit
		/// ReconnectToView.
		/// </summary>
		public TMvDateTimePicker(Component AOwner)
			: base(AOwner) {
			FView = null;
		}
		
		/// <summary>
		/// Disposed_ stops a second run. The control unregisters from the view and drops the free
		/// notification before base destruction, so the view keeps no reference to it.
		/// </summary>
		public override void Destroy() {
			if (!Disposed_) {
				if (FView != null) {
					FView.UnregisterMvControl(this);
					FView.RemoveFreeNotification(this);
					FView = null;
				}
				base.Destroy();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Ignored without a view or while bit 8 of ComponentState is set; a reload also requires a
		/// non-empty FAddress and a message event value of 0.
		/// </summary>
		public void ModelChanged(IObserverMessage Msg) {
			if (FView != null && ((int)TComponentHelper.get_ComponentState(this) & 8) == 0) {
				IAddress Addr = default(IAddress);
				String S = default(String);
				String NewAddr = default(String);
				Addr = FView.ConcatAddress(FAddress);
				S = Addr.GetAsString();
				String MsgAddr = Msg.GetAddress().GetAsString();
				// The message address is cut to the length of the control's full address, so
				// changes at that address or beneath it match. Example: with S of 5 characters and
				// a 9-character message address whose first 5 characters equal S, NewAddr equals S
				// and the value reloads. A 3-character message address is kept whole and can never
				// equal a 5-character S.
				NewAddr = (MsgAddr == null) ? "" : MsgAddr.Substring(0, Math.Min(MsgAddr.Length, (S == null) ? 0 : S.Length));
				if (!String.IsNullOrEmpty(FAddress) && (S ?? "") == (NewAddr ?? "") && ((int)((Msg.GetEvent()))) == 0) {
					GetValueFromModel();
				}
			}
		}
		
		/// <summary>
		/// A view with bit 8 of its ComponentState set is discarded as though none were passed. The
		/// old view is unregistered first; the new one is aView or, when null, whatever FindView
		/// returns for this control. FView may end up null, leaving the control unbound; a found
		/// view gets registration, free notification and an immediate value load.
		/// </summary>
		public void ReconnectToView([DefaultParameterValue(null)]TView aView) {
			if (aView != null && ((int)TComponentHelper.get_ComponentState(aView) & 8) != 0) {
				aView = null;
			}
			if (FView != null) {
				FView.UnregisterMvControl(this);
				FView.RemoveFreeNotification(this);
			}
			if (aView == null) {
				FView = TView.FindView(TView.MetaTView.Instance, this);
			}
			else {
				FView = aView;
			}
			if (FView != null) {
				FView.RegisterMvControl(this, FAddress, false);
				FView.FreeNotification(this);
				GetValueFromModel();
			}
		}
		
		/// <summary>
		/// Static lookup in which Self is not read. It returns TDateTime zero when View is null,
		/// when no model exists, when the model is neither type, or when a string model fails
		/// StrToDate, because that exception is swallowed.
		/// </summary>
		[TMethodAttribute(4u)]
		public static TDateTime GetValueFromAddress(TMvDateTimePicker.MetaTMvDateTimePicker Self, TView View, String Address) {
			TMd Model = default(TMd);
			TDateTime result = default(TDateTime);
			result = (TDateTime)0;
			if (View != null) {
				Model = View.GetModel(View.ConcatAddress(Address));
				if (Model != null) {
					if (Model is TStrMd) {
						try {
							result = SysUtils.StrToDate((Model as TStrMd).Value);
						}
						catch (Exception) {
						}
					}
					else if (Model is TDateMd) {
						result = (Model as TDateMd).Value;
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Reading may first push a pending edit to the model (see GetValue). Writing sends the
		/// given string to the model, though for a date model SetValue parses Text rather than this
		/// string.
		/// </summary>
		[Browsable(false)]
		public String Value {
			get {
				return GetValue();
			}
			[param: In]
			set {
				SetValue(value);
			}
		}
		
		/// <summary>
		/// This and the following get_, set_ and stored_ methods and the new properties re-expose
		/// inherited members unchanged, forwarding every read and write to the base class.
		/// </summary>
		[SpecialName]
		public new TAnchors get_Anchors() {
			return base.Anchors;
		}
		
		[SpecialName]
		public new void set_Anchors(TAnchors Value) {
			base.Anchors = Value;
		}
		
		public new bool stored_Anchors() {
			return base.stored_Anchors();
		}
		
		[SpecialName]
		public new TBiDiMode get_BiDiMode() {
			return base.BiDiMode;
		}
		
		[SpecialName]
		public new void set_BiDiMode(TBiDiMode Value) {
			base.BiDiMode = Value;
		}
		
		public new bool stored_BiDiMode() {
			return base.stored_BiDiMode();
		}
		
		[DefaultValue((short)0)]
		[Browsable(true)]
		public new TDTCalAlignment CalAlignment {
			get {
				return base.CalAlignment;
			}
			set {
				base.CalAlignment = value;
			}
		}
		
		[Browsable(true)]
		public new TMonthCalColors CalColors {
			get {
				return base.CalColors;
			}
			set {
				base.CalColors = value;
			}
		}
		
		[Browsable(true)]
		public new TSizeConstraints Constraints {
			get {
				return base.Constraints;
			}
			[param: In]
			set {
				base.Constraints = value;
			}
		}
		
		[TDate]
		[Browsable(true)]
		public new TDateTime Date {
			[return: TDate]
			get {
				return base.Date;
			}
			[param: TDate]
			set {
				base.Date = value;
			}
		}
		
		[TTime]
		[Browsable(true)]
		public new TDateTime Time {
			[return: TTime]
			get {
				return base.Time;
			}
			[param: TTime]
			set {
				base.Time = value;
			}
		}
		
		[DefaultValue((short)0)]
		[Browsable(true)]
		public new bool ShowCheckbox {
			get {
				return base.ShowCheckbox;
			}
			set {
				base.ShowCheckbox = value;
			}
		}
		
		[DefaultValue((short)-1)]
		[Browsable(true)]
		public new bool Checked {
			get {
				return base.Checked;
			}
			set {
				base.Checked = value;
			}
		}
		
		[SpecialName]
		public new TColor get_Color() {
			return base.Color;
		}
		
		[SpecialName]
		public new void set_Color(TColor Value) {
			base.Color = Value;
		}
		
		public new bool stored_Color() {
			return base.stored_Color();
		}
		
		[DefaultValue((short)0)]
		[Browsable(true)]
		public new TDTDateFormat DateFormat {
			get {
				return base.DateFormat;
			}
			set {
				base.DateFormat = value;
			}
		}
		
		[DefaultValue((short)0)]
		[Browsable(true)]
		public new TDTDateMode DateMode {
			get {
				return base.DateMode;
			}
			set {
				base.DateMode = value;
			}
		}
		
		[DefaultValue((short)-12)]
		[Browsable(true)]
		public new TCursor DragCursor {
			get {
				return base.DragCursor;
			}
			set {
				base.DragCursor = value;
			}
		}
		
		[DefaultValue((short)0)]
		[Browsable(true)]
		public new TDragKind DragKind {
			get {
				return base.DragKind;
			}
			set {
				base.DragKind = value;
			}
		}
		
		[DefaultValue((short)0)]
		[Browsable(true)]
		public new TDragMode DragMode {
			get {
				return base.DragMode;
			}
			set {
				base.DragMode = value;
			}
		}
		
		[SpecialName]
		public new bool get_Enabled() {
			return base.Enabled;
		}
		
		[SpecialName]
		public new void set_Enabled(bool Value) {
			base.Enabled = Value;
		}
		
		public new bool stored_Enabled() {
			return base.stored_Enabled();
		}
		
		[SpecialName]
		public new TFont get_Font() {
			return base.Font;
		}
		
		[SpecialName]
		public new void set_Font(TFont Value) {
			base.Font = Value;
		}
		
		public new bool stored_Font() {
			return base.stored_Font();
		}
		
		[DefaultValue((short)3)]
		[Browsable(true)]
		public new TImeMode ImeMode {
			get {
				return base.ImeMode;
			}
			set {
				base.ImeMode = value;
			}
		}
		
		[TImeName]
		[Browsable(true)]
		public new String ImeName {
			[return: TImeName]
			get {
				return base.ImeName;
			}
			[param: TImeName]
			set {
				base.ImeName = value;
			}
		}
		
		[DefaultValue((short)0)]
		[Browsable(true)]
		public new TDateTimeKind Kind {
			get {
				return base.Kind;
			}
			set {
				base.Kind = value;
			}
		}
		
		[SpecialName]
		[return: TDate]
		public new TDateTime get_MaxDate() {
			return base.MaxDate;
		}
		
		[SpecialName]
		public new void set_MaxDate([TDate]TDateTime Value) {
			base.MaxDate = Value;
		}
		
		public new bool stored_MaxDate() {
			return base.stored_MaxDate();
		}
		
		[SpecialName]
		[return: TDate]
		public new TDateTime get_MinDate() {
			return base.MinDate;
		}
		
		[SpecialName]
		public new void set_MinDate([TDate]TDateTime Value) {
			base.MinDate = Value;
		}
		
		public new bool stored_MinDate() {
			return base.stored_MinDate();
		}
		
		[DefaultValue((short)0)]
		[Browsable(true)]
		public new bool ParseInput {
			get {
				return base.ParseInput;
			}
			set {
				base.ParseInput = value;
			}
		}
		
		[DefaultValue((short)-1)]
		[Browsable(true)]
		public new bool ParentBiDiMode {
			get {
				return base.ParentBiDiMode;
			}
			set {
				base.ParentBiDiMode = value;
			}
		}
		
		[DefaultValue((short)0)]
		[Browsable(true)]
		public new bool ParentColor {
			get {
				return base.ParentColor;
			}
			set {
				base.ParentColor = value;
			}
		}
		
		[DefaultValue((short)-1)]
		[Browsable(true)]
		public new bool ParentFont {
			get {
				return base.ParentFont;
			}
			set {
				base.ParentFont = value;
			}
		}
		
		[DefaultValue((short)-1)]
		[Browsable(true)]
		public new bool ParentShowHint {
			get {
				return base.ParentShowHint;
			}
			set {
				base.ParentShowHint = value;
			}
		}
		
		[Browsable(true)]
		public new TPopupMenu PopupMenu {
			get {
				return base.PopupMenu;
			}
			set {
				base.PopupMenu = value;
			}
		}
		
		[SpecialName]
		public new bool get_ShowHint() {
			return base.ShowHint;
		}
		
		[SpecialName]
		public new void set_ShowHint(bool Value) {
			base.ShowHint = Value;
		}
		
		public new bool stored_ShowHint() {
			return base.stored_ShowHint();
		}
		
		[DefaultValue((short)-1)]
		[Browsable(true)]
		public new TTabOrder TabOrder {
			get {
				return base.TabOrder;
			}
			set {
				base.TabOrder = value;
			}
		}
		
		[DefaultValue((short)-1)]
		[Browsable(true)]
		public new bool TabStop {
			get {
				return base.TabStop;
			}
			set {
				base.TabStop = value;
			}
		}
		
		[SpecialName]
		public new bool get_Visible() {
			return base.Visible;
		}
		
		[SpecialName]
		public new void set_Visible(bool Value) {
			base.Visible = Value;
		}
		
		public new bool stored_Visible() {
			return base.stored_Visible();
		}
		
		/// <summary>
		/// Each event accessor is marked Synchronized, so it holds the instance lock while it
		/// forwards to the base event.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnClick() {
			return base.OnClick;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnClick(TNotifyEvent Value) {
			base.OnClick = Value;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new bool stored_OnClick() {
			return base.stored_OnClick();
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnCloseUp() {
			return base.OnCloseUp;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnCloseUp(TNotifyEvent Value) {
			base.OnCloseUp = Value;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnChange() {
			return base.OnChange;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnChange(TNotifyEvent Value) {
			base.OnChange = Value;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TContextPopupEvent get_OnContextPopup() {
			return base.OnContextPopup;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnContextPopup(TContextPopupEvent Value) {
			base.OnContextPopup = Value;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnDropDown() {
			return base.OnDropDown;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnDropDown(TNotifyEvent Value) {
			base.OnDropDown = Value;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnDblClick() {
			return base.OnDblClick;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnDblClick(TNotifyEvent Value) {
			base.OnDblClick = Value;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TDragDropEvent get_OnDragDrop() {
			return base.OnDragDrop;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnDragDrop(TDragDropEvent Value) {
			base.OnDragDrop = Value;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TDragOverEvent get_OnDragOver() {
			return base.OnDragOver;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnDragOver(TDragOverEvent Value) {
			base.OnDragOver = Value;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TEndDragEvent get_OnEndDock() {
			return base.OnEndDock;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnEndDock(TEndDragEvent Value) {
			base.OnEndDock = Value;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TEndDragEvent get_OnEndDrag() {
			return base.OnEndDrag;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnEndDrag(TEndDragEvent Value) {
			base.OnEndDrag = Value;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnEnter() {
			return base.OnEnter;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnEnter(TNotifyEvent Value) {
			base.OnEnter = Value;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnExit() {
			return base.OnExit;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnExit(TNotifyEvent Value) {
			base.OnExit = Value;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TKeyEvent get_OnKeyDown() {
			return base.OnKeyDown;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnKeyDown(TKeyEvent Value) {
			base.OnKeyDown = Value;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TKeyPressEvent get_OnKeyPress() {
			return base.OnKeyPress;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnKeyPress(TKeyPressEvent Value) {
			base.OnKeyPress = Value;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TKeyEvent get_OnKeyUp() {
			return base.OnKeyUp;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnKeyUp(TKeyEvent Value) {
			base.OnKeyUp = Value;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TStartDockEvent get_OnStartDock() {
			return base.OnStartDock;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnStartDock(TStartDockEvent Value) {
			base.OnStartDock = Value;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TStartDragEvent get_OnStartDrag() {
			return base.OnStartDrag;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnStartDrag(TStartDragEvent Value) {
			base.OnStartDrag = Value;
		}
		
		/// <summary>
		/// The inherited OnUserInput value is cast to TDTParseInputEvent on the way out.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TDTParseInputEvent get_OnUserInput() {
			return (TDTParseInputEvent)base.OnUserInput;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnUserInput(TDTParseInputEvent Value) {
			base.OnUserInput = Value;
		}
		
		/// <summary>
		/// Setting goes through SetAddress, which trims the value and may rebind and reload;
		/// reading returns the stored trimmed value.
		/// </summary>
		[Browsable(true)]
		public String Address {
			get {
				return FAddress;
			}
			set {
				SetAddress(value);
			}
		}
		
		[DefaultValue((short)0)]
		[Browsable(true)]
		public bool DrawButtonOnlyOnFocusedLine {
			get {
				return FDrawButtonOnlyOnFocusedLine;
			}
			set {
				FDrawButtonOnlyOnFocusedLine = value;
			}
		}
		
		/// <summary>
		/// Makes the unit class's static constructor run before this type is used; that unit type
		/// is also the one the conversion error string is loaded from.
		/// </summary>
		static TMvDateTimePicker() {
			RuntimeHelpers.RunClassConstructor(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
		}
		
		/// <summary>
		/// Only calls the base; GetValue and StopEditing use it to decide whether the text may hold
		/// an uncommitted edit.
		/// </summary>
		public override bool Focused() {
			return base.Focused();
		}
		
	}
}
