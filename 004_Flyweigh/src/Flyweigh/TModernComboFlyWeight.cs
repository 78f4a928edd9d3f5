/*
 * Flat combo box that is moved over whichever field control the helper reports as focused, so one
 * window serves many fields of a row or column. InitBounds computes the combo and inner edit
 * geometry from that field and stores it in FEditXY and FEditWH, which CreateWnd,
 * WM_WINDOWPOSCHANGING handling and CheckTextWidth reuse. While the combo is visible, combo window
 * messages go first to the control owner as a notification, then to
 * TFieldComboHelpClass.HandleEditMessages. Only messages the helper leaves unhandled reach the
 * local switch or the base procedure. Field number and edit mode live in the helper, and the combo
 * reassigns FieldNo after a list selection ends.
 */
namespace Flyweigh {
    using Borland.Delphi;
    using ControlOwnerUnit;
    using TFlatComboBoxUnit;
    using EvdeVel;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// Combo in a flyweight type row/column
    /// </summary>
    public class TModernComboFlyWeight : TFlatComboBox {
        
        /// <summary>
        /// Helper created in the constructor and freed in Destroy. It holds the field number, the
        /// edit mode, the activation flag and the focused field control that the geometry and
        /// painting code read.
        /// </summary>
        internal TFieldComboHelpClass FHelpClass;
        
        /// <summary>
        /// Owner cast to IControlOwner in the constructor. ComboWndProc notifies it of window
        /// messages only when it is non-null.
        /// </summary>
        internal ControlOwnerUnit.IControlOwner FControlOwner;
        
        /// <summary>
        /// Height of the selection field (itemID -1) in CNMeasureItem. InitBounds sets it to the
        /// field box height minus 6.
        /// </summary>
        internal int FComboHeight;
        
        /// <summary>
        /// Height of each drop-down list entry, equal to the field box height.
        /// </summary>
        internal int FListLineHeight;
        
        /// <summary>
        /// Position of the inner edit window inside the combo client area. InitBounds computes it,
        /// and CreateWnd and WM_WINDOWPOSCHANGING apply it again.
        /// </summary>
        internal Borland.Vcl.TPoint FEditXY;
        
        /// <summary>
        /// Width and height of the inner edit. CheckTextWidth compares text against cx, which is 0
        /// until InitBounds runs.
        /// </summary>
        internal Borland.Vcl.TSize FEditWH;
        
        /// <summary>
        /// Window handle and procedure from the latest ComboWndProc call, kept so CallInherited can
        /// forward a message to the base with the same pair.
        /// </summary>
        internal System.IntPtr FTempComboWnd;
        
        internal System.IntPtr FTempComboProc;
        
        /// <summary>
        /// Tracks whether the edit caret is shown so hide and show calls stay paired. CreateWnd
        /// sets it to true.
        /// </summary>
        internal bool FShowingCaret;
        
        /// <summary>
        /// property with the field number or enumeration number
        /// </summary>
        internal void SetFieldNo(uint Value) {
            // These accessors only forward to the helper; the combo keeps no copy of the field
            // number or edit mode.
            this.FHelpClass.FieldNo = Value;
        }
        
        internal uint GetFieldNo() {
            return this.FHelpClass.FieldNo;
        }
        
        /// <summary>
        /// Indicates edit mode
        /// </summary>
        internal bool GetEditMode() {
            return this.FHelpClass.EditMode;
        }
        
        /// <summary>
        /// Indicates edit mode
        /// </summary>
        internal void SetEditMode(bool Value) {
            this.FHelpClass.EditMode = Value;
        }
        
        /// <summary>
        /// Callback passed to HandleEditMessages. It relies on FTempComboWnd and FTempComboProc
        /// having been set at the start of ComboWndProc.
        /// </summary>
        internal void CallInherited(ref Borland.Vcl.TMessage Message) {
            base.ComboWndProc(ref Message, this.FTempComboWnd, this.FTempComboProc);
        }
        
