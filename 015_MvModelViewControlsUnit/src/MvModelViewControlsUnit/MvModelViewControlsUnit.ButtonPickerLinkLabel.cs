/*
 * Three VCL controls that connect to a model-view layer. TMvButton draws itself into grid cells
 * through DoEndlessPaint, using a cached bitmap made by rendering a WinForms Button; its
 * IMvControl members do nothing. TMvStrPicker shows the text of the model found at FAddress under
 * its TView and has a right-aligned "..." child button that raises OnBtnClick with that model.
 * ReconnectToView registers the picker with a view, ModelChanged reloads the value when the model
 * changes, and SetValueToModel writes Caption back. TMvLinkLabel switches its Font between
 * ActiveFont and InActiveFont as the mouse enters and leaves.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using MvModelUnit;
using MvViewUnit;
namespace MvModelViewControlsUnit
{
    [TUnitName("MvModelViewControlsUnit")]
    public partial class TMvButton : TButton, IMvControl
    {
        /// <summary>
        /// Cached image of the button used by DoEndlessPaint; it is rebuilt whenever the cell width
        /// differs from FButtonOriginalWidth.
        /// </summary>
        internal Borland.Vcl.TBitmap FBitmapImage;
        /// <summary>
        /// Width of the cell rectangle the cached bitmap was last built for, compared on every
        /// DoEndlessPaint call.
        /// </summary>
        internal int FButtonOriginalWidth;
        /// <summary>
        /// Only stored and exposed through EndlessColumnIndex; nothing in this class reads it.
        /// </summary>
        internal int FEndlessColumnIndex;
        /// <summary>
        /// When true, DoEndlessPaint still fills the cell but draws the button image only when
        /// FocusedLine is true.
        /// </summary>
        internal bool FDrawButtonOnlyOnFocusedLine;
        /// <summary>
        /// Does nothing, because the button reads no value from the model; the explicit interface
        /// members below forward to these internal methods.
        /// </summary>
        internal void ModelChanged(IObserverMessage Msg)
        {
        }

        void MvViewUnit.IMvControl.ModelChanged(IObserverMessage Msg)
        {
            ModelChanged(Msg);
        }

        internal void ReconnectToView([System.Runtime.InteropServices.DefaultParameterValue(null)] TView aView)
        {
        }

        void MvViewUnit.IMvControl.ReconnectToView(MvViewUnit.TView aView)
        {
            ReconnectToView(aView);
        }

        internal void SetValueToModel()
        {
        }

        void MvViewUnit.IMvControl.SetValueToModel()
        {
            SetValueToModel();
        }

        internal void StopEditing()
        {
        }

        void MvViewUnit.IMvControl.StopEditing()
        {
            StopEditing();
        }

        static TMvButton()
        {
            // Runs the unit's class constructor before this type is first used, so unit-level
            // initialisation has already happened.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.MvModelViewControlsUnit).TypeHandle);
        }

        public TMvButton(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

        /// <summary>
        /// Renders a temporary WinForms Button of this control's Width, Height, font and Caption
        /// into a bitmap and loads it into FBitmapImage. DoEndlessPaint sets BoundsRect first, so
        /// the size read here is the cell size minus the border.
        /// </summary>
        internal void CreateBitmapImage()
        {
            // The previous image is freed before it is replaced.
            FBitmapImage.Free();
            FBitmapImage = new TBitmap();
            FBitmapImage.SetSize(Width, Height);
            Button Button = default(Button);
            Bitmap BitMap = new Bitmap(Width, Height);
            Rectangle Rect = new Rectangle(0, 0, Width, Height);
            Button = new Button();
            Button.Width = Width;
            Button.Height = Height;
            // Only the font name and size are copied, so style and colour are not carried into the
            // image.
            Button.Font = new Font(Font.Name, checked((float)(double)Font.Size));
            Button.Text = Caption;
            Button.DrawToBitmap(BitMap, Rect);
            FBitmapImage.LoadFromBitmap(BitMap);
            // The temporary WinForms objects are disposed once their pixels have been loaded into
            // the VCL bitmap.
            Button.Dispose();
            BitMap.Dispose();
        }

        [MessageMethod(0xbd00)]
        public virtual void CNKeyDown(ref TWMKey Message)
        {
            base.CNKeyDown(ref Message);
        }

        /// <summary>
        /// The Disposed_ flag makes the body run only once, even if Destroy is called again.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                FBitmapImage.Free();
                base.Destroy();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Paints the button into a grid cell. Example: aRect.Left 10 and Right 90 give a width of
        /// 80. If a bitmap already exists and was built for width 80, it is reused. Otherwise the
        /// control is resized to the cell inset by 1 pixel, which gives a 78-pixel-wide image drawn
        /// at Left+1 and Top+1.
        /// </summary>
        public void DoEndlessPaint(TCanvas aCanvas, TRect aRect, bool FocusedLine)
        {
            if (FBitmapImage == null || FButtonOriginalWidth != aRect.Right - aRect.Left)
            {
                if (FBitmapImage != null)
                {
                    // When an old image exists, the cell bottom is set to its height plus 2, so
                    // the rebuilt image keeps the old height rather than the cell height. This
                    // changed aRect is also what FillRect uses below.
                    aRect.Bottom = aRect.Top + checked(FBitmapImage.Height + 2);
                }
                // FreeAndNil takes a ref object, so the field goes through a local variable;
                // FBitmapImage ends up null.
                object BitmapObject = FBitmapImage;
                SysUtils.FreeAndNil(ref BitmapObject);
                FBitmapImage = BitmapObject as TBitmap;
                FButtonOriginalWidth = aRect.Right - aRect.Left;
                TRect Rect = aRect;
                Windows.InflateRect(ref Rect, -1, -1);
                // Resizing the control here is what sets the size used by CreateBitmapImage.
                BoundsRect = Rect;
                CreateBitmapImage();
            }

            // The whole cell is cleared with the canvas's current brush before the optional image
            // is drawn.
            aCanvas.FillRect(aRect);
            if (FocusedLine || !FDrawButtonOnlyOnFocusedLine)
            {
                aCanvas.Draw(checked(aRect.Left + 1), checked(aRect.Top + 1), FBitmapImage);
            }
        }

        public override bool Focused()
        {
            return base.Focused();
        }

        [Browsable(false)]
        public int EndlessColumnIndex
        {
            get
            {
                return FEndlessColumnIndex;
            }

            set
            {
                FEndlessColumnIndex = value;
            }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public bool DrawButtonOnlyOnFocusedLine
        {
            get
            {
                return FDrawButtonOnlyOnFocusedLine;
            }

            set
            {
                FDrawButtonOnlyOnFocusedLine = value;
            }
        }
    }

    [TUnitName("MvModelViewControlsUnit")]
    public partial class TMvStrPicker : TCustomControl, IMvControl
    {
        /// <summary>
        /// Bit masks tested against ComponentState: loading, destroying and designing.
        /// </summary>
        internal const uint CsLoading = 1;
        internal const uint CsDestroying = 8;
        internal const uint CsDesigning = 16;
        /// <summary>
        /// Address relative to the view; SetAddress stores it trimmed, and FView.ConcatAddress
        /// turns it into the full model address.
        /// </summary>
        internal string FAddress;
        internal TButton FButton;
        /// <summary>
        /// Image of FButton for DoEndlessPaint; it is built once, from the button's size at that
        /// moment.
        /// </summary>
        internal Borland.Vcl.TBitmap FBitmapImage;
        internal bool FDrawButtonOnlyOnFocusedLine;
        internal TMvStrPickerBtnClick FOnBtnClick;
        /// <summary>
        /// Reloads Caption when a value change is reported at or above this control's address.
        /// Example: control address "Order.Customer.Name" and message address "Order.Customer": the
        /// control address cut to 14 characters equals the message address, so the value is
        /// reloaded. A longer message address is never cut and never matches. A null message
        /// address compares as "" and always matches. Nothing happens while the control is being
        /// destroyed or when FAddress is empty.
        /// </summary>
        internal void ModelChanged(IObserverMessage Msg)
        {
            if (FView != null && (((uint)TComponentHelper.get_ComponentState(this) & CsDestroying) == 0U))
            {
                IAddress AddressS = FView.ConcatAddress(FAddress);
                string Addr = AddressS.GetAsString();
                string MsgAddr = Msg.GetAddress().GetAsString();
                if (Addr == null) Addr = "";
                Addr = Addr.Substring(0, System.Math.Min(Addr.Length, MsgAddr != null ? MsgAddr.Length : 0));
                if (!string.IsNullOrEmpty(FAddress) && string.Equals(Addr, MsgAddr ?? "") && (Msg.GetEvent() == TObserverEvent.oeValueChanged))
                {
                    GetValueFromModel();
                }
            }
        }

        void MvViewUnit.IMvControl.ModelChanged(IObserverMessage Msg)
        {
            ModelChanged(Msg);
        }

        /// <summary>
        /// Writes Caption into the model at the address only at run time and when a view exists. A
        /// missing model does nothing, and a model that is not a TStrMd shows a message instead.
        /// </summary>
        internal void SetValueToModel()
        {
            if (((uint)TComponentHelper.get_ComponentState(this) & CsDesigning) == 0 && FView != null)
            {
                TMd Md = null;
                IAddress AddressS = FView.ConcatAddress(FAddress);
                Md = FView.GetModel(AddressS);
                if (Md != null)
                {
                    if ((Md as TStrMd) != null)
                    {
                        (Md as TStrMd).Value = Caption;
                    }
                    else
                    {
                        Dialogs.ShowMessage("Wrong model type at this address " + FView.ConcatAddress(FAddress).GetAsString());
                    }
                }
            }
        }

        void MvViewUnit.IMvControl.SetValueToModel()
        {
            SetValueToModel();
        }

        /// <summary>
        /// Writes back only when this control reports focus.
        /// </summary>
        internal void StopEditing()
        {
            if (Focused())
            {
                SetValueToModel();
            }
        }

        void MvViewUnit.IMvControl.StopEditing()
        {
            StopEditing();
        }

        /// <summary>
        /// The value is "" when there is no view, no model, or the model is not a TFldMd (see
        /// GetValueFromAddress).
        /// </summary>
        internal void GetValueFromModel()
        {
            Caption = GetValueFromAddress(FView, FAddress);
        }

        /// <summary>
        /// Repaints after the text changes, because Paint draws Caption.
        /// </summary>
        [MessageMethod(0xB012)]
        public virtual void CMTextChanged(ref TMessage Message)
        {
            base.CMTextChanged(ref Message);
            Invalidate();
        }

        [MessageMethod(0x201)]
        public virtual void WMLButtonDown(ref TMessage Message)
        {
            // The low word of LParam holds the client X coordinate of the click.
            TSmallPoint Point = Types.SmallPoint(unchecked((uint)(int)Message.LParam));
            // A click at or to the right of the button's left edge clicks the button; the base
            // handler is not called here.
            if (Point.X >= FButton.Left)
            {
                FButton.Click();
            }
        }

        [MessageMethod(7)]
        public virtual void WMSetFocus(ref TMessage Message)
        {
            // Focus given to the picker is passed on to the child button.
            FButton.SetFocus();
        }

        internal string GetButtonCaption()
        {
            return FButton.Caption;
        }

        internal void SetButtonCaption([System.Runtime.InteropServices.In]string Value)
        {
            FButton.Caption = Value;
        }

        internal int GetButtonWidth()
        {
            return FButton.Width;
        }

        internal void SetButtonWidth([System.Runtime.InteropServices.In]int Value)
        {
            FButton.Width = Value;
        }

        /// <summary>
        /// Trims the value (for example "  Name " becomes "Name") and does nothing if it equals the
        /// stored address, with a null address treated as "". At run time, outside loading, it
        /// reconnects to the view and reloads the value.
        /// </summary>
        internal void SetAddress(string Value)
        {
            Value = SysUtils.Trim(Value);
            if (!string.Equals(FAddress ?? "", Value))
            {
                FAddress = Value;
                if ((((uint)TComponentHelper.get_ComponentState(this) & CsLoading) == 0U) && (((uint)TComponentHelper.get_ComponentState(this) & CsDesigning) == 0U))
                {
                    ReconnectToView(FView);
                    GetValueFromModel();
                }
            }
        }

        /// <summary>
        /// Draws a WinForms Button at FButton's size and caption into FBitmapImage. It then
        /// flood-fills the surface under the bottom-right pixel's colour, starting from that pixel,
        /// with the top-left pixel's colour.
        /// </summary>
        internal void CreateBitmapImage()
        {
            FBitmapImage.Free();
            FBitmapImage = new TBitmap();
            Button Button = default(Button);
            Bitmap BitMap;
            bool SaveVisible = Visible;
            try
            {
                // Visible is forced on while the image is drawn, and the finally block restores it
                // even if drawing throws.
                Visible = true;
                FBitmapImage.SetSize(FButton.Width, FButton.Height);
                BitMap = new Bitmap(FButton.Width, FButton.Height);
                Rectangle Rect = new Rectangle(0, 0, FButton.Width, FButton.Height);
                Button = new Button();
                Button.Width = FButton.Width;
                Button.Height = FButton.Height;
                Button.Font = new Font(FButton.Font.Name, checked((float)(double)FButton.Font.Size));
                Button.Text = FButton.Caption;
                Button.DrawToBitmap(BitMap, Rect);
                FBitmapImage.LoadFromBitmap(BitMap);
                FBitmapImage.Canvas.Brush.Color = FBitmapImage.Canvas.get_Pixels(0, 0);
                FBitmapImage.Canvas.FloodFill(checked(FBitmapImage.Width - 1), checked(FBitmapImage.Height - 1), FBitmapImage.Canvas.get_Pixels(checked(FBitmapImage.Width - 1), checked(FBitmapImage.Height - 1)), TFillStyle.fsSurface);
            }
            finally
            {
                Visible = SaveVisible;
            }
        }

        /// <summary>
        /// Raises OnBtnClick with the model at the address. The cast throws InvalidCastException
        /// for a non-null model that is not a TStrMd, and a null model is passed as null.
        /// </summary>
        internal void BtnClick(object Sender)
        {
            if (FOnBtnClick != null && FView != null)
            {
                TMd Md = FView.GetModel(FView.ConcatAddress(FAddress));
                FOnBtnClick(this, (TStrMd)Md);
            }
        }

        /// <summary>
        /// Clears the view reference when that view is removed, so no freed view is used
        /// afterwards.
        /// </summary>
        protected internal override void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
        {
            base.Notification(AComponent, Operation);
            if (Operation == TOperation.opRemove && object.Equals(AComponent, FView))
            {
                FView = null;
            }
        }

        static TMvStrPicker()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.MvModelViewControlsUnit).TypeHandle);
        }

        /// <summary>
        /// Default size is 150x21. The child button is 20 pixels wide, captioned "...", aligned
        /// right, and its clicks go to BtnClick.
        /// </summary>
        public TMvStrPicker(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            this.Width = 150;
            this.Height = 21;
            FButton = new TButton(this);
            FButton.Parent = this;
            FButton.Width = 20;
            FButton.Caption = "...";
            FButton.Align = TAlign.alRight;
            FButton.Visible = true;
            FButton.OnClick = BtnClick;
        }

        /// <summary>
        /// Unregisters from the view and drops the free notification before freeing the owned
        /// bitmap and button.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                if (FView != null)
                {
                    FView.UnregisterMvControl(this);
                    FView.RemoveFreeNotification(this);
                    FView = null;
                }
                FBitmapImage.Free();
                FButton.Free();
                base.Destroy();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Fills the client area with the window colour and draws Caption 2 pixels in; the child
        /// button paints itself.
        /// </summary>
        protected internal override void Paint()
        {
            base.Paint();
            Canvas.Brush.Color = TColor.clWindow;
            Canvas.Font.Color = TColor.clWindowText;
            Canvas.Brush.Style = TBrushStyle.bsSolid;
            TRect Rect = Types.Rect(0, 0, Width, Height);
            Canvas.FillRect(Rect);
            Canvas.Font.Assign(Font);
            Canvas.TextRect(Rect, 2, 2, Caption);
        }

        /// <summary>
        /// Draws Md.Value at +2/+2 in the cell and puts the button image at the cell's right edge,
        /// so Md must not be null. The image is created on first use and then reused.
        /// </summary>
        public void DoEndlessPaint(TCanvas aCanvas, TRect aRect, TStrMd Md, bool FocusedLine)
        {
            if (FBitmapImage == null)
            {
                CreateBitmapImage();
            }

            aCanvas.Font.Assign(Font);
            aCanvas.FillRect(aRect);
            aCanvas.TextRect(aRect, checked(aRect.Left + 2), checked(aRect.Top + 2), Md.Value);
            if (FocusedLine || !FDrawButtonOnlyOnFocusedLine)
            {
                aCanvas.Draw(checked(aRect.Right - FBitmapImage.Width), aRect.Top, FBitmapImage);
            }
        }

        /// <summary>
        /// Resolves the model through the view and returns its ToString("") only for a TFldMd; in
        /// every other case it returns "".
        /// </summary>
        public static string GetValueFromAddress(TView View, string Address)
        {
            TMd Md = null;
            string Result = "";
            if (View != null)
            {
                Md = View.GetModel(View.ConcatAddress(Address));
                if (Md != null)
                {
                    if (Md as TFldMd != null)
                    {
                        Result = (Md as TFldMd).ToString("");
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// A view that is being destroyed is treated as null, and a null view is replaced by
        /// TView.FindView(this). The old view is unregistered before the new one registers this
        /// control with FAddress, adds a free notification and loads the value.
        /// </summary>
        public void ReconnectToView([System.Runtime.InteropServices.DefaultParameterValue(null)] TView aView)
        {
            if ((aView != null) && (((uint)TComponentHelper.get_ComponentState(aView) & CsDestroying) != 0U))
            {
                aView = null;
            }
            if (FView != null)
            {
                FView.UnregisterMvControl(this);
                FView.RemoveFreeNotification(this);
            }
            if (aView == null)
            {
                FView = TView.FindView(this);
            }
            else
            {
                FView = aView;
            }
            if (FView != null)
            {
                FView.RegisterMvControl(this, FAddress, false);
                FView.FreeNotification(this);
                GetValueFromModel();
            }
        }

        [Browsable(true)]
        public string Address
        {
            get
            {
                return FAddress;
            }

            set
            {
                SetAddress(value);
            }
        }

        /// <summary>
        /// Plain pass-throughs to the inherited Caption and Font members.
        /// </summary>
        public string get_Caption()
        {
            return base.Caption;
        }

        public void set_Caption([System.Runtime.InteropServices.In] string Value)
        {
            base.Caption = Value;
        }

        public bool stored_Caption()
        {
            return base.stored_Caption();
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

        [Browsable(true)]
        public string ButtonCaption
        {
            get
            {
                return GetButtonCaption();
            }

            set
            {
                SetButtonCaption(value);
            }
        }

        [DefaultValue(20)]
        [Browsable(true)]
        public int ButtonWidth
        {
            get
            {
                return GetButtonWidth();
            }

            set
            {
                SetButtonWidth(value);
            }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public bool DrawButtonOnlyOnFocusedLine
        {
            get
            {
                return FDrawButtonOnlyOnFocusedLine;
            }

            set
            {
                FDrawButtonOnlyOnFocusedLine = value;
            }
        }

        /// <summary>
        /// Synchronized accessors lock on the instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TMvStrPickerBtnClick get_OnBtnClick()
        {
            return FOnBtnClick;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnBtnClick(TMvStrPickerBtnClick Value)
        {
            FOnBtnClick = Value;
        }

        /// <summary>
        /// The event holds a single handler. Example: adding A and then B leaves only B. Removing A
        /// afterwards leaves B, while removing B clears the handler.
        /// </summary>
        public event TMvStrPickerBtnClick OnBtnClick
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnBtnClick(value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (FOnBtnClick == value)
                {
                    set_OnBtnClick(null);
                }
            }
        }

        public override bool Focused()
        {
            return base.Focused();
        }
    }

    [TUnitName("MvModelViewControlsUnit")]
    public partial class TMvLinkLabel : TBaseMvLabel
    {
        internal const uint CsDesigning = 16;
        /// <summary>
        /// Only stored and exposed through Url; nothing in this class reads it.
        /// </summary>
        internal string FUrl;
        /// <summary>
        /// True while the mouse is over the label; it decides which font LinkFontChanged and the
        /// setters apply.
        /// </summary>
        internal bool FIsActive;
        internal TFont FActiveFont;
        internal TFont FInActiveFont;
        /// <summary>
        /// Copies the value into the label's own font object rather than keeping the passed
        /// instance. The new font is shown at once only at run time and while the label is active;
        /// SetInActiveFont does the same for the inactive state.
        /// </summary>
        internal void SetActiveFont([System.Runtime.InteropServices.In]TFont Value)
        {
            FActiveFont.Assign(Value);
            if (((uint)TComponentHelper.get_ComponentState(this) & CsDesigning) == 0U && FIsActive)
            {
                Font.Assign(FActiveFont);
            }
        }

        internal void SetInActiveFont([System.Runtime.InteropServices.In]TFont Value)
        {
            FInActiveFont.Assign(Value);
            if ((((uint)TComponentHelper.get_ComponentState(this) & CsDesigning) == 0U) && !FIsActive)
            {
                Font.Assign(FInActiveFont);
            }
        }

        /// <summary>
        /// Handles OnChange of both owned fonts and re-applies one only when it is the font for the
        /// current state.
        /// </summary>
        internal void LinkFontChanged(object Sender)
        {
            if (FIsActive && object.Equals(Sender, FActiveFont))
            {
                Font.Assign(FActiveFont);
            }
            else if (!FIsActive && object.Equals(Sender, FInActiveFont))
            {
                Font.Assign(FInActiveFont);
            }
        }

        protected internal override void Loaded()
        {
            base.Loaded();
            // After loading from the stream the label shows the inactive font, since the mouse is
            // not over it.
            Font.Assign(FInActiveFont);
        }

        /// <summary>
        /// Scales both link fonts together with the control. Example: Height -12 with M 120 and D
        /// 96 gives -1440/96 = -15.
        /// </summary>
        protected internal override void ChangeScale(int M, int D)
        {
            base.ChangeScale(M, D);
            ActiveFont.Height = checked((int)System.Math.Round(unchecked(ActiveFont.Height * M) / (double)D));
            InActiveFont.Height = checked((int)System.Math.Round(unchecked(InActiveFont.Height * M) / (double)D));
        }

        public TMvLinkLabel(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            // ParentFont is turned off so the parent cannot overwrite the Font that is switched
            // here. Both fonts are owned by the label and report changes to LinkFontChanged.
            ParentFont = false;
            DesktopFont = false;
            FActiveFont = new TFont();
            FActiveFont.OnChange = LinkFontChanged;
            FInActiveFont = new TFont();
            FInActiveFont.OnChange = LinkFontChanged;
            FIsActive = false;
        }

        public override void Destroy()
        {
            if (!Disposed_)
            {
                FActiveFont.Free();
                FInActiveFont.Free();
                base.Destroy();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// At design time only the flag changes and the displayed font stays as it is; CMMouseLeave
        /// below mirrors this with the inactive font.
        /// </summary>
        [MessageMethod(0xb013)]
        public virtual void CMMouseEnter(ref TMessage Message)
        {
            base.CMMouseEnter(ref Message);
            FIsActive = true;
            if (((uint)TComponentHelper.get_ComponentState(this) & CsDesigning) == 0U)
            {
                Font.Assign(FActiveFont);
            }
        }

        [MessageMethod(0xb014)]
        public virtual void CMMouseLeave(ref TMessage Message)
        {
            FIsActive = false;
            if (((uint)TComponentHelper.get_ComponentState(this) & CsDesigning) == 0U)
            {
                Font.Assign(FInActiveFont);
            }
        }

        [Browsable(true)]
        public string Url
        {
            get
            {
                return FUrl;
            }

            set
            {
                FUrl = value;
            }
        }

        public string get_Caption()
        {
            return base.Caption;
        }

        public void set_Caption([System.Runtime.InteropServices.In] string Value)
        {
            base.Caption = Value;
        }

        public bool stored_Caption()
        {
            return base.stored_Caption();
        }

        [Browsable(true)]
        public TFont ActiveFont
        {
            get
            {
                return FActiveFont;
            }

            set
            {
                SetActiveFont(value);
            }
        }

        [Browsable(true)]
        public TFont InActiveFont
        {
            get
            {
                return FInActiveFont;
            }

            set
            {
                SetInActiveFont(value);
            }
        }

        static TMvLinkLabel()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.MvModelViewControlsUnit).TypeHandle);
        }
    }
}
