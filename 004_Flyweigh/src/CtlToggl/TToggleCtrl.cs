/*
 * A toggle field control that paints a check, radio or tip glyph, or a true/false text box, next
 * to an optional caption, and mirrors a boolean value held behind an IDelfViewBridge. The owner
 * drives it through DoCommand. dccInitControl must come first, because it stores FControlOwner,
 * FDelfViewBridge and FControlHandle, which almost every other path reads. Activation and
 * deactivation hand keyboard editing to a shared TToggleFlyWeight fetched from the owner. Inside
 * an endless grid, data lookups, redraws and navigation are routed through Parent.Parent as an
 * IDelfControl, and DrawFrame reloads the row's value on each paint.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Delphi;
using SimpleObjects;
using DelfViewBridgeUnit;
using DelfControlUnit;
using BelvaLin;
using ControlOwnerUnit;
using ControlOwnerCommandParams;
using DelfControlCommandParams;
using CYVEVIAMessagesUnit;
using MelneDex;
using CtlType;
using Flyweigh;
using CtlParentField;
using CtlSru;
using CtlPanelUnit;
using CtlEndl;
namespace CtlToggl
{
	[Borland.Delphi.TUnitNameAttribute("CtlToggl")]
	public partial class TToggleCtrl : TParentFieldCtrl, IDelfControl
	{
		/// <summary>
		/// Attribute address of the value. GetControlHandle clones FControlHandle with this address
		/// to read and write the checked flag.
		/// </summary>
		internal int FValueAddress;
		/// <summary>
		/// Attribute address for the enabled flag. With the DC engine, 0 means GetAttrEnabled falls
		/// back to the control's own Enabled.
		/// </summary>
		internal int FEnabledAddress;
		/// <summary>
		/// Attribute address for the visible flag. With the DC engine, 0 means GetAttrVisible falls
		/// back to the control's own Visible.
		/// </summary>
		internal int FVisibleAddress;
		internal int FCurrentRowAddress;
		/// <summary>
		/// Value 0 puts the box at the left edge with the caption after it; any other value puts
		/// the box at the right edge.
		/// </summary>
		internal TLeftRight FAlignment;
		internal bool FAllowGrayed;
		internal string FBoolText;
		/// <summary>
		/// Vertical pixel offset of the box inside the control. AdjustBounds computes it to centre
		/// the box against a taller caption.
		/// </summary>
		internal int FBoxOffset;
		/// <summary>
		/// Pixel size of the box or text frame, already multiplied by FScaleFactor.
		/// </summary>
		internal TSize FBoxSize;
		internal IDelfViewBridge FDelfViewBridge;
		/// <summary>
		/// Column index sent to the endless parent, both in navigate info and in redraw requests.
		/// </summary>
		internal byte FColumnNo;
		/// <summary>
		/// When true, UpdateState and DoRedraw send nothing to the endless parent for this control.
		/// </summary>
		internal bool FHiddenInEndless;
		internal TTextStyle FCustomTextStyle;
		/// <summary>
		/// Template handle obtained from the bridge in DoInitControl. It is only ever cloned, never
		/// used directly for data access.
		/// </summary>
		internal IControlDataHandle FControlHandle;
		internal uint FEnterOrder;
		internal string FFalseText;
		/// <summary>
		/// Set by DoActivateControl to the selected endless row plus one, or to 0 outside a grid.
		/// DrawFrame compares it with its Row argument.
		/// </summary>
		internal ushort FFocusedRow;
		internal IControlOwner FControlOwner;
		internal Component FGroup;
		internal bool FInsideEndLess;
		/// <summary>
		/// True from DoActivateControl until DoDeactivateControl. It gates the focus rectangle,
		/// syncing with the flyweight, and toggling on click.
		/// </summary>
		internal bool FIsActive;
		internal TToggleKind FKind;
		internal string FLongIdent;
		internal bool FReadOnly;
		/// <summary>
		/// Holds the normal Hint while SetCtrlFOn shows the field name and address instead.
		/// </summary>
		internal string FSaveHint;
		/// <summary>
		/// Scale percentage used as MulDiv(x, FScaleFactor, 100) throughout; 100 leaves sizes
		/// unchanged.
		/// </summary>
		internal int FScaleFactor;
		internal bool FShowAccelChar;
		internal TSRUCtrl FSru;
		internal string FSruCode;
		internal TCheckBoxState FState;
		internal bool FTabStop;
		internal string FTemplate;
		/// <summary>
		/// FTrueText is drawn when checked and FFalseText otherwise, for the text kinds only.
		/// </summary>
		internal string FTrueText;
		internal TColor FColorEnabled;
		internal TColor FColorDisabled;
		internal bool FQQField;
		internal bool FLift;
		internal bool FQExport;
		internal string FFSHHint;
		internal TTextStyle FTextStyle;
		internal string FAltinnPath;
		/// <summary>
		/// Print handler. LParam 1 re-sends message 15 with the same WParam. Any other LParam
		/// treats WParam as a device context: it draws an outline around the box area, solid with
		/// the true/false text, or dotted with FieldName when LParam is 2, then draws the caption.
		/// </summary>
		[Borland.Delphi.MessageMethodAttribute(12294)]
		public virtual void CMViperPrint(ref TMessage Message)
		{
			if (Message.LParam.ToInt32() == 1)
			{
				Perform(15, Message.WParam, System.IntPtr.Zero);
			}
			else
			{
				// The canvas borrows the caller's DC. The handle is reset to zero at the end so
				// the canvas does not keep a DC it does not own.
				Canvas.Handle =Message.WParam;
				TRect Rect = GetClientRect();
				Rect.Top = FBoxOffset;
				Rect.Bottom = FBoxSize.cy + Rect.Top;
				if (FAlignment == 0)
				{
					// The outline is the box width plus half the caption spacing (integer
					// division). For example, a 13-pixel box with a spacing of 8 gives a
					// 17-pixel-wide rectangle.
					Rect.Right = Rect.Left + (FBoxSize.cx + CtlToggl.Units.CtlToggl.CaptionSpacing() / 2);
				}
				else
				{
					Rect.Left = Rect.Right - (FBoxSize.cx + CtlToggl.Units.CtlToggl.CaptionSpacing() / 2);
				}
				this.Canvas.Pen.Color = BasicTypes.clBlack;
				this.Canvas.Brush.Style = TBrushStyle.bsClear;
				if (Message.LParam.ToInt32() == 2)
				{
					this.Canvas.Pen.Style = TPenStyle.psDot;
				}
				else
				{
					this.Canvas.Pen.Style = TPenStyle.psSolid;
				}
				this.Canvas.Rectangle(Rect.Left, Rect.Top, Rect.Right, Rect.Bottom);
				this.Canvas.Font.Color = BasicTypes.clBlack;
				if (Message.LParam.ToInt32() == 2)
				{
					CtlType.Units.CtlType.SetStyleFormat(this.Canvas.Font, TextStyle);
					string _str = FieldName;
					Borland.Vcl.Units.Windows.DrawText(this.Canvas.Handle, _str, DelphiToCSharp.Length(_str), ref Rect, BasicTypes.DT_NOCLIP);
				}
				else
				{
					// Shrinks the rectangle by 3 pixels on every side so the true/false text sits
					// inside the drawn border.
					Borland.Vcl.Units.Windows.InflateRect(ref Rect, -3, -3);
					DrawFrameText(Canvas, Rect, 0);
				}
				// Passing isPrinting true keeps the caption in the enabled text colour even when
				// the control is disabled.
				DrawCaption(this.Canvas, GetClientRect(), true);
				Canvas.Handle = (System.IntPtr)0;
			}
		}
		/// <summary>
		/// Draws Text as a single, vertically centred line, aligned by the Local_Alignments entry
		/// for FAlignment. While the control is active and Caption is non-empty, it also draws a
		/// dotted focus rectangle over the caption area, leaving out the box.
		/// </summary>
		internal void DrawCaption(TCanvas ACanvas, TRect Rect, bool isPrinting)
		{
			ACanvas.Brush.Style = TBrushStyle.bsClear;
			// Sums the format flags. Adding DT_NOPREFIX below stops '&' from being treated as an
			// accelerator marker.
			ushort Flags = (ushort)(CtlType.Units.CtlType.Local_Alignments[(int)FAlignment] + BasicTypes.DT_SINGLELINE + BasicTypes.DT_VCENTER);
			string _str = Text;
			if (!FShowAccelChar)
			{
				Flags += BasicTypes.DT_NOPREFIX;
			}
			CtlType.Units.CtlType.SetStyleFormat(ACanvas.Font, TextStyle);
			if (FScaleFactor != 100)
			{
				// Scales the font height in proportion, so a height of 12 at scale 150 becomes 18.
				ACanvas.Font.Height = Borland.Vcl.Units.Windows.MulDiv(ACanvas.Font.Height, FScaleFactor, 100);
			}
			// The grey text colour is used only when AllowGrayed is set, the control is disabled,
			// and the caption is not being printed.
			if (FAllowGrayed && !Enabled && !isPrinting)
			{
				ACanvas.Font.Color = EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.MetaClass.Instance).ColorMap.DisabledText;
			}
			else
			{
				ACanvas.Font.Color = EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.MetaClass.Instance).ColorMap.EnabledText;
			}
			if (FAlignment == 0)
			{
				// With the box on the left, a trailing space is added. With the box on the right,
				// the text rectangle is nudged in by a quarter of the spacing instead.
				_str += " ";
			}
			else
			{
				Rect.Left = Rect.Left + CtlToggl.Units.CtlToggl.CaptionSpacing() / 4;
			}
			Borland.Vcl.Units.Windows.DrawText(ACanvas.Handle, _str, DelphiToCSharp.Length(_str), ref Rect, Flags);
			if (FIsActive)
			{
				string _str2 = Caption;
				if (DelphiToCSharp.Length(_str2) > 0)
				{
					Rect.Bottom = Rect.Bottom - 1;
					if (FAlignment == 0)
					{
						// The focus rectangle starts past the box and half the spacing, minus the
						// odd remainder. A 13-pixel box with a spacing of 9 gives 13 + 4 - 1 = 16
						// pixels.
						Rect.Left = Rect.Left + (FBoxSize.cx + CtlToggl.Units.CtlToggl.CaptionSpacing() / 2 - CtlToggl.Units.CtlToggl.CaptionSpacing() % 2);
						Rect.Right = Width - 1;
					}
					else
					{
						// Mirror case for a right-hand box. With a 13-pixel box and a spacing of
						// 9, the right edge moves in by 13 + 4 + 1 = 18 pixels.
						Rect.Right = Rect.Right - (FBoxSize.cx + CtlToggl.Units.CtlToggl.CaptionSpacing() / 2 + CtlToggl.Units.CtlToggl.CaptionSpacing() % 2);
						Rect.Left = 0;
					}
					CtlType.Units.CtlType.DrawBlackDottedRect(ACanvas, Rect);
				}
			}
		}

		/// <summary>
		/// Draws FTrueText or FFalseText inside the frame rectangle, using CustomTextStyle and the
		/// scale factor. Only the check, custom-text, tax-check and yes/no kinds draw anything;
		/// radio and tip draw no text here.
		/// </summary>
		internal void DrawFrameText(TCanvas ACanvas, TRect Rect, int Row)
		{
			if (Enabled)
			{
				ACanvas.Font.Color = EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.MetaClass.Instance).ColorMap.EnabledText;
			}
			else
			{
				ACanvas.Font.Color = EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.MetaClass.Instance).ColorMap.DisabledText;
			}
			TToggleKind keyExpression = FKind;
			if (keyExpression == TToggleKind.tkCheck || keyExpression == TToggleKind.tkCustomText || keyExpression == TToggleKind.tkTaxCheck || keyExpression == TToggleKind.tkYesNo)
			{
				ACanvas.Brush.Style = TBrushStyle.bsClear;
				// In non-3D looks inside a grid, the rectangle grows 2 pixels up and down so the
				// text is not clipped by the shorter endless frame.
				if (EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.MetaClass.Instance).FieldLook != BelvaLin.TVifFieldLook.vfl3D && InsideEndless)
				{
					Borland.Vcl.Units.Windows.InflateRect(ref Rect, 0, 2);
				}
				CtlType.Units.CtlType.SetStyleFormat(ACanvas.Font, CustomTextStyle);
				// Unlike DrawCaption, this scales unconditionally. At 100 the MulDiv returns the
				// height unchanged.
				ACanvas.Font.Height = Borland.Vcl.Units.Windows.MulDiv(ACanvas.Font.Height, FScaleFactor, 100);
				if (State == TCheckBoxState.cbChecked)
				{
					Borland.Vcl.Units.Windows.DrawText(ACanvas.Handle, FTrueText, DelphiToCSharp.Length(FTrueText), ref Rect, BasicTypes.DT_NOPREFIX);
				}
				else
				{
					Borland.Vcl.Units.Windows.DrawText(ACanvas.Handle, FFalseText, DelphiToCSharp.Length(FFalseText), ref Rect, BasicTypes.DT_NOPREFIX);
				}
			}
		}
		/// <summary>
		/// Only cbChecked counts as checked, so cbGrayed reads as false.
		/// </summary>
		internal bool GetChecked()
		{
			return (State == TCheckBoxState.cbChecked);
		}
		/// <summary>
		/// Clones the template handle for the given attribute address. With the DC engine inside an
		/// endless grid, it asks the grid for its selected row and writes that row into the clone's
		/// BinPath, so reads and writes hit that row. It needs DoInitControl to have run.
		/// </summary>
		internal IControlDataHandle GetControlHandle(int Address)
		{
			IControlDataHandle Result;
			TIntegerObject Row = null;
			Result = FControlHandle.Clone(Address);
			if (FDelfViewBridge.UsesDcEngine())
			{
				if (InsideEndless)
				{
					Row = new TIntegerObject(0);
					((IDelfControl)Parent.Parent).DoCommand(TDelfControlCommand.dccGetSelectedEndlessRow, Row);
					Result.Address().BinPath.Row = Row.Value;
					// The row holder is freed as soon as its value has been copied into the
					// handle.
					Row.Free();
				}
			}
			return Result;
		}
		internal bool GetDataChecked()
		{
			bool Result;
			// Reads flag bit 0 at the value address through the bridge.
			Result =( FDelfViewBridge.FlagOn(GetControlHandle(FValueAddress),0));
			return Result;
		}
		/// <summary>
		/// Returns an empty string when SRUCode is 0 or negative, otherwise its decimal text, for
		/// example 512 gives "512".
		/// </summary>
		internal string GetSruIdent()
		{
			string Result;
			Result = "";
			if (FSru.SRUCode > 0)
			{
				Result = Borland.Vcl.Units.SysUtils.IntToStr(FSru.SRUCode);
			}
			return Result;
		}
		/// <summary>
		/// Reader for the streamed "SRUData" binary property registered in DefineProperties. It
		/// does nothing when no SRU object exists.
		/// </summary>
		internal void ReadSRUData(TStream Stream)
		{
			if (FSru != null)
			{
				FSru.ReadSRUData(Stream);
			}
		}
		/// <summary>
		/// Repaints only when the alignment actually changes.
		/// </summary>
		internal void SetAlignment(TLeftRight Value)
		{
			if (FAlignment != Value)
			{
				FAlignment = Value;
				Invalidate();
			}
		}
		internal void SetChecked(bool Value)
		{
			SetCheckedExt(Value, false);
		}
		/// <summary>
		/// BoolText is refreshed from CheckText on every call. The remaining steps run only when
		/// the value differs from get_Checked, so setting true while in cbGrayed still changes
		/// State to cbChecked.
		/// </summary>
		internal void SetCheckedExt(bool Value, bool isPainting)
		{
			set_BoolText(CtlToggl.Units.CtlToggl.CheckText[(sbyte)((Value ? 1 : 0))]);
			if (Value != get_Checked())
			{
				if (Value)
				{
					State = TCheckBoxState.cbChecked;
				}
				else
				{
					State = TCheckBoxState.cbUnchecked;
				}
				// DrawFrame passes isPainting true. A value just read from the bridge for painting
				// is then not written back through SetFlags.
				if (FDelfViewBridge != null && !isPainting)
				{
					FDelfViewBridge.SetFlags(GetControlHandle(FValueAddress),0,Value);
				}
				// Keeps the shared flyweight's check mark in step while this control owns it.
				if (FIsActive)
				{
					((Flyweigh.TToggleFlyWeight)GetFlyWeight()).Checked = get_Checked();
				}
				Invalidate();
			}
		}
		/// <summary>
		/// While field info is on, Hint becomes FieldName, a slash and ValueAddress, for example
		/// "F12/5". Turning it off restores the saved hint.
		/// </summary>
		internal void SetCtrlFOn(bool CtrlFOn)
		{
			if (CtrlFOn)
			{
				FSaveHint = Hint;
				Hint = FieldName + "/" + Borland.Vcl.Units.SysUtils.IntToStr(ValueAddress);
			}
			else
			{
				Hint = FSaveHint;
			}
		}
		/// <summary>
		/// A false text is accepted only for the custom-text kind or while streaming; otherwise it
		/// is ignored. Resizing and repainting happen only when the false text is the one showing.
		/// </summary>
		internal void SetFalseText( string Value)
		{
			if (FKind == TToggleKind.tkCustomText || (Borland.Vcl.TComponentHelper.get_ComponentState(this) & TComponentState.csReading) != 0)
			{
				FFalseText = Value;
				if (!get_Checked())
				{
					AdjustBounds();
					Invalidate();
				}
			}
		}
		/// <summary>
		/// Outside streaming, a kind change resets both texts. Custom text gets two empty strings,
		/// yes/no gets the SYes and SNo resource strings, and every other kind gets "X" and "".
		/// While reading, the streamed texts are left untouched.
		/// </summary>
		internal void SetKind(TToggleKind Value)
		{
			if (FKind != Value)
			{
				FKind = Value;
				if ((Borland.Vcl.TComponentHelper.get_ComponentState(this) & TComponentState.csReading) == 0)
				{
					TToggleKind keyExpression = FKind;
					if (keyExpression != TToggleKind.tkCustomText)
					{
						if (keyExpression != TToggleKind.tkYesNo)
						{
							FTrueText = "X";
							FFalseText = "";
						}
						else
						{
							FTrueText = Borland.Delphi.Units.System.LoadResString(typeof(CtlToggl.Units.CtlToggl), "CtlToggl:SYes");
							FFalseText = Borland.Delphi.Units.System.LoadResString(typeof(CtlToggl.Units.CtlToggl), "CtlToggl:SNo");
						}
					}
					else
					{
						FTrueText = "";
						FFalseText = "";
					}
				}
				AdjustBounds();
				Invalidate();
			}
		}
		/// <summary>
		/// Stores the state only. It does not repaint and does not touch the bridge, so callers
		/// invalidate themselves.
		/// </summary>
		internal void SetState(TCheckBoxState Value)
		{
			if (FState != Value)
			{
				FState = Value;
			}
		}
		/// <summary>
		/// Same gate as SetFalseText. Resizing happens only when the control is checked and so
		/// showing the true text.
		/// </summary>
		internal void SetTrueText(string Value)
		{
			if (FKind == TToggleKind.tkCustomText || (Borland.Vcl.TComponentHelper.get_ComponentState(this) & TComponentState.csReading) != 0)
			{
				FTrueText = Value;
				if (get_Checked())
				{
					AdjustBounds();
					Invalidate();
				}
			}
		}
		internal void SetBoolText(string Value)
		{
			FBoolText = Value;
		}
		/// <summary>
		/// Copies the data-driven enabled and visible flags onto the control, then reports
		/// sequence, field number, tab stop, panel, bounds and lock state to the owner with
		/// cocSetNavigateInfo. Inside a grid, it reports on behalf of the grid and is skipped
		/// entirely when HiddenInEndless.
		/// </summary>
		internal void UpdateState()
		{
			TSetNavigateInfoParam param = null;
			TControl Panel = null;
			TRect Bnds;
			Enabled = AttrEnabled;
			Visible = AttrVisible;
			param = new TSetNavigateInfoParam();
			param.SequenceNo = (ushort)(EnterOrder);
			param.FieldNo =(ushort)( CtlType.Units.CtlType.GetFieldNoFromFieldName(FieldName,0));
			param.TabStop = TabStop;
			// PanelParent is the field number of the enclosing panel control, or 0 when there is
			// none.
			Panel = TPanelCtrl.GetPanelParent(TPanelCtrl.MetaClass.Instance,this);
			if (Panel != null)
			{
				param.PanelParent = CtlType.Units.CtlType.GetFieldNoFromFieldName((Panel as TPanelCtrl).FieldName,0);
			}
			else
			{
				param.PanelParent = 0;
			}
			if (InsideEndless)
			{
				if (!HiddenInEndless)
				{
					// The endless id is filled in only when the grandparent really is a
					// TEndlessCtrl; otherwise it keeps the param's default.
					if (Parent.Parent is TEndlessCtrl)
					{
						param.InsideEndless = ((TEndlessCtrl)Parent.Parent).UniqueEndlessId;
					}
					param.EndlessSequence =ColumnNo;
					param.Locked = !Enabled;
					// Translates the parent's bounds by the grandparent's offset. Parent bounds
					// (2,0,50,20) with the grandparent at Left 100 and Top 40 give
					// (102,40,150,60).
					Bnds = Parent.BoundsRect;
					Bnds.Top = Bnds.Top + Parent.Parent.Top;
					Bnds.Left = Bnds.Left + Parent.Parent.Left;
					Bnds.Bottom = Bnds.Bottom + Parent.Parent.Top;
					Bnds.Right = Bnds.Right + Parent.Parent.Left;
					param.Bounds = Bnds;
					param.Ctrl = (IDelfControl)Parent.Parent;
					FControlOwner.DoCommand(TControlOwnerCommand.cocSetNavigateInfo, param);
				}
			}
			else
			{
				param.Bounds = BoundsRect;
				param.Ctrl = this;
				// Outside a grid, the field is locked when it is either disabled or hidden.
				param.Locked = !(Enabled && Visible);
				FControlOwner.DoCommand(TControlOwnerCommand.cocSetNavigateInfo, param);
			}
			// The param is freed on every path, after the owner has used it.
			param.Free();
		}
		internal void WriteSRUData(TStream Stream)
		{
			if (FSru != null)
			{
				FSru.WriteSRUData(Stream);
			}
		}
		internal string GetWinRunnerFieldName()
		{
			return FieldName;
		}
		internal void SetWinRunnerFieldName(string Value)
		{
		}
		/// <summary>
		/// Applies the style to Font and resizes, because caption metrics depend on the font.
		/// </summary>
		internal void SetTextStyle(TTextStyle ATextStyle)
		{
			FTextStyle = ATextStyle;
			CtlType.Units.CtlType.SetStyleFormat(Font, FTextStyle);
			AdjustBounds();
		}
		/// <summary>
		/// Unscaled glyph size: 13 pixels for the 3D and flat looks, and 0 for any other look.
		/// </summary>
		internal int BoxWidth()
		{
			int Result;
			if (EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.MetaClass.Instance).FieldLook == BelvaLin.TVifFieldLook.vfl3D)
			{
				Result = 13;
			}
			else if (EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.MetaClass.Instance).FieldLook == BelvaLin.TVifFieldLook.vflFlat)
			{
				Result = 13;
			}
			else
			{
				Result = 0;
			}
			return Result;
		}
		/// <summary>
		/// Asks the owner for the shared toggle flyweight. The request param is freed in finally,
		/// even if the command throws. It needs FControlOwner from DoInitControl.
		/// </summary>
		internal TWinControl GetFlyWeight()
		{
			TWinControl Result;
			TGetFlyWeightParam param = new TGetFlyWeightParam(TFlyWeightType.fwToggle);
			try
			{
				FControlOwner.DoCommand(TControlOwnerCommand.cocGetFlyWeight, param);
				Result = (TWinControl)param.FlyWeight;
			}
			finally
			{
				param.Free();
			}
			return Result;
		}
		/// <summary>
		/// Dispatcher for owner and grid commands. It returns false except for dccRedraw
		/// (DoRedraw's answer) and dccIsEnabled. Unknown commands are ignored. Param must be of the
		/// type each case casts to, or the cast throws.
		/// </summary>
		internal bool DoCommand(TDelfControlCommand aCommand, object Param)
		{
			bool Result;
			Result = false;
			switch(aCommand)
			{
				case TDelfControlCommand.dccActivateControl:
					DoActivateControl( (TActivateControlParam)(Param));
					break;
				case TDelfControlCommand.dccInitControl:
					DoInitControl( (TInitControlParam)(Param));
					break;
				case TDelfControlCommand.dccDeactivateControl:
					DoDeactivateControl();
					break;
				case TDelfControlCommand.dccGetFieldHint:
					((TStringObject)(Param)).Value = FFSHHint;
					break;
				case TDelfControlCommand.dccGetSrukod:
					((TIntegerObject)(Param)).Value = FSru.SRUCode;
					break;
				// Reloads Checked from the bridge's value flag.
				case TDelfControlCommand.dccFeRedraw:
					set_Checked(GetDataChecked());
					break;
				case TDelfControlCommand.dccRedraw:
					Result =( DoRedraw( (TRedrawParam)(Param)));
					break;
				case TDelfControlCommand.dccFeSetFieldVisible:
				case TDelfControlCommand.dccFeSetFieldEnabled:
				case TDelfControlCommand.dccUpdateNavigateInfo:
					UpdateState();
					break;
				case TDelfControlCommand.dccShowFieldInfo:
					SetCtrlFOn(((TBooleanObject)(Param)).Value);
					break;
				case TDelfControlCommand.dccShowFieldNote:
					// With the DC engine, a field-note request only shows an information message;
					// otherwise it does nothing.
					if (FDelfViewBridge.UsesDcEngine())
					{
						CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(TErrMsgKind.ekInformation,3505,Borland.Delphi.Units.System.LoadResString(typeof(DelfModelManagerStrings.Units.DelfModelManagerStrings), "DelfModelManagerStrings:NoFieldNotesForCheckBoxStr"),"","");
					}
					break;
				case TDelfControlCommand.dccIsEnabled:
					Result = Enabled;
					break;
				case TDelfControlCommand.dccInsertKey:
					Navigate(TNavigateDirection.ngInsert);
					break;
				case TDelfControlCommand.dccDeleteKey:
					Navigate(TNavigateDirection.ngDelete);
					break;
			}
			return Result;
		}
		/// <summary>
		/// Explicit interface members forward to the internal implementations.
		/// </summary>
		bool IDelfControl.DoCommand(TDelfControlCommand aCommand, object Param)
		{
			return DoCommand(aCommand, Param);
		}
		internal object GetInstance()
		{
			return this;
		}
		object IDelfControl.GetInstance()
		{
			return GetInstance();
		}
		internal int GetFieldNo()
		{
			return (CtlType.Units.CtlType.GetFieldNoFromFieldName(FieldName,0));
		}
		int IDelfControl.GetFieldNo()
		{
			return GetFieldNo();
		}
		/// <summary>
		/// Takes focus. It records the focused row (selected grid row plus one, so row 0 becomes 1
		/// and 0 means "not in a grid"), attaches the flyweight, marks the control active, selects
		/// the field in the bridge, and returns the flyweight as the control to focus.
		/// </summary>
		internal void DoActivateControl(TActivateControlParam Param)
		{
			TToggleFlyWeight FlyWeight = null;
			TIntegerObject CurrentRow = null;
			if (InsideEndless)
			{
				CurrentRow = new TIntegerObject(0);
				((IDelfControl)Parent.Parent).DoCommand(TDelfControlCommand.dccGetSelectedEndlessRow, CurrentRow);
				FFocusedRow =(ushort)( CurrentRow.Value + 1);
				CurrentRow.Free();
			}
			else
			{
				FFocusedRow = 0;
			}
			FlyWeight = (TToggleFlyWeight)GetFlyWeight();
			FlyWeight.Activate(this);
			FIsActive = true;
			uint fieldNo =(uint)( CtlType.Units.CtlType.GetFieldNoFromFieldName(FieldName,0));
			// Writes FFocusedRow into the Y part of the field number passed to SelectField.
			MelneDex.TFieldNoRec.SetY(ref fieldNo, FFocusedRow);
			FDelfViewBridge.SelectField(GetControlHandle(ValueAddress),fieldNo);
			Color = EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.MetaClass.Instance).ColorMap.FieldFocused;
			// Focus goes to the shared flyweight, not to this control.
			Param.ControlToFocus = FlyWeight;
		}
		/// <summary>
		/// Wires the owner, bridge and template handle, then pushes navigate info. ReadOnly can
		/// only be switched on here by a read-only form, never off. Outside a grid, State and
		/// BoolText are loaded from data; inside one, DrawFrame loads them per row.
		/// </summary>
		internal void DoInitControl(TInitControlParam Param)
		{
			FControlOwner = Param.ControlOwner;
			FDelfViewBridge = Param.DelfViewBridge;
			FControlHandle = FDelfViewBridge.GetControlHandle((ushort)CtlType.Units.CtlType.GetFieldNoFromFieldName(FieldName,0));
			if (!FReadOnly)
			{
				FReadOnly = FDelfViewBridge.GetFormReadOnly();
			}
			UpdateState();
			if (!InsideEndless)
			{
				if (GetDataChecked())
				{
					State = TCheckBoxState.cbChecked;
				}
				else
				{
					State = TCheckBoxState.cbUnchecked;
				}
				FBoolText = CtlToggl.Units.CtlToggl.CheckText[(sbyte)((get_Checked() ? 1 : 0))];
				Cursor = TCursor.crArrow;
				Invalidate();
			}
		}
		/// <summary>
		/// Releases the flyweight and restores the enabled colour.
		/// </summary>
		internal void DoDeactivateControl()
		{
			TToggleFlyWeight FlyWeight = null;
			FlyWeight = (TToggleFlyWeight)(GetFlyWeight());
			FlyWeight.Deactivate();
			FIsActive = false;
			Color = EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.MetaClass.Instance).ColorMap.Enabled;
		}
		/// <summary>
		/// Handles a data change for the attribute in the message's BinPath. Inside a grid, changes
		/// to this field's value, enabled or visible addresses go to the grid with ColumnNo and
		/// count as handled even when hidden; other attributes are delegated to the grid. Outside,
		/// value changes set State from the first data entry, and enabled or visible changes rerun
		/// UpdateState.
		/// </summary>
		internal bool DoRedraw(TRedrawParam Param)
		{
			int Attribute = 0;
			bool Result = false;
			Attribute = Param.BinMsgArgObj.BinPath.Attribute;
			if (InsideEndless)
			{
				if (Attribute == FValueAddress || Attribute == FEnabledAddress || Attribute == FVisibleAddress)
				{
					if (!HiddenInEndless)
					{
						TRedrawEndlessFieldParam param1 = new TRedrawEndlessFieldParam(Param, ColumnNo);
						IDelfControl param = (IDelfControl)Parent.Parent;
						param.DoCommand(TDelfControlCommand.dccRedrawEndlessField, param1);
						param1.Free();
					}
					Result = true;
				}
				else
				{
					Result =( ((IDelfControl)Parent.Parent).DoCommand(TDelfControlCommand.dccRedraw, Param));
				}
			}
			else if (Attribute == ValueAddress)
			{
				if ((bool)Param.BinMsgArgObj.BinDataList[0].Value.VBoolean != false)
				{
					State = TCheckBoxState.cbChecked;
				}
				else
				{
					State = TCheckBoxState.cbUnchecked;
				}
				Invalidate();
				Result = true;
			}
			else if (Attribute == FEnabledAddress || Attribute == FVisibleAddress)
			{
				UpdateState();
				Result = true;
			}
			return Result;
		}
		/// <summary>
		/// Recomputes FBoxSize, the control's size and FBoxOffset from kind, scale, texts and
		/// caption. Without a parent it borrows the screen DC, so text can be measured, and
		/// releases it at the end.
		/// </summary>
		protected internal override void AdjustBounds()
		{
			int Extra = 0;
			System.IntPtr DC;
			DC = System.IntPtr.Zero;
			TSize sz1 = new TSize(), sz2 = new TSize();
			int Cap = 0;
			if (Parent == null)
			{
				DC = Borland.Vcl.Units.Windows.GetDC(System.IntPtr.Zero);
				Canvas.Handle = DC;
			}
			FBoxOffset = 0;
			switch(FKind)
			{
				case TToggleKind.tkCheck:
				case TToggleKind.tkRadio:
				case TToggleKind.tkTip:
					// Glyph kinds get a square box of BoxWidth scaled, for example 13 at scale 150
					// gives 20.
					FBoxSize.cx = Borland.Vcl.Units.Windows.MulDiv(BoxWidth(), FScaleFactor, 100);
					FBoxSize.cy = FBoxSize.cx;
					break;
				case TToggleKind.tkCustomText:
				case TToggleKind.tkYesNo:
				case TToggleKind.tkTaxCheck:
					CtlType.Units.CtlType.SetStyleFormat(Canvas.Font, CustomTextStyle);
					Canvas.Font.Height = Borland.Vcl.Units.Windows.MulDiv(Canvas.Font.Height, FScaleFactor, 100);
					// Text kinds measure both texts; an empty text counts as width 0. The box
					// takes the wider one plus padding.
					if (DelphiToCSharp.Length(FTrueText) > 0)
					{
						Borland.Vcl.Units.Windows.GetTextExtentPoint(Canvas.Handle,FTrueText, DelphiToCSharp.Length(FTrueText),out sz1);
					}
					else
					{
						sz1.cx = 0;
					}
					if (DelphiToCSharp.Length(FFalseText) > 0)
					{
						Borland.Vcl.Units.Windows.GetTextExtentPoint(Canvas.Handle,FFalseText,DelphiToCSharp.Length(FFalseText),out sz2);
					}
					else
					{
						sz2.cx = 0;
					}
					if (sz1.cx > sz2.cx)
					{
						FBoxSize.cx = sz1.cx;
					}
					else
					{
						FBoxSize.cx = sz2.cx;
					}
					// Height comes from the true text only, and stays 0 when that text is empty.
					// For example, a 20x15 true text in the 3D look at scale 100 gives a 26x19
					// box.
					FBoxSize.cy = sz1.cy;
					if (EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.MetaClass.Instance).FieldLook.Equals(BelvaLin.TVifFieldLook.vfl3D))
					{
						if (FScaleFactor >= 100)
						{
							FBoxSize.cy = FBoxSize.cy + 4;
						}
						else
						{
							FBoxSize.cy = FBoxSize.cy + 6;
						}
					}
					else if (InsideEndless)
					{
						FBoxSize.cy = FBoxSize.cy + 2;
					}
					else
					{
						FBoxSize.cy = FBoxSize.cy + 5;
					}
					if (EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.MetaClass.Instance).FieldLook.Equals(BelvaLin.TVifFieldLook.vfl3D))
					{
						FBoxSize.cx = FBoxSize.cx + 6;
					}
					else
					{
						FBoxSize.cx = FBoxSize.cx + 4;
					}
					break;
			}
			// While streaming, only the box size is computed; the control's own Width and Height
			// are left alone.
			if ((Borland.Vcl.TComponentHelper.get_ComponentState(this) & TComponentState.csReading) == 0)
			{
				Height = FBoxSize.cy;
				Width = FBoxSize.cx;
				if (DelphiToCSharp.Length(Caption) > 0)
				{
					CtlType.Units.CtlType.SetStyleFormat(Canvas.Font, TextStyle);
					if (FScaleFactor != 100)
					{
						Canvas.Font.Height = Borland.Vcl.Units.Windows.MulDiv(Canvas.Font.Height, FScaleFactor, 100);
						// Extra is the caption width rescaled. With CaptionWidth 60 at scale 150,
						// Extra is 90, so a right-justified control's Left grows by 30.
						Extra =Borland.Vcl.Units.Windows.MulDiv(CaptionWidth(), FScaleFactor, 100);
						if (FAlignment == TLeftRight.taRightJustify)
						{
							Left -= CaptionWidth() - Extra;
						}
					}
					Width = Width + CaptionWidth();
					Cap = Canvas.TextHeight(Caption);
					if (Cap > FBoxSize.cy)
					{
						Height = Cap;
					}
					if (Height < FBoxSize.cy)
					{
						FBoxOffset = 0;
					}
					else
					{
						// Centres the box and rounds an odd gap down the box's side: a height of
						// 20 with a 13-pixel box gives 3 + 1 = 4.
						FBoxOffset = ( Height - FBoxSize.cy) / 2 + ( Height - FBoxSize.cy) % 2;
					}
				}
			}
			if (Parent == null)
			{
				Canvas.Handle = System.IntPtr.Zero;
				Borland.Vcl.Units.Windows.ReleaseDC(System.IntPtr.Zero, DC);
			}
		}
		/// <summary>
		/// Stores the multiplier M as the scale percentage that every MulDiv in this class divides
		/// by 100, then resizes.
		/// </summary>
		protected internal override void ChangeScale(int M, int D)
		{
			base.ChangeScale(M, D);
			FScaleFactor = M;
			AdjustBounds();
		}
		/// <summary>
		/// Registers "SRUData" only when an SRU object exists, and writes it only when its SRUCode
		/// is above 0.
		/// </summary>
		protected internal override void DefineProperties(TFiler Filer)
		{
			base.DefineProperties(Filer);
			if (FSru != null)
			{
				Filer.DefineBinaryProperty("SRUData", new TStreamProc(ReadSRUData), new TStreamProc(WriteSRUData), (FSru.SRUCode > 0));
			}
		}
		/// <summary>
		/// Paints the box for row 0, which matches FFocusedRow outside a grid, then the caption in
		/// on-screen colours.
		/// </summary>
		protected internal override void Paint()
		{
			DrawFrame(Canvas, GetClientRect(), 0);
			DrawCaption(Canvas, GetClientRect(), false);
		}
		/// <summary>
		/// Clears Text when it equals Name, then sizes the control for the loaded properties.
		/// </summary>
		protected internal override void Loaded()
		{
			base.Loaded();
			if (DelphiToCSharp.EqualsStr(Text,Name))
			{
				Text = "";
			}
			AdjustBounds();
		}
		/// <summary>
		/// While loading, a name is accepted only if the control has none yet, so later streamed
		/// names do not replace it.
		/// </summary>
		protected internal override void SetName(string Value)
		{
			if ((Borland.Vcl.TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0 || DelphiToCSharp.EqualsStr(Name, ""))
			{
				base.SetName(Value);
			}
		}
		/// <summary>
		/// Reads flag bit 2 at EnabledAddress when that address is set or the bridge is not the DC
		/// engine. It falls back to Enabled when there is no bridge or no address.
		/// </summary>
		protected internal bool GetAttrEnabled()
		{
			bool Result;
			if (FDelfViewBridge != null)
			{
				if (FEnabledAddress > 0 || !FDelfViewBridge.UsesDcEngine())
				{
					Result =FDelfViewBridge.FlagOn(GetControlHandle(EnabledAddress),2);
				}
                else
                {
                    Result = Enabled;
                }
            }
			else
			{
				Result = Enabled;
			}
			return Result;
		}
		/// <summary>
		/// Reads flag bit 4 at VisibleAddress under the same conditions; otherwise it falls back to
		/// Visible.
		/// </summary>
		protected internal bool GetAttrVisible()
		{
			bool Result;
			if (FDelfViewBridge != null)
			{
				if (FVisibleAddress > 0 || !FDelfViewBridge.UsesDcEngine())
				{
					Result = FDelfViewBridge.FlagOn( GetControlHandle( VisibleAddress) ,4);
				}
                else
                {
                    Result = Visible;
                }
            }
			else
			{
				Result = Visible;
			}
			return Result;
		}
		/// <summary>
		/// An inactive control first asks the owner for focus. If that activates it during the
		/// command, the same click then toggles. Read-only controls never toggle. In a grid, the
		/// flyweight handles the click; otherwise Checked flips and the field is processed.
		/// </summary>
		protected internal override void Click()
		{
			TToggleFlyWeight FlyWeight = null;
			TAskForFocusParam Param = null;
			if (!FReadOnly)
			{
				FlyWeight =(TToggleFlyWeight)( GetFlyWeight());
			}
			else
			{
				FlyWeight = null;
			}
			if (!FIsActive)
			{
				Param = new TAskForFocusParam(this,(uint)CtlType.Units.CtlType.GetFieldNoFromFieldName(FieldName,0));
				FControlOwner.DoCommand(TControlOwnerCommand.cocAskForFocus, Param);
				Param.Free();
			}
			if (FIsActive && !FReadOnly)
			{
				if (InsideEndless && FlyWeight != null)
				{
					FlyWeight.Clicked(this);
				}
				else
				{
					set_Checked(!get_Checked());
					ProcessField();
				}
			}
		}
		protected internal override bool GetInsideEndless()
		{
			return FInsideEndLess;
		}
		protected internal override void SetInsideEndless(bool Value)
		{
			FInsideEndLess = Value;
		}
		#region Public

		/// <summary>
		/// TToggleCtrl constructor
		/// </summary>
		/// <param name="AnOwner">TComponent</param>
		public TToggleCtrl(Component AnOwner):
			base(AnOwner)
		{
			// FScaleFactor is set before SetTextStyle because SetTextStyle calls AdjustBounds,
			// which scales by it. The default texts match what SetKind gives the check kind.
			SRU = new TSRUCtrl();
			Color = EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.MetaClass.Instance).ColorMap.Enabled;
			FBoxSize.cx = BoxWidth();
			FBoxSize.cy = BoxWidth();
			FScaleFactor = 100;
			Height = BoxWidth();
			Width = BoxWidth();
			SetTextStyle(TTextStyle.tsNormal);
			CustomTextStyle = TTextStyle.tsNormal;
			FIsActive = false;
			FFalseText = "";
			FTrueText = "X";
			FBoolText = CtlToggl.Units.CtlToggl.CheckText[0];
			Tag = 24;
			ShowHint = true;
			FSaveHint = "";
			FValueAddress = 0;
			FEnabledAddress = 0;
			FVisibleAddress = 0;
			FCurrentRowAddress = 0;
			FColorEnabled = EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.MetaClass.Instance).ColorMap.Enabled;
			FColorDisabled = EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.MetaClass.Instance).ColorMap.Disabled;
		}
		/// <summary>
		/// Destroy
		/// </summary>
		public override void Destroy()
		{
			// Disposed_ makes repeated calls do nothing. SRU is freed before the base destructor
			// runs.
			if (!Disposed_)
			{
				SRU.Free();
				FControlHandle = null;
				base.Destroy();
				Disposed_ = true;
			}
		}
		/// <summary>
		/// DoClick
		/// </summary>
		public void DoClick()
		{
			Click();
		}
		/// <summary>
		/// DelEndlessRow
		/// </summary>
		public void DelEndlessRow()
		{
			set_Checked(false);
			FDelfViewBridge.ProcessField((uint)CtlType.Units.CtlType.GetFieldNoFromFieldName(FieldName,0));
		}
		/// <summary>
		/// DrawFrame
		/// </summary>
		/// <param name="ACanvas">TCanvas</param>
		/// <param name="Rect">TRect</param>
		/// <param name="Row">int</param>
		public void DrawFrame(TCanvas ACanvas, TRect Rect, int Row)
		{
			TVifButtonStates ButtonStates = 0;
			TBrush OrgBrush = null;
			TFont OrgFont = null;
			int GlifType = 0;
			if (InsideEndless)
			{
				OrgBrush = new TBrush();
				OrgBrush.Assign(ACanvas.Brush);
				OrgFont = new TFont();
				OrgFont.Assign(ACanvas.Font);
				if (FDelfViewBridge != null)
				{
					SetCheckedExt( GetDataChecked(),true);
				}
				Rect.Top = Rect.Top + System.Math.Max(0, (Rect.Bottom - Rect.Top - FBoxSize.cy) / 2);
			}
			else
			{
				Rect.Top = FBoxOffset;
			}
			Rect.Bottom = FBoxSize.cy + Rect.Top;
			if (FAlignment == 0)
			{
				Rect.Right = Rect.Left + FBoxSize.cx;
			}
			else
			{
				Rect.Left = Rect.Right - FBoxSize.cx;
			}
			ButtonStates = 0;
			// Disabled rendering follows the data-driven enabled flag, not the control's Enabled.
			if (!GetAttrEnabled())
			{
				ButtonStates = TVifButtonStates.vbsDisabled;
			}
			if (State == TCheckBoxState.cbChecked)
			{
				ButtonStates = ButtonStates | TVifButtonStates.vbsChecked;
			}
			if (FIsActive)
			{
				ButtonStates = ButtonStates | TVifButtonStates.vbsActive;
			}
			// Only the row equal to FFocusedRow gets the focused-row state while active.
			if (FFocusedRow == Row && FIsActive)
			{
				ButtonStates = ButtonStates | TVifButtonStates.vbsFocusedRow;
			}
			switch(FKind)
			{
				case TToggleKind.tkCheck:
					GlifType = 3;
					break;
				case TToggleKind.tkRadio:
					GlifType = 4;
					break;
				case TToggleKind.tkTip:
					GlifType = 5;
					break;
				default:
					GlifType = 0;
					break;
			}
			// PaintToggleCtrl takes Rect by ref, so the text drawn next uses the rectangle as it
			// returns.
			EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.MetaClass.Instance).VisualStyle.PaintToggleCtrl(ACanvas,ref Rect,GlifType,ButtonStates);
			if (FKind != TToggleKind.tkCheck && FKind != TToggleKind.tkRadio && FKind != TToggleKind.tkTip)
			{
				DrawFrameText(ACanvas, Rect, Row);
			}
			if (InsideEndless)
			{
				// Restores the caller's brush and font, so painting one row does not leak styles
				// into the next.
				ACanvas.Brush.Assign(OrgBrush);
				ACanvas.Font.Assign(OrgFont);
				OrgBrush.Free();
				OrgFont.Free();
			}
		}
		/// <summary>
		/// GetDelfProperties
		/// </summary>
		/// <param name="DelfPropList">TStringList</param>
		public void GetDelfProperties(TStringList DelfPropList)
		{
			// Returns an empty list.
			DelfPropList.Clear();
		}
		/// <summary>
		/// Navigate
		/// </summary>
		/// <param name="NavigateDirection">TNavigateDirection</param>
		public void Navigate(TNavigateDirection NavigateDirection)
		{
            if (InsideEndless)
            {
                TDelfControlCommandQueue.Post((IDelfControl)this.Parent.Parent, TDelfControlCommand.dccNavigateEndless, new TNavigateEndlessParam((ushort)(CtlType.Units.CtlType.GetFieldNoFromFieldName(FieldName, 0)), NavigateDirection));
            }
            else
            {
                TControlOwnerCommandQueue.Post(FControlOwner, TControlOwnerCommand.cocNavigate, new TNavigateParam((ushort)(CtlType.Units.CtlType.GetFieldNoFromFieldName(FieldName, 0)), NavigateDirection));
            }
		}
		/// <summary>
		/// ProcessField
		/// </summary>
		public void ProcessField()
		{
			// Does nothing before DoInitControl has supplied a bridge.
			if (FDelfViewBridge != null)
			{
				FDelfViewBridge.ProcessField((uint)CtlType.Units.CtlType.GetFieldNoFromFieldName(FieldName,0));
			}
		}
		/// <summary>
		/// CaptionWidth
		/// </summary>
		/// <returns>int</returns>
		public int CaptionWidth()
		{
			int Result;
			// Measures with the canvas's current font, so callers set the caption font first, as
			// AdjustBounds does.
			Result = Canvas.TextWidth(Caption) + CtlToggl.Units.CtlToggl.CaptionSpacing();
			return Result;
		}
		/// <summary>
		/// ColumnNo
		/// </summary>
		[Browsable(false)]
		public byte ColumnNo
		{
			get
			{
				return FColumnNo;
			}
			set
			{
				FColumnNo = value;
			}
		}
		/// <summary>
		/// HiddenInEndless
		/// </summary>
		[Browsable(false)]
		public bool HiddenInEndless
		{
			get
			{
				return FHiddenInEndless;
			}
			set
			{
				FHiddenInEndless = value;
			}
		}
		/// <summary>
		/// ControlHandle
		/// </summary>
		[Browsable(false)]
		public IControlDataHandle ControlHandle
		{
			get
			{
				return FControlHandle;
			}
		}
		/// <summary>
		/// Font
		/// </summary>
		public TFont get_Font()
		{
			return Font;
		}
		public void set_Font(TFont Value)
		{
			Font = Value;
		}
        public bool stored_Font()
        {
            return base.stored_Font();
        }
		/// <summary>
		/// Group
		/// </summary>
		[Browsable(false)]
		public Component Group
		{
			get
			{
				return FGroup;
			}
			set
			{
				FGroup = value;
			}
		}
		/// <summary>
		/// SruIdent
		/// </summary>
		[Browsable(false)]
		public string SruIdent
		{
			get
			{
				return GetSruIdent();
			}
		}
		/// <summary>
		/// AttrEnabled
		/// </summary>
		[Browsable(false)]
		public bool AttrEnabled
		{
			get
			{
				return GetAttrEnabled();
			}
		}
		/// <summary>
		/// AttrVisible
		/// </summary>
		[Browsable(false)]
		public bool AttrVisible
		{
			get
			{
				return GetAttrVisible();
			}
		}
		/// <summary>
		/// DelfViewBridge
		/// </summary>
		[Browsable(false)]
		public IDelfViewBridge DelfViewBridge
		{
			get
			{
				return FDelfViewBridge;
			}
		}

		public string GetIdent()
		{
			return FieldName;
		}

		/// <summary>
		/// Fills PropList with the names of the editable properties, after clearing it.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4)]
		public static void GetProperties(TToggleCtrl.MetaClass Self, TStringList PropList)
		{
			PropList.Clear();
			PropList.Add("AllowGray");
			PropList.Add("BoolText");
			PropList.Add("Caption");
			PropList.Add("Checked");
			PropList.Add("Comment");
			PropList.Add("Enabled");
			PropList.Add("FalseText");
			PropList.Add("Formula");
			PropList.Add("Params");
			PropList.Add("LongIdent");
			PropList.Add("ReadOnly");
			PropList.Add("Template");
			PropList.Add("TrueText");
			PropList.Add("Visible");
		}

		/// <summary>
		/// Fills Properties with the two names a template may set, after clearing it.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4)]
		public static void GetTemplateProperties(TToggleCtrl.MetaClass Self, TStringList Properties)
		{
			Properties.Clear();
			Properties.Add("Enabled");
			Properties.Add("ReadOnly");
		}

		public void SetGroup(Component AGroup)
		{
			FGroup = AGroup;
		}
		#endregion

		#region Properties

		/// <summary>
		/// Alignment
		/// </summary>
		[DefaultValue((short)(0))]
		[Browsable(true)]
		public TLeftRight Alignment
		{
			get
			{
				return FAlignment;
			}
			set
			{
				SetAlignment(value);
			}
		}
		/// <summary>
		/// AllowGrayed
		/// </summary>
		[DefaultValue((short)(0))]
		[Browsable(true)]
		public bool AllowGrayed
		{
			get
			{
				return FAllowGrayed;
			}
			set
			{
				FAllowGrayed = value;
			}
		}
		/// <summary>
		/// Caption
		/// </summary>
		public string get_Caption()
		{
			return Caption;
		}
		public void set_Caption(string Value)
		{
			Caption = Value;
		}
		public bool stored_Caption()
		{
			return base.stored_Caption();
		}
		/// <summary>
		/// Checked
		/// </summary>
		public bool get_Checked()
		{
			return GetChecked();
		}
		public void set_Checked(bool Value)
		{
			SetChecked(Value);
		}
		/// <summary>
		/// Checked is not streamed; its value comes from the bridge at init and redraw.
		/// </summary>
		public bool stored_Checked()
		{
			return false;
		}
		/// <summary>
		/// QQField
		/// </summary>
		[Browsable(true)]
		public bool QQField
		{
			get
			{
				return FQQField;
			}
			set
			{
				FQQField = value;
			}
		}
		/// <summary>
		/// Lift
		/// </summary>
		[Browsable(true)]
		public bool Lift
		{
			get
			{
				return FLift;
			}
			set
			{
				FLift = value;
			}
		}
		/// <summary>
		/// QExport
		/// </summary>
		[Browsable(true)]
		public bool QExport
		{
			get
			{
				return FQExport;
			}
			set
			{
				FQExport = value;
			}
		}
		/// <summary>
		/// FSHHint
		/// </summary>
		[Browsable(true)]
		public string FSHHint
		{
			get
			{
				return FFSHHint;
			}
			set
			{
				FFSHHint = value;
			}
		}
		/// <summary>
		/// Enabled
		/// </summary>
		public bool get_Enabled()
		{
			return Enabled;
		}
		public void set_Enabled(bool Value)
		{
			Enabled = Value;
		}
		public bool stored_Enabled()
		{
			return base.stored_Enabled();
		}
		/// <summary>
		/// EnterOrder
		/// </summary>
		[Browsable(true)]
		public uint EnterOrder
		{
			get
			{
				return FEnterOrder;
			}
			set
			{
				FEnterOrder = value;
			}
		}
		/// <summary>
		/// FalseText
		/// </summary>
		[Browsable(true)]
		public string FalseText
		{
			get
			{
				return FFalseText;
			}
			set
			{
				SetFalseText(value);
			}
		}
		/// <summary>
		/// WinRunnerFieldName
		/// </summary>
		public string get_WinRunnerFieldName()
		{
			return GetWinRunnerFieldName();
		}
		public void set_WinRunnerFieldName(string Value)
		{
			SetWinRunnerFieldName(Value);
		}
		public bool stored_WinRunnerFieldName()
		{
			return false;
		}
		/// <summary>
		/// LongIdent
		/// </summary>
		[Browsable(true)]
		public string LongIdent
		{
			get
			{
				return FLongIdent;
			}
			set
			{
				FLongIdent = value;
			}
		}
		/// <summary>
		/// Kind
		/// </summary>
		[Browsable(true)]
		public TToggleKind Kind
		{
			get
			{
				return FKind;
			}
			set
			{
				SetKind(value);
			}
		}
		/// <summary>
		/// ReadOnly
		/// </summary>
		[DefaultValue((short)(0))]
		[Browsable(true)]
		public bool ReadOnly
		{
			get
			{
				return FReadOnly;
			}
			set
			{
				FReadOnly = value;
			}
		}
		/// <summary>
		/// SRU
		/// </summary>
		[Browsable(true)]
		public TSRUCtrl SRU
		{
			get
			{
				return FSru;
			}
			set
			{
				FSru = value;
			}
		}
		/// <summary>
		/// SRUCode
		/// </summary>
		[Browsable(true)]
		public string SRUCode
		{
			get
			{
				return FSruCode;
			}
			set
			{
				FSruCode = value;
			}
		}
		/// <summary>
		/// State
		/// </summary>
		[DefaultValue((short)(0))]
		[Browsable(true)]
		public TCheckBoxState State
		{
			get
			{
				return FState;
			}
			set
			{
				SetState(value);
			}
		}
		/// <summary>
		/// TabStop
		/// </summary>
		[DefaultValue((short)(0))]
		[Browsable(true)]
		public bool TabStop
		{
			get
			{
				return FTabStop;
			}
			set
			{
				FTabStop = value;
			}
		}
		/// <summary>
		/// Tag
		/// </summary>
		[Browsable(true)]
		public object Tag
		{
			get
			{
				return base.Tag;
			}
			set
			{
				// Stores the value as an int through Convert.ToInt32, which throws for values it
				// cannot convert.
				base.Tag = global::System.Convert.ToInt32(value);
			}
		}
		/// <summary>
		/// Template
		/// </summary>
		[Browsable(true)]
		public string Template
		{
			get
			{
				return FTemplate;
			}
			set
			{
				FTemplate = value;
			}
		}
		/// <summary>
		/// TrueText
		/// </summary>
		[Browsable(true)]
		public string TrueText
		{
			get
			{
				return FTrueText;
			}
			set
			{
				SetTrueText(value);
			}
		}
		/// <summary>
		/// Visible
		/// </summary>
		public bool get_Visible()
		{
			return Visible;
		}
		public void set_Visible(bool Value)
		{
			Visible = Value;
		}
		public bool stored_Visible()
		{
			return base.stored_Visible();
		}
		/// <summary>
		/// AltinnPath
		/// </summary>
		[Browsable(true)]
		public string AltinnPath
		{
			get
			{
				return FAltinnPath;
			}
			set
			{
				FAltinnPath = value;
			}
		}
		/// <summary>
		/// TextStyle
		/// </summary>
		[DefaultValue((short)(6))]
		[Browsable(true)]
		public TTextStyle TextStyle
		{
			get
			{
				return FTextStyle;
			}
			set
			{
				SetTextStyle(value);
			}
		}
		/// <summary>
		/// CustomTextStyle
		/// </summary>
		[DefaultValue((short)(6))]
		[Browsable(true)]
		public TTextStyle CustomTextStyle
		{
			get
			{
				return FCustomTextStyle;
			}
			set
			{
				FCustomTextStyle = value;
			}
		}
		/// <summary>
		/// ColorEnabled
		/// </summary>
		[Browsable(true)]
		public TColor ColorEnabled
		{
			get
			{
				return FColorEnabled;
			}
			set
			{
				FColorEnabled = value;
			}
		}
		/// <summary>
		/// ColorDisabled
		/// </summary>
		[Browsable(true)]
		public TColor ColorDisabled
		{
			get
			{
				return FColorDisabled;
			}
			set
			{
				FColorDisabled = value;
			}
		}
		/// <summary>
		/// BoolText
		/// </summary>
		public string get_BoolText()
		{
			return FBoolText;
		}
		public void set_BoolText(string Value)
		{
			SetBoolText(Value);
		}
        /// <summary>
        /// BoolText is derived from Checked, so it is not streamed.
        /// </summary>
        public bool stored_BoolText()
        {
            return false;
        }
        /// <summary>
		/// ValueAddress
		/// </summary>
		[DefaultValue(0)]
		[Browsable(true)]
		public int ValueAddress
		{
			get
			{
				return FValueAddress;
			}
			set
			{
				FValueAddress = value;
			}
		}
		/// <summary>
		/// EnabledAddress
		/// </summary>
		[DefaultValue(0)]
		[Browsable(true)]
		public int EnabledAddress
		{
			get
			{
				return FEnabledAddress;
			}
			set
			{
				FEnabledAddress = value;
			}
		}
		/// <summary>
		/// VisibleAddress
		/// </summary>
		[DefaultValue(0)]
		[Browsable(true)]
		public int VisibleAddress
		{
			get
			{
				return FVisibleAddress;
			}
			set
			{
				FVisibleAddress = value;
			}
		}
		/// <summary>
		/// CurrentRowAddress
		/// </summary>
		[DefaultValue(0)]
		[Browsable(true)]
		public int CurrentRowAddress
		{
			get
			{
				return FCurrentRowAddress;
			}
			set
			{
				FCurrentRowAddress = value;
			}
		}
        #endregion
	}
}