        /// <summary>
        /// Set correct bounds for edit and combo
        /// </summary>
        internal void InitBounds() {
            Borland.Vcl.TRect TempRect = default(Borland.Vcl.TRect);
            Borland.Vcl.TSize TempSize = default(Borland.Vcl.TSize);
            string TempCaption;
            // Example: a box height of 24 gives an 18-pixel selection field and 24-pixel list
            // lines.
            this.FComboHeight = (this.FHelpClass.FFocusedFieldCtrl.BoxSize.cy - 6);
            this.FListLineHeight = this.FHelpClass.FFocusedFieldCtrl.BoxSize.cy;
            // Inside an endless panel the combo uses the adjusted rect shifted 2 pixels left and
            // widened by 3, and the field caption is not taken into account.
            if (this.FHelpClass.FFocusedFieldCtrl.InsideEndless) {
                TempRect = this.FHelpClass.FFocusedFieldCtrl.BoundsRect;
                // AdjustControlInPanel changes TempRect in place for the combo adjust type before
                // the bounds are applied.
                TFieldFlyWeight.AdjustControlInPanel(TFieldFlyWeight.TAdjustType.atCombo, ref TempRect, this.FHelpClass.FFocusedFieldCtrl);
                this.SetBounds((TempRect.Left - 2), TempRect.Top, ((TempRect.Right - TempRect.Left) 
                                + 3), (TempRect.Bottom - TempRect.Top));
                TempRect = this.ClientRect;
                this.FEditXY = Borland.Vcl.Units.Types.Point((TempRect.Left + 3), (TempRect.Top + 3));
                // Example: a 100x20 client area gives an 84x16 edit at (3,3), leaving 16 pixels of
                // the width outside the edit.
                this.FEditWH.cx = (TempRect.Right - TempRect.Left - 5 - 11);
                this.FEditWH.cy = (TempRect.Bottom - TempRect.Top - 4);
                // The final false argument skips an immediate repaint of the edit window.
                Borland.Vcl.Units.Windows.MoveWindow(this.EditHandle, this.FEditXY.X, this.FEditXY.Y, this.FEditWH.cx, 
                    this.FEditWH.cy, false);
            }
            else {
                TempRect = this.FHelpClass.FFocusedFieldCtrl.BoundsRect;
                TFieldFlyWeight.AdjustControlInPanel(TFieldFlyWeight.TAdjustType.atCombo, ref TempRect, this.FHelpClass.FFocusedFieldCtrl);
                this.BoundsRect = TempRect;
                TempCaption = this.FHelpClass.FFocusedFieldCtrl.FieldCaption;
                // With a non-empty caption the combo shrinks to the field's box. A left-justified
                // field keeps its right edge: Left 10, Width 150 and a box width of 90 give Left
                // 70, Width 90. Other non-centred alignments keep the left edge and take the box
                // width. A centred field keeps its width but moves down by the caption height and
                // loses that much height.
                if ((((TempCaption != null) ? TempCaption.Length : 0) > 0)) {
                    if ((this.FHelpClass.FFocusedFieldCtrl.Alignment != Borland.Vcl.TAlignment.taCenter)) {
                        if ((this.FHelpClass.FFocusedFieldCtrl.Alignment == Borland.Vcl.TAlignment.taLeftJustify)) {
                            TempSize = this.FHelpClass.FFocusedFieldCtrl.BoxSize;
                            this.Left = ((this.Left + this.Width) 
                                        - TempSize.cx);
                        }
                        TempSize = this.FHelpClass.FFocusedFieldCtrl.BoxSize;
                        this.Width = TempSize.cx;
                    }
                    else {
                        this.Height = (this.Height - this.FHelpClass.FFocusedFieldCtrl.FieldCaptionHeight);
                        this.Top = (this.Top + this.FHelpClass.FFocusedFieldCtrl.FieldCaptionHeight);
                    }
                }
                TempRect = this.ClientRect;
                this.FEditXY = Borland.Vcl.Units.Types.Point((TempRect.Left + 3), (TempRect.Top + 2));
                // Same placement as the endless case but 1 pixel higher and 2 pixels narrower: a
                // 100x20 client area gives an 82x16 edit at (3,2).
                this.FEditWH.cx = (TempRect.Right - TempRect.Left - 7 - 11);
                this.FEditWH.cy = (TempRect.Bottom - TempRect.Top - 4);
                Borland.Vcl.Units.Windows.MoveWindow(this.EditHandle, this.FEditXY.X, this.FEditXY.Y, this.FEditWH.cx, this.FEditWH.cy, 
                    false);
            }
            // Limits input to the focused field's maximum length and clears any selection left
            // from the previous field.
            this.MaxLength = ((int)(this.FHelpClass.FFocusedFieldCtrl.MaxLength));
            this.SelStart = 0;
            this.SelLength = 0;
        }
        
