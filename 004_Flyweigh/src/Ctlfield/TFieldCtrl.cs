/*
 * Draws a form data field and binds it to values held behind an IDelfViewBridge. Keyboard editing
 * is not done by the control itself: a shared field or combo flyweight, lent by the control owner
 * through GetFlyWeight, is attached while the control is active. DoInitControl must run first,
 * because it stores the owner, the bridge and the base data handle that GetControlHandle clones
 * for each attribute address. GetData reads and formats the stored value by Kind and by whether
 * the bridge uses the DC engine, and SetData parses Text back, stores it and ends with
 * ProcessField. DoCommand routes owner commands to activation, deactivation, redraw and state
 * updates, and fields inside an endless list send row lookups, redraws and navigation through
 * their grandparent control.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using CompRtti;
using ControlOwnerCommandParams;
using ControlOwnerUnit;
using CtlEndl;
using CtlPanelUnit;
using CtlParentField;
using CtlSru;
using CtlType;
using TFieldKind = CtlType.TFieldKind;
using DelfAttributesUnit;
using DelfControlCommandParams;
using DelfControlUnit;
using DelfEncodedUnit;
using RalveRio;
using DelfFormattingUnit;
using MelneDex;
using DelfModelManagerUtilsUnit;
using DelfTypesUnit;
using DelfViewBridgeUnit;
using DragDropUnit;
using FieldNoteListUnit;
using FieldNotesTypes;
using Flyweigh;
using CYVEVIADateUnit;
using CYVEVIAMessagesUnit;
using SimpleObjects;
using SSNNumberUnit;
using EvdeVel;
using BelvaLin;
using TCtlTypeGlobals = CtlType.Units.CtlType;

namespace Ctlfield
{
    [TUnitName("Ctlfield")]
    public partial class TFieldCtrl : TParentFieldCtrl, IDelfControl
    {
        /// <summary>
        /// Index of the date rule used to format and parse dates through TDateRules. The
        /// constructor sets 3, and every use narrows it to a byte or ushort without a range check.
        /// </summary>
        internal uint FDateRuleUsed;
        /// <summary>
        /// Raw SSN rule index. Readers go through GetSSNRuleUsed, which replaces any value outside
        /// 1..NoOfRules with 1.
        /// </summary>
        internal uint FSSNRuleUsed;
        internal bool FUseSelectionButton;
        internal TSelectionKinds FSelectionListKind;
        /// <summary>
        /// The eight *Address fields are attribute addresses inside the bridge's data.
        /// GetControlHandle clones the base handle with one of them, and DoRedraw compares an
        /// incoming BinPath.Attribute against them to work out what changed. They start at 0, and
        /// several readers treat only values above 0 as configured.
        /// </summary>
        internal int FValueAddress;
        internal int FEnabledAddress;
        internal int FReadOnlyAddress;
        internal int FVisibleAddress;
        internal int FZeroDisplayAddress;
        internal int FCurrentRowAddress;
        internal int FSelectionListAddress;
        internal int FFontColorAddress;
        internal bool FShowDecimals;
        internal bool FIsTransferField;
        internal bool FTransferOn;
        internal TAlignment FAlignment;
        internal TFieldAlign FAlign;
        internal TBorderStyle FBorderStyle;
        /// <summary>
        /// Size of the input box inside the control: cx is its width and cy its height. The rest of
        /// the control holds the caption, beside the box for left or right alignment and above it
        /// for taCenter, so FieldCaptionHeight is Height minus cy.
        /// </summary>
        internal TSize FBoxSize;
        /// <summary>
        /// Screen-independent hit area of the combo arrow in client coordinates. DrawComboArrow
        /// writes it on every draw and Clicked tests the cursor against it.
        /// </summary>
        internal TRect FComboArrowBox;
        internal IDelfViewBridge FDelfViewBridge;
        internal TTimer FButtonTimer;
        internal bool FCaptionTextGray;
        internal TTextStyle FCaptionTextStyle;
        /// <summary>
        /// Holds the raw bytes of the ControlData binary property. ReadFromControlStream decodes
        /// them into properties, and WriteControlData writes the bytes back exactly as held.
        /// </summary>
        internal TMemoryStream FControlStream;
        internal bool FShowPercent;
        /// <summary>
        /// Position of this field among the columns of an endless list. It is sent as
        /// EndlessSequence in navigation info and with each endless redraw request.
        /// </summary>
        internal byte FColumnNo;
        internal bool FHiddenInEndless;
        internal IControlDataHandle FControlHandle;
        /// <summary>
        /// Mode set through dccShowFieldInfo. While on, GetData returns a field name and address
        /// label instead of the value, and DoDeactivateControl does not store Text back.
        /// </summary>
        internal bool FCtrlFOn;
        /// <summary>
        /// Set by dccSetForcedUnlock and passed as the fourth argument to every bridge update call
        /// in SetData.
        /// </summary>
        internal bool FCtrlSOn;
        internal uint FEnterOrder;
        internal string FFieldCaption;
        /// <summary>
        /// Row the flyweight is attached to: 0 outside an endless list and the selected endless row
        /// plus one inside it. DrawFieldText leaves the row equal to this value to the flyweight.
        /// </summary>
        internal ushort FFocusedRow;
        internal IControlOwner FControlOwner;
        internal int FStep;
        internal Component FGroup;
        internal bool FInsideEndless;
        /// <summary>
        /// True from DoActivateControl until DoDeactivateControl. While it is set, Clicked does
        /// nothing and StepValue pushes its result through the flyweight.
        /// </summary>
        internal bool FIsActive;
        internal TFieldKind FKind;
        internal string FLongIdent;
        /// <summary>
        /// Twelve bytes of style mask live in a 13-byte buffer. SetStyle refills it, and the Mask
        /// property hands out a copy.
        /// </summary>
        internal TMaskValue FMask;
        internal uint FMaxDecimals;
        internal uint FMaxLength;
        internal uint FMinDecimals;
        /// <summary>
        /// Extra DrawText flags ORed in by DrawFieldText. It starts at 0; data printing sets it to
        /// DT_NOCLIP, and nothing here clears it again, so later screen paints keep that flag.
        /// </summary>
        internal ushort FPrintFlag;
        internal bool FReadOnly;
        internal int FRow;
        /// <summary>
        /// Scale as a percentage, where 100 means unscaled. ChangeScale sets it, and DrawCaption
        /// and AdjustBounds scale caption font heights by it.
        /// </summary>
        internal int FScaleFactor;
        internal TSRUCtrl FSru;
        internal string FSruCode;
        internal TFieldStyles FStyle;
        internal bool FTabStop;
        internal string FTemplate;
        /// <summary>
        /// Spin direction read by StepValue: 1 steps up, 2 steps down, and any other value leaves
        /// the number unchanged. DoMouseUp resets it to 0.
        /// </summary>
        internal int FButtonDirection;
        internal int FSpinButtonState;
        internal bool FSpinButton;
        internal int FSpinButtonWidth;
        internal int FMaxValue;
        internal int FMinValue;
        internal TNotifyEvent FOnSpinButtonClicked;
        internal TColor FColorEnabled;
        internal TColor FColorDisabled;
        /// <summary>
        /// Designer hint captured in Loaded. RestoreHint puts it back after ReplaceHint has shown a
        /// value or label in its place.
        /// </summary>
        internal string FSaveHint;
        internal bool FQQField;
        internal bool FLift;
        internal bool FQExport;
        internal string FFSHHint;
        /// <summary>
        /// Set by BeginUpdate and cleared by EndUpdate, without a nesting count. While it is set,
        /// AdjustBounds and Paint return at once.
        /// </summary>
        internal bool FUpdating;
        internal bool FComboBoxClicked;
        /// <summary>
        /// A value of '\0' shows text unmasked. Any other character replaces each drawn character
        /// in DrawFieldTextWithStr.
        /// </summary>
        internal char FPasswordChar;
        internal string FAltinnPath;

        /// <summary>
        /// OnClick handler installed by DoInitControl for fields outside an endless list. It asks
        /// the owner to move focus here, and the owner's focus handling then activates the
        /// flyweight.
        /// </summary>
        internal void Clicked(object Sender)
        {
            // An active field already holds the flyweight, so a click on it needs no new focus
            // request.
            if (!FIsActive)
            {
                TAskForFocusParam Param = new TAskForFocusParam(this, (uint)TCtlTypeGlobals.GetFieldNoFromFieldName(FieldName, 0));
                // ComboBoxClicked records whether the click landed on the arrow last drawn by
                // DrawComboArrow. It is set before the focus request runs, so it is already
                // current while the request is handled.
                if (SelectionListKind != TSelectionKinds.skNone && UseSelectionButton)
                {
                    TPoint p;
                    Windows.GetCursorPos(out p);
                    p = ScreenToClient(p);
                    ComboBoxClicked = Types.PtInRect(FComboArrowBox, p);
                }
                // The owner only reads Param during the call, and it is freed right after.
                FControlOwner.DoCommand(TControlOwnerCommand.cocAskForFocus, Param);
                Param.Free();
            }
        }

        /// <summary>
        /// The box height is measured from the font in AdjustBounds, so a font change must
        /// recompute the bounds.
        /// </summary>
        [MessageMethod(45070)]
        public virtual void CMFontChanged(ref TMessage Message)
        {
            base.CMFontChanged(ref Message);
            AdjustBounds();
        }

        [MessageMethod(12292)]
        public virtual void CMSetKind(ref TMessage Message)
        {
        }

        /// <summary>
        /// Stores the row number sent with the message. CMViperPrint passes it to DrawFieldText
        /// when printing data.
        /// </summary>
        [MessageMethod(12293)]
        public virtual void CMSetRow(ref TMessage Message)
        {
            FRow = Message.LParam.ToInt32();
        }

        /// <summary>
        /// Text is drawn in Paint rather than by the base control, so a text change only needs a
        /// repaint.
        /// </summary>
        [MessageMethod(45074)]
        public virtual void CMTextChanged(ref TMessage Message)
        {
            Invalidate();
        }

        /// <summary>
        /// Print handler for the report pass. WParam carries the device context and LParam the
        /// print state. The canvas borrows that context only inside try/finally, so the canvas
        /// never keeps a handle after the message returns.
        /// </summary>
        [MessageMethod(12294)]
        public virtual void CMViperPrint(ref TMessage Message)
        {
            // A field hidden inside an endless list is not printed in either state, but its frame
            // colours are still set.
            bool parentVisible = !InsideEndless || !HiddenInEndless;

            TRect Rect;
            // The field's own position is saved before drawing, because it is written back at the
            // end for fields in endless lists.
            TPoint EndlessOrigin = Types.Point(Left, Top);
            TPrintState PrintState = (TPrintState)Message.LParam.ToInt32();

            switch (PrintState)
            {
                // For the layout state, only fields outside an endless list pass the message on
                // through Perform with the same device context.
                case TPrintState.psLayout:
                    if (!InsideEndless)
                    {
                        Perform(15, Message.WParam, IntPtr.Zero);
                    }
                    break;

                // The field layout state draws a frame around the box with the field name in it,
                // not the value, followed by the caption.
                case TPrintState.psFieldLayout:
                    Canvas.Handle = Message.WParam;
                    try
                    {
                        Rect = GetClientRect();
                        // The client rect of an endless field is relative to its parent row, so
                        // the parent's origin is added. For example, a parent at Left 40 and Top
                        // 100 moves a rect (0,0,80,20) to (40,100,120,120).
                        if (InsideEndless)
                        {
                            Rect.Left += Parent.Left;
                            Rect.Right += Parent.Left;
                            Rect.Top += Parent.Top;
                            Rect.Bottom += Parent.Top;
                        }
                        // The box takes FBoxSize.cx pixels at the end opposite the caption. With a
                        // client width of 150 and a box width of 90, left alignment puts the box
                        // from 60 to 150; right alignment puts it from 0 to 90.
                        if (FAlignment == TAlignment.taLeftJustify)
                        {
                            Rect.Left = Rect.Right - FBoxSize.cx;
                        }
                        else
                        {
                            if (FAlignment == TAlignment.taRightJustify)
                            {
                                Rect.Right = Rect.Left + FBoxSize.cx;
                            }
                        }
                        Canvas.Brush.Style = TBrushStyle.bsSolid;
                        // Numeric-style kinds and fkEnclCon are filled white and every other kind
                        // light grey.
                        if (FKind == TFieldKind.fkNumeric || FKind == TFieldKind.fkCurrency || FKind == TFieldKind.fkPercent || FKind == TFieldKind.fkAmount || FKind == TFieldKind.fkShare || FKind == TFieldKind.fkEnclCon)
                        {
                            Canvas.Brush.Color = TColor.clWhite; // Editable field
                        }
                        else
                        {
                            Canvas.Brush.Color = TColor.clLtGray;
                        }
                        Canvas.Pen.Style = TPenStyle.psSolid;
                        // An invisible field gets a light grey frame and stays in the layout
                        // print.
                        if (Visible)
                        {
                            Canvas.Pen.Color = TColor.clBlack;
                        }
                        else
                        {
                            Canvas.Pen.Color = TColor.clLtGray;
                        }
                        if (parentVisible)
                        {
                            Canvas.Rectangle(Rect.Left, Rect.Top, Rect.Right, Rect.Bottom);
                            // Shrinking by one pixel on each side keeps the text inside the frame
                            // that was just drawn.
                            Windows.InflateRect(ref Rect, -1, -1);
                            DrawViperText(Canvas, Rect);
                            DrawCaption(Canvas, GetClientRect());
                        }
                    }
                    finally
                    {
                        Canvas.Handle = IntPtr.Zero;
                    }
                    break;

                // Data and long-list states print the current value. Only the long-list state
                // outside an endless list draws a box frame, and only when the field has a border
                // and is enabled.
                case TPrintState.psData:
                case TPrintState.psLongList:
                    Canvas.Handle = Message.WParam;
                    try
                    {
                        Rect = GetClientRect();

                        if (parentVisible)
                        {
                            // A frame is drawn only for a long-list print of a field that is not
                            // in an endless list.
                            if (PrintState == TPrintState.psLongList && !InsideEndless)
                            {
                                if (FAlignment == TAlignment.taLeftJustify)
                                {
                                    Rect.Left = Rect.Right - FBoxSize.cx;
                                }
                                else
                                {
                                    if (FAlignment == TAlignment.taRightJustify)
                                    {
                                        Rect.Right = Rect.Left + FBoxSize.cx;
                                    }
                                }

                                if (BorderStyle != TBorderStyle.bsNone && Enabled)
                                {
                                    Canvas.Brush.Style = TBrushStyle.bsSolid;
                                    Canvas.Pen.Style = TPenStyle.psSolid;
                                    Canvas.Pen.Color = TColor.clBlack;
                                    Canvas.Rectangle(Rect.Left, Rect.Top, Rect.Right, Rect.Bottom);
                                }
                            }
                            Windows.InflateRect(ref Rect, -1, -1);
                            TCtlTypeGlobals.SetStyleFormat(Canvas.Font, TextStyle);
                            // From here on every DrawFieldText call, including later screen
                            // paints, includes DT_NOCLIP.
                            FPrintFlag = Windows.DT_NOCLIP;
                            // Passing FRow means an active field whose focused row equals FRow
                            // prints through the flyweight's Redraw path instead of drawing the
                            // text here.
                            DrawFieldText(Canvas, Rect, FRow);
                            DrawCaption(Canvas, GetClientRect());
                        }
                    }
                    finally
                    {
                        Canvas.Handle = IntPtr.Zero;
                    }
                    break;
            }
            if (InsideEndless)
            {
                // EndlessOrigin holds the position the field had when the print message arrived,
                // so a field inside an endless list is put back there after every print message.
                Left = EndlessOrigin.X;
                Top = EndlessOrigin.Y;
            }
        }

        /// <summary>
        /// Draws FFieldCaption into Rect in the caption text style, and does nothing when the
        /// caption is null or empty. Left and right alignment centre the text vertically on one
        /// line. taCenter draws on one line at the top of Rect, which AdjustBounds reserves above
        /// the box.
        /// </summary>
        internal void DrawCaption(TCanvas ACanvas, TRect Rect)
        {
            ushort aFlags;
            string TempBuf;

            TempBuf = FFieldCaption;
            if ((TempBuf is null ? 0 : TempBuf.Length) > 0)
            {
                if (FAlignment != TAlignment.taCenter)
                {
                    // The horizontal flag comes from the Alignments table indexed by the alignment
                    // value. DT_NOPREFIX keeps an ampersand in a caption from being treated as a
                    // mnemonic.
                    aFlags = (ushort)(TCtlTypeGlobals.Alignments[(int)FAlignment] | Windows.DT_VCENTER | Windows.DT_SINGLELINE | Windows.DT_NOPREFIX);
                }
                else
                {
                    aFlags = (Windows.DT_SINGLELINE | Windows.DT_NOPREFIX);
                }

                TCtlTypeGlobals.SetStyleFormat(ACanvas.Font, CaptionTextStyle);

                // Caption fonts follow the form scale. A height of -12 at FScaleFactor 150 becomes
                // MulDiv(-12, 150, 100) = -18.
                if (FScaleFactor != 100)
                {
                    ACanvas.Font.Height = Windows.MulDiv(ACanvas.Font.Height, FScaleFactor, 100);
                }

                // A disabled field greys its caption only when CaptionTextGray is set; otherwise
                // the enabled text colour is used.
                if (!Enabled && CaptionTextGray)
                {
                    ACanvas.Font.Color = TVifStyleManager.GetInstance(TVifStyleManager.ay.jg).ColorMap.DisabledText;
                }
                else
                {
                    ACanvas.Font.Color = TVifStyleManager.GetInstance(TVifStyleManager.ay.jg).ColorMap.EnabledText;
                }

                // A two-pixel margin keeps the caption off the control's outer edge.
                if (FAlignment == TAlignment.taLeftJustify)
                {
                    Rect.Left += 2;
                }
                else
                {
                    if (FAlignment == TAlignment.taRightJustify)
                    {
                        Rect.Right -= 2;
                    }
                }
                // A clear brush lets the caption draw over whatever background is already there.
                ACanvas.Brush.Style = TBrushStyle.bsClear;
                Windows.DrawText(ACanvas.Handle, FFieldCaption, FFieldCaption?.Length ?? 0, ref Rect, aFlags);
            }
        }

        /// <summary>
        /// Used only by layout printing. It writes FieldName in black with no clipping on the
        /// control's own Canvas, which the print handler has pointed at the printer context.
        /// </summary>
        internal void DrawViperText(TCanvas ACanvas, TRect Rect)
        {
            Canvas.Brush.Style = TBrushStyle.bsClear;
            Canvas.Font = Font;
            Canvas.Font.Color = TColor.clBlack;
            Windows.DrawText(Canvas.Handle, FieldName, FieldName?.Length ?? 0, ref Rect, Windows.DT_NOCLIP);
        }

        /// <summary>
        /// Returns a handle for one attribute address by cloning the base handle set in
        /// DoInitControl. DC-engine fields inside an endless list also write the grandparent's
        /// selected row into the bin path that the clone's Address() returns, so reads and writes
        /// reach that row. FControlHandle must not be null, so DoInitControl must run first.
        /// </summary>
        internal IControlDataHandle GetControlHandle(int Address)
        {
            TIntegerObject Dummy;
            IControlDataHandle Result = FControlHandle.Clone(Address);
            if (FDelfViewBridge.UsesDcEngine() && InsideEndless)
            {
                // The grandparent answers dccGetSelectedEndlessRow by filling this integer holder.
                // The holder is freed once the row has been copied.
                Dummy = new TIntegerObject(0);
                ((IDelfControl)Parent.Parent).DoCommand(TDelfControlCommand.dccGetSelectedEndlessRow, Dummy);
                Result.Address().BinPath.Row = Dummy.Value;
                Dummy.Free();
            }
            return Result;
        }

        /// <summary>
        /// Percent values are shown multiplied by 100, so two more decimals are reported. A
        /// MaxDecimals of 1 gives 3 for fkPercent and 1 for every other kind.
        /// </summary>
        internal uint GetDecimals()
        {
            uint Result;
            if (Kind == TFieldKind.fkPercent)
            {
                Result = FMaxDecimals + 2;
            }
            else
            {
                Result = FMaxDecimals;
            }
            return Result;
        }

        internal void SetDecimals([In] uint Value)
        { }

        internal uint GetMinDecimals()
        {
            return FMinDecimals;
        }

        /// <summary>
        /// Turns the SRU code into its decimal text, and gives an empty string for a code of zero
        /// or below. FSru must exist; the constructor creates one.
        /// </summary>
        internal string GetSruIdent()
        {
            string Result = "";
            if (FSru.SRUCode > 0)
            {
                Result = SysUtils.IntToStr(FSru.SRUCode);
            }
            return Result;
        }

        /// <summary>
        /// Applies one spin step to the integer in Text for fields without a selection list. An
        /// empty Text counts as "0". The bound is checked before stepping, so with Step 5 and
        /// MaxValue 100 the value 98 becomes 103, and stepping down from 2 with MinValue 0 gives
        /// -3.
        /// </summary>
        internal void StepValue()
        {
            TFieldFlyWeight LabeledFlyWeight;
            int IntValue;

            if (FSelectionListKind == TSelectionKinds.skNone)
            {
                if (string.IsNullOrEmpty(Text))
                {
                    Text = "0";
                }
                IntValue = SysUtils.StrToInt(Text);
                switch (FButtonDirection)
                {
                    case 1:
                        {
                            if (IntValue < MaxValue)
                            {
                                IntValue += Step;
                            }
                        }
                        break;

                    case 2:
                        {
                            if (IntValue > MinValue)
                            {
                                IntValue -= Step;
                            }
                        }
                        break;
                }
                // The new value goes through the flyweight only while this field is active.
                // Setting EditMode makes DoDeactivateControl store the data through SetData, and
                // Clicked then requests focus again because FIsActive is now false.
                LabeledFlyWeight = (TFieldFlyWeight)GetFlyWeight(TFlyWeightType.fwField);
                if (LabeledFlyWeight is not null && FIsActive)
                {
                    LabeledFlyWeight.EditMode = true;
                    LabeledFlyWeight.Text = SysUtils.IntToStr(IntValue);
                    DoDeactivateControl();
                    Clicked(this);
                }
                // The spin event fires even when the field is inactive and nothing was written
                // back.
                SpinButtonClicked();
            }
        }

        /// <summary>
        /// Initial OnClick handler from the constructor. DoInitControl replaces it with Clicked for
        /// fields outside an endless list.
        /// </summary>
        internal void DoClick(object Sender)
        {
            StepValue();
        }

        /// <summary>
        /// Ends a spin press. The timer, if any, stops, and the direction is reset to 0 so a later
        /// StepValue leaves the number unchanged.
        /// </summary>
        internal void DoMouseUp(object Sender, TMouseButton Button, TShiftState Shift, int X, int Y)
        {
            if (FButtonTimer is not null)
            {
                FButtonTimer.Enabled = false;
            }
            FButtonDirection = 0;
            Refresh();
        }

        /// <summary>
        /// Alignment moves the caption relative to the box, and taCenter adds caption height, so
        /// the bounds are recomputed before the repaint.
        /// </summary>
        internal void SetAlignment(TAlignment Value)
        {
            if (FAlignment != Value)
            {
                FAlignment = Value;
                AdjustBounds();
                Invalidate();
            }
        }

        /// <summary>
        /// FAlign only affects text justification inside the box in DrawFieldText, so a repaint is
        /// enough.
        /// </summary>
        internal void SetAlign(TFieldAlign Value)
        {
            if (FAlign != Value)
            {
                FAlign = Value;
                Invalidate();
            }
        }

        /// <summary>
        /// Changes the kind and rebuilds the dependent state. A request for fkNumeric is stored as
        /// fkShare. Numeric kinds turn a style that includes fsNotSummation into exactly
        /// fsSummation, and every non-numeric kind clears the style. fkEnclNo also disables the
        /// control.
        /// </summary>
        internal void SetKind(TFieldKind Value)
        {
            TFieldKind __selectTemp1;

            if (FKind != Value)
            {
                FKind = Value;
                __selectTemp1 = FKind;
                if (__selectTemp1 == TFieldKind.fkNumeric)
                {
                    // The whole style set is replaced, not only one bit. FStyle is written
                    // directly and bypasses SetStyle, so FMask keeps its previous bytes until
                    // Style is next set.
                    if ((FStyle & TFieldStyles.fsNotSummation) != 0)
                    {
                        FStyle = TFieldStyles.fsSummation;
                    }
                    FKind = TFieldKind.fkShare;
                }
                else
                {
                    if (__selectTemp1 == TFieldKind.fkEnclCon || __selectTemp1 == TFieldKind.fkAmount || __selectTemp1 == TFieldKind.fkCurrency || __selectTemp1 == TFieldKind.fkPercent || __selectTemp1 == TFieldKind.fkShare)
                    {
                        if ((FStyle & TFieldStyles.fsNotSummation) != 0)
                        {
                            FStyle = TFieldStyles.fsSummation;
                        }
                    }
                    else
                    {
                        FStyle = 0;
                    }
                }
                if (FKind == TFieldKind.fkEnclNo)
                {
                    Enabled = false;
                }
                // During component reading the streamed MaxLength must survive, so the default
                // length is applied only outside csReading.
                if ((TComponentHelper.get_ComponentState(this) & TComponentState.csReading) == 0)
                {
                    MaxLength = TFieldCtrl.GetDefLength(TFieldCtrl.ca.Value, FKind);
                }
                // Tag becomes the kind's ordinal plus 8, so ordinal 5 gives 13. The constructor's
                // Tag of 10 matches ordinal 2, the value in Kind's DefaultValue attribute.
                Tag = (int)FKind - 1 + 9;
            }
        }

        /// <summary>
        /// Keeps FMask in step with the style. The mask that FieldStyleToMask builds for the style
        /// is copied into the first 12 bytes of the field's buffer.
        /// </summary>
        internal void SetStyle(TFieldStyles Value)
        {
            FStyle = Value;
            System.Array.Copy(TCtlTypeGlobals.FieldStyleToMask(FStyle, 0, 0).Data, FMask.Data, 12);
        }

        /// <summary>
        /// Sends the owner this field's navigation data: field number, tab stop, entry order,
        /// panel, lock state, bounds and the control that receives focus. Fields outside an endless
        /// list first take the given enabled, visible and read-only states. An endless field takes
        /// none of them, reports a lock based on AEnabled only, and sends nothing at all when
        /// hidden.
        /// </summary>
        internal void UpdateState(bool AEnabled, bool AVisible, bool AReadOnly)
        {
            TSetNavigateInfoParam Param = new TSetNavigateInfoParam();
            Param.FieldNo = (ushort)TCtlTypeGlobals.GetFieldNoFromFieldName(FieldName, 0);
            Param.TabStop = TabStop;
            Param.SequenceNo = (ushort)EnterOrder;
            // Outside the DC engine, flag bit 16 at the enabled address decides the transfer
            // state.
            if (IsTransferField && !FDelfViewBridge.UsesDcEngine())
            {
                TransferOn = FDelfViewBridge.FlagOn(GetControlHandle(EnabledAddress), 16);
            }
            // A field inside a panel reports the panel's field number, and any other field reports
            // 0.
            TControl Panel = TPanelCtrl.GetPanelParent(TPanelCtrl.bp.jx, this);
            if (Panel is not null)
            {
                Param.PanelParent = TCtlTypeGlobals.GetFieldNoFromFieldName(((TPanelCtrl)Panel).FieldName, 0);
            }
            else
            {
                Param.PanelParent = 0;
            }
            if (InsideEndless)
            {
                if (!HiddenInEndless)
                {
                    Param.Locked = !AEnabled;
                    if (Parent.Parent is TEndlessCtrl)
                    {
                        Param.InsideEndless = ((TEndlessCtrl)Parent.Parent).UniqueEndlessId;
                    }
                    Param.EndlessSequence = ColumnNo;

                    // The row's bounds are moved into the grandparent's parent coordinates. A row
                    // at (5,0,80,20) under an endless control at Left 100 and Top 200 becomes
                    // (105,200,180,220).
                    TRect R = Parent.BoundsRect;
                    R.Top += Parent.Parent.Top;
                    R.Left += Parent.Parent.Left;
                    R.Bottom += Parent.Parent.Top;
                    R.Right += Parent.Parent.Left;

                    Param.Bounds = R;
                    // Focus for an endless field goes to the endless control that contains it, not
                    // to the field.
                    Param.Ctrl = (IDelfControl)Parent.Parent;
                    FControlOwner.DoCommand(TControlOwnerCommand.cocSetNavigateInfo, Param);
                }
            }
            else
            {
                Enabled = AEnabled;
                Visible = AVisible;
                ReadOnly = AReadOnly;

                // The lock flag uses the states just applied, so a hidden field is locked even
                // when enabled.
                Param.Locked = !Enabled || !Visible;
                Param.Bounds = base.BoundsRect;

                Param.Ctrl = this;
                FControlOwner.DoCommand(TControlOwnerCommand.cocSetNavigateInfo, Param);
            }
            Param.Free();
        }

        /// <summary>
        /// Filer callback for the SRUData property. It does nothing when no SRU object exists.
        /// </summary>
        internal void ReadSRUData(TStream Stream)
        {
            if (FSru is not null)
            {
                FSru.ReadSRUData(Stream);
            }
        }

        internal void WriteSRUData(TStream Stream)
        {
            if (FSru is not null)
            {
                FSru.WriteSRUData(Stream);
            }
        }

        /// <summary>
        /// Filer callback for ControlData. The bytes are kept in FControlStream and then decoded,
        /// and passing null makes ReadFromControlStream use that stream.
        /// </summary>
        internal void ReadControlData(TStream Stream)
        {
            FControlStream.LoadFromStream(Stream);
            ReadFromControlStream(null);
        }

        /// <summary>
        /// Writes back the bytes loaded by ReadControlData, not a fresh encoding of the current
        /// properties.
        /// </summary>
        internal void WriteControlData(TStream Stream)
        {
            FControlStream.SaveToStream(Stream);
        }

        /// <summary>
        /// Writes base.Hint directly, so FSaveHint keeps the designer hint for RestoreHint.
        /// </summary>
        internal void ReplaceHint(string aHint)
        {
            base.Hint = aHint;
        }

        internal void RestoreHint()
        {
            Hint = FSaveHint;
        }

        /// <summary>
        /// Switches the label mode and refreshes Text from GetData, which returns the name and
        /// address label while the mode is on. The hint shows that label while on and goes back to
        /// the saved hint when off.
        /// </summary>
        internal void SetCtrlFOn(bool CtrlFOn)
        {
            FCtrlFOn = CtrlFOn;
            Text = GetData();
            if (CtrlFOn)
            {
                ReplaceHint(Text);
            }
            else
            {
                RestoreHint();
            }
        }

        /// <summary>
        /// Marking a field as a transfer field turns the transfer state on, and SetTransferOn
        /// recolours it when the state changes. Unmarking it restores the style's normal enabled
        /// colour and repaints at once.
        /// </summary>
        internal void SetIsTransferField(bool Value)
        {
            FIsTransferField = Value;
            if (FIsTransferField)
            {
                TransferOn = true;
            }
            else
            {
                set_ColorEnabled(TVifStyleManager.GetInstance(TVifStyleManager.ay.jg).ColorMap.Enabled);
                Refresh();
            }
        }

        /// <summary>
        /// Recolours the field for the new transfer state, and does nothing when the state is
        /// unchanged. Only the field's bounds in its parent are invalidated, without erasing the
        /// background. Parent must have a handle, which this code assumes.
        /// </summary>
        internal void SetTransferOn(bool Value)
        {
            TRect R;

            if (FTransferOn != Value)
            {
                FTransferOn = Value;
                if (FTransferOn)
                {
                    set_ColorEnabled(TVifStyleManager.GetInstance(TVifStyleManager.ay.jg).ColorMap.TransferOn);
                }
                else
                {
                    set_ColorEnabled(TVifStyleManager.GetInstance(TVifStyleManager.ay.jg).ColorMap.TransferOff);
                }
                R = BoundsRect;
                Windows.InvalidateRect(Parent.Handle, ref R, false);
            }
        }

        /// <summary>
        /// The Skip readers consume a value of the given type and throw it away. They pair with
        /// WriteNothing for properties that are read but never written again.
        /// </summary>
        internal void SkipInteger(TReader Reader)
        {
            Reader.ReadInteger();
        }

        internal void SkipBoolean(TReader Reader)
        {
            Reader.ReadBoolean();
        }

        internal void SkipString(TReader Reader)
        {
            Reader.ReadString();
        }

        internal void WriteNothing(TWriter Writer)
        { }

        /// <summary>
        /// Box size is streamed as two separate integer properties, BoxSizeX and BoxSizeY,
        /// registered in DefineProperties.
        /// </summary>
        internal void ReadBoxSizeX(TReader Reader)
        {
            FBoxSize.cx = Reader.ReadInteger();
        }

        internal void ReadBoxSizeY(TReader Reader)
        {
            FBoxSize.cy = Reader.ReadInteger();
        }

        internal void WriteBoxSizeX(TWriter Writer)
        {
            Writer.WriteInteger(FBoxSize.cx);
        }

        internal void WriteBoxSizeY(TWriter Writer)
        {
            Writer.WriteInteger(FBoxSize.cy);
        }

        /// <summary>
        /// Returns MaxLength when it is set. Otherwise it estimates how many digits fit in the box
        /// by dividing the box width by the width of "8" in the control's font. For example, a
        /// 76-pixel box with an 8 that is 7 pixels wide gives 10.
        /// </summary>
        internal int GetDynamicMaxLength()
        {
            int Result;
            TCanvas Canvas;
            if (MaxLength > 0)
            {
                Result = (int)MaxLength;
            }
            else
            {
                // A screen device context gives a canvas for measuring even when the control has
                // no window. It is released in finally after the canvas lets go of it.
                nint ACanvas = Windows.GetDC(IntPtr.Zero);
                Canvas = new TCanvas();
                try
                {
                    Canvas.Handle = ACanvas;
                    Canvas.Font = Font;
                    Result = FBoxSize.cx / Canvas.TextWidth("8");
                }
                finally
                {
                    Canvas.Handle = IntPtr.Zero;
                    Canvas.Free();
                    Windows.ReleaseDC(IntPtr.Zero, ACanvas);
                }
            }
            return Result;
        }

        /// <summary>
        /// Stored rules outside 1..NoOfRules, including the initial 0 of a new field, read as rule
        /// 1.
        /// </summary>
        internal uint GetSSNRuleUsed()
        {
            uint Result;
            if (0 < FSSNRuleUsed && FSSNRuleUsed <= (uint)TSsnRules.GetInstance().NoOfRules)
            {
                Result = FSSNRuleUsed;
            }
            else
            {
                Result = 1;
            }
            return Result;
        }

        /// <summary>
        /// True when the bridge's note list is a TDelfFieldNoteList and holds a note for this
        /// field's number. A missing bridge or any other list type gives false.
        /// </summary>
        internal bool GetHasFieldNote()
        {
            TFieldNoteList FieldNoteList;
            bool Result = false;
            if (FDelfViewBridge is not null)
            {
                FieldNoteList = FDelfViewBridge.GetFieldNoteList();
                if (FieldNoteList is not null && FieldNoteList is TDelfFieldNoteList)
                {
                    Result = ((TDelfFieldNoteList)FieldNoteList).FindFieldNote((uint)TCtlTypeGlobals.GetFieldNoFromFieldName(FieldName, 0)) is not null;
                }
            }
            return Result;
        }

        /// <summary>
        /// Works only after AdjustBounds has set FBoxSize.cy. With a centered caption, Height 40
        /// and a box height 21 leave 19 pixels for the caption.
        /// </summary>
        internal int GetFieldCaptionHeight()
        {
            return Height - FBoxSize.cy;
        }

        /// <summary>
        /// The caption's height and width feed the bounds, so AdjustBounds runs after every change.
        /// </summary>
        internal void SetFieldCaption([In] string Value)
        {
            FFieldCaption = Value;
            AdjustBounds();
        }

        /// <summary>
        /// Thousand separators show unless the style contains fsNoThousand, so the flag is inverted
        /// here and in SetShowThousand.
        /// </summary>
        internal bool GetShowThousand()
        {
            return (Style & TFieldStyles.fsNoThousand) == 0;
        }

        /// <summary>
        /// The change goes through the Style property, so SetStyle also refreshes the mask.
        /// </summary>
        internal void SetShowThousand([In] bool Value)
        {
            if (Value)
            {
                Style = Style & ~TFieldStyles.fsNoThousand;
            }
            else
            {
                Style = Style | TFieldStyles.fsNoThousand;
            }
        }

        /// <summary>
        /// Asks the owner for its shared flyweight of the given type through cocGetFlyWeight. The
        /// parameter object is freed even if the command throws. Callers cast the result to
        /// TFieldFlyWeight or TComboFlyWeight according to SelectionListKind.
        /// </summary>
        internal object GetFlyWeight(TFlyWeightType aType)
        {
            TGetFlyWeightParam Param = new TGetFlyWeightParam(aType);
            try
            {
                FControlOwner.DoCommand(TControlOwnerCommand.cocGetFlyWeight, Param);
                return Param.FlyWeight;
            }
            finally
            {
                Param.Free();
            }
        }

        /// <summary>
        /// Dispatches commands from the owner or parent. Only SetParentHint, Redraw, GetEditMode
        /// and IsEnabled return a meaningful result, and every other command returns false. Param
        /// is cast to the type each command expects without a check.
        /// </summary>
        internal bool DoCommand(TDelfControlCommand aCommand, object Param)
        {
            bool Result = false;
            switch (aCommand)
            {
                case TDelfControlCommand.dccSetParentHint:
                    Result = DoSetParentHint((TStringObject)Param);
                    break;
                case TDelfControlCommand.dccRedraw:
                    Result = DoRedraw((TRedrawParam)Param);
                    break;
                // Reloads the displayed value from the bridge without touching enabled, visible or
                // read-only states.
                case TDelfControlCommand.dccFeRedraw:
                    Text = GetData();
                    break;
                // Every state-related command re-reads the three attributes from the bridge and
                // pushes them through UpdateState, which also refreshes navigation info.
                case TDelfControlCommand.dccFeSetFieldVisible:
                case TDelfControlCommand.dccFeSetFieldEnabled:
                case TDelfControlCommand.dccUpdateTransferState:
                case TDelfControlCommand.dccUpdateNavigateInfo:
                    UpdateState(GetAttrEnabled(), GetAttrVisible(), GetAttrReadOnly());
                    break;
                case TDelfControlCommand.dccGetEditMode:
                    Result = DoGetEditMode();
                    break;
                case TDelfControlCommand.dccShowFieldNote:
                    DoShowFieldNote((TShowFieldNoteParam)Param);
                    break;
                case TDelfControlCommand.dccRepaint:
                    Invalidate();
                    break;
                case TDelfControlCommand.dccShowFieldInfo:
                    SetCtrlFOn(((TBooleanObject)Param).Value);
                    break;
                // Only stores the flag. SetData passes it to the bridge on the next write.
                case TDelfControlCommand.dccSetForcedUnlock:
                    FCtrlSOn = ((TBooleanObject)Param).Value;
                    break;
                case TDelfControlCommand.dccActivateControl:
                    DoActivateControl((TActivateControlParam)Param);
                    break;
                case TDelfControlCommand.dccInitControl:
                    DoInitControl((TInitControlParam)Param);
                    break;
                case TDelfControlCommand.dccDeactivateControl:
                    DoDeactivateControl();
                    break;
                case TDelfControlCommand.dccGetFieldHint:
                    ((TStringObject)Param).Value = FFSHHint;
                    break;
                case TDelfControlCommand.dccGetSrukod:
                    ((TIntegerObject)Param).Value = FSru.SRUCode;
                    break;
                case TDelfControlCommand.dccEditKey:
                    DoEditKey();
                    break;
                case TDelfControlCommand.dccDeleteKey:
                    DoDeleteKey();
                    break;
                case TDelfControlCommand.dccInsertKey:
                    DoInsertKey();
                    break;
                case TDelfControlCommand.dccIsEnabled:
                    Result = Enabled;
                    break;
            }
            return Result;
        }

        /// <summary>
        /// The explicit IDelfControl members forward to the internal methods of the same name.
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
            return TCtlTypeGlobals.GetFieldNoFromFieldName(FieldName, 0);
        }

        int IDelfControl.GetFieldNo()
        {
            return GetFieldNo();
        }

        /// <summary>
        /// Supplies an endless list with a hint for numeric kinds, and returns false for other
        /// kinds, outside endless lists and without a bridge. The value is formatted only to read
        /// FormatCurrency's flag, and the formatted text is dropped. When the flag is set, the hint
        /// is FloatToStr of the unscaled value, even for fkPercent; otherwise the field's own
        /// non-empty Hint is used.
        /// </summary>
        internal bool DoSetParentHint(TStringObject Str)
        {
            double FloatValue;
            bool Result = false;
            if (InsideEndless)
            {
                switch (FKind)
                {
                    case TFieldKind.fkNumeric:
                    case TFieldKind.fkCurrency:
                    case TFieldKind.fkPercent:
                    case TFieldKind.fkShare:
                        {
                            bool Dummy = false;
                            if (FDelfViewBridge is not null)
                            {
                                FloatValue = FDelfViewBridge.GetFloat(GetControlHandle(ValueAddress));
                                if (FKind == TFieldKind.fkPercent)
                                {
                                    TDelfModelManagerUtils.FormatCurrency(FloatValue * 100, Style, (byte)GetDynamicMaxLength(), (byte)MinDecimals, (byte)MaxDecimals, ShowDecimals, FDelfViewBridge.UsesDcEngine(), ref Dummy);
                                }
                                else
                                {
                                    TDelfModelManagerUtils.FormatCurrency(FloatValue, Style, (byte)GetDynamicMaxLength(), (byte)MinDecimals, (byte)MaxDecimals, ShowDecimals, FDelfViewBridge.UsesDcEngine(), ref Dummy);
                                }
                                if (Dummy)
                                {
                                    Str.Value = SysUtils.FloatToStr(FloatValue);
                                    Result = true;
                                }
                                if (!Result && !string.IsNullOrEmpty(Hint))
                                {
                                    Str.Value = Hint;
                                    Result = true;
                                }
                            }
                        }
                        break;
                }
            }
            return Result;
        }

        /// <summary>
        /// Reacts to a changed attribute. Inside an endless list, value, enabled, read-only and
        /// font-color changes become a dccRedrawEndlessField for this column, and all other
        /// attributes are passed to the grandparent's dccRedraw. Outside a list, a value change
        /// reformats Text by kind, and enabled, visible and read-only changes update state. It
        /// returns false without a bridge or when the attribute is not one of this field's.
        /// </summary>
        internal bool DoRedraw(TRedrawParam Param)
        {
            bool EmptyDate = false;
            TDateTime DateValue = default;
            TDelfValueRec DelfDataRec;
            TRedrawEndlessFieldParam Param1;
            IDelfControl EndlessCtrl;
            string DateString;
            bool Result = false;
            if (FDelfViewBridge is not null)
            {
                if (InsideEndless)
                {
                    EndlessCtrl = (IDelfControl)Parent.Parent;
                    // The visible attribute is not in this list, so an endless field sends it to
                    // the grandparent's general redraw.
                    if (Param.BinMsgArgObj.BinPath.Attribute == FValueAddress || Param.BinMsgArgObj.BinPath.Attribute == FEnabledAddress || Param.BinMsgArgObj.BinPath.Attribute == FReadOnlyAddress || Param.BinMsgArgObj.BinPath.Attribute == FontColorAddress)
                    {
                        if (!HiddenInEndless)
                        {
                            // A field hidden in the list skips the redraw request but still
                            // reports the change as handled.
                            Param1 = new TRedrawEndlessFieldParam(Param, ColumnNo);
                            try
                            {
                                EndlessCtrl.DoCommand(TDelfControlCommand.dccRedrawEndlessField, Param1);
                            }
                            finally
                            {
                                Param1.Free();
                            }
                        }
                        Result = true;
                    }
                    else
                    {
                        Result = EndlessCtrl.DoCommand(TDelfControlCommand.dccRedraw, Param);
                    }
                }
                else
                {
                    // Only the first data entry of the message is read, for every attribute
                    // checked below.
                    DelfDataRec = Param.BinMsgArgObj.BinDataList[0].Value;
                    if (Param.BinMsgArgObj.BinPath.Attribute == FValueAddress)
                    {
                        if (IsTransferField)
                        {
                            // A value that is not locked means transfer is on.
                            TransferOn = DelfDataRec.Locked == 0;
                        }
                        // Type codes 258 and 259 blank the field for every kind.
                        if (DelfDataRec.VType == 258 || DelfDataRec.VType == 259)
                        {
                            Text = "";
                        }
                        else
                        {
                            // fkAmount formats the integer part of the record, while the other
                            // numeric kinds format VDouble.
                            if (FKind == TFieldKind.fkAmount)
                            {
                                Text = TDelfModelManagerUtils.FormatCurrency(DelfDataRec.VInteger, Style, (byte)GetDynamicMaxLength(), (byte)MinDecimals, (byte)MaxDecimals, ShowDecimals, FDelfViewBridge.UsesDcEngine(), ref EmptyDate);
                            }
                            else
                            {
                                // The date is stripped of its encoding syntax, parsed, and
                                // re-masked with DateRuleUsed; a value that does not parse shows
                                // as empty.
                                if (FKind == TFieldKind.fkDate)
                                {
                                    DateString = TEncodedParser.RemoveDateAndSsnSyntax(DelfDataRec.VStrOrEncoded);
                                    if (!string.IsNullOrEmpty(DateString) && TDelfFormatting.DcDateStrFormatToDate(DateString, out DateValue))
                                    {
                                        Text = TDateRules.GetInstance().ConvertDateToMask(DateValue, (byte)DateRuleUsed);
                                    }
                                    else
                                    {
                                        Text = "";
                                    }
                                }
                                else
                                {
                                    if (FKind == TFieldKind.fkSSN)
                                    {
                                        Text = TEncodedParser.RemoveDateAndSsnSyntax(DelfDataRec.VStrOrEncoded);
                                    }
                                    else
                                    {
                                        switch (FKind)
                                        {
                                            case TFieldKind.fkNumeric:
                                            case TFieldKind.fkCurrency:
                                            case TFieldKind.fkPercent:
                                            case TFieldKind.fkShare:
                                                {
                                                    // The flag is reset before formatting because the
                                                    // same variable may already have been set by an
                                                    // earlier call in this method.
                                                    EmptyDate = false;
                                                    if (FKind == TFieldKind.fkPercent)
                                                    {
                                                        Text = TDelfModelManagerUtils.FormatCurrency(DelfDataRec.VDouble * 100, Style, (byte)GetDynamicMaxLength(), (byte)MinDecimals, (byte)MaxDecimals, ShowDecimals, FDelfViewBridge.UsesDcEngine(), ref EmptyDate);
                                                    }
                                                    else
                                                    {
                                                        Text = TDelfModelManagerUtils.FormatCurrency(DelfDataRec.VDouble, Style, (byte)GetDynamicMaxLength(), (byte)MinDecimals, (byte)MaxDecimals, ShowDecimals, FDelfViewBridge.UsesDcEngine(), ref EmptyDate);
                                                    }
                                                    // When FormatCurrency sets its flag, the hint shows
                                                    // the full value (times 100 for percent); otherwise
                                                    // the saved hint comes back.
                                                    if (EmptyDate)
                                                    {
                                                        if (FKind == TFieldKind.fkPercent)
                                                        {
                                                            ReplaceHint(SysUtils.FloatToStr(DelfDataRec.VDouble * 100));
                                                        }
                                                        else
                                                        {
                                                            ReplaceHint(SysUtils.FloatToStr(DelfDataRec.VDouble));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        RestoreHint();
                                                    }
                                                }
                                                break;

                                            default:
                                                {
                                                    // Both Encl kinds re-read and format their value
                                                    // through GetData instead of using the record
                                                    // directly.
                                                    if (FKind == TFieldKind.fkEnclNo || FKind == TFieldKind.fkEnclCon)
                                                    {
                                                        Text = GetData();
                                                    }
                                                    else
                                                    {
                                                        if (DelfDataRec.VType == 259)
                                                        {
                                                            Text = "";
                                                        }
                                                        else
                                                        {
                                                            Text = TDelfModelManagerUtils.GetValueAsString(TDelfModelManagerUtils.cf.km, DelfDataRec, (int)MaxLength, (int)MaxDecimals);
                                                        }
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                        Result = true;
                    }
                    else
                    {
                        if (Param.BinMsgArgObj.BinPath.Attribute == FEnabledAddress)
                        {
                            // An attribute change may leave the active field unusable. Focus then
                            // moves on to the next field.
                            UpdateState(DelfDataRec.VBoolean != 0, Visible, ReadOnly);
                            if (FIsActive && (!Enabled || !Visible))
                            {
                                Navigate(TNavigateDirection.ngNext);
                            }
                            Result = true;
                        }
                        else
                        {
                            // Same pattern as the enabled branch: apply the new state, then move
                            // focus on if the active field can no longer be used.
                            if (Param.BinMsgArgObj.BinPath.Attribute == FVisibleAddress)
                            {
                                UpdateState(Enabled, DelfDataRec.VBoolean != 0, ReadOnly);
                                if (FIsActive && (!Enabled || !Visible))
                                {
                                    Navigate(TNavigateDirection.ngNext);
                                }
                                Result = true;
                            }
                            else
                            {
                                // The focus check here tests enabled and visible only; becoming
                                // read-only alone does not move focus.
                                if (Param.BinMsgArgObj.BinPath.Attribute == FReadOnlyAddress)
                                {
                                    UpdateState(Enabled, Visible, DelfDataRec.VBoolean != 0);
                                    if (FIsActive && (!Enabled || !Visible))
                                    {
                                        Navigate(TNavigateDirection.ngNext);
                                    }
                                    Result = true;
                                }
                            }
                        }
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// Reports whether the flyweight in use for this field's selection kind is in edit mode.
        /// The owner must supply a flyweight of that type, because a null result is not checked.
        /// </summary>
        internal bool DoGetEditMode()
        {
            bool Result;
            TFieldFlyWeight FieldFlyWeight;
            TComboFlyWeight ComboFlyWeight;
            if (FSelectionListKind == TSelectionKinds.skNone)
            {
                FieldFlyWeight = (TFieldFlyWeight)GetFlyWeight(TFlyWeightType.fwField);
                Result = FieldFlyWeight.EditMode;
            }
            else
            {
                ComboFlyWeight = (TComboFlyWeight)GetFlyWeight(TFlyWeightType.fwCombo);
                Result = ComboFlyWeight.EditMode;
            }
            return Result;
        }

        /// <summary>
        /// Shows this field's note through the bridge's note list, and only under the DC engine. A
        /// read-only field always uses ttNeverTransfer, and any other field uses the caller's
        /// transfer type.
        /// </summary>
        internal void DoShowFieldNote(TShowFieldNoteParam Param)
        {
            TDelfFieldNoteList FieldNoteList;
            TTransferType TransferType;

            if (FDelfViewBridge.UsesDcEngine())
            {
                if (ReadOnly)
                {
                    TransferType = TTransferType.ttNeverTransfer;
                }
                else
                {
                    TransferType = Param.TransferType;
                }
                IControlDataHandle CtrlHandle = GetControlHandle(ValueAddress);
                FieldNoteList = (TDelfFieldNoteList)FDelfViewBridge.GetFieldNoteList();
                if (FieldNoteList is not null)
                {
                    FieldNoteList.ShowNote((uint)TCtlTypeGlobals.GetFieldNoFromFieldName(FieldName, 0), CtrlHandle.Address(), TransferType, Param.get_OnPrintFieldNote(), Param.get_OnPrintFieldNoteHeader());
                }
            }
        }

        /// <summary>
        /// Attaches the owner's shared flyweight to this field and reports it as the control to
        /// focus. For a combo, the combo flyweight names its own focus target. Afterwards the
        /// bridge is told which field and row are selected.
        /// </summary>
        internal void DoActivateControl(TActivateControlParam Param)
        {
            TIntegerObject Dummy;
            if (InsideEndless)
            {
                Dummy = new TIntegerObject(0);
                ((IDelfControl)Parent.Parent).DoCommand(TDelfControlCommand.dccGetSelectedEndlessRow, Dummy);
                // Rows are stored one-based here, so endless row 0 becomes FocusedRow 1, while 0
                // is kept for fields outside a list.
                FFocusedRow = (ushort)(Dummy.Value + 1);
                Dummy.Free();
            }
            else
            {
                FFocusedRow = 0;
            }
            TFieldFlyWeight FieldFlyWeight;
            TComboFlyWeight ComboFlyWeight;
            if (FSelectionListKind == TSelectionKinds.skNone)
            {
                FieldFlyWeight = (TFieldFlyWeight)GetFlyWeight(TFlyWeightType.fwField);
                FieldFlyWeight.Activate(this);
                Param.ControlToFocus = FieldFlyWeight;
            }
            else
            {
                ComboFlyWeight = (TComboFlyWeight)GetFlyWeight(TFlyWeightType.fwCombo);
                ComboFlyWeight.Activate(this);
                Param.ControlToFocus = ComboFlyWeight.ControlToFocus;
            }
            // Set only after the flyweight has been attached, so DrawFieldText does not hand
            // drawing to a flyweight that is not ready yet.
            FIsActive = true;

            // The field number is combined with the focused row through TFieldNoRec.SetY before
            // the bridge selects the field.
            uint TempFieldNo = (uint)TCtlTypeGlobals.GetFieldNoFromFieldName(FieldName, 0);
            TFieldNoRec.SetY(ref TempFieldNo, FFocusedRow);
            FDelfViewBridge.SelectField(GetControlHandle(ValueAddress), TempFieldNo);
        }

        /// <summary>
        /// Binds the field to its owner and bridge, and must run before any data access. The
        /// bridge's form read-only setting can only turn read-only on, never off. Fields outside an
        /// endless list then load their text and switch OnClick from the spin handler to Clicked.
        /// </summary>
        internal void DoInitControl(TInitControlParam Param)
        {
            FControlOwner = Param.ControlOwner;
            FDelfViewBridge = Param.DelfViewBridge;
            FControlHandle = FDelfViewBridge.GetControlHandle((ushort)TCtlTypeGlobals.GetFieldNoFromFieldName(FieldName, 0));
            if (!FReadOnly)
            {
                FReadOnly = FDelfViewBridge.GetFormReadOnly();
            }
            // State is read back through the bridge attributes, which need the bridge and handle
            // stored just above.
            UpdateState(AttrEnabled, AttrVisible, AttrReadOnly);

            if (!InsideEndless)
            {
                Text = GetData();
                OnClick = Clicked;
                Cursor = TCursor.crArrow;
            }
        }

        /// <summary>
        /// Releases the flyweight and clears FIsActive. Text is captured before the release and
        /// handed to SetData as the old value. Data is stored only when the flyweight was in edit
        /// mode and label mode is off, so browsing through a field writes nothing.
        /// </summary>
        internal void DoDeactivateControl()
        {
            bool EditMode;
            TFieldFlyWeight FieldFlyWeight;
            TComboFlyWeight ComboFlyWeight;

            string SaveText = Text;
            if (FSelectionListKind == TSelectionKinds.skNone)
            {
                FieldFlyWeight = (TFieldFlyWeight)GetFlyWeight(TFlyWeightType.fwField);
                EditMode = FieldFlyWeight.EditMode;
                FieldFlyWeight.Deactivate();
            }
            else
            {
                ComboFlyWeight = (TComboFlyWeight)GetFlyWeight(TFlyWeightType.fwCombo);
                EditMode = ComboFlyWeight.EditMode;
                ComboFlyWeight.Deactivate();
            }
            FIsActive = false;
            if (EditMode && !FCtrlFOn)
            {
                SetData(SaveText);
            }
        }

        /// <summary>
        /// Edit, delete and insert keys go straight to whichever flyweight matches the selection
        /// kind; the owner must have one of that type.
        /// </summary>
        internal void DoEditKey()
        {
            if (FSelectionListKind == TSelectionKinds.skNone)
            {
                ((TFieldFlyWeight)GetFlyWeight(TFlyWeightType.fwField)).StartEditMode();
            }
            else
            {
                ((TComboFlyWeight)GetFlyWeight(TFlyWeightType.fwCombo)).StartEditMode();
            }
        }

        internal void DoDeleteKey()
        {
            if (FSelectionListKind == TSelectionKinds.skNone)
            {
                ((TFieldFlyWeight)GetFlyWeight(TFlyWeightType.fwField)).DoDeleteKey();
            }
            else
            {
                ((TComboFlyWeight)GetFlyWeight(TFlyWeightType.fwCombo)).DoDeleteKey();
            }
        }

        internal void DoInsertKey()
        {
            if (FSelectionListKind == TSelectionKinds.skNone)
            {
                ((TFieldFlyWeight)GetFlyWeight(TFlyWeightType.fwField)).DoInsertKey();
            }
            else
            {
                ((TComboFlyWeight)GetFlyWeight(TFlyWeightType.fwCombo)).DoInsertKey();
            }
        }

        /// <summary>
        /// Recomputes the box height from the font and the current style, then adds room for a
        /// centered caption. With no parent it borrows a screen device context so the canvas can
        /// measure text. Nothing happens while FUpdating is set.
        /// </summary>
        protected internal override void AdjustBounds()
        {
            int CaptionHeight;
            nint ACanvas;

            if (!FUpdating)
            {
                ACanvas = IntPtr.Zero;
                if (Parent is null)
                {
                    ACanvas = Windows.GetDC(IntPtr.Zero);
                    Canvas.Handle = ACanvas;
                }
                Canvas.Font = Font;
                // The base height is the height of "8" in the control's font, and later steps
                // adjust it for style and list position.
                Height = Canvas.TextHeight("8");
                if (FScaleFactor >= 100 && TVifStyleManager.GetInstance(TVifStyleManager.ay.jg).FieldLook == TVifFieldLook.vflButtons)
                {
                    Height -= 1;
                }
                // Border height is added for every field outside an endless list and for endless
                // fields with a selection list.
                if (!InsideEndless || SelectionListKind != TSelectionKinds.skNone)
                {
                    Height += Ctlfield.Units.Ctlfield.DefBorderHeight();
                }
                if (InsideEndless && TVifStyleManager.GetInstance(TVifStyleManager.ay.jg).FieldLook == TVifFieldLook.vflFlat)
                {
                    Height += 1;
                }

                if (TVifStyleManager.GetInstance(TVifStyleManager.ay.jg).FieldLook == TVifFieldLook.vflFlat && TVifStyleManager.GetInstance(TVifStyleManager.ay.jg).FieldStyle == TVIFFieldStyle.vfsSmall)
                {
                    Height -= 2;
                }
                // Inside an endless list the height is at least the list's row height. Height 17
                // in a list with row height 20 becomes 20.
                if (InsideEndless)
                {
                    CaptionHeight = 0;
                    if (Parent is not null && Parent.Parent is not null && Parent.Parent is TEndlessCtrl)
                    {
                        CaptionHeight = ((TEndlessCtrl)Parent.Parent).GetRowHeight();
                    }
                    if (CaptionHeight > Height)
                    {
                        Height = CaptionHeight;
                    }
                }
                // FBoxSize.cy is fixed before any caption is added, so FieldCaptionHeight is
                // exactly the caption's share.
                FBoxSize.cy = Height;
                string TempBuf = FieldCaption;
                // Only a centered caption sits above the box. It adds the absolute caption font
                // height plus 4: a font height of -11 adds 15 pixels.
                if ((TempBuf is null ? 0 : TempBuf.Length) > 0 && FAlignment == TAlignment.taCenter)
                {
                    TCtlTypeGlobals.SetStyleFormat(Canvas.Font, CaptionTextStyle);
                    if (FScaleFactor != 100)
                    {
                        Canvas.Font.Height = Windows.MulDiv(Canvas.Font.Height, FScaleFactor, 100);
                    }
                    Height = Height + System.Math.Abs(Canvas.Font.Height) + 4;
                }
                // The borrowed screen context is released here, and the canvas handle is cleared
                // first.
                if (Parent is null)
                {
                    Canvas.Handle = IntPtr.Zero;
                    Windows.ReleaseDC(IntPtr.Zero, ACanvas);
                }
            }
        }

        protected internal override bool GetInsideEndless()
        {
            return FInsideEndless;
        }

        /// <summary>
        /// Entering or leaving an endless list changes which height rules apply, so the bounds are
        /// recomputed only when the value changes.
        /// </summary>
        protected internal override void SetInsideEndless(bool Value)
        {
            if (Value != FInsideEndless)
            {
                FInsideEndless = Value;
                AdjustBounds();
            }
        }

        /// <summary>
        /// After the base scaling, M is stored and used from then on as a percentage. The box width
        /// is scaled by it: M 125 turns a width of 80 into 100.
        /// </summary>
        protected internal override void ChangeScale(int M, int D)
        {
            base.ChangeScale(M, D);
            FScaleFactor = M;
            FBoxSize.cx = Windows.MulDiv(FBoxSize.cx, FScaleFactor, 100);
            AdjustBounds();
        }

        /// <summary>
        /// Registers extra streamed properties. SRUData is written only when an SRU object with a
        /// positive code exists. ControlData and both box-size parts are always written. The
        /// remaining names are read and dropped, and never written, so older streams still load.
        /// </summary>
        protected internal override void DefineProperties(TFiler Filer)
        {
            base.DefineProperties(Filer);
            if (FSru is not null)
            {
                Filer.DefineBinaryProperty("SRUData", ReadSRUData, WriteSRUData, FSru.SRUCode > 0);
            }
            Filer.DefineBinaryProperty("ControlData", ReadControlData, WriteControlData, true);
            Filer.DefineProperty("BoxSizeX", ReadBoxSizeX, WriteBoxSizeX, true);
            Filer.DefineProperty("BoxSizeY", ReadBoxSizeY, WriteBoxSizeY, true);
            // Skip some version2-properties, for back-compatibility.
            Filer.DefineProperty("SpecifyWidth", SkipBoolean, WriteNothing, false);
            Filer.DefineProperty("OrgLastFieldCaptionWidth", SkipInteger, WriteNothing, false);
            Filer.DefineProperty("OriginalWidth", SkipInteger, WriteNothing, false);
            Filer.DefineProperty("OriginalHeight", SkipInteger, WriteNothing, false);
            Filer.DefineProperty("OrgBoxSizeCX", SkipInteger, WriteNothing, false);
            Filer.DefineProperty("OrgBoxSizeCY", SkipInteger, WriteNothing, false);
            Filer.DefineProperty("AutoSize", SkipBoolean, WriteNothing, false);
            Filer.DefineProperty("VisibleLength", SkipInteger, WriteNothing, false);
            Filer.DefineProperty("Year", SkipInteger, WriteNothing, false);
            Filer.DefineProperty("Month", SkipInteger, WriteNothing, false);
            Filer.DefineProperty("Day", SkipInteger, WriteNothing, false);
            Filer.DefineProperty("SSNExt", SkipInteger, WriteNothing, false);
            Filer.DefineProperty("DateFormat", SkipString, WriteNothing, false);
        }

        /// <summary>
        /// Paints the box, its text, an optional spin button, the caption and a note marker. A box
        /// width below 1 is first widened to the whole control. The box then takes its place by
        /// alignment and moves below the caption for taCenter. Nothing is drawn while FUpdating is
        /// set.
        /// </summary>
        protected internal override void Paint()
        {
            if (!FUpdating)
            {
                TRect R, R2;
                int GrayBit;
                TRect ClientRect = GetClientRect();

                if (FBoxSize.cx < 1)
                {
                    FBoxSize.cx = Width;
                }

                if (FAlignment == TAlignment.taLeftJustify)
                {
                    ClientRect.Left = ClientRect.Right - FBoxSize.cx;
                }
                else
                {
                    // Here taCenter also anchors the box at the left edge, unlike the print path.
                    if (FAlignment == TAlignment.taRightJustify || FAlignment == TAlignment.taCenter)
                    {
                        ClientRect.Right = ClientRect.Left + FBoxSize.cx;
                    }
                }

                if (FAlignment == TAlignment.taCenter)
                {
                    ClientRect.Top += FieldCaptionHeight;
                }

                if (Enabled)
                {
                    GrayBit = 0;
                }
                else
                {
                    GrayBit = 1;
                }

                // With a border, the visual style paints the box in the enabled colour, using
                // GrayBit for the disabled look.
                if (BorderStyle != TBorderStyle.bsNone)
                {
                    TVifStyleManager.GetInstance(TVifStyleManager.ay.jg).VisualStyle.PaintFieldCtrl(Canvas, ClientRect, 0, GrayBit, get_ColorEnabled());
                }

                // A spin button takes SpinButtonWidth pixels on the right: text fills the rest and
                // the style paints the button with part code 2. No caption is drawn in this
                // branch.
                if (SpinButton)
                {
                    R.Right = ClientRect.Right - SpinButtonWidth;
                    R.Top = ClientRect.Top;
                    R.Left = ClientRect.Left;
                    R.Bottom = ClientRect.Bottom;
                    DrawFieldText(Canvas, R, 0);
                    R2.Right = ClientRect.Right - 2;
                    R2.Top = ClientRect.Top + 1;
                    R2.Left = ClientRect.Right - SpinButtonWidth;
                    R2.Bottom = ClientRect.Bottom - 2;
                    TVifStyleManager.GetInstance(TVifStyleManager.ay.jg).VisualStyle.PaintFieldCtrl(Canvas, R2, 2, GrayBit, get_ColorEnabled());
                }
                else
                {
                    DrawFieldText(Canvas, ClientRect, 0);
                    DrawCaption(Canvas, GetClientRect());
                }

                // A field with a note gets an extra style overlay with part code 1 over the box.
                if (HasFieldNote)
                {
                    TVifStyleManager.GetInstance(TVifStyleManager.ay.jg).VisualStyle.PaintFieldCtrl(Canvas, ClientRect, 1, GrayBit, get_ColorEnabled());
                }
            }
        }

        /// <summary>
        /// Completes setup after streaming. The designer hint is saved for RestoreHint, and a text
        /// equal to the component name is cleared. A missing box width is derived from the control
        /// width minus the caption width and 8: Width 150 and a 50-pixel caption give 92.
        /// </summary>
        protected internal override void Loaded()
        {
            base.Loaded();
            FSaveHint = Hint;
            if ((Text ?? "") == (Name ?? ""))
            {
                Text = "";
            }
            if (BoxSize.cx == 0)
            {
                string TempBuf = FieldCaption;
                if ((TempBuf is null ? 0 : TempBuf.Length) > 0 && FAlignment != TAlignment.taCenter)
                {
                    TCtlTypeGlobals.SetStyleFormat(Canvas.Font, CaptionTextStyle);
                    FBoxSize.cx = Width - (Canvas.TextWidth(FieldCaption) + 8);
                }
                else
                {
                    FBoxSize.cx = Width;
                }
            }
            AdjustBounds();
        }

        /// <summary>
        /// During loading, a streamed name is applied only if the component has none yet.
        /// </summary>
        protected internal override void SetName([In][TComponentName] string Value)
        {
            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0 || string.IsNullOrEmpty(Name))
            {
                base.SetName(Value);
            }
        }

        /// <summary>
        /// Reads the enabled state from bridge flag bit 2. Outside the DC engine the flag is always
        /// read; under the DC engine only when an enabled address is set. Without a bridge, or with
        /// DC and no address, the control's own Enabled is returned.
        /// </summary>
        protected internal bool GetAttrEnabled()
        {
            bool Result;
            if (FDelfViewBridge is not null && (FEnabledAddress > 0 || !FDelfViewBridge.UsesDcEngine()))
            {
                Result = FDelfViewBridge.FlagOn(GetControlHandle(EnabledAddress), 2);
            }
            else
            {
                Result = Enabled;
            }
            return Result;
        }

        /// <summary>
        /// Same rule as GetAttrEnabled, using bit 4 at the visible address.
        /// </summary>
        protected internal bool GetAttrVisible()
        {
            bool Result;
            if (FDelfViewBridge is not null && (FVisibleAddress > 0 || !FDelfViewBridge.UsesDcEngine()))
            {
                Result = FDelfViewBridge.FlagOn(GetControlHandle(VisibleAddress), 4);
            }
            else
            {
                Result = Visible;
            }
            return Result;
        }

        /// <summary>
        /// Differs from the other two: the bridge flag (bit 8192) is read only under the DC engine
        /// with a read-only address set, and in every other case the control's ReadOnly is used.
        /// </summary>
        protected internal bool GetAttrReadOnly()
        {
            bool Result;
            if (FDelfViewBridge is not null && FReadOnlyAddress > 0 && FDelfViewBridge.UsesDcEngine())
            {
                Result = FDelfViewBridge.FlagOn(GetControlHandle(ReadOnlyAddress), 8192);
            }
            else
            {
                Result = ReadOnly;
            }
            return Result;
        }

        /// <summary>
        /// Accepts a drop only from a TDragDropInfo whose Kind byte set includes this field's kind.
        /// </summary>
        protected internal void EventDragOver(object Sender, object Source, int X, int Y, TDragState State, ref bool Accept)
        {
            Accept = false;
            if (Source is TDragDropInfo)
            {
                byte[] Kinds = ((TDragDropInfo)Source).Kind;
                // Bit set test: the byte index is the kind ordinal divided by 8 and the bit is the
                // remainder. Ordinal 10 tests bit 2 (mask 4) of byte 1.
                if ((Kinds[(int)FKind >> 3] & (1 << ((int)FKind & 7))) != 0)
                {
                    Accept = true;
                }
            }
        }

        /// <summary>
        /// Puts dropped text into the flyweight in edit mode once the owner has granted focus, then
        /// repeats the focus request. Only the first line of a multi-line drop is kept.
        /// </summary>
        protected internal void EventDragDrop(object Sender, object Source, int X, int Y)
        {
            TAskForFocusParam Param = new TAskForFocusParam(this, (uint)TCtlTypeGlobals.GetFieldNoFromFieldName(FieldName, 0));
            int LineBreakPos;
            TFieldFlyWeight FieldFlyWeight;
            TComboFlyWeight ComboFlyWeight;
            string DropText = ((TDragDropInfo)Source).Text;
            LineBreakPos = Borland.Delphi.Units.System.Pos("\r\n", DropText);
            if (LineBreakPos > 0)
            {
                // Pos is one-based, so LineBreakPos - 1 is the count before the break: "ab\r\ncd"
                // gives Pos 3 and keeps "ab".
                DropText = DropText.Substring(0, LineBreakPos - 1);
            }
            // When the owner refuses focus, the drop changes nothing.
            if (FControlOwner.DoCommand(TControlOwnerCommand.cocAskForFocus, Param))
            {
                if (FSelectionListKind == TSelectionKinds.skNone)
                {
                    FieldFlyWeight = (TFieldFlyWeight)GetFlyWeight(TFlyWeightType.fwField);
                    FieldFlyWeight.EditMode = true;
                    FieldFlyWeight.Text = DropText;
                }
                else
                {
                    ComboFlyWeight = (TComboFlyWeight)GetFlyWeight(TFlyWeightType.fwCombo);
                    ComboFlyWeight.EditMode = true;
                    ComboFlyWeight.Text = DropText;
                }
                FControlOwner.DoCommand(TControlOwnerCommand.cocAskForFocus, Param);
            }
            Param.Free();
        }

        /// <summary>
        /// Sets defaults for a new field: currency kind, single border, 100% scale, an empty
        /// control stream, attribute addresses at 0, spin range 0 to 100 with step 1, SSN rule 1
        /// and date rule 3. Style colours come from the style manager. Click, mouse-up and drag
        /// handlers are wired here, and DoInitControl later replaces OnClick for fields outside a
        /// list.
        /// </summary>
        public TFieldCtrl(Component AnOwner) : base(AnOwner)
        {
            FMask.Data = new byte[13];
            FShowDecimals = true;
            FBorderStyle = TBorderStyle.bsSingle;
            FDelfViewBridge = null;
            FControlHandle = null;
            FControlStream = new TMemoryStream();
            FScaleFactor = 100;
            FKind = TFieldKind.fkCurrency;
            ParentFont = false;
            ParentShowHint = false;
            ShowHint = true;
            FSaveHint = "";
            // Length comes from GetDefLength for the starting kind, which falls to the default
            // branch and gives 10.
            FMaxLength = GetDefLength(TFieldCtrl.ca.Value, FKind);
            OnMouseUp = DoMouseUp;
            OnClick = DoClick;
            FCaptionTextGray = false;
            FCaptionTextStyle = TTextStyle.tsNormal;
            Tag = 10;
            FIsActive = false;
            FCtrlFOn = false;
            FCtrlSOn = false;
            FValueAddress = 0;
            FEnabledAddress = 0;
            FReadOnlyAddress = 0;
            FVisibleAddress = 0;
            FZeroDisplayAddress = 0;
            FCurrentRowAddress = 0;
            FSelectionListAddress = 0;
            FFontColorAddress = 0;
            FButtonDirection = 0;
            FSpinButtonState = 0;
            SpinButtonWidth = 18;
            Step = 1;
            MaxValue = 100;
            MinValue = 0;
            if (FKind == TFieldKind.fkPercent)
            {
                Decimals = 2;
            }
            SRU = new TSRUCtrl();
            FColorEnabled = TVifStyleManager.GetInstance(TVifStyleManager.ay.jg).ColorMap.Enabled;
            FColorDisabled = TVifStyleManager.GetInstance(TVifStyleManager.ay.jg).ColorMap.Disabled;
            FSSNRuleUsed = 1;
            FDateRuleUsed = 3;
            OnDragOver = EventDragOver;
            OnDragDrop = EventDragDrop;
            FUpdating = false;
            // A width of 76 equals GetDefWidth for the default length of 10: 10 * 7 + 6.
            Width = 76;
            FBoxSize.cx = 0;
            FPasswordChar = '\0';
        }

        /// <summary>
        /// Frees the owned timer, SRU object and control stream once, and Disposed_ guards against
        /// a second run.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                FButtonTimer.Free();
                SRU.Free();
                FControlStream.Free();
                FControlHandle = null;
                base.Destroy();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// BeginUpdate and EndUpdate set and clear one flag with no counter, so one EndUpdate ends
        /// every pending update.
        /// </summary>
        public void BeginUpdate()
        {
            FUpdating = true;
        }

        public void EndUpdate()
        {
            FUpdating = false;
        }

        /// <summary>
        /// Raises the single spin handler, if one is assigned.
        /// </summary>
        public virtual void SpinButtonClicked()
        {
            if (FOnSpinButtonClicked is not null)
            {
                FOnSpinButtonClicked(this);
            }
        }

        /// <summary>
        /// After loading, a field without a caption takes the full new width as box width. A
        /// centered caption only shrinks a box that no longer fits: box 100 with new width 80
        /// becomes 80, while box 60 stays 60. Fields with a side caption keep their box width.
        /// </summary>
        public override void SetBounds(int ALeft, int ATop, int AWidth, int AHeight)
        {
            base.SetBounds(ALeft, ATop, AWidth, AHeight);
            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
            {
                string TempBuf = FieldCaption;
                if ((TempBuf is null ? 0 : TempBuf.Length) == 0 || FAlignment == TAlignment.taCenter)
                {
                    if (FAlignment != TAlignment.taCenter || FBoxSize.cx > AWidth)
                    {
                        FBoxSize.cx = AWidth;
                    }
                }
            }
        }

        /// <summary>
        /// Clears this field's value for the endless row selected in GetControlHandle and then
        /// processes the field. Dates are cleared through the date call with no date, text and SSN
        /// kinds get an empty string, and other kinds a zero value flagged empty.
        /// </summary>
        public void DelEndlessRow()
        {
            uint FieldNo = (uint)TCtlTypeGlobals.GetFieldNoFromFieldName(FieldName, 0);
            switch (FKind)
            {
                case TFieldKind.fkDate:
                    FDelfViewBridge.UpdateDateField(GetControlHandle(FValueAddress), FieldNo, true, false, null);
                    break;

                case TFieldKind.fkText:
                case TFieldKind.fkSSN:
                    FDelfViewBridge.UpdateTextField(GetControlHandle(FValueAddress), FieldNo, false, "");
                    break;

                default:
                    FDelfViewBridge.UpdateField(GetControlHandle(FValueAddress), FieldNo, true, false, 0);
                    break;
            }
            FDelfViewBridge.ProcessField(FieldNo);
        }

        /// <summary>
        /// Empty means GetData returned an empty string. In label mode GetData returns the name
        /// label, so the row is never empty then.
        /// </summary>
        public bool IsCurrentRowEmpty()
        {
            return string.IsNullOrEmpty(GetData());
        }

        /// <summary>
        /// Draws aText with the given flags, masked by PasswordChar if one is set. Kinds marked in
        /// FieldCalculatedWithBoldStyle (ordinals below 16), with a non-bold font, are drawn one
        /// character at a time.
        /// </summary>
        public void DrawFieldTextWithStr(TCanvas aCanvas, string aText, TRect aRect, ushort aFlags)
        {
            if (FPasswordChar != '\0')
            {
                aText = new string(FPasswordChar, aText?.Length ?? 0);
            }
            int I;

            // Each character is drawn, then the right edge moves left by that character's bold
            // width. With DT_RIGHT, as numeric kinds get from DrawFieldText, "12" draws '2' at the
            // edge and '1' just left of it.
            if (((int)FKind < 16 ? Ctlfield.Units.Ctlfield.FieldCalculatedWithBoldStyle & (1 << (int)FKind) : 0) != 0 && (Font.Style & TFontStyles.fsBold) == 0)
            {
                for (I = aText?.Length ?? 0; I >= 1; I--)
                {
                    Windows.DrawText(aCanvas.Handle, aText[I - 1].ToString(), 1, ref aRect, aFlags);
                    aCanvas.Font.Style = aCanvas.Font.Style | TFontStyles.fsBold;
                    aRect.Right = aRect.Right - aCanvas.TextWidth(aText[I - 1].ToString());
                    aCanvas.Font.Style = aCanvas.Font.Style & ~TFontStyles.fsBold;
                }
            }
            else
            {
                Windows.DrawText(aCanvas.Handle, aText, aText?.Length ?? 0, ref aRect, aFlags);
            }
        }

        /// <summary>
        /// Draws one row's value into Rect. The active focused row is left to the flyweight, which
        /// only redraws itself when not editing. Otherwise the text, colours and insets come from
        /// endless or normal mode, the justification from FAlign and Kind, and a combo arrow is
        /// added where needed. The canvas brush colour and font are restored at the end.
        /// </summary>
        public void DrawFieldText(TCanvas ACanvas, TRect Rect, int Row)
        {
            ushort Flags;
            TColor ABrushColor;
            TFont AFont;
            TFieldFlyWeight FieldFlyWeight;
            TComboFlyWeight ComboFlyWeight;

            if (FIsActive && Row == FFocusedRow)
            {
                if (FSelectionListKind == TSelectionKinds.skNone)
                {
                    FieldFlyWeight = (TFieldFlyWeight)GetFlyWeight(TFlyWeightType.fwField);
                    if (!FieldFlyWeight.EditMode)
                    {
                        FieldFlyWeight.Redraw();
                    }
                }
                else
                {
                    ComboFlyWeight = (TComboFlyWeight)GetFlyWeight(TFlyWeightType.fwCombo);
                    if (!ComboFlyWeight.EditMode)
                    {
                        ComboFlyWeight.Redraw();
                    }
                }
            }
            else
            {
                // Brush colour and font are saved here, because the endless branch and the
                // transfer styling change them.
                ABrushColor = ACanvas.Brush.Color;
                AFont = ACanvas.Font;
                string SingleLineText;
                // Inside an endless list, a disabled field is filled with the disabled colour, a
                // font colour address sets the text colour of rows other than the focused one, and
                // row -1 draws no text.
                if (InsideEndless)
                {
                    if (FSelectionListKind != TSelectionKinds.skNone)
                    {
                        Rect.Top += 1;
                    }
                    if (FDelfViewBridge is not null)
                    {
                        if (!GetAttrEnabled())
                        {
                            ACanvas.Brush.Color = TVifStyleManager.GetInstance(TVifStyleManager.ay.jg).ColorMap.Disabled;
                            ACanvas.Font.Color = TColor.clWindowText;
                            ACanvas.FillRect(Rect);
                        }
                        if (FontColorAddress > 0 && Row != FFocusedRow)
                        {
                            int TempColor = FDelfViewBridge.GetInteger(GetControlHandle(FontColorAddress));
                            ACanvas.Font.Color = (TColor)TempColor;
                        }
                        if (Row >= 0)
                        {
                            SingleLineText = GetData();
                        }
                        else
                        {
                            SingleLineText = "";
                        }
                    }
                    else
                    {
                        SingleLineText = "";
                    }
                }
                else
                {
                    // Outside a list, the text is the control's own Text and the brush is clear.
                    ACanvas.Brush.Style = TBrushStyle.bsClear;
                    SingleLineText = Text;
                    // A transfer field with transfer off is drawn in red italics, and an empty
                    // value is replaced by a fixed placeholder word. These changes go to the
                    // control's Font, not only the canvas.
                    if (IsTransferField && !TransferOn)
                    {
                        Font.Style = Font.Style | TFontStyles.fsItalic;
                        Font.Color = TColor.clRed;
                        if (string.IsNullOrEmpty(SingleLineText))
                        {
                            SingleLineText = "Tömt";
                        }
                    }
                    else
                    {
                        Font.Style = Font.Style & ~TFontStyles.fsItalic;
                        // The font colour comes from the bridge when a font colour address is set,
                        // and is the default window text colour otherwise.
                        if (FontColorAddress > 0 && FDelfViewBridge is not null)
                        {
                            Font.Color = (TColor)FDelfViewBridge.GetInteger(GetControlHandle(FontColorAddress));
                        }
                        else
                        {
                            Font.Color = TColor.clWindowText;
                        }
                    }
                    ACanvas.Font = Font;
                    // The inset depends on the field look: 3 by 2 pixels for the buttons look, and
                    // 2 by 1 otherwise, with small-style and selection-list offsets.
                    if (TVifStyleManager.GetInstance(TVifStyleManager.ay.jg).FieldLook == TVifFieldLook.vflButtons)
                    {
                        Windows.InflateRect(ref Rect, -3, -2);
                    }
                    else
                    {
                        Windows.InflateRect(ref Rect, -2, -1);
                        if (TVifStyleManager.GetInstance(TVifStyleManager.ay.jg).FieldStyle == TVIFFieldStyle.vfsSmall)
                        {
                            Types.OffsetRect(ref Rect, 0, 1);
                        }
                        if (SelectionListKind != TSelectionKinds.skNone)
                        {
                            Types.OffsetRect(ref Rect, 1, 0);
                        }
                    }
                }
                // NoneAlign right-justifies numeric kinds and fkEnclCon and left-justifies the
                // rest. faRightJustify forces right, and any other FAlign value forces left.
                Flags = (ushort)(Windows.DT_NOPREFIX | FPrintFlag);
                switch (FAlign)
                {
                    case TFieldAlign.NoneAlign:
                        switch (FKind)
                        {
                            case TFieldKind.fkNumeric:
                            case TFieldKind.fkAmount:
                            case TFieldKind.fkCurrency:
                            case TFieldKind.fkEnclCon:
                            case TFieldKind.fkPercent:
                            case TFieldKind.fkShare:
                                // Alignment depends on kind
                                Flags = (ushort)(Flags | Windows.DT_RIGHT);
                                break;

                            default:
                                Flags = (ushort)(Flags | Windows.DT_LEFT);
                                break;
                        }
                        break;

                    case TFieldAlign.faRightJustify:
                        Flags = (ushort)(Flags | Windows.DT_RIGHT);
                        break;

                    default:
                        Flags = (ushort)(Flags | Windows.DT_LEFT);
                        break;
                }
                // A field whose visible attribute is off draws no text, but colours are still
                // restored below.
                if (GetAttrVisible())
                {
                    // The arrow narrows Rect before the text is drawn, so text stops short of it.
                    if (Row != -1 && SelectionListKind != TSelectionKinds.skNone && UseSelectionButton)
                    {
                        DrawComboArrow(ACanvas, ref Rect);
                    }

                    if (~Row == FFocusedRow)
                    {
                        ACanvas.Font = Font;
                    }

                    ACanvas.Brush.Style = TBrushStyle.bsClear;
                    DrawFieldTextWithStr(ACanvas, SingleLineText, Rect, (ushort)(Flags | Windows.DT_SINGLELINE | Windows.DT_VCENTER));
                }
                ACanvas.Brush.Color = ABrushColor;
                ACanvas.Font = AFont;
            }
        }

        /// <summary>
        /// Draws the downward combo triangle at the right of Rect, records the arrow area in
        /// FComboArrowBox, and takes that width off Rect. The arrow strip is as wide as a vertical
        /// scroll bar. The triangle is drawn in the font colour, and the pen colour is left
        /// changed.
        /// </summary>
        public void DrawComboArrow(TCanvas ACanvas, ref TRect Rect)
        {
            int X;
            TColor Color, Color1;
            TPoint[] Ps = new TPoint[3];
            X = Windows.GetSystemMetrics(Windows.SM_CXVSCROLL);
            Color = ACanvas.Font.Color;
            Color1 = ACanvas.Brush.Color;
            ACanvas.Pen.Color = ACanvas.Font.Color;
            ACanvas.Brush.Color = ACanvas.Font.Color;
            // With a strip width of 17 and Rect from top 0 to bottom 20, right 100, the points are
            // (89,9), (95,9) and (92,12). The box spans x 83 to 100.
            Ps[0] = Types.Point(Rect.Right - X / 2 - 3, Rect.Top + (Rect.Bottom - Rect.Top) / 2 - 1);
            Ps[1] = Types.Point(Rect.Right - X / 2 + 3, Rect.Top + (Rect.Bottom - Rect.Top) / 2 - 1);
            Ps[2] = Types.Point(Rect.Right - X / 2, Rect.Top + (Rect.Bottom - Rect.Top) / 2 + 2);
            ACanvas.Polygon(Ps);
            FComboArrowBox = Rect;
            FComboArrowBox.Left = FComboArrowBox.Right - X;
            Rect.Right -= X;
            ACanvas.Font.Color = Color;
            ACanvas.Brush.Color = Color1;
        }

        /// <summary>
        /// Returns the display text for the stored value. It gives an empty string without a bridge
        /// and the name label in label mode. Under the DC engine the value message is fetched once
        /// and its first entry checked by type code. Outside it, each kind uses its own bridge
        /// getter, and a zero value shows as "0" when bit 1 at the zero display address is set.
        /// </summary>
        public string GetData()
        {
            string Result;
            TBinParamObj Param;
            double FloatValue;
            TCyveviaDate Date;
            bool EmptyDate = false;
            object DummyDelfTypesObject;
            TDateTime TempDateTime = default;
            TBinMsgArgObj BinMsgArgObj = null;
            Param = null;
            if (FDelfViewBridge is not null)
            {
                if (!FCtrlFOn)
                {
                    if (FDelfViewBridge.UsesDcEngine())
                    {
                        // The message object fetched here is freed at the end of the method. Its
                        // first entry also updates the transfer state.
                        BinMsgArgObj = TDelfAttributes.GetData(GetControlHandle(ValueAddress).Address());
                        Param = BinMsgArgObj.BinDataList[0];
                        if (IsTransferField)
                        {
                            TransferOn = !Param.ValueLocked;
                        }
                    }
                    switch (Kind)
                    {
                        case TFieldKind.fkNumeric:
                        case TFieldKind.fkCurrency:
                        case TFieldKind.fkShare:
                            if (FDelfViewBridge.UsesDcEngine())
                            {
                                // Under the DC engine these kinds format only entries with type
                                // code 5; any other entry shows as empty.
                                if (Param is not null && Param.ValueType == 5)
                                {
                                    FloatValue = Param.AsDouble;
                                    Result = TDelfModelManagerUtils.FormatCurrency(FloatValue, Style, (byte)GetDynamicMaxLength(), (byte)MinDecimals, (byte)MaxDecimals, ShowDecimals, FDelfViewBridge.UsesDcEngine(), ref EmptyDate);
                                }
                                else
                                {
                                    Result = "";
                                }
                            }
                            else
                            {
                                FloatValue = FDelfViewBridge.GetFloat(GetControlHandle(ValueAddress));
                                // Outside the DC engine, zero is formatted unless the zero display
                                // flag asks for a plain "0".
                                if (FloatValue == 0 && FDelfViewBridge.FlagOn(GetControlHandle(ZeroDisplayAddress), 1))
                                {
                                    Result = "0";
                                }
                                else
                                {
                                    Result = TDelfModelManagerUtils.FormatCurrency(FloatValue, Style, (byte)GetDynamicMaxLength(), (byte)MinDecimals, (byte)MaxDecimals, ShowDecimals, FDelfViewBridge.UsesDcEngine(), ref EmptyDate);
                                }
                            }
                            break;

                        case TFieldKind.fkAmount:
                            if (FDelfViewBridge.UsesDcEngine())
                            {
                                // fkAmount under the DC engine accepts only type code 3 and
                                // formats its integer value.
                                if (Param is not null && Param.ValueType == 3)
                                {
                                    Result = TDelfModelManagerUtils.FormatCurrency(Param.AsInteger, Style, (byte)GetDynamicMaxLength(), (byte)MinDecimals, (byte)MaxDecimals, ShowDecimals, FDelfViewBridge.UsesDcEngine(), ref EmptyDate);
                                }
                                else
                                {
                                    Result = "";
                                }
                            }
                            else
                            {
                                FloatValue = FDelfViewBridge.GetFloat(GetControlHandle(ValueAddress));
                                if (FloatValue == 0 && FDelfViewBridge.FlagOn(GetControlHandle(ZeroDisplayAddress), 1))
                                {
                                    Result = "0";
                                }
                                else
                                {
                                    Result = TDelfModelManagerUtils.FormatCurrency(FloatValue, Style, (byte)GetDynamicMaxLength(), (byte)MinDecimals, (byte)MaxDecimals, ShowDecimals, FDelfViewBridge.UsesDcEngine(), ref EmptyDate);
                                }
                            }
                            break;

                        case TFieldKind.fkDate:
                            if (FDelfViewBridge.UsesDcEngine())
                            {
                                if (BinMsgArgObj is not null && !string.IsNullOrEmpty(Param.AsEncoded))
                                {
                                    // Show date formatted, but not input date encoded as 'YYMMDD'
                                    Result = Param.AsEncoded;
                                    Date = new TCyveviaDate();
                                    try
                                    {
                                        // The encoded date is stripped of its syntax, parsed and
                                        // re-masked with DateRuleUsed. An unparsable value gives
                                        // an empty string.
                                        if (TDelfFormatting.DcDateStrFormatToDate(TEncodedParser.RemoveDateAndSsnSyntax(Param.AsEncoded), out TempDateTime))
                                        {
                                            Date.DelphiDateFactor = TempDateTime;
                                            Result = TDateRules.GetInstance().ConvertDateToMask(Date, (byte)DateRuleUsed);
                                        }
                                        else
                                        {
                                            Result = "";
                                        }
                                    }
                                    finally
                                    {
                                        Date.Free();
                                    }
                                }
                                else
                                {
                                    Result = "";
                                }
                            }
                            else
                            {
                                Result = FDelfViewBridge.GetDate(GetControlHandle(ValueAddress), (ushort)DateRuleUsed);
                            }
                            break;

                        case TFieldKind.fkEnclCon:
                            if (FDelfViewBridge.UsesDcEngine())
                            {
                                Result = FDelfViewBridge.GetEnclCon(Param);
                            }
                            else
                            {
                                Result = FDelfViewBridge.GetString(GetControlHandle(ValueAddress));
                            }
                            break;

                        case TFieldKind.fkEnclNo:
                            if (FDelfViewBridge.UsesDcEngine())
                            {
                                Result = FDelfViewBridge.GetEnclNo(Param);
                            }
                            else
                            {
                                Result = SysUtils.IntToStr(FDelfViewBridge.GetInteger(GetControlHandle(ValueAddress)));
                            }
                            break;

                        case TFieldKind.fkPercent:
                            if (FDelfViewBridge.UsesDcEngine())
                            {
                                if (Param is not null && Param.ValueType == 5)
                                {
                                    FloatValue = Param.AsDouble;
                                    // Under the DC engine a percent is stored as a fraction and
                                    // shown times 100, so 0.25 formats as 25. Outside it the
                                    // bridge value is formatted unchanged.
                                    Result = TDelfModelManagerUtils.FormatCurrency(FloatValue * 100, Style, (byte)GetDynamicMaxLength(), (byte)MinDecimals, (byte)MaxDecimals, ShowDecimals, FDelfViewBridge.UsesDcEngine(), ref EmptyDate);
                                }
                                else
                                {
                                    Result = "";
                                }
                            }
                            else
                            {
                                FloatValue = FDelfViewBridge.GetFloat(GetControlHandle(ValueAddress));
                                if (FloatValue == 0 && FDelfViewBridge.FlagOn(GetControlHandle(ZeroDisplayAddress), 1))
                                {
                                    Result = "0";
                                }
                                else
                                {
                                    Result = TDelfModelManagerUtils.FormatCurrency(FloatValue, Style, (byte)GetDynamicMaxLength(), (byte)MinDecimals, (byte)MaxDecimals, ShowDecimals, FDelfViewBridge.UsesDcEngine(), ref EmptyDate);
                                }
                            }
                            break;

                        case TFieldKind.fkSSN:
                            if (FDelfViewBridge.UsesDcEngine())
                            {
                                // SSN entries are shown only for type code 257, with the encoding
                                // syntax removed.
                                if (BinMsgArgObj is not null && Param.ValueType == 257)
                                {
                                    Result = TEncodedParser.RemoveDateAndSsnSyntax(Param.AsEncoded);
                                }
                                else
                                {
                                    Result = "";
                                }
                            }
                            else
                            {
                                Result = FDelfViewBridge.GetSSN(GetControlHandle(ValueAddress));
                            }
                            break;

                        case TFieldKind.fkText:
                            if (FDelfViewBridge.UsesDcEngine())
                            {
                                // Text shows empty for a missing message or type codes 258 and
                                // 259, and otherwise converts the entry within MaxLength and
                                // MaxDecimals.
                                if (BinMsgArgObj is null || Param.ValueType == 258 || Param.ValueType == 259)
                                {
                                    Result = "";
                                }
                                else
                                {
                                    Result = TDelfModelManagerUtils.GetValueAsString(TDelfModelManagerUtils.cf.km, Param.Value, (int)MaxLength, (int)MaxDecimals);
                                }
                            }
                            else
                            {
                                Result = FDelfViewBridge.GetString(GetControlHandle(ValueAddress));
                            }
                            break;

                        default:
                            // Other kinds use the bridge's general text getter with the length,
                            // decimals, style and date rule.
                            Result = FDelfViewBridge.GetText(GetControlHandle(ValueAddress), (int)MaxLength, (int)MaxDecimals, Style, (ushort)DateRuleUsed);
                            break;
                    }
                    if (FDelfViewBridge.UsesDcEngine() && BinMsgArgObj is not null)
                    {
                        DummyDelfTypesObject = BinMsgArgObj;
                        // FreeAndNil works on an object variable, so the message goes through a
                        // temporary and the cleared reference is copied back.
                        SysUtils.FreeAndNil(ref DummyDelfTypesObject);
                        BinMsgArgObj = DummyDelfTypesObject as TBinMsgArgObj;
                    }
                }
                else
                {
                    // The label is FieldName, a slash and the value address, padded with dashes to
                    // MaxLength. "F12" with address 40 and MaxLength 10 gives "F12/40----"; a
                    // longer label gets no dashes.
                    Result = FieldName + "/" + SysUtils.IntToStr(ValueAddress);
                    Result = Result + StrUtils.DupeString("-", Borland.Vcl.Units.Math.MaxIntValue(new int[] { 0, (int)FMaxLength - (Result is null ? 0 : Result.Length) }));
                }
            }
            else
            {
                Result = "";
            }
            return Result;
        }

        /// <summary>
        /// Parses Text by kind and writes it through the bridge, then processes the field. OldValue
        /// is the text before editing, and only numeric kinds read it. Dates and SSNs are re-masked
        /// into Text, and EnclCon takes the text the bridge returns. FCtrlSOn is passed on every
        /// update.
        /// </summary>
        public void SetData(string OldValue)
        {
            bool isEmpty;
            // The old text is parsed as-is; text that does not parse counts as 0.
            double TempFloat = GetFloat(OldValue);
            TCyveviaDate Date;
            double FloatValue;
            string newString = Text;
            isEmpty = string.IsNullOrEmpty(newString);
            TSsnNumber Data;
            uint TempFieldNo = 0;
            // The field number packs the field into X with Y set to 0 before any update is sent.
            TFieldNoRec.SetY(ref TempFieldNo, 0);
            TFieldNoRec.SetX(ref TempFieldNo, (ushort)TCtlTypeGlobals.GetFieldNoFromFieldName(FieldName, 0));
            switch (Kind)
            {
                case TFieldKind.fkNumeric:
                case TFieldKind.fkAmount:
                case TFieldKind.fkCurrency:
                case TFieldKind.fkPercent:
                case TFieldKind.fkShare:
                    // Spaces and thousand separators are removed and the decimal separator becomes
                    // a dot before the invariant parse. With "." as thousand and "," as decimal
                    // separator, "1.234,5" becomes "1234.5" and parses to 1234.5.
                    newString = StrUtils.AnsiReplaceStr(newString, " ", "");
                    newString = StrUtils.AnsiReplaceStr(newString, SysUtils.ThousandSeparator, "");
                    newString = StrUtils.AnsiReplaceStr(newString, SysUtils.DecimalSeparator, ".");
                    FloatValue = GetFloat(newString);
                    // The DC engine stores percents as fractions, so an entry of 25 is written as
                    // 0.25.
                    if (Kind == TFieldKind.fkPercent && FDelfViewBridge.UsesDcEngine())
                    {
                        FloatValue = FloatValue / 100;
                    }
                    // Outside the DC engine, writing 0 over an old 0 flips bit 1 at the zero
                    // display address, switching between showing "0" and the formatted zero.
                    if (FloatValue == 0 && !FDelfViewBridge.UsesDcEngine() && TempFloat == 0)
                    {
                        FDelfViewBridge.SetFlags(GetControlHandle(ZeroDisplayAddress), 1, !FDelfViewBridge.FlagOn(GetControlHandle(ZeroDisplayAddress), 1));
                    }
                    // isEmpty reflects the raw Text, so an empty entry is stored as empty with
                    // value 0.
                    FDelfViewBridge.UpdateField(GetControlHandle(ValueAddress), TempFieldNo, isEmpty, FCtrlSOn, FloatValue);
                    break;

                case TFieldKind.fkDate:
                    Date = new TCyveviaDate();
                    // The date is parsed from the text and written back in the DateRuleUsed mask
                    // before being stored.
                    TDateRules.GetInstance().GetDate(Date, newString, "");
                    Text = TDateRules.GetInstance().ConvertDateToMask(Date, (byte)DateRuleUsed);
                    FDelfViewBridge.UpdateDateField(GetControlHandle(ValueAddress), TempFieldNo, isEmpty, FCtrlSOn, Date);
                    Date.Free();
                    break;

                // Trailing spaces are trimmed, and the bridge's return value replaces Text.
                case TFieldKind.fkEnclCon:
                    newString = SysUtils.TrimRight(newString);
                    Text = FDelfViewBridge.UpdateEnclConField(GetControlHandle(ValueAddress), TempFieldNo, FCtrlSOn, newString);
                    break;

                case TFieldKind.fkEnclNo:
                    newString = SysUtils.TrimRight(newString);
                    FDelfViewBridge.UpdateEnclNoField(GetControlHandle(ValueAddress), TempFieldNo, FCtrlSOn, newString);
                    break;

                case TFieldKind.fkSSN:
                    Data = new TSsnNumber();
                    try
                    {
                        // The entry is converted to the chosen SSN rule. If conversion yields
                        // nothing, the raw entry is kept and stored instead.
                        TSsnRules.GetInstance().GetSsn(ref Data, newString);
                        Text = TSsnRules.GetInstance().ConvertSsnToRule(Data, (int)SSNRuleUsed);
                        if (string.IsNullOrEmpty(Text))
                        {
                            Text = newString;
                        }
                        newString = Text;
                        FDelfViewBridge.UpdateTextField(GetControlHandle(ValueAddress), TempFieldNo, FCtrlSOn, newString);
                        // The stored text is parsed again. A valid number that still cannot be
                        // shown in the chosen rule raises error 3507 naming the rule, and the
                        // field is cleared and stored empty.
                        TSsnRules.GetInstance().GetSsn(ref Data, Text);

                        // Issue an error message if the SSN number could not be converted
                        if (!string.IsNullOrEmpty(Text) && Data.IsValidSsn() && string.IsNullOrEmpty(TSsnRules.GetInstance().ConvertSsnToRule(Data, (int)SSNRuleUsed)))
                        {
                            TMEPMessages.ErrMsg(TErrMsgKind.emkError, 3507, SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(DelfModelManagerStrings.Units.DelfModelManagerStrings), "DelfModelManagerStrings:BadSSNFormatStr"), new object[] { TSsnRules.GetInstance()[(int)SSNRuleUsed] }), "", "");
                            Text = "";
                            newString = "";
                            FDelfViewBridge.UpdateTextField(GetControlHandle(ValueAddress), TempFieldNo, FCtrlSOn, newString);
                        }
                    }
                    finally
                    {
                        Data.Free();
                    }
                    break;

                case TFieldKind.fkText:
                    FDelfViewBridge.UpdateTextField(GetControlHandle(ValueAddress), TempFieldNo, FCtrlSOn, newString);
                    break;

                default:
                    FDelfViewBridge.UpdateTextField(GetControlHandle(ValueAddress), TempFieldNo, FCtrlSOn, newString);
                    break;
            }
            // Y is cleared again so ProcessField gets the field number with no row part.
            TFieldNoRec.SetY(ref TempFieldNo, 0);
            FDelfViewBridge.ProcessField(TempFieldNo);
        }

        /// <summary>
        /// Loads the selection list from the bridge and removes one pair of surrounding double
        /// quotes from each entry. "\"Yes\"" becomes Yes, while a lone quote is kept because
        /// entries must be longer than one character.
        /// </summary>
        public void GetValueList(TStringList ValueList)
        {
            int I, Len;

            FDelfViewBridge.GetValueList(GetControlHandle(SelectionListAddress), ValueList);
            for (I = 0; I <= ValueList.Count - 1; I++)
            {
                string TempString = ValueList.get_Strings(I);
                Len = TempString is null ? 0 : TempString.Length;
                if (Len > 1 && TempString[0] == '"' && TempString[Len - 1] == '"')
                {
                    TempString = TempString.Substring(1, Len - 2);
                    ValueList.set_Strings(I, TempString);
                }
            }
        }

        /// <summary>
        /// Empties the list and adds nothing.
        /// </summary>
        public void GetDelfProperties(TStringList DelfPropList)
        {
            DelfPropList.Clear();
        }

        /// <summary>
        /// Default MaxLength per kind: fkEnclNo 3, fkText 20, fkDate 10, fkEnclCon and fkPercent 6,
        /// fkSSN 11, and 10 for every other kind. Self is not used.
        /// </summary>
        [TMethod(4u)]
        public static uint GetDefLength(TFieldCtrl.ca Self, TFieldKind Kind)
        {
            uint Result;
            switch (Kind)
            {
                case TFieldKind.fkEnclNo:
                    Result = 3;
                    break;

                case TFieldKind.fkText:
                    Result = 20;
                    break;

                case TFieldKind.fkDate:
                    Result = 10;
                    break;

                case TFieldKind.fkEnclCon:
                case TFieldKind.fkPercent:
                    Result = 6;
                    break;

                case TFieldKind.fkSSN:
                    Result = 11;
                    break;

                default:
                    Result = 10;
                    break;
            }
            return Result;
        }

        /// <summary>
        /// Default pixel width is 7 per character plus 6, so fkText gives 20 * 7 + 6 = 146 and the
        /// default length of 10 gives 76.
        /// </summary>
        [TMethod(4u)]
        public static uint GetDefWidth(TFieldCtrl.ca Self, TFieldKind Kind)
        {
            return GetDefLength(Self, Kind) * 7 + 6;
        }

        /// <summary>
        /// Returns the characters a flyweight may accept for this kind. Numeric kinds allow digits
        /// and the thousand separator, plus the decimal separator when MaxDecimals is above 0 and a
        /// minus sign unless fsPositiveOnly is set. fkText returns "ALL" and any unlisted kind an
        /// empty string.
        /// </summary>
        public string GetAllowedInputChars()
        {
            string Result;
            switch (Kind)
            {
                case TFieldKind.fkNumeric:
                case TFieldKind.fkAmount:
                case TFieldKind.fkCurrency:
                case TFieldKind.fkPercent:
                case TFieldKind.fkShare:
                    Result = "0123456789" + SysUtils.ThousandSeparator;
                    if (MaxDecimals > 0)
                    {
                        Result += SysUtils.DecimalSeparator;
                    }
                    if ((Style & TFieldStyles.fsPositiveOnly) == 0)
                    {
                        Result += "-";
                    }
                    break;

                case TFieldKind.fkDate:
                    Result = TDateRules.GetInstance().AllowedInputChars;
                    break;

                case TFieldKind.fkSSN:
                    Result = TSsnRules.GetInstance().AllowedInputChars;
                    break;

                case TFieldKind.fkEnclNo:
                    Result = "0123456789";
                    break;

                case TFieldKind.fkEnclCon:
                    Result = FDelfViewBridge.GetAllowedEnclConInputChars();
                    break;

                case TFieldKind.fkText:
                    Result = "ALL";
                    break;

                default:
                    Result = "";
                    break;
            }
            return Result;
        }

        /// <summary>
        /// Inside an endless list the move request goes to the grandparent through the control
        /// command queue, and otherwise to the owner through the owner command queue, each with
        /// this field's number and the direction.
        /// </summary>
        public void Navigate(TNavigateDirection NavigateDirection)
        {
            if (InsideEndless)
            {
                TDelfControlCommandQueue.Post((IDelfControl)Parent.Parent, TDelfControlCommand.dccNavigateEndless, new TNavigateEndlessParam((ushort)TCtlTypeGlobals.GetFieldNoFromFieldName(FieldName, 0), NavigateDirection));
            }
            else
            {
                TControlOwnerCommandQueue.Post(FControlOwner, TControlOwnerCommand.cocNavigate, new TNavigateParam((ushort)TCtlTypeGlobals.GetFieldNoFromFieldName(FieldName, 0), NavigateDirection));
            }
        }

        /// <summary>
        /// Decodes a fixed-size property record and then two strings for FieldName and
        /// FieldCaption. Null means FControlStream, and an empty stream leaves everything as it is.
        /// It always returns true.
        /// </summary>
        public unsafe bool ReadFromControlStream(TMemoryStream aControlStream)
        {
            bool Result = true;
            byte[] ABytes;
            if (aControlStream is null)
            {
                aControlStream = FControlStream;
            }
            if (aControlStream.Size > 0)
            {
                TCtlFieldRuntimeProperties CtlFieldProperties;
                // The byte count is the unmanaged size of the record, and the bytes are mapped
                // onto it with BytesToStructure.
                ABytes = new byte[sizeof(TCtlFieldRuntimeProperties)];
                aControlStream.ReadBuffer(ABytes, sizeof(TCtlFieldRuntimeProperties));
                CtlFieldProperties = (TCtlFieldRuntimeProperties)WinUtils.BytesToStructure(ABytes, typeof(TCtlFieldRuntimeProperties));
                EnterOrder = CtlFieldProperties.RecEnterOrder;
                Decimals = CtlFieldProperties.RecDecimals;
                TabStop = CtlFieldProperties.RecTabStop != 0;
                ValueAddress = CtlFieldProperties.RecValueAddress;
                EnabledAddress = CtlFieldProperties.RecEnabledAddress;
                ReadOnlyAddress = CtlFieldProperties.RecReadOnlyAddress;
                VisibleAddress = CtlFieldProperties.RecVisibleAddress;
                ZeroDisplayAddress = CtlFieldProperties.RecZeroDisplayAddress;
                CurrentRowAddress = CtlFieldProperties.RecCurrentRowAddress;
                SelectionListAddress = CtlFieldProperties.RecSelectionListAddress;
                FontColorAddress = CtlFieldProperties.RecFontColorAddress;
                // Kind is set before MaxLength because SetKind can reset MaxLength to the kind's
                // default; the streamed length then wins.
                Kind = CtlFieldProperties.RecKind;
                MaxLength = CtlFieldProperties.RecMaxLength;

                FieldName = CyveviaSystemUtils.TStreamHelper.ReadString(aControlStream);
                // The caption is written to the field directly, so AdjustBounds does not run here.
                FFieldCaption = CyveviaSystemUtils.TStreamHelper.ReadString(aControlStream);
            }
            return Result;
        }

        /// <summary>
        /// Caption width plus 8 pixels, or 0 without a caption; the same sum that Loaded subtracts
        /// from Width.
        /// </summary>
        public int CaptionWidth()
        {
            int Result;
            if (!string.IsNullOrEmpty(FieldCaption))
            {
                Result = Canvas.TextWidth(FieldCaption) + 8;
            }
            else
            {
                Result = 0;
            }
            return Result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnSpinButtonClicked()
        {
            return FOnSpinButtonClicked;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnSpinButtonClicked(TNotifyEvent Value)
        {
            FOnSpinButtonClicked = Value;
        }

        /// <summary>
        /// Holds a single handler: adding replaces any previous one, and removing clears it only
        /// when the same handler is given.
        /// </summary>
        [Browsable(false)]
        public event TNotifyEvent OnSpinButtonClicked
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { set_OnSpinButtonClicked(value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (FOnSpinButtonClicked == value)
                {
                    set_OnSpinButtonClicked(null);
                }
            }
        }

        [Browsable(false)]
        public TSize BoxSize
        {
            get
            {
                return FBoxSize;
            }
            set
            {
                FBoxSize = value;
            }
        }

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

        [SpecialName]
        public TFont get_Font()
        {
            return base.Font;
        }

        [SpecialName]
        public void set_Font(TFont Value)
        {
            base.Font = Value;
        }

        public bool stored_Font()
        {
            return base.stored_Font();
        }

        /// <summary>
        /// Returns a new 13-byte buffer with the 12 mask bytes copied in, so callers cannot change
        /// FMask.
        /// </summary>
        [Browsable(false)]
        public TMaskValue Mask
        {
            get
            {
                TMaskValue Result = default;
                Result.Data = new byte[13];
                System.Array.Copy(FMask.Data, Result.Data, 12);
                return Result;
            }
        }

        [Browsable(false)]
        public string SruIdent
        {
            get
            {
                return GetSruIdent();
            }
        }

        /// <summary>
        /// Setting goes through SetTransferOn, which recolours and invalidates only when the value
        /// changes.
        /// </summary>
        [Browsable(false)]
        public bool TransferOn
        {
            get
            {
                return FTransferOn;
            }
            set
            {
                SetTransferOn(value);
            }
        }

        [Browsable(false)]
        public bool CtrlSOn
        {
            get
            {
                return FCtrlSOn;
            }
        }

        /// <summary>
        /// The Attr properties read the bridge-backed states through GetAttrEnabled,
        /// GetAttrReadOnly and GetAttrVisible, not the control's own flags.
        /// </summary>
        [Browsable(false)]
        public bool AttrEnabled
        {
            get
            {
                return GetAttrEnabled();
            }
        }

        [Browsable(false)]
        public bool AttrReadOnly
        {
            get
            {
                return GetAttrReadOnly();
            }
        }

        [Browsable(false)]
        public bool AttrVisible
        {
            get
            {
                return GetAttrVisible();
            }
        }

        [Browsable(false)]
        public int FieldCaptionHeight
        {
            get
            {
                return GetFieldCaptionHeight();
            }
        }

        [Browsable(false)]
        public ushort FocusedRow
        {
            get
            {
                return FFocusedRow;
            }
            set
            {
                FFocusedRow = value;
            }
        }

        /// <summary>
        /// Set by Clicked just before the focus request, from the cursor position against the last
        /// drawn arrow box.
        /// </summary>
        [Browsable(false)]
        public bool ComboBoxClicked
        {
            get
            {
                return FComboBoxClicked;
            }
            set
            {
                FComboBoxClicked = value;
            }
        }

        [Browsable(false)]
        public bool HasFieldNote
        {
            get
            {
                return GetHasFieldNote();
            }
        }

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
        /// Fills PropList with the fixed set of property names offered for this field type. Self is
        /// not used.
        /// </summary>
        [TMethod(4u)]
        public static void GetProperties(TFieldCtrl.ca Self, TStringList PropList)
        {
            PropList.Clear();
            PropList.Add("Aliases");
            PropList.Add("CaptionTextGray");
            PropList.Add("CaptionTextStyle");
            PropList.Add("Comment");
            PropList.Add("Formula");
            PropList.Add("Enabled");
            PropList.Add("FieldCaption");
            PropList.Add("Decimals");
            PropList.Add("MaxLength");
            PropList.Add("Params");
            PropList.Add("ReadOnly");
            PropList.Add("Text");
            PropList.Add("Visible");
            PropList.Add("VisibleLength");
            PropList.Add("Height");
            PropList.Add("Left");
            PropList.Add("Top");
            PropList.Add("Width");
        }

        /// <summary>
        /// Same pattern, with the smaller set offered for templates.
        /// </summary>
        [TMethod(4u)]
        public static void GetTemplateProperties(TFieldCtrl.ca Self, TStringList Properties)
        {
            Properties.Clear();
            Properties.Add("TextStyle");
            Properties.Add("MaxLength");
            Properties.Add("Enabled");
            Properties.Add("ReadOnly");
            Properties.Add("VisibleLength");
            Properties.Add("MinDecimaLs");
        }

        public void SetGroup(Component AGroup)
        {
            FGroup = AGroup;
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public TSelectionKinds SelectionListKind
        {
            get
            {
                return FSelectionListKind;
            }
            set
            {
                FSelectionListKind = value;
            }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public bool UseSelectionButton
        {
            get
            {
                return FUseSelectionButton;
            }
            set
            {
                FUseSelectionButton = value;
            }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public TAlignment Alignment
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

        [Browsable(true)]
        [DefaultValue((short)0)]
        public TFieldAlign Align
        {
            get
            {
                return FAlign;
            }
            set
            {
                SetAlign(value);
            }
        }

        [Browsable(true)]
        [DefaultValue((short)1)]
        public TBorderStyle BorderStyle
        {
            get
            {
                return FBorderStyle;
            }
            set
            {
                FBorderStyle = value;
            }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public bool CaptionTextGray
        {
            get
            {
                return FCaptionTextGray;
            }
            set
            {
                FCaptionTextGray = value;
            }
        }

        [Browsable(true)]
        [DefaultValue((short)6)]
        public TTextStyle CaptionTextStyle
        {
            get
            {
                return FCaptionTextStyle;
            }
            set
            {
                FCaptionTextStyle = value;
            }
        }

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

        [SpecialName]
        public bool get_Enabled()
        {
            return base.Enabled;
        }

        [SpecialName]
        public void set_Enabled(bool Value)
        {
            base.Enabled = Value;
        }

        public bool stored_Enabled()
        {
            return base.stored_Enabled();
        }

        [Browsable(true)]
        [DefaultValue(0)]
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

        [Browsable(true)]
        public string FieldCaption
        {
            get
            {
                return FFieldCaption;
            }
            [param: In]
            set
            {
                SetFieldCaption(value);
            }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public bool IsTransferField
        {
            get
            {
                return FIsTransferField;
            }
            set
            {
                SetIsTransferField(value);
            }
        }

        /// <summary>
        /// Setting goes through SetKind, which also rewrites Style, MaxLength, Tag and, for
        /// fkEnclNo, Enabled.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)2)]
        public TFieldKind Kind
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

        [Browsable(true)]
        [DefaultValue(0)]
        public uint MaxDecimals
        {
            get
            {
                return FMaxDecimals;
            }
            set
            {
                FMaxDecimals = value;
            }
        }

        [Browsable(true)]
        [DefaultValue(10)]
        public uint MaxLength
        {
            get
            {
                return FMaxLength;
            }
            set
            {
                FMaxLength = value;
            }
        }

        /// <summary>
        /// Reads through GetMinDecimals; writes go straight to the field.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(0)]
        public uint MinDecimals
        {
            get
            {
                return GetMinDecimals();
            }
            set
            {
                FMinDecimals = value;
            }
        }

        /// <summary>
        /// Reads through GetDecimals, which adds 2 for percent fields.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(0)]
        public uint Decimals
        {
            get
            {
                return GetDecimals();
            }
            [param: In]
            set
            {
                SetDecimals(value);
            }
        }

        [Browsable(true)]
        [DefaultValue(100)]
        public int MaxValue
        {
            get
            {
                return FMaxValue;
            }
            set
            {
                FMaxValue = value;
            }
        }

        [Browsable(true)]
        [DefaultValue(0)]
        public int MinValue
        {
            get
            {
                return FMinValue;
            }
            set
            {
                FMinValue = value;
            }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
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

        [Browsable(true)]
        [DefaultValue((short)0)]
        public bool ShowPercent
        {
            get
            {
                return FShowPercent;
            }
            set
            {
                FShowPercent = value;
            }
        }

        [SpecialName]
        public bool get_ShowThousand()
        {
            return GetShowThousand();
        }

        [SpecialName]
        public void set_ShowThousand([In] bool Value)
        {
            SetShowThousand(Value);
        }

        /// <summary>
        /// ShowThousand is derived from Style, which is streamed on its own, so it is never stored.
        /// </summary>
        public bool stored_ShowThousand()
        {
            return false;
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public bool SpinButton
        {
            get
            {
                return FSpinButton;
            }
            set
            {
                FSpinButton = value;
            }
        }

        [Browsable(true)]
        [DefaultValue(18)]
        public int SpinButtonWidth
        {
            get
            {
                return FSpinButtonWidth;
            }
            set
            {
                FSpinButtonWidth = value;
            }
        }

        [Browsable(true)]
        [DefaultValue(1)]
        public int Step
        {
            get
            {
                return FStep;
            }
            set
            {
                FStep = value;
            }
        }

        /// <summary>
        /// Setting goes through SetStyle, so the mask is refreshed on every assignment.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)0)]
        public TFieldStyles Style
        {
            get
            {
                return FStyle;
            }
            set
            {
                SetStyle(value);
            }
        }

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

        [Browsable(true)]
        [DefaultValue((short)0)]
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
        /// Values assigned to Tag are converted to an integer first.
        /// </summary>
        [Browsable(true)]
        [Variant]
        public object Tag
        {
            [return: Variant]
            get
            {
                return base.Tag;
            }
            [param: Variant]
            set
            {
                base.Tag = global::System.Convert.ToInt32(value);
            }
        }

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

        [Browsable(true)]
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

        [SpecialName]
        public bool get_Visible()
        {
            return base.Visible;
        }

        [SpecialName]
        public void set_Visible(bool Value)
        {
            base.Visible = Value;
        }

        public bool stored_Visible()
        {
            return base.stored_Visible();
        }

        [Browsable(true)]
        [DefaultValue('\0')]
        public char PasswordChar
        {
            get
            {
                return FPasswordChar;
            }
            set
            {
                FPasswordChar = value;
            }
        }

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

        [Browsable(true)]
        [DefaultValue(3)]
        public uint DateRuleUsed
        {
            get
            {
                return FDateRuleUsed;
            }
            set
            {
                FDateRuleUsed = value;
            }
        }

        /// <summary>
        /// Reads through GetSSNRuleUsed, so an out-of-range stored value reads as 1.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(1)]
        public uint SSNRuleUsed
        {
            get
            {
                return GetSSNRuleUsed();
            }
            set
            {
                FSSNRuleUsed = value;
            }
        }

        [SpecialName]
        public TColor get_ColorEnabled()
        {
            return FColorEnabled;
        }

        [SpecialName]
        public void set_ColorEnabled(TColor Value)
        {
            FColorEnabled = Value;
        }

        /// <summary>
        /// Both colours are taken from the style manager at construction and by transfer changes,
        /// so neither is streamed.
        /// </summary>
        public bool stored_ColorEnabled()
        {
            return false;
        }

        [SpecialName]
        public TColor get_ColorDisabled()
        {
            return FColorDisabled;
        }

        [SpecialName]
        public void set_ColorDisabled(TColor Value)
        {
            FColorDisabled = Value;
        }

        public bool stored_ColorDisabled()
        {
            return false;
        }

        [Browsable(true)]
        [DefaultValue((short)-1)]
        public bool ShowDecimals
        {
            get
            {
                return FShowDecimals;
            }
            set
            {
                FShowDecimals = value;
            }
        }

        [Browsable(true)]
        [DefaultValue(0)]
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

        [Browsable(true)]
        [DefaultValue(0)]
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

        [Browsable(true)]
        [DefaultValue(0)]
        public int ReadOnlyAddress
        {
            get
            {
                return FReadOnlyAddress;
            }
            set
            {
                FReadOnlyAddress = value;
            }
        }

        [Browsable(true)]
        [DefaultValue(0)]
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

        [Browsable(true)]
        [DefaultValue(0)]
        public int ZeroDisplayAddress
        {
            get
            {
                return FZeroDisplayAddress;
            }
            set
            {
                FZeroDisplayAddress = value;
            }
        }

        [Browsable(true)]
        [DefaultValue(0)]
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

        [Browsable(true)]
        [DefaultValue(0)]
        public int SelectionListAddress
        {
            get
            {
                return FSelectionListAddress;
            }
            set
            {
                FSelectionListAddress = value;
            }
        }

        [Browsable(true)]
        [DefaultValue(0)]
        public int FontColorAddress
        {
            get
            {
                return FFontColorAddress;
            }
            set
            {
                FFontColorAddress = value;
            }
        }

        /// <summary>
        /// Parses trimmed text with the invariant culture, where the decimal separator is a dot.
        /// Text that does not parse returns 0, so "abc" and an empty string both give 0.
        /// </summary>
        private static double GetFloat(string Str)
        {
            double Result;
            if (!double.TryParse(SysUtils.Trim(Str), NumberStyles.Float, CultureInfo.InvariantCulture, out Result))
            {
                Result = 0;
            }
            return Result;
        }
    }
}
