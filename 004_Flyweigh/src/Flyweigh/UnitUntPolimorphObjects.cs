/*
 * Places a reusable combo box over whichever field control currently has focus, so one control
 * serves many fields. TComboFlyWeight builds exactly one of two combo controls when it is
 * constructed, chosen from the style manager's scroll-bar type. It then forwards each call to that
 * one control, or to the control's FHelpClass. TClassicComboFlyWeight copies the focused field's
 * bounds, sizes and places its inner edit window, and draws its own text while focused outside
 * edit mode. It also widens its drop-down list to fit the longest item and routes window messages
 * through its helper. The helper's FFocusedFieldCtrl must be set before InitBounds,
 * CheckTextWidth, the caret methods or painting run, because each of them reads it; CheckTextWidth
 * also needs the edit width that InitBounds computes.
 */
using System;

namespace Flyweigh
{
    public class TComboFlyWeight : IDisposable
    {
        /// <summary>
        /// Only one of these two fields is set, by the constructor. Every forwarding method tests
        /// the classic field first and otherwise uses the modern one, so the wrapper must be used
        /// only between construction and Dispose.
        /// </summary>
        internal TClassicComboFlyWeight FClassicComboFlyWeight;
        internal TModernComboFlyWeight FModernComboFlyWeight;

        /// <summary>
        /// Set by Dispose so that a second call does nothing.
        /// </summary>
        protected internal bool Disposed_;

        /// <summary>
        /// Forwards the positioning of the active control over the focused field; see
        /// TClassicComboFlyWeight.InitBounds for how the rectangle is worked out.
        /// </summary>
        internal void InitBounds()
        {
            if (FClassicComboFlyWeight != null)
            {
                this.FClassicComboFlyWeight.InitBounds();
            }
            else
            {
                this.FModernComboFlyWeight.InitBounds();
            }
        }

        internal void LocalShowCaret()
        {
            if (FClassicComboFlyWeight != null)
            {
                this.FClassicComboFlyWeight.LocalShowCaret();
            }
            else
            {
                this.FModernComboFlyWeight.LocalShowCaret();
            }
        }

        internal void LocalHideCaret()
        {
            if (FClassicComboFlyWeight != null)
            {
                this.FClassicComboFlyWeight.LocalHideCaret();
            }
            else
            {
                this.FModernComboFlyWeight.LocalHideCaret();
            }
        }

        /// <summary>
        /// Returns false only when the focused field has no maximum length (0) and the string is
        /// wider than the edit area. Any nonzero MaxLength makes the result true without measuring,
        /// because &amp;&amp; stops at the first test. For example, MaxLength 20 gives true even
        /// for a very long string, while MaxLength 0 with text 150 px wide in a 120 px edit gives
        /// false.
        /// </summary>
        internal bool CheckTextWidth(string aStr)
        {
            bool Result;
            if (FClassicComboFlyWeight != null)
            {
                if (this.FClassicComboFlyWeight.FHelpClass.FFocusedFieldCtrl.MaxLength == 0 && !this.FClassicComboFlyWeight.CheckTextWidth(aStr))
                {
                    Result = false;
                }
                else
                {
                    Result = true;
                }
            }
            else
            {
                if (this.FModernComboFlyWeight.FHelpClass.FFocusedFieldCtrl.MaxLength == 0 && !this.FModernComboFlyWeight.CheckTextWidth(aStr))
                {
                    Result = false;
                }
                else
                {
                    Result = true;
                }
            }
            return Result;
        }

        internal bool GetEditMode()
        {
            bool Result;
            if (FClassicComboFlyWeight != null)
            {
                Result = this.FClassicComboFlyWeight.EditMode;
            }
            else
            {
                Result = this.FModernComboFlyWeight.EditMode;
            }
            return Result;
        }

        internal void SetEditMode(/*const*/ bool Value)
        {
            if (FClassicComboFlyWeight != null)
            {
                this.FClassicComboFlyWeight.EditMode = Value;
            }
            else
            {
                this.FModernComboFlyWeight.EditMode = Value;
            }
        }

        internal string/* TCaption*/ GetText()
        {
            string/* TCaption*/ Result;
            if (FClassicComboFlyWeight != null)
            {
                Result = this.FClassicComboFlyWeight.Text;
            }
            else
            {
                Result = this.FModernComboFlyWeight.Text;
            }
            return Result;
        }

        internal void SetText(/*const*/ string/* TCaption*/ Value)
        {
            if (FClassicComboFlyWeight != null)
            {
                this.FClassicComboFlyWeight.Text = Value;
            }
            else
            {
                this.FModernComboFlyWeight.Text = Value;
            }
        }

        internal Borland.Vcl.TWinControl GetParent()
        {
            Borland.Vcl.TWinControl Result;
            if (FClassicComboFlyWeight != null)
            {
                Result = this.FClassicComboFlyWeight.Parent;
            }
            else
            {
                Result = this.FModernComboFlyWeight.Parent;
            }
            return Result;
        }