        /// <summary>
        /// Custom painting of the edit, used when it is focused and not in edit mode. It clears the
        /// selection, fills the edit client area with the focused-field colour and draws the
        /// current text in black on top.
        /// </summary>
        internal void PaintCombo() {
            Borland.Vcl.TCanvas TempCanvas = default(Borland.Vcl.TCanvas);
            Borland.Vcl.tagPAINTSTRUCT TempPaintStruct = default(Borland.Vcl.tagPAINTSTRUCT);
            Borland.Vcl.TRect TempRect = default(Borland.Vcl.TRect);
            uint TempFormat;
            this.SelStart = 0;
            this.SelLength = 0;
            // EndPaint sits in the finally block, so it still runs if drawing throws. The canvas
            // is freed before EndPaint.
            Borland.Vcl.Units.Windows.BeginPaint(this.EditHandle, out TempPaintStruct);
            TempCanvas = new Borland.Vcl.TCanvas();
            try {
                TempCanvas.Handle = TempPaintStruct.hdc;
                TempCanvas.Pen.Style = Borland.Vcl.TPenStyle.psSolid;
                TempCanvas.Pen.Width = 1;
                TempCanvas.Pen.Color = TVifStyleManager.GetInstance(TVifStyleManager.TStyleType.stDefault).ColorMap.FieldFocused;
                TempCanvas.Brush.Style = Borland.Vcl.TBrushStyle.bsSolid;
                TempCanvas.Brush.Color = TVifStyleManager.GetInstance(TVifStyleManager.TStyleType.stDefault).ColorMap.FieldFocused;
                Borland.Vcl.Units.Windows.GetClientRect(this.EditHandle, out TempRect);
                // Outside an endless panel the fill reaches 1 pixel past each side; the text rect
                // then shrinks by 1 per side, and inside an endless panel its left edge moves back
                // by 1. Example with a client area of 0..80: non-endless fills -1..81 and draws
                // text in 0..80, while endless fills 0..80 and draws in 0..79.
                if ((this.FHelpClass.FFocusedFieldCtrl.InsideEndless == false)) {
                    TempRect.Left = (TempRect.Left - 1);
                    TempRect.Right = (TempRect.Right + 1);
                }
                TempCanvas.FillRect(TempRect);
                TempRect.Left = (TempRect.Left + 1);
                TempRect.Right = (TempRect.Right - 1);
                if ((this.FHelpClass.FFocusedFieldCtrl.InsideEndless == true)) {
                    TempRect.Left = (TempRect.Left - 1);
                }
                TempCanvas.Font = this.Font;
                TempCanvas.Font.Color = Borland.Vcl.Units.Graphics.clBlack;
                TempCanvas.Brush.Style = Borland.Vcl.TBrushStyle.bsClear;
                // Base DrawText format. String and number kinds, kinds from tfkMemo up to but not
                // including tfkDMS, and kinds from tfkEnum up to but not including tfkLineBreak
                // add the bit value 2. All other kinds keep the base value, since OR with 0
                // changes nothing.
                TempFormat = 2080;
                CtlType.TFieldKind TempKind = this.FHelpClass.FFocusedFieldCtrl.Kind;
                if (((((TempKind == CtlType.TFieldKind.tfkString) 
                            || (TempKind == CtlType.TFieldKind.tfkNumber)) 
                            || ((TempKind >= CtlType.TFieldKind.tfkMemo) 
                            && (TempKind < CtlType.TFieldKind.tfkDMS))) 
                            || ((TempKind >= CtlType.TFieldKind.tfkEnum) 
                            && (TempKind < CtlType.TFieldKind.tfkLineBreak)))) {
                    TempFormat = (TempFormat | 2);
                }
                else {
                    TempFormat = (TempFormat | 0);
                }
                // A null Text gives a length of 0, so nothing is drawn.
                Borland.Vcl.Units.Windows.DrawText(TempCanvas.Handle, this.Text, ((this.Text != null) 
                                ? this.Text.Length : 0), ref TempRect, TempFormat);
            }
            finally {
                TempCanvas.Free();
                Borland.Vcl.Units.Windows.EndPaint(this.EditHandle, ref TempPaintStruct);
            }
        }
        
        /// <summary>
        /// Hides or shows caret depending on selection type
        /// </summary>
        internal void LocalHideCaret() {
            // Only fields with a list-box selection kind hide the caret. The flag stops a second
            // HideCaret call while the caret is already hidden.
            if (this.FShowingCaret) {
                if ((this.FHelpClass.FFocusedFieldCtrl.SelectionListKind == CompRtti.TSelectionKinds.skListBox)) {
                    this.FShowingCaret = false;
                    Borland.Vcl.Units.Windows.HideCaret(this.EditHandle);
                }
            }
        }
        
