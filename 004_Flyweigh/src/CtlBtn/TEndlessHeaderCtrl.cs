/*
 * Shows a multi-line header caption on a speed button and reports clicks to a view bridge. The
 * caption lives in an owned string list. Adjustbounds measures the caption with DrawText and
 * derives the button height from it, and SetDrawTextBounds later places the text rectangle from
 * that measurement. Normal painting is handed to a visual style object, while message 12294 draws
 * a simple framed version onto a device context supplied by the sender. DoCommand must deliver the
 * init command first, because until then FDelfViewBridge is null and clicks go nowhere.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using CtlType;
using DelfControlUnit;
using DelfViewBridgeUnit;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using EvdeVel;
using BelvaLin;

namespace CtlBtn
{
    [TUnitName("CtlBtn")]
    public partial class TEndlessHeaderCtrl : TSpeedButton, IDelfControl
    {
        /// <summary>
        /// Written only through SetButtonFace, which also switches Enabled and the cursor, so all
        /// three stay in step.
        /// </summary>
        internal bool FButtonFace;

        /// <summary>
        /// Number sent to the view bridge when the button is clicked.
        /// </summary>
        internal uint FCommand;

        /// <summary>
        /// Created in the constructor and freed in Destroy. The HeaderText setter copies lines into
        /// this list rather than replacing it.
        /// </summary>
        internal TStringList FHeaderText;

        /// <summary>
        /// Filled by the DrawText call in Adjustbounds. SetDrawTextBounds reads its Bottom as the
        /// measured caption height.
        /// </summary>
        internal TRect FTextBounds;

        /// <summary>
        /// DrawText format value chosen by SetTextHorisontalAlignIndex. Both the print handler and
        /// Paint pass it on unchanged.
        /// </summary>
        internal ushort FTextHorisontalAlign;

        internal THorisontalAlignIndex FTextHorisontalAlignIndex;

        internal TVerticalAlignIndex FTextVerticalAlignIndex;

        /// <summary>
        /// Denna används endast Runtime
        /// </summary>
        internal bool FLeftMostColumn;

        /// <summary>
        /// Denna används endast Runtime
        /// </summary>
        internal IDelfViewBridge FDelfViewBridge;

        /// <summary>
        /// Hooked to OnClick in the constructor. It does nothing until DoInitControl has stored a
        /// bridge, and Command is cast from uint to int on the way out.
        /// </summary>
        internal void Clicked(object Sender)
        {
            if (FDelfViewBridge != null)
            {
                FDelfViewBridge.EndlessHeaderClicked((int)Command);
            }
        }

        /// <summary>
        /// Temporarily attaches the device context passed in WParam to the canvas. The finally
        /// block always detaches it, so the canvas never holds on to a handle it was only lent.
        /// </summary>
        [MessageMethod(12294)]
        public virtual void CMViperPrint(ref TMessage Message)
        {
            base.Canvas.Handle = Message.WParam;
            try
            {
                TRect clientRect = this.GetClientRect();
                base.Canvas.Brush.Style = TBrushStyle.bsSolid;
                base.Canvas.Brush.Color = TColor.clSilver;
                base.Canvas.Pen.Style = TPenStyle.psSolid;
                base.Canvas.Pen.Color = TColor.clBlack;
                base.Canvas.Rectangle(clientRect.Left, clientRect.Top, clientRect.Right, clientRect.Bottom);
                // Shrinks the rectangle so the text stays inside the one-pixel frame, e.g.
                // 0,0,100,20 becomes 1,1,99,19.
                Borland.Vcl.Units.Windows.InflateRect(ref clientRect, -1, -1);
                string HeaderTextString = HeaderText.Text;
                // A null caption is drawn with length 0.
                Borland.Vcl.Units.Windows.DrawText(base.Canvas.Handle, HeaderTextString, HeaderTextString?.Length ?? 0, ref clientRect, TextHorisontalAlign);
                base.Canvas.Brush.Style = TBrushStyle.bsClear;
                base.Canvas.Brush.Color = TColor.clWhite;
            }
            finally
            {
                base.Canvas.Handle = IntPtr.Zero;
            }
        }

        /// <summary>
        /// When false, the control is also disabled and the cursor is reset to 0, so the face flag,
        /// clickability and cursor change together.
        /// </summary>
        internal void SetButtonFace(bool Yes)
        {
            FButtonFace = Yes;
            base.Enabled = Yes;
            if (Yes)
            {
                base.Cursor = (TCursor)1;
            }
            else
            {
                base.Cursor = 0;
            }
        }

        /// <summary>
        /// Places the caption inside a rectangle running from x = 2 to Width - 4. The top depends
        /// on the vertical alignment, FTextBounds.Bottom and GetBottomMarg. For example, with
        /// Height 40, Bottom 16 and margin 7, centred gives top 2 + 31/2 = 17 and bottom gives 2 +
        /// 40 - 16 + 7 = 33. Top alignment, and any unknown value, gives 2 with bottom 16.
        /// </summary>
        internal void SetDrawTextBounds(ref TRect ARect)
        {
            switch (TextVerticalAlignIndex)
            {
                case TVerticalAlignIndex.ehVerticalCenter:
                    ARect = Types.Rect(2, 2 + (base.Height - FTextBounds.Bottom + GetBottomMarg()) / 2, base.Width - 4, base.Height);
                    break;
                case TVerticalAlignIndex.ehVerticalBottom:
                    ARect = Types.Rect(2, 2 + base.Height - FTextBounds.Bottom + GetBottomMarg(), base.Width - 4, base.Height);
                    break;
                default:
                    ARect = Types.Rect(2, 2, base.Width - 4, FTextBounds.Bottom);
                    break;
            }
        }

        /// <summary>
        /// An unrecognised index falls back to left. The index itself is rewritten too, so the
        /// getter and the stored format never disagree.
        /// </summary>
        internal void SetTextHorisontalAlignIndex(THorisontalAlignIndex AIndex)
        {
            switch (AIndex)
            {
                case THorisontalAlignIndex.ehHorisontalLeft:
                    FTextHorisontalAlign = 2048;
                    break;
                case THorisontalAlignIndex.ehHorisontalCenter:
                    FTextHorisontalAlign = 2049;
                    break;
                case THorisontalAlignIndex.ehHorisontalRight:
                    FTextHorisontalAlign = 2050;
                    break;
                default:
                    AIndex = THorisontalAlignIndex.ehHorisontalLeft;
                    FTextHorisontalAlign = 2048;
                    break;
            }
            FTextHorisontalAlignIndex = AIndex;
        }

        /// <summary>
        /// Acts only on dccInitControl, and the result stays false for every command. Param must
        /// then be a TInitControlParam, or the cast throws.
        /// </summary>
        internal bool DoCommand(TDelfControlCommand aCommand, object Param)
        {
            bool result = false;
            if (aCommand == TDelfControlCommand.dccInitControl)
            {
                DoInitControl((DelfControlCommandParams.TInitControlParam)Param);
            }
            return result;
        }

        bool IDelfControl.DoCommand(TDelfControlCommand aCommand, object Param)
        {
            return DoCommand(aCommand, Param);
        }

        internal int GetFieldNo()
        {
            return 0;
        }

        int IDelfControl.GetFieldNo()
        {
            return GetFieldNo();
        }

        internal object GetInstance()
        {
            return this;
        }

        object IDelfControl.GetInstance()
        {
            return GetInstance();
        }

        /// <summary>
        /// Supplies the bridge that Clicked forwards to.
        /// </summary>
        internal void DoInitControl(DelfControlCommandParams.TInitControlParam Param)
        {
            FDelfViewBridge = Param.DelfViewBridge;
        }

        /// <summary>
        /// Maps the button state to the code handed to the style. Down or exclusive gives 2;
        /// otherwise the code is 6 when ButtonFace is set and 0 when it is not. The style object
        /// does the actual drawing from the canvas, the client rect, the text rect from
        /// SetDrawTextBounds, the alignment format, that code and the joined caption lines.
        /// </summary>
        protected internal override void Paint()
        {
            TRect TRect = default(TRect);
            SetDrawTextBounds(ref TRect);
            int IsDownOrDisabled = 0;
            switch (base.FState)
            {
                case TButtonState.bsDown:
                case TButtonState.bsExclusive:
                    IsDownOrDisabled = 2;
                    break;
                default:
                    if (ButtonFace)
                    {
                        IsDownOrDisabled = 6;
                    }
                    break;
            }
            TVifBaseVisualStyle VisualStyle = TVifStyleManager.GetInstance(TVifStyleManager.ay.jg).VisualStyle;
            VisualStyle.PaintEndlessHeaderCtrl(base.Canvas, base.ClientRect, TRect, TextHorisontalAlign, IsDownOrDisabled, HeaderText.Text);
        }

        /// <summary>
        /// After the streamed properties are loaded, the height is recomputed from the caption, so
        /// a stored Height is overridden.
        /// </summary>
        protected internal override void ReadState(TReader Reader)
        {
            base.ReadState(Reader);
            Adjustbounds();
        }

        protected internal override void SetName([In][TComponentName] string Value)
        {
            if (((int)TComponentHelper.get_ComponentState(this) & 1) == 0 || Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(base.Name, "") == 0)
            {
                base.SetName(Value);
            }
        }

        /// <summary>
        /// The list must exist before anything reads HeaderText. Setting ButtonFace to false leaves
        /// a new header disabled.
        /// </summary>
        public TEndlessHeaderCtrl(Component AnOwner)
            : base(AnOwner)
        {
            base.Tag = 7;
            FHeaderText = new TStringList();
            TextHorisontalAlignIndex = THorisontalAlignIndex.ehHorisontalLeft;
            TextVerticalAlignIndex = TVerticalAlignIndex.ehVerticalTop;
            CtlType.Units.CtlType.SetStyleFormat(Font, TTextStyle.tsNormal);
            this.OnClick = Clicked;
            ButtonFace = false;
        }

        /// <summary>
        /// Disposed_ makes repeated calls harmless. The list is freed before the base class is torn
        /// down.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                FHeaderText.Free();
                base.Destroy();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// FTextBounds is reset to an empty rectangle and the canvas takes the control's font, so
        /// the measurement reflects this caption and font. Height becomes the DrawText return
        /// value, the text height, minus GetBottomMarg. For example, 32 - 8 gives a height of 24.
        /// </summary>
        public void Adjustbounds()
        {
            FTextBounds = Types.Rect(0, 0, 0, 0);
            base.Canvas.Font = Font;
            string HeaderTextString = HeaderText.Text;
            base.Height = Borland.Vcl.Units.Windows.DrawText(base.Canvas.Handle, HeaderTextString, HeaderTextString?.Length ?? 0, ref FTextBounds, 1024u) - GetBottomMarg();
        }

        /// <summary>
        /// The caption goes through SetHeaderText, so the two controls never share a list, and the
        /// alignment format follows from the index setter. The bridge and LeftMostColumn are not
        /// copied, so the copy reports no clicks until it receives its own init command.
        /// </summary>
        public override void Assign(MarshalByRefObject Source)
        {
            if (Source is TEndlessHeaderCtrl)
            {
                CtlType.Units.CtlType.AssignControl(this, Source as TControl);
                TEndlessHeaderCtrl TEndlessHeaderCtrl = Source as TEndlessHeaderCtrl;
                ButtonFace = TEndlessHeaderCtrl.ButtonFace;
                Command = TEndlessHeaderCtrl.Command;
                Font = TEndlessHeaderCtrl.Font;
                SetHeaderText(TEndlessHeaderCtrl.HeaderText.Text);
                TextHorisontalAlignIndex = TEndlessHeaderCtrl.TextHorisontalAlignIndex;
                TextVerticalAlignIndex = TEndlessHeaderCtrl.TextVerticalAlignIndex;
                base.Visible = TEndlessHeaderCtrl.Visible;
            }
            else
            {
                base.Assign(Source);
            }
        }

        /// <summary>
        /// Half of the DrawText return value for a fixed two-character sample in the canvas's
        /// current font, rounded down by integer division, e.g. 15 becomes 7. A length of -1 lets
        /// DrawText find the string's end itself.
        /// </summary>
        public int GetBottomMarg()
        {
            int result;
            TRect TRect = Types.Rect(0, 0, 0, 0);
            result = Borland.Vcl.Units.Windows.DrawText(base.Canvas.Handle, "Äg", -1, ref TRect, 1024u) / 2;
            return result;
        }

        /// <summary>
        /// Assigning Text splits the string into lines. Height is not re-measured here; that
        /// happens in Adjustbounds.
        /// </summary>
        public void SetHeaderText(string AHeaderText)
        {
            HeaderText.Text = AHeaderText;
        }

        [Browsable(false)]
        public bool LeftMostColumn
        {
            get
            {
                return FLeftMostColumn;
            }
            set
            {
                FLeftMostColumn = value;
            }
        }

        [Browsable(true)]
        public new TFont Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
            }
        }

        public bool stored_Font()
        {
            return base.stored_Font();
        }

        [Browsable(true)]
        public uint Command
        {
            get
            {
                return FCommand;
            }
            set
            {
                FCommand = value;
            }
        }

        [Browsable(true)]
        public bool ButtonFace
        {
            get
            {
                return FButtonFace;
            }
            set
            {
                SetButtonFace(value);
            }
        }

        [Browsable(true)]
        public TStringList HeaderText
        {
            get
            {
                return FHeaderText;
            }
            // Copies the given lines into the owned list. The caller keeps its own list.
            set
            {
                FHeaderText.Assign(value);
            }
        }

        [DefaultValue((short)0)]
        [Browsable(true)]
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

        [DefaultValue((short)0)]
        [Browsable(true)]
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

        /// <summary>
        /// The setter converts the value with Convert.ToInt32, so a value that cannot be converted
        /// throws. The getter returns the stored integer as an object.
        /// </summary>
        [Browsable(true)]
        [Variant]
        public new object Tag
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

        /// <summary>
        /// Read-only; it changes only through TextHorisontalAlignIndex.
        /// </summary>
        [Browsable(true)]
        public ushort TextHorisontalAlign
        {
            get
            {
                return FTextHorisontalAlign;
            }
        }

        [Browsable(true)]
        public THorisontalAlignIndex TextHorisontalAlignIndex
        {
            get
            {
                return FTextHorisontalAlignIndex;
            }
            set
            {
                SetTextHorisontalAlignIndex(value);
            }
        }

        /// <summary>
        /// Stored without checking. Values that are not centre or bottom are laid out as top by
        /// SetDrawTextBounds.
        /// </summary>
        [Browsable(true)]
        public TVerticalAlignIndex TextVerticalAlignIndex
        {
            get
            {
                return FTextVerticalAlignIndex;
            }
            set
            {
                FTextVerticalAlignIndex = value;
            }
        }
    }

}