        internal void SetParent(/*const*/ Borland.Vcl.TWinControl Value)
        {
            if (FClassicComboFlyWeight != null)
            {
                this.FClassicComboFlyWeight.Parent = Value;
            }
            else
            {
                this.FModernComboFlyWeight.Parent = Value;
            }
        }

        /// <summary>
        /// Returns the active combo itself, so the caller can give focus to the visible control
        /// rather than to this wrapper.
        /// </summary>
        internal Borland.Vcl.TControl GetControlToFocus()
        {
            Borland.Vcl.TControl Result;
            if (FClassicComboFlyWeight != null)
            {
                Result = this.FClassicComboFlyWeight;
            }
            else
            {
                Result = this.FModernComboFlyWeight;
            }
            return Result;
        }

        /// <summary>
        /// The style manager is read once here. If its scroll-bar type is estSystem the classic
        /// combo is built, and otherwise the modern one; later style changes do not swap the
        /// instance. Both receive this wrapper so their helper can refer back to it.
        /// </summary>
        public TComboFlyWeight(
           System.ComponentModel.Component AOwner,
               bool aUseEnter)
        {
            if (EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.Meta.Instance).VisualStyle.EndlessScrollBarType == BelvaLin.TEndlessScrollBarType.estSystem)
            {
                this.FClassicComboFlyWeight = new TClassicComboFlyWeight(AOwner, aUseEnter, this);
            }
            else
            {
                this.FModernComboFlyWeight = new TModernComboFlyWeight(AOwner, aUseEnter, this);
            }
        }

         /// <summary>
         /// Each existing combo is hidden first and then freed. FreeAndNil takes an object by
         /// reference, so the field is copied to a local, freed and nulled there, and the nulled
         /// value is cast back into the field.
         /// </summary>
         public virtual void Dispose()
        {
            if (!Disposed_)
            {
                if (FClassicComboFlyWeight != null)
                {
                    FClassicComboFlyWeight.Hide();
                    object tempobj1 = FClassicComboFlyWeight;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempobj1);
                    FClassicComboFlyWeight = tempobj1 as TClassicComboFlyWeight;
                }
                if (FModernComboFlyWeight != null)
                {
                    FModernComboFlyWeight.Hide();
                    object tempobj2 = FModernComboFlyWeight;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempobj2);
                    FModernComboFlyWeight = tempobj2 as TModernComboFlyWeight;
                }
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Hands the field to the helper first and only then reads Handle, so the message posted
        /// below goes to the window that now serves this field.
        /// </summary>
        public void Activate(
            Ctlfield.TFieldCtrl FocusedFieldCtrl)
        {
            IntPtr/* HWND */ Wnd;

            if (FClassicComboFlyWeight != null)
            {
                this.FClassicComboFlyWeight.FHelpClass.Activate(FocusedFieldCtrl);
                Wnd = this.FClassicComboFlyWeight.Handle;
            }
            else
            {
                this.FModernComboFlyWeight.FHelpClass.Activate(FocusedFieldCtrl);
                Wnd = this.FModernComboFlyWeight.Handle;
            }
            // On Windows version 6.0 or later, a field that is not inside an endless panel is
            // hidden, so only the combo drawn over it is visible.
            if (Borland.Vcl.Units.SysUtils.CheckWin32Version(6, 0)
                && !FocusedFieldCtrl.InsideEndless)
            {
                FocusedFieldCtrl.Visible = false;
            }
            // The caret is hidden on activation; LocalHideCaret does this only for list-box
            // selection fields and only when it is currently shown.
            this.LocalHideCaret();
            // If the user opened the field by clicking its combo button, the flag is cleared and a
            // show-dropdown request (wParam 1) is posted. Posting queues the request, so the list
            // opens after the current message has been handled instead of in the middle of it.
            if (FocusedFieldCtrl.ComboBoxClicked)
            {
                FocusedFieldCtrl.ComboBoxClicked = false;
                Borland.Vcl.Units.Windows
                    .PostMessage(Wnd, Borland.Vcl.Units.Messages._CB_SHOWDROPDOWN,
                    (IntPtr)1/* WPARAM */, IntPtr.Zero);
            }
        }

        public void Deactivate()
        {
            if (FClassicComboFlyWeight != null)
            {
                this.FClassicComboFlyWeight.FHelpClass.Deactivate();
            }
            else
            {
                this.FModernComboFlyWeight.FHelpClass.Deactivate();
            }
        }

        public void NeedToRedraw(
            Borland.Vcl.TControl ACtrl)
        {
            if (FClassicComboFlyWeight != null)
            {
                this.FClassicComboFlyWeight.FHelpClass.NeedToRedraw(ACtrl);
            }
            else
            {
                this.FModernComboFlyWeight.FHelpClass.NeedToRedraw(ACtrl);
            }
        }