        /// <summary>
        /// Hides or shows caret depending on selection type
        /// </summary>
        internal void LocalShowCaret() {
            // Mirror of LocalHideCaret: ShowCaret is called only when the flag says hidden and the
            // field uses a list-box selection.
            if ((this.FShowingCaret == false)) {
                if ((this.FHelpClass.FFocusedFieldCtrl.SelectionListKind == CompRtti.TSelectionKinds.skListBox)) {
                    this.FShowingCaret = true;
                    Borland.Vcl.Units.Windows.ShowCaret(this.EditHandle);
                }
            }
        }
        
        /// <summary>
        /// Returns true when aStr, measured in this control's font on a screen device context, fits
        /// within FEditWH.cx. Before InitBounds the width is 0, so only text of zero width fits.
        /// </summary>
        internal bool CheckTextWidth(string aStr) {
            bool Result_ = false;
            Borland.Vcl.TCanvas TempCanvas = default(Borland.Vcl.TCanvas);
            System.IntPtr TempHandle;
            TempCanvas = new Borland.Vcl.TCanvas();
            try {
                TempHandle = Borland.Vcl.Units.Windows.GetDC(System.IntPtr.Zero);
                try {
                    TempCanvas.Handle = TempHandle;
                    TempCanvas.Font = this.Font;
                    Result_ = (TempCanvas.TextWidth(aStr) <= this.FEditWH.cx);
                }
                finally {
                    // The canvas handle is cleared before ReleaseDC so the canvas no longer refers
                    // to the released screen DC when it is freed.
                    TempCanvas.Handle = System.IntPtr.Zero;
                    Borland.Vcl.Units.Windows.ReleaseDC(System.IntPtr.Zero, TempHandle);
                }
            }
            finally {
                TempCanvas.Free();
            }
            return Result_;
        }
        
        protected internal override void CreateParams(ref Borland.Vcl.TCreateParams Params) {
            base.CreateParams(ref Params);
            // Drop-down style with variable height owner-drawn items
            Params.Style = (int)(Params.Style & 0xFFFFFFFC);
            Params.Style = (Params.Style | (0x2 | 0x20));
        }
        
        protected internal override void CreateWnd() {
            base.CreateWnd();
            // A new window starts with the caret flag set. The edit is then moved to the stored
            // geometry, which is all zeros if InitBounds has not run yet.
            this.FShowingCaret = true;
            Borland.Vcl.Units.Windows.MoveWindow(this.EditHandle, this.FEditXY.X, this.FEditXY.Y, this.FEditWH.cx, this.FEditWH.cy, 
                false);
        }
        
        protected internal override void ComboWndProc(ref Borland.Vcl.TMessage Message, 
                [Borland.Vcl.THandle()] System.IntPtr ComboWnd, System.IntPtr ComboProc) {
            Borland.Vcl.tagWINDOWPOS TempPos = default(Borland.Vcl.tagWINDOWPOS);
            Borland.Vcl.TWMWindowPosMsg TempMsg;
            // Stored first so that CallInherited, invoked from HandleEditMessages, forwards to the
            // same window and procedure.
            this.FTempComboWnd = ComboWnd;
            this.FTempComboProc = ComboProc;
            // 8: the component is being destroyed
            if (((this.Visible && (this.FControlOwner != null)) 
                        && ((((int)Borland.Vcl.TComponentHelper.get_ComponentState(this)) & 8) == 0))) {
                // The owner sees the message before the helper or the base procedure handles it.
                ControlOwnerCommandParams.TNotifyMessageParam.Execute(this.FControlOwner, ref Message);
            }
            // When the helper reports a message as handled, the switch below is skipped, and so is
            // the base procedure unless the helper called CallInherited itself.
            if ((this.FHelpClass.HandleEditMessages(ref Message, this.CallInherited) == false)) {
                Borland.Vcl.TWMKey TempKeyMsg = default(Borland.Vcl.TWMKey);
                switch (Message.Msg) {
                    case Borland.Vcl.Units.Messages.WM_PAINT:
                        // Custom painting applies only while the combo is focused and not editing;
                        // otherwise the base procedure paints.
                        if (((this.EditMode == false) 
                                    && this.Focused())) {
                            this.PaintCombo();
                        }
                        else {
                            base.ComboWndProc(ref Message, ComboWnd, ComboProc);
                        }
                        break;
                    case Borland.Vcl.Units.Messages.WM_WINDOWPOSCHANGING:
                        base.ComboWndProc(ref Message, ComboWnd, ComboProc);
                        // Only the inner edit window is pinned. After the base procedure runs, the
                        // position record is copied, its x, y, cx and cy are replaced by the
                        // stored edit geometry, and it is assigned back through the wrapper.
                        if ((ComboWnd != this.EditHandle)) break;
                        TempMsg = new Borland.Vcl.TWMWindowPosMsg(Message);
                        TempPos = TempMsg.WindowPos;
                        TempPos.x = this.FEditXY.X;
                        TempPos.y = this.FEditXY.Y;
                        TempPos.cx = this.FEditWH.cx;
                        TempPos.cy = this.FEditWH.cy;
                        TempMsg.WindowPos = TempPos;
                        break;
                    case Borland.Vcl.Units.Messages.WM_CHAR:
                        TempKeyMsg = new Borland.Vcl.TWMKey(Message);
                        // Pressing Enter while the list is open switches to edit mode before the
                        // base procedure processes the key.
                        if (((TempKeyMsg.CharCode == Borland.Vcl.Units.Windows.VK_RETURN) 
                                    && this.DroppedDown)) {
                            this.EditMode = true;
                        }
                        base.ComboWndProc(ref Message, ComboWnd, ComboProc);
                        break;
                    default:
                        base.ComboWndProc(ref Message, ComboWnd, ComboProc);
                        break;
                }
            }
        }
        
