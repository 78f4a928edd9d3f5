/*
 * Provides a multi-line text field whose text, enabled state and visible state are bound to a view
 * bridge through numeric attribute addresses, and which reports focus, navigation and layout to a
 * control owner. DoCommand is the entry point: dccInitControl stores the owner and bridge, fetches
 * a data handle for the field number parsed from FieldName, sizes the control and loads its text,
 * so it must arrive before any command or event that uses the bridge, handle or owner. Activation
 * selects the field in the bridge; deactivation writes edited text back and asks the bridge to
 * process the field. DoRedraw applies incoming changes by matching their attribute address.
 * WndProc, mouse and key handlers route focus and Tab navigation through the owner instead of
 * handling them locally.
 */
namespace CtlMemo
{
  using Borland.Delphi;
  using System;
  using System.ComponentModel;
  using System.Runtime.CompilerServices;
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using CtlType;

	[  Borland.Delphi.TUnitNameAttribute("CtlMemo")  ]
	public partial class TMemoCtrl: TFlatMemoUnit.TFlatMemo, DelfControlUnit.IDelfControl
	{
	/// <summary>
	/// Attribute address of the field value; GetControlHandle clones the base handle with it, and
	/// DoRedraw compares incoming path attributes against it.
	/// </summary>
	internal int FValueAddress;
	/// <summary>
	/// Address of the enabled flag; when zero and the bridge uses the DC engine, GetAttrEnabled
	/// falls back to the control's own Enabled.
	/// </summary>
	internal int FEnabledAddress;
	/// <summary>
	/// Address of the visible flag, with the same zero fallback as the enabled address, applied in
	/// GetAttrVisible.
	/// </summary>
	internal int FVisibleAddress;
	/// <summary>
	/// Null until DoInitControl stores it; every method that reads or writes field data goes
	/// through it.
	/// </summary>
	internal DelfViewBridgeUnit.IDelfViewBridge FDelfViewBridge;
	/// <summary>
	/// Base data handle for this field number, set by DoInitControl; GetControlHandle clones it for
	/// a specific address.
	/// </summary>
	internal DelfViewBridgeUnit.IControlDataHandle FControlHandle;
	/// <summary>
	/// Height added when draft printing grew the control to fit all lines; read through
	/// VisibleDiff.
	/// </summary>
	internal int FDiffHeight;
	internal uint FEnterOrder;
	internal string FFieldName;
	internal ControlOwnerUnit.IControlOwner FControlOwner;
	internal Component FGroup;
	/// <summary>
	/// True from DoActivateControl until DoDeactivateControl; it gates edit-mode reporting and
	/// suppresses repeated focus requests to the owner.
	/// </summary>
	internal bool FIsFocused;
	internal string FLongIdent;
	internal bool FScrollable;
	/// <summary>
	/// Hint held while SetCtrlFOn replaces the hint with field information.
	/// </summary>
	internal string FSaveHint;
	internal CtlSru.TSRUCtrl FSru;
	internal TTextStyle FTextStyle;
	/// <summary>
	/// Width measured in "M" characters; AdjustBounds turns it into pixels, and it bounds MaxLength
	/// when not scrollable.
	/// </summary>
	internal int FVisibleLength;
	/// <summary>
	/// Height in text rows, used like FVisibleLength for sizing and the MaxLength limit.
	/// </summary>
	internal int FVisibleRowCount;
	internal string FTemplate;
	internal bool FQQField;
	internal bool FLift;
	internal bool FQExport;
	internal string FFSHHint;
	/// <summary>
	/// Set only while DoActivateControl runs, so the WM_SETFOCUS caused by its SetFocus call does
	/// not send a second focus request.
	/// </summary>
	internal bool FActivating;
	internal int FLineSpacing;
	internal string FAltinnPath;
	