        public void Redraw()
        {
            if (FClassicComboFlyWeight != null)
            {
                this.FClassicComboFlyWeight.Redraw();
            }
            else
            {
                this.FModernComboFlyWeight.Redraw();
            }
        }

        public void Reset()
        {
            if (FClassicComboFlyWeight != null)
            {
                this.FClassicComboFlyWeight.FHelpClass.Reset();
            }
            else
            {
                this.FModernComboFlyWeight.FHelpClass.Reset();
            }
        }

        /// <summary>
        /// Returns whatever the helper reports for its StartEditMode call.
        /// </summary>
        public bool StartEditMode()
        {
            bool Result;
            if (FClassicComboFlyWeight != null)
            {
                Result = this.FClassicComboFlyWeight.FHelpClass.StartEditMode();
            }
            else
            {
                Result = this.FModernComboFlyWeight.FHelpClass.StartEditMode();
            }
            return Result;
        }

        public void DoDeleteKey()
        {
            if (FClassicComboFlyWeight != null)
            {
                this.FClassicComboFlyWeight.FHelpClass.DoDeleteKey();
            }
            else
            {
                this.FModernComboFlyWeight.FHelpClass.DoDeleteKey();
            }
        }

        public void DoInsertKey()
        {
            if (FClassicComboFlyWeight != null)
            {
                this.FClassicComboFlyWeight.FHelpClass.DoInsertKey();
            }
            else
            {
                this.FModernComboFlyWeight.FHelpClass.DoInsertKey();
            }
        }

        /// <summary>
        /// These properties are hidden from the property browser and only forward to the Get/Set
        /// methods above.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
		public bool EditMode 
        {
            get
            {
                return GetEditMode();
            }
            set
            {
                  bool _value = value;
                  SetEditMode(_value);
            }
        }
        	[System.ComponentModel.Browsable(false)]
		public string/* TCaption*/ Text 
        {
            get
            {
                return GetText();
            }
            set
            {
                  string/* TCaption*/ _value =  value ;
                  SetText(_value);
            }
        }
		[System.ComponentModel.Browsable(false)]
        public Borland.Vcl.TWinControl Parent 
        {
            get
            {
                return GetParent();
            }
            set
            {
                  Borland.Vcl.TWinControl _value =  value ;
                  SetParent(_value);
            }
        }
		[System.ComponentModel.Browsable(false)]
        public Borland.Vcl.TControl ControlToFocus 
        {
            get
            {
                return GetControlToFocus();
            }
        }