        /// <summary>
        /// Drops down the combobox's drop-down list.
        /// </summary>
        protected internal override void DropDown() {
            Borland.Vcl.TCanvas TempCanvas;
            System.IntPtr TempHdc;
            int I;
            int W;
            Borland.Vcl.TSize TempSize = default(Borland.Vcl.TSize);
            // The base drop-down runs first, then the list is widened to fit the longest item.
            base.DropDown();
            TempHdc = Borland.Vcl.Units.Windows.GetDC(System.IntPtr.Zero);
            try {
                TempCanvas = new Borland.Vcl.TCanvas();
                try {
                    TempCanvas.Handle = TempHdc;
                    TempCanvas.Font = this.Font;
                    TempSize.cy = 10;
                    W = 0;
                    // W keeps the widest successful measurement on a screen DC. An item whose
                    // measurement fails is ignored, and an empty list leaves W at 0.
                    for (I = 0; (I < this.Items.Count); I = (I + 1)) {
                        if (((Borland.Vcl.Units.Windows.GetTextExtentPoint(TempCanvas.Handle, this.Items.get_Strings(I), 
                                    ((this.Items.get_Strings(I) != null) 
                                        ? this.Items.get_Strings(I).Length : 0), out TempSize) 
                                    != false) 
                                    && (W < TempSize.cx))) {
                            W = TempSize.cx;
                        }
                    }
                    // Example: a widest item of 120 gives 126. With more items than DropDownCount
                    // the vertical scroll bar width is added, for example 126 + 17 = 143.
                    W = (W + 6);
                    if ((this.Items.Count > this.DropDownCount)) {
                        W = (W + Borland.Vcl.Units.Windows.GetSystemMetrics(Borland.Vcl.Units.Windows.SM_CXVSCROLL));
                    }
                    // CB_SETDROPPEDWIDTH sets the list width separately from the combo's own
                    // width.
                    Borland.Vcl.Units.Windows.SendMessage(this.Handle, Borland.Vcl.Units.Windows.CB_SETDROPPEDWIDTH, new System.IntPtr(W), 
                        System.IntPtr.Zero);
                }
                finally {
                    TempCanvas.Handle = System.IntPtr.Zero;
                    TempCanvas.Free();
                }
            }
            finally {
                Borland.Vcl.Units.Windows.ReleaseDC(System.IntPtr.Zero, TempHdc);
            }
        }
        
        /// <summary>
        /// Remake listelementheight
        /// Handler for reflected WM_MEASUREITEM message
        /// </summary>
        [MessageMethod(48172)]
        public virtual void CNMeasureItem(ref Borland.Vcl.TWMMeasureItem Message) {
            Borland.Vcl.tagMEASUREITEMSTRUCT TempStruct = default(Borland.Vcl.tagMEASUREITEMSTRUCT);
            TempStruct = Message.MeasureItemStruct;
            // An itemID of uint.MaxValue (-1) is the selection field and gets FComboHeight, while
            // list entries get FListLineHeight. Both come from InitBounds, so they are 0 before it
            // runs.
            if ((TempStruct.itemID == uint.MaxValue)) {
                TempStruct.itemHeight = ((uint)(this.FComboHeight));
            }
            else {
                TempStruct.itemHeight = ((uint)(this.FListLineHeight));
            }
            // The changed copy is written back so the new item height reaches the message.
            Message.MeasureItemStruct = TempStruct;
        }
        