	public TMemoCtrl(Component AnOwner): base(AnOwner)
	{
	  // Look and colours all come from the style manager instance, so they follow the current
	  // style rather than form defaults.
	  base.Flat = EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.ay.jg).FieldLook == BelvaLin.TVifFieldLook.vflFlat;
	  base.ColorBorder = EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.ay.jg).ColorMap.FieldFrame;
	  base.Color = EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.ay.jg).ColorMap.Enabled;
	  base.ColorFocused = EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.ay.jg).ColorMap.Enabled;
	  base.ColorFlat = EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.ay.jg).ColorMap.Enabled;
	  base.EnabledFillColor = EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.ay.jg).ColorMap.Enabled;
	  base.DisabledFillColor = EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.ay.jg).ColorMap.Disabled;
	  base.ParentFont = false;
	  base.ParentShowHint = false;
	  base.ShowHint = true;
	  // Default size of 5 rows of 20 characters; these are set directly, so AdjustBounds does not
	  // run here.
	  FVisibleRowCount = 5;
	  FVisibleLength = 20;
	  // FScrollable starts false, so this setter takes the change branch: MaxLength becomes 0 and
	  // a vertical scroll bar is shown.
	  Scrollable = true;
	  SetTextStyle(TTextStyle.tsFieldNormal);
	  // Any drag is accepted; a drop appends the dragged text, see EventDragDrop.
	  OnDragOver = new TDragOverEvent(EventDragOver);
	  OnDragDrop = new TDragDropEvent(EventDragDrop);
	  // Bridge and handle stay null until dccInitControl arrives.
	  FDelfViewBridge = null;
	  FControlHandle = null;
	  FIsFocused = false;
	  Tag = (sbyte) 21;
	  // The control owns this SRU object and frees it in Destroy.
	  SRU = new CtlSru.TSRUCtrl();
	  FSaveHint = "";
	  FValueAddress = 0 ;
	  FEnabledAddress = 0 ;
	  FVisibleAddress = 0 ;
	}
	
	public override void Destroy()
	{
	  // Disposed_ makes a second Destroy call do nothing; the SRU object is freed before the base
	  // teardown.
	  if (!( Disposed_ ))
	  {
		SRU.Free();
		FControlHandle = null;
		base.Destroy();
		Disposed_ = true;
	  }
	}
	
	public override void Assign(MarshalByRefObject Source)
	{
	  // Copies from another memo control; other sources go to the base Assign.
	  if (Source is TMemoCtrl)
	  {
		CtlType.Units.CtlType.AssignWinControl(this, Source as TWinControl);
		TMemoCtrl SourceMemo = Source as TMemoCtrl;
		// Most values go straight into backing fields, skipping their setters, so no AdjustBounds,
		// scroll bar or MaxLength update happens here; MaxLength, ReadOnly, Enabled, TabStop and
		// Visible go through their properties.
		FLongIdent = SourceMemo.LongIdent;
		FScrollable = SourceMemo.Scrollable;
		FTextStyle = SourceMemo.TextStyle;
		FVisibleLength = SourceMemo.VisibleLength;
		FVisibleRowCount = SourceMemo.VisibleRowCount;
		MaxLength = SourceMemo.MaxLength;
		ReadOnly = SourceMemo.ReadOnly;
		Enabled = SourceMemo.Enabled;
		FTemplate = SourceMemo.Template;
		FQQField = SourceMemo.QQField;
		FLift = SourceMemo.Lift;
		FQExport = SourceMemo.QExport;
		FFSHHint = SourceMemo.FSHHint;
		FLineSpacing = SourceMemo.LineSpacing;
		FEnterOrder = SourceMemo.EnterOrder;
		FFieldName = SourceMemo.FieldName;
		TabStop = SourceMemo.TabStop;
		Visible = SourceMemo.Visible;
	  }
	  else
	  {
		base.Assign(Source);
	  }
	}
	
	internal void AdjustBounds()
	{
	  // Skipped while the component is being read from a stream, so loaded Width and Height are
	  // kept.
	  if ((TComponentHelper.get_ComponentState(this) & TComponentState.csReading) == 0)
	  {
		TCanvas Canvas;
		// Measures with the screen DC and the control font; e.g. 20 "M"s measuring 200 px give
		// Width 204, and 5 rows of 16 px give Height 5*16+6 = 86.
		IntPtr DC = Windows.GetDC(IntPtr.Zero);
		Canvas = new TCanvas();
		try
		{
		  Canvas.Handle = DC;
		  Canvas.Font = Font;
		  string t  = StrUtils.DupeString("M", FVisibleLength);
		  Width = 4 + Canvas.TextWidth(t);
		  Height = FVisibleRowCount * Canvas.TextHeight(t) + 6;
		}
		finally
		{
		  // The handle is detached before the canvas is freed, and the DC is returned with
		  // ReleaseDC by this method in the finally block.
		  Canvas.Handle = IntPtr.Zero;
		  Canvas.Free();
		  Windows.ReleaseDC(IntPtr.Zero, DC);
		}
	  }
	}
	
	[  MessageMethod(45070)  ] 
	public virtual void CMFontChanged(ref TMessage Message)
	{
	  base.CMFontChanged(ref Message);
	  // New font metrics change the pixel size of the same row and character counts, so the bounds
	  // are recomputed after base handling.
	  AdjustBounds();
	}
	
	[  MessageMethod(12294)  ] 
	public virtual void CMViperPrint(ref TMessage Message)
	{
	  // The low byte of LParam selects the print state and WParam carries the target DC.
	  switch ((TPrintState) (byte) Message.LParam.ToInt32())
	  {
		case TPrintState.psLayout:
		  // SaveDC/RestoreDC leave the DC state as it was after painting the window into it.
		  int saveIndex = Windows.SaveDC(Message.WParam);
		  try
		  {
			PaintWindow(Message.WParam);
		  }
		  finally
		  {
			Windows.RestoreDC(Message.WParam, saveIndex);
		  }

		break;
		// Field layout draws a dotted frame around the client area and the field name inset by 2
		// pixels.
		case TPrintState.psFieldLayout:
		  TCanvas Canvas = new TCanvas();
		  TRect Area = new TRect();
		  try
		  {
			Canvas.Handle = Message.WParam;
			Area = GetClientRect();
			Canvas.Brush.Style = TBrushStyle.bsSolid;
			Canvas.Pen.Style = TPenStyle.psDot;
			Canvas.Brush.Color = TColor.clBlack;
			Canvas.FrameRect(Area);
			Canvas.Font = Font;
			Canvas.Font.Color = TColor.clBlack;
			Canvas.Brush.Style = TBrushStyle.bsClear;
			Windows.InflateRect(ref Area, -2, -2);
			// A null field name gives a length of zero, so nothing is drawn.
			Windows.DrawText(Canvas.Handle, FFieldName, FFieldName?.Length ?? 0, ref Area, Windows.DT_NOCLIP);
		  }
		  finally
		  {
			Canvas.Free();
		  }

		break;
		case TPrintState.psDraft:
		  // Makes sure the window exists so Lines reflects its text.
		  HandleNeeded();
		  // Grows the control to fit every line; e.g. 8 lines with 5 rows and 16 px rows gives
		  // height 134 from 86, so FDiffHeight is 48. VisibleRowCount remains at the new value
		  // afterwards.
		  if (Lines.Count > VisibleRowCount)
		  {
			int oldHeight = Height;
			VisibleRowCount = Lines.Count;
			AdjustBounds();
			FDiffHeight = Height - oldHeight;
		  }

		  TCanvas DraftCanvas = new TCanvas();
		  try
		  {
			DraftCanvas.Handle = Message.WParam;
			int Y = 0;
			DraftCanvas.Font = Font;
			DraftCanvas.Font.Color = TColor.clBlack;
			DraftCanvas.Brush.Style = TBrushStyle.bsClear;
			Windows.GetTextMetrics(DraftCanvas.Handle, out tagTEXTMETRIC TextMetric);
			// Line step comes from the target DC's metrics, not from the screen metrics used by
			// AdjustBounds.
			int LineHeight = TextMetric.tmExternalLeading + TextMetric.tmHeight;
			int Count = Lines.Count - 1;
			for (int Idx = 0; Idx <= Count; Idx++)
			{
			  DraftCanvas.TextOut(2, Y, Lines.get_Strings(Idx));
			  Y += LineHeight;
			}

			DraftCanvas.Brush.Style = TBrushStyle.bsSolid;
			DraftCanvas.Pen.Style = TPenStyle.psDot;
			DraftCanvas.Brush.Color = TColor.clBlack;
			DraftCanvas.FrameRect(GetClientRect());
		  }
		  finally
		  {
			DraftCanvas.Free();
		  }

		break;
	  }

	}
	
	internal DelfViewBridgeUnit.IControlDataHandle GetControlHandle(int Address)
	{
	  DelfViewBridgeUnit.IControlDataHandle result = null;
	  // Needs FControlHandle, which DoInitControl sets.
	  result = FControlHandle.Clone(Address);
	  return result;
	}
	
	internal string GetSruIdent()
	{
	  string result = "";
	  // A code of zero or below gives an empty identifier.
	  if (FSru.SRUCode > 0)
	  {
		result = SysUtils.IntToStr(FSru.SRUCode);
	  }

	  return result;
	}
	
	/// <summary>
	/// Stream reader registered for "SRUData" in DefineProperties; it does nothing when there is no
	/// SRU object.
	/// </summary>
	internal void ReadSRUData(TStream Stream)
	{
	  if (FSru != null)
	  {
		FSru.ReadSRUData(Stream);
	  }

	}
	
	/// <summary>
	/// Stream writer counterpart of ReadSRUData.
	/// </summary>
	internal void WriteSRUData(TStream Stream)
	{
	  if (FSru != null)
	  {
		FSru.WriteSRUData(Stream);
	  }

	}
	
	internal void GetData()
	{
	  // Replaces the text with the bridge value at FValueAddress, which discards any edits not yet
	  // written back.
	  base.Text = FDelfViewBridge.GetMemoData(GetControlHandle(FValueAddress));
	}
	
	internal void ReadStringData(TReader Reader)
	{
	  // Consumes the streamed Text and discards it, so the text comes only from the bridge.
	  Reader.ReadString();
	}
	
	internal void SetCtrlFOn(bool CtrlFOn)
	{
	  // Turning on saves the hint and shows name and value address, e.g. "Notes" and 7 give
	  // "Notes/7"; two "on" calls in a row would save that diagnostic hint itself.
	  if (CtrlFOn)
	  {
		FSaveHint = base.Hint;
		base.Hint = FFieldName + "/" + SysUtils.IntToStr(FValueAddress);
	  }
	  else
	  {
		base.Hint = FSaveHint;
	  }

	}
	
	internal void SetFieldName(string Value)
	{
	  // Only stores the name; the data handle fetched in DoInitControl is not refreshed.
	  FFieldName = Value;
	}
	
	internal void SetScrollable(bool Value)
	{
	  // Acts only on a change. Scrollable means no length limit plus a vertical bar; otherwise an
	  // existing limit becomes rows times length, e.g. 5*20 = 100, and a limit of 0 stays
	  // unlimited.
	  if (FScrollable != Value)
	  {
		FScrollable = Value;
		if (FScrollable)
		{
		  MaxLength = 0;
		  ScrollBars = TScrollStyle.ssVertical;
		}
		else
		{
		  if (MaxLength > 0)
		  {
			MaxLength = FVisibleRowCount * FVisibleLength;
		  }

		  ScrollBars = TScrollStyle.ssNone;
		}
	  }

	}
	
	internal void SetTextStyle(TTextStyle ATextStyle)
	{
	  FTextStyle = ATextStyle;
	  CtlType.Units.CtlType.SetStyleFormat(Font, FTextStyle);
	}
	
	internal void SetVisibleLength(int Value)
	{
	  // The limit is recalculated only when not scrollable and a limit exists, then the control is
	  // resized.
	  FVisibleLength = Value;
	  if ((!( FScrollable )) && (MaxLength > 0))
	  {
		MaxLength = FVisibleRowCount * FVisibleLength;
	  }

	  AdjustBounds();
	}
	
	internal void SetVisibleRowCount(int Value)
	{
	  // Same recalculation and resize as SetVisibleLength, driven by the row count.
	  FVisibleRowCount = Value;
	  if ((!( FScrollable )) && (MaxLength > 0))
	  {
		MaxLength = FVisibleRowCount * FVisibleLength;
	  }

	  AdjustBounds();
	}
	
	internal void UpdateState()
	{
	  // Pulls enabled and visible from the bridge attributes, then recolours to match.
	  Enabled = AttrEnabled;
	  Visible = AttrVisible;
	  if (Enabled)
	  {
		base.Color = EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.ay.jg).ColorMap.Enabled;
		base.ColorFocused = EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.ay.jg).ColorMap.Enabled;
		base.ColorFlat = EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.ay.jg).ColorMap.Enabled;
	  }
	  else
	  {
		base.Color = EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.ay.jg).ColorMap.Disabled;
		base.ColorFocused = EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.ay.jg).ColorMap.Disabled;
		base.ColorFlat = EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.ay.jg).ColorMap.Disabled;
	  }

	  // Reports bounds and tab data to the owner; the field is locked when it is disabled or
	  // hidden.
	  ControlOwnerCommandParams.TSetNavigateInfoParam Info = new ControlOwnerCommandParams.TSetNavigateInfoParam();
	  Info.Bounds = BoundsRect;
	  Info.SequenceNo = (ushort) EnterOrder;
	  // Field numbers and the enter order are truncated to 16 bits for the owner.
	  Info.FieldNo = (ushort) CtlType.Units.CtlType.GetFieldNoFromFieldName(FFieldName, 0);
	  Info.TabStop = TabStop;
	  Info.Locked = (!( Enabled ) || !( Visible ));
	  Info.Ctrl = this;
	  // The panel parent is the field number of the enclosing panel control, or 0 when there is
	  // none.
	  TControl Panel = CtlPanelUnit.TPanelCtrl.GetPanelParent(CtlPanelUnit.TPanelCtrl.bp.jx, this);
	  if (Panel != null)
	  {
		Info.PanelParent = CtlType.Units.CtlType.GetFieldNoFromFieldName((Panel as CtlPanelUnit.TPanelCtrl).FieldName, 0);
	  }
	  else
	  {
		Info.PanelParent = 0;
	  }

	  FControlOwner.DoCommand(ControlOwnerUnit.TControlOwnerCommand.cocSetNavigateInfo, Info);
	  // Info is freed right after DoCommand, so the owner must not keep it.
	  Info.Free();
	  Refresh();
	}
	
	bool DelfControlUnit.IDelfControl.DoCommand(DelfControlUnit.TDelfControlCommand aCommand, object Param) => DoCommand(aCommand, Param);
	/// <summary>
	/// Handles a subset of commands; the rest return false. True is returned only by the edit-mode,
	/// redraw and enabled queries.
	/// </summary>
	internal virtual bool DoCommand(DelfControlUnit.TDelfControlCommand aCommand, object Param)
	{
	  bool result = false;
	  switch (aCommand)
	  {
		case DelfControlUnit.TDelfControlCommand.dccGetEditMode:
		  // The control counts as editing only while focused and holding unsaved changes.
		  result = FIsFocused && base.Modified;

		break;
		case DelfControlUnit.TDelfControlCommand.dccSetParentHint:

		break;
		case DelfControlUnit.TDelfControlCommand.dccSetEndlessHeader:

		break;
		case DelfControlUnit.TDelfControlCommand.dccFeAddEndlessRow:

		break;
		case DelfControlUnit.TDelfControlCommand.dccFeInsertEndlessRow:

		break;
		case DelfControlUnit.TDelfControlCommand.dccFeEndlessRowDeleted:

		break;
		case DelfControlUnit.TDelfControlCommand.dccFeSelectEndlessRow:

		break;
		case DelfControlUnit.TDelfControlCommand.dccGetNumberOfVisualRows:

		break;
		case DelfControlUnit.TDelfControlCommand.dccRedraw:
		  result = DoRedraw((DelfControlCommandParams.TRedrawParam) Param);

		break;
		case DelfControlUnit.TDelfControlCommand.dccFeRedraw:
		  GetData();

		break;
		case DelfControlUnit.TDelfControlCommand.dccRedrawEndless:

		break;
		case DelfControlUnit.TDelfControlCommand.dccRedrawEndlessField:

		break;
		case DelfControlUnit.TDelfControlCommand.dccFeClearEndless:

		break;
		case DelfControlUnit.TDelfControlCommand.dccFeSetTopEndlessRow:

		break;
		case DelfControlUnit.TDelfControlCommand.dccFeSetFieldVisible:
		case DelfControlUnit.TDelfControlCommand.dccFeSetFieldEnabled:
		  UpdateState();

		break;
		case DelfControlUnit.TDelfControlCommand.dccShowFieldInfo:
		  SetCtrlFOn(((SimpleObjects.TBooleanObject) Param).Value);

		break;
		case DelfControlUnit.TDelfControlCommand.dccUpdateTransferState:

		break;
		case DelfControlUnit.TDelfControlCommand.dccShowFieldNote:
		  // The error appears only when the bridge uses the DC engine; otherwise the command does
		  // nothing.
		  if (FDelfViewBridge.UsesDcEngine())
		  {
			CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ercError, 3504, DelfModelManagerStrings.Units.DelfModelManagerStrings.NoFieldNotesForMemoStr, "", "");
		  }

		break;
		case DelfControlUnit.TDelfControlCommand.dccRepaint:

		break;
		case DelfControlUnit.TDelfControlCommand.dccSetForcedUnlock:

		break;
		case DelfControlUnit.TDelfControlCommand.dccActivateControl:
		  DoActivateControl((DelfControlCommandParams.TActivateControlParam) Param);

		break;
		case DelfControlUnit.TDelfControlCommand.dccDeactivateControl:
		  DoDeactivateControl();

		break;
		case DelfControlUnit.TDelfControlCommand.dccInitControl:
		  DoInitControl((DelfControlCommandParams.TInitControlParam) Param);

		break;
		case DelfControlUnit.TDelfControlCommand.dccNavigateEndless:

		break;
		case DelfControlUnit.TDelfControlCommand.dccGetSelectedEndlessRow:

		break;
		case DelfControlUnit.TDelfControlCommand.dccUpdateNavigateInfo:

		break;
		case DelfControlUnit.TDelfControlCommand.dccGetFieldHint:
		  ((SimpleObjects.TStringObject) Param).Value = FFSHHint;

		break;
		case DelfControlUnit.TDelfControlCommand.dccGetSrukod:
		  ((SimpleObjects.TIntegerObject) Param).Value = FSru.SRUCode;

		break;
		case DelfControlUnit.TDelfControlCommand.dccButtonPressed:

		break;
		case DelfControlUnit.TDelfControlCommand.dccDeleteKey:
		  // Sends the Delete key (virtual key 46) to the window as a key-down.
		  Windows.SendMessage(Handle, Windows.WM_KEYDOWN, (IntPtr) 46, IntPtr.Zero);

		break;
		case DelfControlUnit.TDelfControlCommand.dccInsertKey:
		  // Sends the Insert key (virtual key 45) the same way.
		  Windows.SendMessage(Handle, Windows.WM_KEYDOWN, (IntPtr) 45, IntPtr.Zero);

		break;
		case DelfControlUnit.TDelfControlCommand.dccEditKey:

		break;
		case DelfControlUnit.TDelfControlCommand.dccIsEnabled:
		  result = Enabled;

		break;
	  }

	  return result;
	}
	
	object DelfControlUnit.IDelfControl.GetInstance() => GetInstance();
	internal object GetInstance()
	{
	  return this;
	}
	
	int DelfControlUnit.IDelfControl.GetFieldNo() => GetFieldNo();
	internal int GetFieldNo()
	{
	  // Derives the field number from FieldName, passing 0 as the second argument.
	  return CtlType.Units.CtlType.GetFieldNoFromFieldName(FFieldName, 0);
	}
	
	internal void DoActivateControl(DelfControlCommandParams.TActivateControlParam Param)
	{
	  // Cleared in finally even if SetFocus throws, so later WM_SETFOCUS handling is not left
	  // suppressed.
	  FActivating = true;
	  try
	  {
		SetFocus();
		FDelfViewBridge.SelectField(GetControlHandle(FValueAddress), (uint) CtlType.Units.CtlType.GetFieldNoFromFieldName(FFieldName, 0));
		FIsFocused = true;
		// Modified is reset here so deactivation writes back only edits made after activation.
		base.Modified = false;
		Param.ControlToFocus = this;
	  }
	  finally
	  {
		FActivating = false;
	  }
	}
	
	internal void DoDeactivateControl()
	{
	  // Modified is cleared before writing, and text is written and the field processed only when
	  // there were edits.
	  bool old = base.Modified;
	  base.Modified = false;
	  if (old)
	  {
		FDelfViewBridge.SetMemoData(GetControlHandle(FValueAddress), base.Text);
		FDelfViewBridge.ProcessField((uint) CtlType.Units.CtlType.GetFieldNoFromFieldName(FFieldName, 0));
	  }

	  FIsFocused = false;
	}
	
	internal void DoInitControl(DelfControlCommandParams.TInitControlParam Param)
	{
	  // Owner and bridge must be stored first, because the handle lookup, UpdateState and GetData
	  // all use them.
	  FControlOwner = Param.ControlOwner;
	  FDelfViewBridge = Param.DelfViewBridge;
	  FControlHandle = FDelfViewBridge.GetControlHandle((ushort) CtlType.Units.CtlType.GetFieldNoFromFieldName(FFieldName, 0));
	  AdjustBounds();
	  // A control already read-only stays so; otherwise it follows the form's read-only state.
	  if (!( ReadOnly ))
	  {
		ReadOnly = FDelfViewBridge.GetFormReadOnly();
	  }

	  UpdateState();
	  GetData();
	  base.Cursor = TCursor.crArrow;
	}
	
	internal bool DoRedraw(DelfControlCommandParams.TRedrawParam Param)
	{
	  bool result = false;
	  int pathAttr;
	  result = true;
	  pathAttr = Param.BinMsgArgObj.BinPath.Attribute;
	  // The value match is tested first, so if an address coincides with the enabled or visible
	  // address the text update wins; the first data entry holds the new text.
	  if (pathAttr == FValueAddress)
	  {
		base.Text = Param.BinMsgArgObj.BinDataList[0].Value.VStrOrEncoded;
	  }
	  else if (pathAttr == FEnabledAddress || pathAttr == FVisibleAddress)
	  {
		UpdateState();
	  }
	  else
	  {
		// Attributes this control does not use yield false.
		result = false;
	  }

	  return result;
	}
	
	protected internal override void CreateParams(ref TCreateParams Params)
	{
	  base.CreateParams(ref Params);
	  if (!( FScrollable ))
	  {
		// When not scrollable, the style bit with value 64 is cleared; -65 is its bitwise
		// complement.
		Params.Style = (Params.Style & -65);
	  }

	}
	
	protected internal override void DefineProperties(TFiler Filer)
	{
	  // Base properties are defined only when reading; SRUData is written only when the SRU code
	  // is positive; Text is read and discarded and never written.
	  if (Filer is TReader)
	  {
		base.DefineProperties(Filer);
	  }

	  if (FSru != null)
	  {
		Filer.DefineBinaryProperty("SRUData", new TStreamProc(ReadSRUData), new TStreamProc(WriteSRUData), (FSru.SRUCode > 0));
	  }

	  Filer.DefineProperty("Text", new TReaderProc(ReadStringData), null, false);
	}
	
	protected internal override void WndProc(ref TMessage Message)
	{
	  // While visible and not being destroyed, every message is passed to the owner before its own
	  // handling.
	  if (Visible && (TComponentHelper.get_ComponentState(this) & TComponentState.csDestroying) == 0)
	  {
		ControlOwnerCommandParams.TNotifyMessageParam.Execute(FControlOwner, ref Message);
	  }

	  ControlOwnerCommandParams.TAskForFocusParam Info;
	  SimpleObjects.TIntegerObject Obj;
	  int objectPtr = (int)Message.Msg;
	  if (objectPtr != Windows.WM_SETFOCUS)
	  {
		if (objectPtr != Windows.WM_KILLFOCUS)
		{
		  base.WndProc(ref Message);
		}
		else
		{
		  // On WM_KILLFOCUS while focused, the owner is told to remove focus, with WParam passed
		  // along, before the base handles the message.
		  if (FIsFocused)
		  {
			Obj = new SimpleObjects.TIntegerObject((int) Message.WParam);
			FControlOwner.DoCommand(ControlOwnerUnit.TControlOwnerCommand.cocRemoveFocus, Obj);
			Obj.Free();
		  }

		  base.WndProc(ref Message);
		}

	  }
	  else
	  {
		base.WndProc(ref Message);
		// After WM_SETFOCUS, the owner is asked for focus unless the control is already focused or
		// is inside DoActivateControl.
		if ((!( FIsFocused )) && (!( FActivating )))
		{
		  Info = new ControlOwnerCommandParams.TAskForFocusParam(this, (uint) CtlType.Units.CtlType.GetFieldNoFromFieldName(FFieldName, 0));
		  FControlOwner.DoCommand(ControlOwnerUnit.TControlOwnerCommand.cocAskForFocus, Info);
		  Info.Free();
		}
	  }

	}
	
	protected internal override void SetName(string Value)
	{
	  // During loading, a rename happens only when the control has no name yet.
	  if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0 || string.IsNullOrEmpty(Name))
	  {
		base.SetName(Value);
	  }

	}
	
	/// <summary>
	/// <p>AttrEnabled property</p>
	/// </summary>
	protected internal bool GetAttrEnabled()
	{
	  bool result = false;
	  // The bridge flag is used when an enabled address is set or the bridge does not use the DC
	  // engine; otherwise the control's own Enabled is returned.
	  if ((FEnabledAddress > 0) || (!( FDelfViewBridge.UsesDcEngine() )))
	  {
		result = FDelfViewBridge.FlagOn(GetControlHandle(FEnabledAddress), 2);
	  }
	  else
	  {
		result = Enabled;
	  }

	  return result;
	}
	
	/// <summary>
	/// <p>AttrVisible property</p>
	/// </summary>
	protected internal bool GetAttrVisible()
	{
	  bool result = false;
	  // Same rule as GetAttrEnabled, using the visible address and the control's own Visible.
	  if ((FVisibleAddress > 0) || (!( FDelfViewBridge.UsesDcEngine() )))
	  {
		result = FDelfViewBridge.FlagOn(GetControlHandle(FVisibleAddress), 4);
	  }
	  else
	  {
		result = Visible;
	  }

	  return result;
	}
	
	protected internal override void KeyDown(ref ushort Key, TShiftState Shift)
	{
	  // Plain Tab or Shift+Tab becomes owner navigation, and Key is zeroed so the memo does not
	  // handle it; Tab with Ctrl or Alt passes through.
	  if (((Shift & TShiftState.ssCtrl) == 0) && ((Shift & TShiftState.ssAlt) == 0) && (Key == Windows.VK_TAB))
	  {
		if ((Shift & TShiftState.ssShift) != 0)
		{
		  Navigate(CtlType.TNavigateDirection.ngPrevious);
		}
		else
		{
		  Navigate(CtlType.TNavigateDirection.ngNext);
		}

		Key = 0;
	  }

	  base.KeyDown(ref Key, Shift);
	}
	
	protected internal override void KeyPress(ref char Key)
	{
	  // Drops the Tab character so it is never inserted into the text.
	  if (Key == '\t')
	  {
		Key = '\0';
	  }

	  base.KeyPress(ref Key);
	}
	
	protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y)
	{
	  // A click on an unfocused control first asks the owner for focus; a right click is also
	  // reported to the bridge with the field number.
	  if (!( FIsFocused ))
	  {
		ControlOwnerCommandParams.TAskForFocusParam Info = new ControlOwnerCommandParams.TAskForFocusParam(this, (uint) CtlType.Units.CtlType.GetFieldNoFromFieldName(FFieldName, 0));
		FControlOwner.DoCommand(ControlOwnerUnit.TControlOwnerCommand.cocAskForFocus, Info);
		Info.Free();
	  }

	  if (Button == TMouseButton.mbRight)
	  {
		FDelfViewBridge.RightButtonClicked((uint) CtlType.Units.CtlType.GetFieldNoFromFieldName(FFieldName, 0));
	  }

	  base.MouseDown(Button, Shift, X, Y);
	}
	
	protected internal void EventDragOver(object Sender, object Source, int X, int Y, TDragState State, ref bool Accept)
	{
	  // Accepts every drag without checking its source.
	  Accept = true;
	}
	
	protected internal void EventDragDrop(object Sender, object Source, int X, int Y)
	{
	  ControlOwnerCommandParams.TAskForFocusParam Info = new ControlOwnerCommandParams.TAskForFocusParam(this, (uint) CtlType.Units.CtlType.GetFieldNoFromFieldName(FieldName, 0));
	  try
	  {
		// Appends the dragged text only when the owner grants focus; Source must be a
		// TDragDropInfo. Focus is then requested once more.
		if (FControlOwner.DoCommand(ControlOwnerUnit.TControlOwnerCommand.cocAskForFocus, Info))
		{
		  base.Text = base.Text + ((DragDropUnit.TDragDropInfo) Source).Text;
		  FControlOwner.DoCommand(ControlOwnerUnit.TControlOwnerCommand.cocAskForFocus, Info);
		}
	  }
	  finally
	  {
		Info.Free();
	  }

	}
	
	public void UpdateBounds()
	{
	  TCanvas Canvas = new TCanvas();
	  try
	  {
		Canvas.Handle = Windows.GetDC(IntPtr.Zero);
		Canvas.Font = Font;
		string t  = "M";
		// Reverses AdjustBounds with integer division: Width 204 and an "M" of 10 px give
		// (204-4)/10 = 20; Height 86 with 16 px rows gives (86-2)/16 = 5.
		FVisibleLength = (Width - 4) / Canvas.TextWidth(t);
		FVisibleRowCount = (Height - 2) / Canvas.TextHeight(t);
		if ((!( FScrollable )) && (MaxLength > 0))
		{
		  MaxLength = FVisibleRowCount * FVisibleLength;
		}

		Windows.ReleaseDC(IntPtr.Zero, Canvas.Handle);
	  }
	  finally
	  {
		Canvas.Free();
	  }

	}
	
	/// <summary>
	/// <p>VisibleDiff property</p>
	/// </summary>
	[  Browsable(false)  ] 
	public int VisibleDiff{get => FDiffHeight;}
	public void GetDelfProperties(TStringList DelfPropList)
	{
	  // This control exposes no extra properties, so the list is only emptied.
	  DelfPropList.Clear();
	}
	
	public void Navigate(CtlType.TNavigateDirection NavigateDirection)
	{
	  // Navigation is posted through the command queue, not executed right away.
	  ControlOwnerUnit.TControlOwnerCommandQueue.Post(FControlOwner, ControlOwnerUnit.TControlOwnerCommand.cocNavigate, new ControlOwnerCommandParams.TNavigateParam((ushort) CtlType.Units.CtlType.GetFieldNoFromFieldName(FieldName, 0), NavigateDirection));
	}
	
	/// <summary>
	/// <p>Group property</p>
	/// </summary>
	[  Browsable(false)  ] 
	public Component Group{get => FGroup; set => FGroup = value;}
	/// <summary>
	/// <p>AttrEnabled property</p>
	/// </summary>
	[  Browsable(false)  ] 
	public bool AttrEnabled{get => GetAttrEnabled();}
	/// <summary>
	/// <p>AttrVisible property</p>
	/// </summary>
	[  Browsable(false)  ] 
	public bool AttrVisible{get => GetAttrVisible();}
	/// <summary>
	/// <p>SruIdent property</p>
	/// </summary>
	[  Browsable(false)  ] 
	public string SruIdent{get => GetSruIdent();}
	/// <summary>
	/// Names the properties a template may set on this control.
	/// </summary>
	public static void GetTemplateProperties(TStringList Properties)
	  {
		Properties.Clear();
		Properties.Add("Enabled");
		Properties.Add("ReadOnly");
	  }
	/// <summary>
	/// <p>Template property</p>
	/// </summary>
	[  Browsable(true)  ] 
	public string Template{get => FTemplate; set => FTemplate = value;}
	public string GetIdent() => FFieldName;
	/// <summary>
	/// Fills the list of property names offered for this control.
	/// </summary>
	public static void GetProperties(TStringList PropList)
	  {
		PropList.Clear();
		PropList.Add("Comment");
		PropList.Add("Formula");
		PropList.Add("Params");
		PropList.Add("LongIdent");
		PropList.Add("ReadOnly");
		PropList.Add("Scrollable");
		PropList.Add("TabStop");
		PropList.Add("Visible");
		PropList.Add("VisibleLength");
		PropList.Add("VisibleRowCount");
		PropList.Add("Left");
		PropList.Add("Top");
	  }
	public void SetGroup(Component AGroup) { FGroup = AGroup;}
	/// <summary>
	/// <p>SRU property</p>
	/// </summary>
	[  Browsable(true)  ] 
	public CtlSru.TSRUCtrl SRU{get => FSru; set => FSru = value;}
	/// <summary>
	/// <p>AltinnPath property</p>
	/// </summary>
	[  Browsable(true)  ] 
	public string AltinnPath{get => FAltinnPath; set => FAltinnPath = value;}
	/// <summary>
	/// <p>QQField property</p>
	/// </summary>
	[  Browsable(true)  ] 
	public bool QQField{get => FQQField; set => FQQField = value;}
	/// <summary>
	/// <p>Lift property</p>
	/// </summary>
	[  Browsable(true)  ] 
	public bool Lift{get => FLift; set => FLift = value;}
	/// <summary>
	/// <p>QExport property</p>
	/// </summary>
	[  Browsable(true)  ] 
	public bool QExport{get => FQExport; set => FQExport = value;}
	/// <summary>
	/// <p>FSHHint property</p>
	/// </summary>
	[  Browsable(true)  ] 
	public string FSHHint{get => FFSHHint; set => FFSHHint = value;}
	/// <summary>
	/// <p>ValueAddress property</p>
	/// </summary>
	[  Browsable(true), DefaultValue( 0 )  ] 
	public int ValueAddress{get => FValueAddress; set => FValueAddress = value;}
	/// <summary>
	/// <p>EnabledAddress property</p>
	/// </summary>
	[  Browsable(true), DefaultValue( 0 )  ] 
	public int EnabledAddress{get => FEnabledAddress; set => FEnabledAddress = value;}
	/// <summary>
	/// <p>VisibleAddress property</p>
	/// </summary>
	[  Browsable(true), DefaultValue( 0 )  ] 
	public int VisibleAddress{get => FVisibleAddress; set => FVisibleAddress = value;}
	/// <summary>
	/// <p>LineSpacing property</p>
	/// </summary>
	[  Browsable(true), DefaultValue( 0 )  ] 
	public int LineSpacing{get => FLineSpacing; set => FLineSpacing = value;}
	/// <summary>
	/// <p>EnterOrder property</p>
	/// </summary>
	[  Browsable(true)  ] 
	public uint EnterOrder{get => FEnterOrder; set => FEnterOrder = value;}
	/// <summary>
	/// <p>FieldName property</p>
	/// </summary>
	[  Browsable(true)  ] 
	public string FieldName{get => FFieldName; set => SetFieldName(value);}
	/// <summary>
	/// <p>LongIdent property</p>
	/// </summary>
	[  Browsable(true)  ] 
	public string LongIdent{get => FLongIdent; set => FLongIdent = value;}
	/// <summary>
	/// <p>ReadOnly property</p>
	/// </summary>
	[  Browsable(true), DefaultValue( (short) 0 )  ] 
	public bool ReadOnly{get => base.ReadOnly; set => base.ReadOnly = value;}
	/// <summary>
	/// Enabled and Visible accessors forward to the base, with its stored rule.
	/// </summary>
	[  SpecialName  ]
	public bool get_Enabled() => base.Enabled;
	[  SpecialName  ]
	public void set_Enabled(bool Value) => base.Enabled = Value;
	public bool stored_Enabled() => base.stored_Enabled();
	/// <summary>
	/// <p>Scrollable property</p>
	/// </summary>
	[  Browsable(true), DefaultValue( (short) -1 )  ] 
	public bool Scrollable{get => FScrollable; set => SetScrollable(value);}
	/// <summary>
	/// <p>TabStop property</p>
	/// </summary>
	[  Browsable(true), DefaultValue( (short) -1 )  ] 
	public bool TabStop{get => base.TabStop; set => base.TabStop = value;}
	/// <summary>
	/// <p>Tag property</p>
	/// </summary>
	[  Browsable(true), Borland.Vcl.Variant  ] 
	public object Tag{[return: Borland.Vcl.Variant] get => base.Tag; [param: Borland.Vcl.Variant] set => base.Tag = global::System.Convert.ToInt32(value);}
	/// <summary>
	/// <p>TextStyle property</p>
	/// </summary>
	[  Browsable(true), DefaultValue( (short) 0 )  ] 
	public TTextStyle TextStyle{get => FTextStyle; set => SetTextStyle(value);}
	[  SpecialName  ]
	public bool get_Visible() => base.Visible;
	[  SpecialName  ]
	public void set_Visible(bool Value) => base.Visible = Value;
	public bool stored_Visible() => base.stored_Visible();
	/// <summary>
	/// <p>MaxLength property</p>
	/// </summary>
	[  Browsable(true), DefaultValue( 0 )  ] 
	public int MaxLength{get => base.MaxLength; set => base.MaxLength = value;}
	/// <summary>
	/// <p>VisibleLength property</p>
	/// </summary>
	[  Browsable(true), DefaultValue( 20 )  ] 
	public int VisibleLength{get => FVisibleLength; set => SetVisibleLength(value);}
	/// <summary>
	/// <p>VisibleRowCount property</p>
	/// </summary>
	[  Browsable(true), DefaultValue( 5 )  ] 
	public int VisibleRowCount{get => FVisibleRowCount; set => SetVisibleRowCount(value);}
	/// <summary>
	/// Runs the unit's class constructor before this type is first used.
	/// </summary>
	static TMemoCtrl() => RuntimeHelpers.RunClassConstructor(typeof(CtlMemo.Units.CtlMemo).TypeHandle);
	}

}