               /// <summary>
               /// Free, ClassType and the static members below forward to
               /// Borland.Delphi.TObjectHelper, passing this instance or a Meta value.
               /// </summary>
               public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        public /*TClass*/Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType( this);
        }

        public class Meta : Borland.Delphi.__na21253d601aa31a4612b438b
        {
        }

			
        public static
            /*string*/ string ClassName(
                  Flyweigh.TComboFlyWeight.Meta
                   Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName( Self);
        }

			
        public static
            /*bool*/ bool ClassNameIs(
                  Flyweigh.TComboFlyWeight.Meta
                   Self,
			               /*string*/ string      Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs( Self,  Name);
        }

		public static
                 /*TClass*/Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(
                  Flyweigh.TComboFlyWeight.Meta
                   Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent( Self);
        }

		public static
                   /*TClass*/System.Type ClassInfo(
                  Flyweigh.TComboFlyWeight.Meta
                   Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo( Self);
        }

			
        public static
        /*bool*/bool InheritsFrom(
                  Flyweigh.TComboFlyWeight.Meta
                   Self,
			  /*TClass*/Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom( Self,  AClass);
        }
		public static
        System.Reflection.MemberInfo/*pointer*/ MethodAddress(
                  Flyweigh.TComboFlyWeight.Meta
                   Self,
			     string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress( Self,  AName);
        }

		public static
        string MethodName(
                  Flyweigh.TComboFlyWeight.Meta
                   Self,
			               System.Reflection.MemberInfo/*pointer*/ ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

		public Object FieldAddress(
			     string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress( this,  AName);
        }

		public void Dispatch(
			ref object /* void */ Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch( this, ref Message);
        }
    }












    /// <summary>
    /// A combo box that lays itself out over one field control at a time. Field-specific state and
    /// most editing behaviour sit in FHelpClass, while this class handles geometry, painting, the
    /// caret and drop-down width.
    /// </summary>
    public class TClassicComboFlyWeight : Borland.Vcl.TCustomComboBox
    {
        /// <summary>
        /// Created in the constructor and freed in Destroy. It holds the focused field control, the
        /// edit mode and the field number that the properties here forward to.
        /// </summary>
        internal TFieldComboHelpClass FHelpClass;
        /// <summary>
        /// The owner passed to the constructor, cast to IControlOwner. ComboWndProc notifies it
        /// about messages.
        /// </summary>
        internal ControlOwnerUnit.IControlOwner FControlOwner;
        /// <summary>
        /// Height given to the selection field when items are measured: the field's box height
        /// minus 6, set in InitBounds.
        /// </summary>
        internal int FComboHeight ;
        /// <summary>
        /// Height of each drop-down list line, equal to the field's box height, so it is 6 px
        /// larger than FComboHeight.
        /// </summary>
        internal int FListLineHeight ;
        /// <summary>
        /// Position and size of the inner edit window, worked out in InitBounds. They are reapplied
        /// in CreateWnd and whenever the edit window is about to move.
        /// </summary>
        internal Borland.Vcl.TPoint FEditXY;
        internal Borland.Vcl.TSize FEditWH ;
        /// <summary>
        /// The combo window and procedure from the latest ComboWndProc call, kept so that
        /// CallInherited can forward to the base handler without taking them as arguments.
        /// </summary>
        internal IntPtr /* HWND */ FTempComboWnd;
        internal IntPtr/* Pointer*/ FTempComboProc;
        /// <summary>
        /// Tracks whether this code last showed or hid the caret, so ShowCaret and HideCaret calls
        /// are not repeated. Windows counts repeated hides, so an extra hide would need an extra
        /// show to undo it.
        /// </summary>
        internal bool FShowingCaret;

        internal void SetFieldNo(
        uint Value)
        {
            this.FHelpClass.FieldNo = Value;
        }
        internal uint GetFieldNo()
        {
            return this.FHelpClass.FieldNo;
        }

        internal bool GetEditMode()
        {
            return this.FHelpClass.EditMode;
        }

        internal void SetEditMode(/*const*/ bool Value)
        {
            this.FHelpClass.EditMode = Value;
        }
        /// <summary>
        /// Passed as a callback to FHelpClass.HandleEditMessages. It lets the helper run default
        /// combo handling, using the window and procedure saved at the start of ComboWndProc.
        /// </summary>
        internal void CallInherited(
             ref Borland.Vcl.TMessage Message)
        {
            base.ComboWndProc(ref Message, this.FTempComboWnd, this.FTempComboProc);
        }

        internal void InitBounds()
        {
            // For example, a box height of 24 gives a selection-field height of 18 and list lines
            // of 24.
            FComboHeight = this.FHelpClass.FFocusedFieldCtrl.BoxSize.cy - 6;
            //  Must be greater than other lines
            FListLineHeight = this.FHelpClass.FFocusedFieldCtrl.BoxSize.cy;
            Borland.Vcl.TRect BoundsRect;
            // Both branches start from the field's bounds as adjusted by AdjustControlInPanel.
            // Inside an endless panel the combo is widened and the edit window inset by 2 px;
            // otherwise caption alignment may shrink the combo, and the edit is inset by 3 px.
            if (this.FHelpClass.FFocusedFieldCtrl.InsideEndless)
            {
                BoundsRect = this.FHelpClass.FFocusedFieldCtrl.BoundsRect;
                TFieldFlyWeight.AdjustControlInPanel(TFieldFlyWeight.Meta.Instance,
                  ref BoundsRect, this.FHelpClass.FFocusedFieldCtrl);

                // The combo starts 2 px left of the adjusted rectangle and is 3 px wider, so it
                // ends 1 px past the rectangle's right edge. For example, Left 100 and Right 200
                // give Left 98 and Width 103.
                this.SetBounds(
                    BoundsRect.Left - 2, BoundsRect.Top,
                    BoundsRect.Right - BoundsRect.Left + 3,
                    BoundsRect.Bottom - BoundsRect.Top);

                Borland.Vcl.TRect ClientRect = this.ClientRect;
                FEditXY = Borland.Vcl.Units.Types.Point(ClientRect.Left + 2, ClientRect.Top + 2);
                // The edit width is the client width minus 5 minus the system scroll-bar width.
                // For example, a client width of 103 with a 17 px scroll bar gives 81.
                FEditWH.cx =
                    ClientRect.Right - ClientRect.Left
                    - 5 - Borland.Vcl.Units.Windows.GetSystemMetrics((int)Borland.Vcl.Units.Windows.WindowsSystemMetrics.SM_CXVSCROLL);
                FEditWH.cy = ClientRect.Bottom - ClientRect.Top - 4;

                // The last argument, false, moves the edit window without repainting it straight
                // away.
                Borland.Vcl.Units.Windows.MoveWindow(EditHandle, FEditXY.X, FEditXY.Y,
                    FEditWH.cx,
                    FEditWH.cy,
                    false);
            }
            else
            {
                BoundsRect = this.FHelpClass.FFocusedFieldCtrl.BoundsRect;
                TFieldFlyWeight.AdjustControlInPanel(TFieldFlyWeight.Meta.Instance,
                ref BoundsRect, this.FHelpClass.FFocusedFieldCtrl);
                this.BoundsRect = BoundsRect;

                // A field with a caption has its box area placed beside or below the caption. When
                // alignment is not centered the combo is narrowed to BoxSize.cx. When it is
                // centered, the caption height is taken off the top.
                if (!string.IsNullOrEmpty(this.FHelpClass.FFocusedFieldCtrl.FieldCaption))
                {
                    if (this.FHelpClass.FFocusedFieldCtrl.Alignment
                        != Borland.Vcl.TAlignment.taCenter)
                    {
                        if (this.FHelpClass.FFocusedFieldCtrl.Alignment
                         == Borland.Vcl.TAlignment.taLeftJustify)
                        {
                            // With left-justified alignment the right edge is kept and the left
                            // side moves in. For example, Left 10, Width 200 and BoxSize.cx 80
                            // give Left 130 and Width 80, so the right edge stays at 210. For any
                            // other non-center alignment the left edge stays put and only the
                            // width changes.
                            int Left = this.Left + this.Width;
                            this.Left = Left - this.FHelpClass.FFocusedFieldCtrl.BoxSize.cx;
                        }
                        this.Width = this.FHelpClass.FFocusedFieldCtrl.BoxSize.cx;
                    }
                    else
                    {
                        // Height is reduced before Top is moved, so the bottom edge stays where it
                        // was.
                        this.Height -= this.FHelpClass.FFocusedFieldCtrl.FieldCaptionHeight;
                        this.Top += this.FHelpClass.FFocusedFieldCtrl.FieldCaptionHeight;
                    }
                }

                Borland.Vcl.TRect ClientRect = this.ClientRect;
                FEditXY = Borland.Vcl.Units.Types.Point(ClientRect.Left + 3, ClientRect.Top + 2);
                // Outside an endless panel the edit window starts at x 3 and is 6 px plus the
                // scroll-bar width narrower than the client area.
                FEditWH.cx = ClientRect.Right - ClientRect.Left
                    - 6 - Borland.Vcl.Units.Windows.GetSystemMetrics((int)Borland.Vcl.Units.Windows.WindowsSystemMetrics.SM_CXVSCROLL);
                FEditWH.cy = ClientRect.Bottom - ClientRect.Top - 4;

                Borland.Vcl.Units.Windows.MoveWindow(EditHandle, FEditXY.X, FEditXY.Y,
                    FEditWH.cx,
                    FEditWH.cy,
                    false);
            }

            // Copies the field's length limit into the combo and clears any selection, so a newly
            // placed field starts with no text selected.
            this.MaxLength = (int)this.FHelpClass.FFocusedFieldCtrl.MaxLength;
            this.SelStart = 0;
            this.SelLength = 0;
        }

        /// <summary>
        /// Paints the edit window's text directly in place of the default edit painting.
        /// ComboWndProc calls this for WM_PAINT while the combo is focused and not in edit mode.
        /// </summary>
        internal void PaintCombo()
        {
            Borland.Vcl.tagPAINTSTRUCT PS;
            this.SelStart = 0;
            this.SelLength = 0;

            // BeginPaint and EndPaint must pair up for WM_PAINT, so EndPaint sits in the finally
            // block together with freeing the canvas.
            Borland.Vcl.Units.Windows.BeginPaint(EditHandle, out PS);
            Borland.Vcl.TCanvas sCanvas = new Borland.Vcl.TCanvas();
            try
            {
                sCanvas.Handle = PS.hdc;

                sCanvas.Pen.Style = Borland.Vcl.TPenStyle.psSolid;
                sCanvas.Pen.Width = 1;
                sCanvas.Pen.Color = EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.Meta.Instance).ColorMap.FieldFocused;

                sCanvas.Brush.Style = Borland.Vcl.TBrushStyle.bsSolid;
                sCanvas.Brush.Color = EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.Meta.Instance).ColorMap.FieldFocused;

                ushort Flag;

                Borland.Vcl.TRect sRect;
                Borland.Vcl.Units.Windows.GetClientRect(EditHandle, out sRect);
                // Outside an endless panel the background fill reaches 1 px past each side of the
                // edit client area. Text is then drawn 1 px in from the fill on both sides. For
                // example, client 0..80 is filled from -1 to 81 and text goes in 0..80; inside an
                // endless panel the fill is 0..80 and text goes in 0..79.
                if (this.FHelpClass.FFocusedFieldCtrl.InsideEndless == false)
                {
                    sRect.Left = sRect.Left - 1;
                    sRect.Right = sRect.Right + 1;
                }

                sCanvas.FillRect(sRect);

                sRect.Left = sRect.Left + 1;
                sRect.Right = sRect.Right - 1;

                if (this.FHelpClass.FFocusedFieldCtrl.InsideEndless)
                {
                    sRect.Left = sRect.Left - 1;
                }

                sCanvas.Font = this.Font;
                sCanvas.Font.Color = Borland.Vcl.TColor.clBlack;

                // A clear brush keeps DrawText from painting a second background over the filled
                // rectangle.
                sCanvas.Brush.Style = Borland.Vcl.TBrushStyle.bsClear;

                Flag = (Borland.Vcl.Units.Windows.DT_NOPREFIX
                    | Borland.Vcl.Units.Windows.DT_SINGLELINE);

                // Fields of kind fkZone, fkShortCnt1 and fkShortCnt2 get centered text; every
                // other kind is drawn left-aligned on a single line, with & shown as a plain
                // character.
                if (this.FHelpClass.FFocusedFieldCtrl.Kind == CtlType.TFieldKind.fkZone
                   || this.FHelpClass.FFocusedFieldCtrl.Kind == CtlType.TFieldKind.fkShortCnt1
                   || this.FHelpClass.FFocusedFieldCtrl.Kind == CtlType.TFieldKind.fkShortCnt2)
                {
                    Flag = (ushort)(Flag | Borland.Vcl.Units.Windows.DT_CENTER);
                }
                else
                {
                    Flag = (ushort)(Flag | Borland.Vcl.Units.Windows.DT_LEFT);
                }

                Borland.Vcl.Units.Windows.DrawText(sCanvas.Handle, Text,
                    Text == null ? 0 : Text.Length, ref sRect, Flag);
            }
            finally
            {
                sCanvas.Free();
                Borland.Vcl.Units.Windows.EndPaint(EditHandle, ref PS);
            }
        }

        /// <summary>
        /// Acts only on fields whose selection list is a list box. FShowingCaret keeps this and
        /// LocalShowCaret in step, so each hide is matched by at most one show.
        /// </summary>
        internal void LocalHideCaret()
        {
            if (FShowingCaret
                && this.FHelpClass.FFocusedFieldCtrl.SelectionListKind == CompRtti.TSelectionKinds.skListBox)
            {
                FShowingCaret = false;
                Borland.Vcl.Units.Windows.HideCaret(EditHandle);
            }
        }

        internal void LocalShowCaret()
        {
            if (FShowingCaret == false
                && this.FHelpClass.FFocusedFieldCtrl.SelectionListKind == CompRtti.TSelectionKinds.skListBox)
            {
                FShowingCaret = true;
                Borland.Vcl.Units.Windows.ShowCaret(EditHandle);
            }
        }

        /// <summary>
        /// Measures with the screen DC and the combo's font, and compares the result with the edit
        /// width from InitBounds. Before InitBounds has run, FEditWH.cx is still 0, so any
        /// non-empty string fails the test. The canvas handle is cleared before the DC is released,
        /// so the canvas no longer refers to it when it is freed.
        /// </summary>
        internal bool CheckTextWidth(string aStr)
        {
            Borland.Vcl.TCanvas MeasureCanvas = new Borland.Vcl.TCanvas();
            bool Result;
            IntPtr DC = Borland.Vcl.Units.Windows.GetDC(IntPtr.Zero);
            try
            {
                MeasureCanvas.Handle = DC;
                MeasureCanvas.Font = this.Font;
                Result = MeasureCanvas.TextWidth(aStr) <= this.FEditWH.cx;
            }
            finally
            {
                MeasureCanvas.Handle = IntPtr.Zero;
                Borland.Vcl.Units.Windows.ReleaseDC(IntPtr.Zero, DC);
                MeasureCanvas.Free();
            }
            return Result;
        }

        protected internal override void CreateParams(ref
            Borland.Vcl.TCreateParams Params)
        {
            base.CreateParams(ref Params);
            // The two lowest style bits are cleared before 0x2 is ORed in, so the result does not
            // depend on what the base class put in those bits. For example, a value ending in 0x3
            // becomes one ending in 0x2. Bit 0x20 is added as well.
            Params.Style = (int)(Params.Style & 0xfffffffc);
            Params.Style = Params.Style | 0x00000002 | 0x20;
        }

        protected internal override void CreateWnd()
        {
            base.CreateWnd();

            // The caret is taken as visible once the window exists, and the edit window is moved
            // straight to the saved position and size.
            FShowingCaret = true;

            Borland.Vcl.Units.Windows.MoveWindow(EditHandle, FEditXY.X, FEditXY.Y,
                    FEditWH.cx,
                    FEditWH.cy,
                    false);
        }

        protected internal override void ComboWndProc(ref
            Borland.Vcl.TMessage /*var*/  Message,
            /* HWND*/IntPtr ComboWnd,
            /* pointer*/IntPtr ComboProc)
        {
            // These are saved before anything else, so CallInherited has them when the helper
            // calls it during HandleEditMessages below.
            this.FTempComboWnd = ComboWnd;
            this.FTempComboProc = ComboProc;
            // The owner is told about the message only while the combo is visible and not being
            // destroyed.
            if (Visible
                && FControlOwner != null
                && (this.ComponentState & Borland.Vcl.TComponentState.csDestroying) == 0)
            {
                ControlOwnerCommandParams.TNotifyMessageParam
                            .Execute(FControlOwner, ref Message);
            }
            // When the helper reports that it has handled the message, nothing else runs,
            // including the default processing.
            if (this.FHelpClass.
                HandleEditMessages(ref Message, this.CallInherited)) return;

            switch (Message.Msg)
            {
                case Borland.Vcl.Units.Messages.WM_PAINT:
                    // Custom painting is used only while focused and not editing; in every other
                    // case the default painting runs.
                    if (this.EditMode == false && this.Focused())
                    {
                        PaintCombo();
                    }
                    else
                    {
                            base.ComboWndProc(ref Message, ComboWnd, ComboProc);
                    }
                    break;
                case Borland.Vcl.Units.Messages.WM_WINDOWPOSCHANGING:
                    {
                        // Default handling runs first, and then any position change aimed at the
                        // edit window is overwritten with FEditXY and FEditWH. This keeps the edit
                        // where InitBounds placed it when the combo lays out its children. The
                        // changed struct is written back through WindowPosMsg so the change takes
                        // effect.
                        base.ComboWndProc(ref Message, ComboWnd, ComboProc);
                        if (ComboWnd == EditHandle)
                        {
                            Borland.Vcl.TWMWindowPosMsg WindowPosMsg = new Borland.Vcl.TWMWindowPosMsg(Message);
                            Borland.Vcl.tagWINDOWPOS WindowPos = WindowPosMsg.WindowPos;
                            WindowPos.x = FEditXY.X;
                            WindowPos.y = FEditXY.Y;
                            WindowPos.cx = FEditWH.cx;
                            WindowPos.cy = FEditWH.cy;
                            WindowPosMsg.WindowPos = WindowPos;
                        }
                        break;
                    }
                case Borland.Vcl.Units.Messages.WM_CHAR:
                    {
                        Borland.Vcl.TWMKey KeyMsg = new Borland.Vcl.TWMKey(Message);
                        // Pressing Enter while the list is open switches to edit mode before the
                        // default handler processes the key.
                        if (KeyMsg.CharCode == Borland.Vcl.Units.Windows.VK_RETURN
                            && this.DroppedDown)
                        {
                            this.EditMode = true;
                        }
                        base.ComboWndProc(ref Message, ComboWnd, ComboProc);
                        break;
                    }
                default:
                    base.ComboWndProc(ref Message, ComboWnd, ComboProc);
                    break;
            }
        }

        /// <summary>
        /// After the base drop-down runs, the list width is set to fit the widest item. For
        /// example, a widest item of 120 px gives 126. With 10 items and a DropDownCount of 8, a 17
        /// px scroll bar is added for 143. An empty list gets 6.
        /// </summary>
        protected internal override void DropDown()
        {
            base.DropDown();
            Borland.Vcl.TCanvas sCanvas =
                new Borland.Vcl.TCanvas();
            int NewWidth ;
            Borland.Vcl.TSize StringSize;
            StringSize.cy = 10;
            /*
             *      Calculate Longest String
             */
            IntPtr DC = Borland.Vcl.Units.Windows.GetDC(IntPtr.Zero);
            try
            {
                sCanvas.Handle = DC;
                sCanvas.Font = this.Font;
                NewWidth = 0;
                for (int I = 0, _for = base.Items.Count - 1; I <= _for; I++)
                {
                    // Items whose extent cannot be measured (the call returns 0) are skipped
                    // rather than counted as zero width.
                    if ((Borland.Vcl.Units.Windows.GetTextExtentPoint
                    (sCanvas.Handle, base.Items[I], base.Items[I] == null ? 0 : base.Items[I].Length, out StringSize) != 0)
                    && (NewWidth < StringSize.cx))
                    {
                        NewWidth = StringSize.cx;
                    }
                }
                NewWidth = NewWidth + 6;
                if (base.Items.Count > base.DropDownCount)
                {
                    NewWidth = NewWidth + Borland.Vcl.Units.Windows.GetSystemMetrics((int)Borland.Vcl.Units.Windows.WindowsSystemMetrics.SM_CXVSCROLL);
                }
                Borland.Vcl.Units.Windows.SendMessage(base.Handle,
                    Borland.Vcl.Units.Messages._CB_SETDROPPEDWIDTH,
                    (IntPtr)NewWidth, IntPtr.Zero);
            }
            finally
            {
                sCanvas.Handle = IntPtr.Zero;
                Borland.Vcl.Units.Windows.ReleaseDC(IntPtr.Zero, DC);
                sCanvas.Free();
            }
        }

        // CN_MEASUREITEM
        [Borland.Delphi.MessageMethodAttribute(0xBC00 + 0x002C)]
        public virtual void CNMeasureItem(ref Borland.Vcl.TWMMeasureItem Message)
        {
            // An itemID of uint.MaxValue (-1 as unsigned) is the combo's selection field, so it
            // gets FComboHeight; every list entry gets FListLineHeight.
            Borland.Vcl.tagMEASUREITEMSTRUCT MeasureItemStruct = Message.MeasureItemStruct;
            if (MeasureItemStruct.itemID == uint.MaxValue)
            {
                MeasureItemStruct.itemHeight = (uint)FComboHeight;
            }
            else
            {
                MeasureItemStruct.itemHeight = (uint)FListLineHeight;
            }
            // The changed struct copy has to be written back, or the new height would be lost.
            Message.MeasureItemStruct = MeasureItemStruct;
        }

        // CN_COMMAND
        [Borland.Delphi.MessageMethodAttribute(0xBC00 + 0x0111)]
        public virtual void CNCommand(ref Borland.Vcl.TWMCommand Message)
        {
            // The base handling runs first; afterwards only the end-of-selection notifications get
            // extra work.
            base.CNCommand(ref Message);	//  call inherited
            switch (Message.NotifyCode)
            {
                case (ushort)Borland.Vcl.Units.Messages.CBN_SELENDCANCEL:
                    // When a selection is cancelled, the current FieldNo is assigned to itself.
                    // This passes the number back through the helper's setter, but only when not
                    // activating and the combo has a width.
                    if (this.FHelpClass.FActivating == false && this.Width > 0)
                    {
                        this.FieldNo = this.FieldNo;
                    }
                    break;

                case (ushort)Borland.Vcl.Units.Messages.CBN_SELENDOK:
                    if (this.Width > 0)
                    {
                        // Confirming a selection turns on edit mode before FieldNo is assigned to
                        // itself through the helper.
                        this.EditMode = true;
                        this.FieldNo = this.FieldNo;
                    }
                    break;
            }
        }

        public TClassicComboFlyWeight(System.ComponentModel.Component AOwner,
                bool  aUseEnter,
                TComboFlyWeight AComboFlyWeight
                )
            : base( AOwner)
        {
            // The owner must implement IControlOwner. The cast goes through object, so an owner
            // that does not implement it causes an InvalidCastException here.
            this.FControlOwner = (ControlOwnerUnit.IControlOwner)(object)AOwner;

            // The helper is given this combo, the aUseEnter flag, the owner and the wrapper that
            // created it.
            this.FHelpClass = new TFieldComboHelpClass(
                this, aUseEnter, this.FControlOwner, AComboFlyWeight);

            ParentFont = false;
            this.AutoSize = false;
            this.Ctl3D = false;

            // The combo starts hidden, using the style manager's enabled-field color and its own
            // font.
            this.Color = EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.Meta.Instance).ColorMap.Enabled;
            Visible = false;

            this.Name = "ClassicComboFlyWeight";
        }

        /// <summary>
        /// The Disposed_ guard makes repeated calls do nothing. The base destruction runs before
        /// the helper is freed.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                base.Destroy();
                FHelpClass.Free();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Leaves edit mode, calls the helper's GetText and clears the selection; the wrapper's
        /// Redraw forwards here.
        /// </summary>
        public void Redraw()
        {
            this.FHelpClass.EditMode = false;
            this.FHelpClass.GetText();
            this.SelStart = 0;
            this.SelLength = 0;
        }

        [System.ComponentModel.Browsable(false)]
        public uint FieldNo 
        {
            get
            {
                return GetFieldNo();
            }
            set
            {
                  uint _value =  value ;
                  SetFieldNo(_value);
            }
        }
        	[System.ComponentModel.Browsable(false)]
		public bool EditMode 
        {
            get
            {
                return GetEditMode();
            }
            set
            {
                  bool _value = value;
                  SetEditMode(_value);
            }
        }
		/// <summary>
		/// Reads and writes go straight to the base combo's Text; the wrapper's Text property uses
		/// this one.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
            [Borland.Vcl.TCaption]
        public string/* TCaption*/ Text 
        {
            get
            {
                return base.Text;
            }
            set
            {
                string/* TCaption*/ _value =  value ;
                base.Text = _value;
            }
        }

            /// <summary>
            /// Synchronized makes each of these accessors lock the instance for the duration of the
            /// call; each one only reads or sets the base event.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TKeyPressEvent
           get_OnKeyPress (
				)
        {
                return (base.OnKeyPress);
        }
   		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void     set_OnKeyPress (
				Borland.Vcl.TKeyPressEvent Value)
        {
            base.OnKeyPress = Value; 
        }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TKeyEvent
           get_OnKeyDown (
				)
        {
                return (base.OnKeyDown);
        }
   		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void     set_OnKeyDown (
				Borland.Vcl.TKeyEvent Value)
        {
            base.OnKeyDown = Value; 
        }
    }
}