        /// <summary>
        /// Handler for WM_COMMAND messages
        /// </summary>
        [MessageMethod(48401)]
        public virtual void CNCommand(ref Borland.Vcl.TWMCommand Message) {
            base.CNCommand(ref Message);
            switch (Message.NotifyCode) {
                case Borland.Vcl.Units.Windows.CBN_SELENDCANCEL:
                    // A selection cancelled outside activation reassigns FieldNo to itself so the
                    // helper's FieldNo setter runs again. A zero-width combo is skipped.
                    if (((this.FHelpClass.FActivating == false) 
                                && (this.Width > 0))) {
                        this.FieldNo = this.FieldNo;
                    }
                    break;
                case Borland.Vcl.Units.Windows.CBN_SELENDOK:
                    // An accepted selection enters edit mode first, then reassigns FieldNo so the
                    // helper's setter runs with edit mode already on.
                    if ((this.Width > 0)) {
                        this.EditMode = true;
                        this.FieldNo = this.FieldNo;
                    }
                    break;
            }
        }
        
        /// <summary>
        /// Create and init all parameters
        /// </summary>
        public TModernComboFlyWeight(System.ComponentModel.Component AOwner, bool aUseEnter, TComboFlyWeight AComboFlyWeight) : 
                base(AOwner) {
            // The cast throws if the owner does not implement IControlOwner. A null owner gives a
            // null FControlOwner, which ComboWndProc checks before notifying.
            this.FControlOwner = ((ControlOwnerUnit.IControlOwner)(AOwner));
            // The helper must exist before any FieldNo or EditMode access, since those accessors
            // go straight to it.
            this.FHelpClass = new TFieldComboHelpClass(this, aUseEnter, this.FControlOwner, AComboFlyWeight);
            this.ParentFont = false;
            this.AutoSize = false;
            this.Ctl3D = false;
            this.Color = TVifStyleManager.GetInstance(TVifStyleManager.TStyleType.stDefault).ColorMap.Enabled;
            // The combo is created hidden, and its colours come from the default style manager's
            // colour map.
            this.Visible = false;
            this.ColorArrow = Borland.Vcl.Units.Graphics.clBlack;
            this.ColorArrowBackground = TVifStyleManager.GetInstance(TVifStyleManager.TStyleType.stDefault).ColorMap.ComboArrowBackground;
            this.ColorBorder = TVifStyleManager.GetInstance(TVifStyleManager.TStyleType.stDefault).ColorMap.FieldFrame;
            this.Name = "ModernComboFlyWeight";
        }
        
        /// <summary>
        /// Destroy this item
        /// </summary>
        public override void Destroy() {
            // The helper is freed before the inherited destroy runs.
            this.FHelpClass.Free();
            base.Destroy();
        }
        
        /// <summary>
        /// Leave edit mode and reload the text.
        /// </summary>
        public void Redraw() {
            // Edit mode is cleared before GetText reloads the text, and then the selection is
            // removed.
            this.FHelpClass.EditMode = false;
            this.FHelpClass.GetText();
            this.SelStart = 0;
            this.SelLength = 0;
        }
        
        [Browsable(false)]
        public uint FieldNo {
            get {
                return this.GetFieldNo();
            }
            set {
                this.SetFieldNo(value);
            }
        }
        
        [Browsable(false)]
        public bool EditMode {
            get {
                return this.GetEditMode();
            }
            set {
                this.SetEditMode(value);
            }
        }
        
        [Browsable(false)]
        public new event Borland.Vcl.TKeyPressEvent OnKeyPress {
            // The event is redeclared only to hide it from the designer; adding and removing
            // handlers forwards to the inherited event.
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add {
                base.OnKeyPress += value;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove {
                base.OnKeyPress -= value;
            }
        }
        
        [Browsable(false)]
        public new event Borland.Vcl.TKeyEvent OnKeyDown {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add {
                base.OnKeyDown += value;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove {
                base.OnKeyDown -= value;
            }
        }
        
        /// <summary>
        /// Forces the Flyweigh unit's class constructor to run before this type is first used.
        /// </summary>
        static TModernComboFlyWeight() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Flyweigh.Units.Flyweigh).TypeHandle);
        }
    }
}
