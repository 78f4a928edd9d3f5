/*
 * Builds the report elements a designer places on a report row: a field base tied to a persistent
 * data address, the text, boolean, number and date fields derived from it, and a page-number
 * element. At print time each Print method checks that the owner is a TForeReport, takes its
 * ForeReport, maps the font alias to a font and calls the matching print routine with position,
 * alignment and frame. Any format object built for that call is freed once the call returns. At
 * design time, setters and the address OnChange handler call Invalidate to repaint, and
 * AdjustBounds turns font metrics and millimetre widths into pixel bounds. It then asks the parent
 * row to fit its height.
 */
using Borland.Delphi;
using Borland.Vcl;
using ForestPrnblUnit.Units;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ForestPrnblUnit
{
    /// <summary>
    /// Bit masks tested against the integer value of ComponentState, so each check reads one flag
    /// no matter which other flags are set.
    /// </summary>
    internal static class ComponentStateBits
    {
        /// <summary>
        /// Tested to skip work while the Reading flag is set, when a component's properties may not
        /// all be loaded yet.
        /// </summary>
        public const int Reading = 2;
        /// <summary>
        /// Set only inside the designer; every Invalidate call and AdjustBounds here are gated on
        /// it, so at run time nothing is repainted or resized.
        /// </summary>
        public const int Designing = 16;
    }
}

namespace ForestPrnblUnit
{
    [TUnitName("ForestPrnblUnit")]
    public partial class TForeTextField : TForeField
    {
        /// <summary>
        /// Designer placeholder text: the fixed prefix plus whatever ExtractCtrlNumber derives from
        /// the component name. AdjustBounds measures this string when sizing an auto-sized field.
        /// </summary>
        protected internal override string GetPaintString()
        {
            return "TxtFld" + ForestPrnblUnit.Units.ForestPrnblUnit.ExtractCtrlNumber(Name);
        }
        /// <summary>
        /// Does nothing unless the owner is a TForeReport, so a field dropped on another container
        /// prints nothing.
        /// </summary>
        public override void Print()
        {
            if (TComponentHelper.get_Owner(this) is ForestRptUnit.TForeReport)
            {
                ForestReportUnit.TForestReport foresterReport;
                foresterReport = (TComponentHelper.get_Owner(this) as ForestRptUnit.TForeReport).ForeReport;
                // The log line is wrapped so that an address that cannot be rendered, such as a
                // null Address, writes an error marker instead of stopping the print.
                try
                {
                    ForestReportUnit.TForestReport.DoLog(ForestReportUnit.TForestReport.fd.so, "Field: " + FAddress.Address.GetAsDebugString());
                }
                catch (Exception)
                {
                    ForestReportUnit.TForestReport.DoLog(ForestReportUnit.TForestReport.fd.so, "Field: ERROR!!!");
                }
                // With AutoSize the width argument is -1, which passes no width; otherwise
                // MaxWidth is passed as the width limit.
                if (AutoSize)
                {
                    (TComponentHelper.get_Owner(this) as ForestRptUnit.TForeReport).ForeReport.TextFieldPrint(FAddress.Address, Position, foresterReport.MapFont(FontAlias), TabAlign, FTreatAsLabel, -1, FFrame);
                }
                else
                {
                    (TComponentHelper.get_Owner(this) as ForestRptUnit.TForeReport).ForeReport.TextFieldPrint(FAddress.Address, Position, foresterReport.MapFont(FontAlias), TabAlign, FTreatAsLabel, MaxWidth, FFrame);
                }
            }
        }
        /// <summary>
        /// Hides the base property, which is not browsable, so that text fields show TreatAsLabel
        /// in the designer; reads and writes still go to FTreatAsLabel.
        /// </summary>
        [Browsable(true)]
        public bool TreatAsLabel
        {
            get
            {
                return base.TreatAsLabel;
            }
            set
            {
                base.TreatAsLabel = value;
            }
        }
        public TForeTextField(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
    }
}

namespace ForestPrnblUnit
{
    [TUnitName("ForestPrnblUnit")]
    public abstract partial class TForeField : TForeData
    {
        /// <summary>
        /// Owned address object, created in the constructor and freed in Destroy; its OnChange
        /// event is hooked to AddressChanged.
        /// </summary>
        internal PersistantNorteRen.TPersistantCyveviaAddress FAddress;
        /// <summary>
        /// Passed straight to the report print routines by the field classes; false after
        /// construction.
        /// </summary>
        internal bool FTreatAsLabel;
        /// <summary>
        /// Copies into the existing FAddress with Assign instead of storing the passed reference,
        /// so the owned object and its OnChange hook stay in place.
        /// </summary>
        internal void SetAddress(PersistantNorteRen.TPersistantCyveviaAddress aAddress)
        {
            FAddress.Assign(aAddress);
            if (((int)TComponentHelper.get_ComponentState(this) & ComponentStateBits.Designing) != 0)
            {
                this.Invalidate();
            }
        }
        /// <summary>
        /// Returns the base status text, except that for fsFieldNo with a non-null address it
        /// returns the address debug string instead.
        /// </summary>
        internal override string GetStatusStr(ForestRptUnit.TForeStatus Status)
        {
            string result;
            result = base.GetStatusStr(Status);
            if (Status == ForestRptUnit.TForeStatus.fsFieldNo && FAddress.Address != null)
            {
                result = FAddress.Address.GetAsDebugString();
            }
            return result;
        }
        /// <summary>
        /// OnChange handler for FAddress: edits made inside the address object repaint the field in
        /// the designer.
        /// </summary>
        internal void AddressChanged(object Sender)
        {
            if (((int)TComponentHelper.get_ComponentState(this) & ComponentStateBits.Designing) != 0)
            {
                this.Invalidate();
            }
        }
        /// <summary>
        /// Recomputes pixel Width and Left from the font and the millimetre settings, only in the
        /// designer and only while the Reading flag is clear.
        /// </summary>
        protected internal override void AdjustBounds()
        {
            if (((int)TComponentHelper.get_ComponentState(this) & ComponentStateBits.Reading) == 0 && ((int)TComponentHelper.get_ComponentState(this) & ComponentStateBits.Designing) != 0)
            {
                // The font alias is applied to the canvas before measuring, so the metrics and
                // TextWidth below use the field's own font.
                SetFontInScreenCanvas(Canvas, FontAlias);
                Borland.Vcl.tagTEXTMETRIC TM;
                Borland.Vcl.Units.Windows.GetTextMetrics(Canvas.Handle, out TM);
                // Ascent plus external leading and descent are cached on the instance for later
                // layout use.
                FFontAscExt = TM.tmAscent + TM.tmExternalLeading;
                FFontDesc = TM.tmDescent;
                // AutoSize derives the width from the text and stores a new MaxWidth; otherwise
                // the stored MaxWidth sets the width.
                if (FAutoSize)
                {
                    // Pixel width is frame left + measured paint string + frame right.
                    Width = (FFrame.LeftWidth() + Canvas.TextWidth(GetPaintString()) + FFrame.RightWidth());
                    // Pixels to whole millimetres: at 96 ppi, Width 100 gives 100/96*254 = 264.58,
                    // +0.5 rounds to 265 tenths, and the integer division by 10 gives 26. The
                    // checked cast throws OverflowException on an out-of-range value.
                    FMaxWidth = (checked((long)System.Math.Round((double)Width / Borland.Vcl.Units.Forms.Screen.PixelsPerInch * 254 + 0.5)) / 10);
                    // Integer copy of the width just computed, rounded; also checked for overflow.
                    FIntMaxWidth = (int)checked((long)System.Math.Round(FMaxWidth));
                }
                else
                {
                    // Millimetres to pixels: MaxWidth 50 at 96 ppi gives 50/2.54*96 = 1889.76,
                    // +0.5 rounds to 1890, /10 = 189 pixels. FMaxWidth keeps its value on this
                    // path.
                    Width = (int)(checked((long)System.Math.Round(MaxWidth / 2.54 * Borland.Vcl.Units.Forms.Screen.PixelsPerInch + 0.5)) / 10);
                }
                // Left depends on position, tab alignment, frame and FMaxWidth, so it must follow
                // the width step that may update FMaxWidth.
                Left = ForestPrnblUnit.Units.ForestPrnblUnit.GetLeftValue(FPosition, FTabAlign, FFrame, FMaxWidth);
                // A field may have no parent row; when it has one, the row refits its height to
                // the metrics just measured.
                if (FParentRow != null)
                {
                    FParentRow.AdjustHeight();
                }
            }
        }
        /// <summary>
        /// Default designer text is the component name; each derived field overrides this.
        /// </summary>
        protected internal override string GetPaintString()
        {
            return Name;
        }
        /// <summary>
        /// The address is created before anything can call SetAddress or read Address, which both
        /// use FAddress without a null check.
        /// </summary>
        public TForeField(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            FAddress = new PersistantNorteRen.TPersistantCyveviaAddress();
            FAddress.set_OnChange(AddressChanged);
            FTreatAsLabel = false;
        }
        /// <summary>
        /// Guarded by Disposed_, so a second call neither frees FAddress again nor repeats the base
        /// destroy.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                FAddress.Free();
                base.Destroy();
                Disposed_ = true;
            }
        }
        /// <summary>
        /// Designer hint listing type, position in mm, alignment, font alias name and address, one
        /// per line. The owner must be a TForeReport: the as-cast yields null otherwise and reading
        /// ForeReport then throws.
        /// </summary>
        public override string GetHintText()
        {
            ForestReportUnit.TForestReport foresterReport;
            string result;
            foresterReport = (TComponentHelper.get_Owner(this) as ForestRptUnit.TForeReport).ForeReport;
            result = (GetType().Name + "\n" + "Position   = " + Borland.Vcl.Units.SysUtils.FloatToStr(FPosition) + "mm" + "\n" + "TabAlign   = " + AlignToString() + "\n" + "Font alias = " + foresterReport.FontAliasToString(FFontAlias) + "\n" + "Address    = " + ForestPrnblUnit.Units.ForestPrnblUnit.ConvertAddressToString(FAddress));
            return result;
        }
        /// <summary>
        /// Exact, case-sensitive match against a fixed list of property names; derived classes add
        /// names on top of this result.
        /// </summary>
        public override bool IsPropertyVisible(string PropertyStr)
        {
            bool result;
            int R;
            // Any name not in this list is hidden; each one in it is shown.
            if (PropertyStr != "Position" && PropertyStr != "Frame" && PropertyStr != "FontAlias" && PropertyStr != "TabAlign" && PropertyStr != "AutoSize" && PropertyStr != "MaxWidth" && PropertyStr != "Caption" && PropertyStr != "NoOfDecimals" && PropertyStr != "Flags" && PropertyStr != "DateField" && PropertyStr != "Format" && PropertyStr != "TreatAsLabel")
            {
                R = 0;
            }
            else
            {
                R = 1;
            }
            result = R != 0;
            return result;
        }
        /// <summary>
        /// Not browsable on the base; TForeTextField, TForeBoolField, TForeNumberField and
        /// TForeDate re-declare it with Browsable(true).
        /// </summary>
        [Browsable(false)]
        public bool TreatAsLabel
        {
            get
            {
                return FTreatAsLabel;
            }
            set
            {
                FTreatAsLabel = value;
            }
        }
        [Browsable(true)]
        public VelriVo.TCyveviaFrame Frame
        {
            get
            {
                return base.Frame;
            }
            set
            {
                base.Frame = value;
            }
        }
        [Browsable(true)]
        [System.ComponentModel.DefaultValue((short)10)]
        public ReportTypesUnit.TFontAlias FontAlias
        {
            get
            {
                return base.FontAlias;
            }
            set
            {
                base.FontAlias = value;
            }
        }
        [Browsable(true)]
        public int Position
        {
            get
            {
                return base.Position;
            }
            set
            {
                base.Position = value;
            }
        }
        [Browsable(true)]
        [System.ComponentModel.DefaultValue((short)0)]
        public ReportTypesUnit.TTabAlignment TabAlign
        {
            get
            {
                return base.TabAlign;
            }
            set
            {
                base.TabAlign = value;
            }
        }
        [Browsable(true)]
        [System.ComponentModel.DefaultValue((short)(-1))]
        public bool AutoSize
        {
            get
            {
                return base.AutoSize;
            }
            set
            {
                base.AutoSize = value;
            }
        }
        [Browsable(true)]
        public int MaxWidth
        {
            get
            {
                return base.MaxWidth;
            }
            set
            {
                base.MaxWidth = value;
            }
        }
        /// <summary>
        /// The setter goes through SetAddress, so assigning a new address copies it into the owned
        /// object instead of replacing it.
        /// </summary>
        [Browsable(true)]
        public PersistantNorteRen.TPersistantCyveviaAddress Address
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
    }
}

namespace ForestPrnblUnit
{
    [TUnitName("ForestPrnblUnit")]
    public partial class TForeBoolField : TForeField
    {
        /// <summary>
        /// Text printed for a true value; null unless set, as no constructor here sets it.
        /// </summary>
        internal string FTrueText;
        internal string FFalseText;
        /// <summary>
        /// Designer placeholder: the boolean prefix plus the number ExtractCtrlNumber derives from
        /// the name.
        /// </summary>
        protected internal override string GetPaintString()
        {
            return "BFld" + ForestPrnblUnit.Units.ForestPrnblUnit.ExtractCtrlNumber(Name);
        }
        /// <summary>
        /// Same hint layout as the base, with TrueText and FalseText appended; it also needs a
        /// TForeReport owner.
        /// </summary>
        public override string GetHintText()
        {
            ForestReportUnit.TForestReport foresterReport;
            string result;
            foresterReport = (TComponentHelper.get_Owner(this) as ForestRptUnit.TForeReport).ForeReport;
            result = (GetType().Name + "\n" + "Position   = " + Borland.Vcl.Units.SysUtils.FloatToStr(FPosition) + "mm" + "\n" + "TabAlign   = " + AlignToString() + "\n" + "Font alias = " + foresterReport.FontAliasToString(FFontAlias) + "\n" + "Address    = " + ForestPrnblUnit.Units.ForestPrnblUnit.ConvertAddressToString(FAddress) + "\n" + "TrueText   = " + FTrueText + "\n" + "FalseText  = " + FFalseText);
            return result;
        }
        /// <summary>
        /// Builds a boolean format from the current true and false texts for each print, so edits
        /// apply to the next print.
        /// </summary>
        public override void Print()
        {
            if (TComponentHelper.get_Owner(this) is ForestRptUnit.TForeReport)
            {
                ForestReportUnit.TForestReport foresterReport;
                FormatListUnit.TFormatBoolean FormatBoolean;
                // The format object lives only for this call; it is freed right after
                // BooleanFieldAddrPrint.
                FormatBoolean = new FormatListUnit.TFormatBoolean(TrueText, FalseText, default(FormatListUnit.TFormatBoolean.hf));
                foresterReport = (TComponentHelper.get_Owner(this) as ForestRptUnit.TForeReport).ForeReport;
                foresterReport.BooleanFieldAddrPrint(FAddress.Address, Position, foresterReport.MapFont(FontAlias), TabAlign, FormatBoolean, FTreatAsLabel, FFrame);
                FormatBoolean.Free();
            }
        }
        public override bool IsPropertyVisible(string PropertyStr)
        {
            bool result;
            int R;
            // Visible when the base list accepts the name or it is TrueText or FalseText.
            if (!base.IsPropertyVisible(PropertyStr) && PropertyStr != "TrueText" && PropertyStr != "FalseText")
            {
                R = 0;
            }
            else
            {
                R = 1;
            }
            result = R != 0;
            return result;
        }
        [Browsable(true)]
        public string TrueText
        {
            get
            {
                return FTrueText;
            }
            set
            {
                FTrueText = value;
            }
        }
        [Browsable(true)]
        public string FalseText
        {
            get
            {
                return FFalseText;
            }
            set
            {
                FFalseText = value;
            }
        }
        [Browsable(true)]
        public bool TreatAsLabel
        {
            get
            {
                return base.TreatAsLabel;
            }
            set
            {
                base.TreatAsLabel = value;
            }
        }
        public TForeBoolField(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
    }
}

namespace ForestPrnblUnit
{
    [TUnitName("ForestPrnblUnit")]
    public partial class TForeNumberField : TForeField
    {
        /// <summary>
        /// MinDecimals and MaxDecimals are kept so that min is never above max: each setter moves
        /// the other bound when needed.
        /// </summary>
        internal byte FMinDecimals;
        internal byte FMaxDecimals;
        internal CyveviaFormattingUnit.TShowThousandOptions FShowThousand;
        internal string FShowThousandCustom;
        internal CyveviaFormattingUnit.TDecimalSeparator FDecimalSeparator;
        internal CyveviaFormattingUnit.TShowZero FShowZero;
        internal bool FChangeSign;
        /// <summary>
        /// Lowering the maximum below the minimum pulls the minimum down: min 3, max 4, set max 2
        /// gives min 2, max 2. Setting the current value does nothing.
        /// </summary>
        internal void SetMaxDecimals([System.Runtime.InteropServices.In] byte Value)
        {
            if (FMaxDecimals != Value)
            {
                if (Value < FMinDecimals)
                {
                    FMinDecimals = Value;
                }
                FMaxDecimals = Value;
            }
        }
        /// <summary>
        /// Raising the minimum above the maximum pushes the maximum up: min 0, max 2, set min 5
        /// gives min 5, max 5.
        /// </summary>
        internal void SetMinDecimals([System.Runtime.InteropServices.In] byte Value)
        {
            if (FMinDecimals != Value)
            {
                if (Value > FMaxDecimals)
                {
                    FMaxDecimals = Value;
                }
                FMinDecimals = Value;
            }
        }
        /// <summary>
        /// Designer placeholder: the number prefix plus the number ExtractCtrlNumber derives from
        /// the name.
        /// </summary>
        protected internal override string GetPaintString()
        {
            return "NoFld" + ForestPrnblUnit.Units.ForestPrnblUnit.ExtractCtrlNumber(Name);
        }
        /// <summary>
        /// Number fields start right-aligned with zero decimals, no sign change, an empty custom
        /// thousand separator and default format enums.
        /// </summary>
        public TForeNumberField(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            // Set through the property, so the base TabAlign setter runs as well.
            TabAlign = ReportTypesUnit.TTabAlignment.tabRight;
            FShowThousand = default(CyveviaFormattingUnit.TShowThousandOptions);
            FShowThousandCustom = "";
            FDecimalSeparator = default(CyveviaFormattingUnit.TDecimalSeparator);
            FShowZero = default(CyveviaFormattingUnit.TShowZero);
            FMinDecimals = 0;
            FMaxDecimals = 0;
            FChangeSign = false;
        }
        /// <summary>
        /// Each call builds a float format from the current settings, logs the field address,
        /// prints the value at that address and frees the format.
        /// </summary>
        public override void Print()
        {
            if (TComponentHelper.get_Owner(this) is ForestRptUnit.TForeReport)
            {
                ForestReportUnit.TForestReport foresterReport;
                FormatListUnit.TFormatFloat FormatFloat;
                // Max decimals are passed before min decimals here, the reverse of the field
                // order.
                FormatFloat = new FormatListUnit.TFormatFloat(FShowZero, FShowThousand, FShowThousandCustom, FChangeSign, FDecimalSeparator, FMaxDecimals, FMinDecimals, default(FormatListUnit.TFormatFloat.he));
                foresterReport = (TComponentHelper.get_Owner(this) as ForestRptUnit.TForeReport).ForeReport;
                // As in the text field, an address that cannot be rendered logs an error marker
                // instead of stopping the print.
                try
                {
                    ForestReportUnit.TForestReport.DoLog(ForestReportUnit.TForestReport.fd.so, "Field: " + FAddress.Address.GetAsDebugString());
                }
                catch (Exception)
                {
                    ForestReportUnit.TForestReport.DoLog(ForestReportUnit.TForestReport.fd.so, "Field: ERROR!!!");
                }
                // Both branches make the same call with no width argument.
                if (AutoSize)
                {
                    foresterReport.NumberFieldPrint(FAddress.Address, Position, foresterReport.MapFont(FontAlias), TabAlign, FormatFloat, TreatAsLabel, FFrame);
                }
                else
                {
                    foresterReport.NumberFieldPrint(FAddress.Address, Position, foresterReport.MapFont(FontAlias), TabAlign, FormatFloat, TreatAsLabel, FFrame);
                }
                FormatFloat.Free();
            }
        }
        /// <summary>
        /// Visible when the base list accepts the name or it is one of the seven number-format
        /// names.
        /// </summary>
        public override bool IsPropertyVisible(string PropertyStr)
        {
            bool result;
            int R;
            if (!base.IsPropertyVisible(PropertyStr) && PropertyStr != "MinDecimals" && PropertyStr != "MaxDecimals" && PropertyStr != "ShowThousand" && PropertyStr != "ShowThousandCustom" && PropertyStr != "DecimalSeparator" && PropertyStr != "ShowZero" && PropertyStr != "ChangeSign")
            {
                R = 0;
            }
            else
            {
                R = 1;
            }
            result = R != 0;
            return result;
        }
        /// <summary>
        /// Re-declared so the designer default matches the right alignment set in the constructor.
        /// </summary>
        [Browsable(true)]
        [System.ComponentModel.DefaultValue((short)2)]
        public ReportTypesUnit.TTabAlignment TabAlign
        {
            get
            {
                return base.TabAlign;
            }
            set
            {
                base.TabAlign = value;
            }
        }
        /// <summary>
        /// The setter goes through SetMinDecimals, so it may raise MaxDecimals too.
        /// </summary>
        [Browsable(true)]
        public byte MinDecimals
        {
            get
            {
                return FMinDecimals;
            }
            [param: System.Runtime.InteropServices.In]
            set
            {
                SetMinDecimals(value);
            }
        }
        /// <summary>
        /// The setter goes through SetMaxDecimals, so it may lower MinDecimals too.
        /// </summary>
        [Browsable(true)]
        public byte MaxDecimals
        {
            get
            {
                return FMaxDecimals;
            }
            [param: System.Runtime.InteropServices.In]
            set
            {
                SetMaxDecimals(value);
            }
        }
        [Browsable(true)]
        public CyveviaFormattingUnit.TShowThousandOptions ShowThousand
        {
            get
            {
                return FShowThousand;
            }
            set
            {
                FShowThousand = value;
            }
        }
        [Browsable(true)]
        public string ShowThousandCustom
        {
            get
            {
                return FShowThousandCustom;
            }
            set
            {
                FShowThousandCustom = value;
            }
        }
        [Browsable(true)]
        public CyveviaFormattingUnit.TDecimalSeparator DecimalSeparator
        {
            get
            {
                return FDecimalSeparator;
            }
            set
            {
                FDecimalSeparator = value;
            }
        }
        [Browsable(true)]
        public CyveviaFormattingUnit.TShowZero ShowZero
        {
            get
            {
                return FShowZero;
            }
            set
            {
                FShowZero = value;
            }
        }
        [Browsable(true)]
        public bool ChangeSign
        {
            get
            {
                return FChangeSign;
            }
            set
            {
                FChangeSign = value;
            }
        }
        [Browsable(true)]
        public bool TreatAsLabel
        {
            get
            {
                return base.TreatAsLabel;
            }
            set
            {
                base.TreatAsLabel = value;
            }
        }
    }
}

namespace ForestPrnblUnit
{
    [TUnitName("ForestPrnblUnit")]
    public partial class TForePageNo : TForeData
    {
        /// <summary>
        /// The page-number format is kept in Caption; there is no separate field.
        /// </summary>
        internal string GetFormat()
        {
            return Caption;
        }
        /// <summary>
        /// Stores the format in Caption and repaints only in the designer.
        /// </summary>
        internal void SetFormat(string AFormat)
        {
            Caption = AFormat;
            if (((int)TComponentHelper.get_ComponentState(this) & ComponentStateBits.Designing) != 0)
            {
                this.Invalidate();
            }
        }
        public TForePageNo(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            // Writes FCaption directly, so no repaint is requested during construction.
            FCaption = "%P (%T)";
        }
        /// <summary>
        /// Hint with type, position in mm, alignment, font alias name and format; it needs a
        /// TForeReport owner.
        /// </summary>
        public override string GetHintText()
        {
            ForestReportUnit.TForestReport foresterReport;
            string result;
            foresterReport = (TComponentHelper.get_Owner(this) as ForestRptUnit.TForeReport).ForeReport;
            result = (GetType().Name + "\n" + "Position   = " + Borland.Vcl.Units.SysUtils.FloatToStr(FPosition) + " mm" + "\n" + "TabAlign   = " + AlignToString() + "\n" + "Font alias = " + foresterReport.FontAliasToString(FFontAlias) + "\n" + "Format     = " + Format);
            return result;
        }
        /// <summary>
        /// Hands the format string to PageNumberPrint; no address is involved.
        /// </summary>
        public override void Print()
        {
            if (TComponentHelper.get_Owner(this) is ForestRptUnit.TForeReport)
            {
                ForestReportUnit.TForestReport foresterReport;
                foresterReport = (TComponentHelper.get_Owner(this) as ForestRptUnit.TForeReport).ForeReport;
                (TComponentHelper.get_Owner(this) as ForestRptUnit.TForeReport).ForeReport.PageNumberPrint(Format, Position, foresterReport.MapFont(FontAlias), TabAlign, FFrame);
            }
        }
        [Browsable(true)]
        public int Position
        {
            get
            {
                return base.Position;
            }
            set
            {
                base.Position = value;
            }
        }
        [Browsable(true)]
        public VelriVo.TCyveviaFrame Frame
        {
            get
            {
                return base.Frame;
            }
            set
            {
                base.Frame = value;
            }
        }
        [System.ComponentModel.DefaultValue((short)10)]
        [Browsable(true)]
        public ReportTypesUnit.TFontAlias FontAlias
        {
            get
            {
                return base.FontAlias;
            }
            set
            {
                base.FontAlias = value;
            }
        }
        [Browsable(true)]
        [System.ComponentModel.DefaultValue((short)0)]
        public ReportTypesUnit.TTabAlignment TabAlign
        {
            get
            {
                return base.TabAlign;
            }
            set
            {
                base.TabAlign = value;
            }
        }
        /// <summary>
        /// Reads and writes Caption through GetFormat and SetFormat.
        /// </summary>
        [Browsable(true)]
        public string Format
        {
            get
            {
                return GetFormat();
            }
            set
            {
                SetFormat(value);
            }
        }
    }
}

namespace ForestPrnblUnit
{
    [TUnitName("ForestPrnblUnit")]
    public partial class TForeDate : TForeField
    {
        /// <summary>
        /// True from construction: the date is read from FAddress when printing. When false, no
        /// address is used.
        /// </summary>
        internal bool FDateField;
        internal string GetFormat()
        {
            return Caption;
        }
        internal bool IsDateField()
        {
            return FDateField;
        }
        internal void SetFormat(string AFormat)
        {
            Caption = AFormat;
            if (((int)TComponentHelper.get_ComponentState(this) & ComponentStateBits.Designing) != 0)
            {
                this.Invalidate();
            }
        }
        /// <summary>
        /// The designer shows the format string itself as the field's text, and an auto-sized field
        /// is measured by it.
        /// </summary>
        protected internal override string GetPaintString()
        {
            return Format;
        }
        /// <summary>
        /// Like the page number, the format is kept in Caption; here it is set through the Caption
        /// property.
        /// </summary>
        public TForeDate(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            FDateField = true;
            Caption = "%C%Y-%M-%D";
        }
        /// <summary>
        /// The hint depends on DateField: with an address it lists the address, otherwise it lists
        /// the format.
        /// </summary>
        public override string GetHintText()
        {
            ForestReportUnit.TForestReport foresterReport;
            string result;
            foresterReport = (TComponentHelper.get_Owner(this) as ForestRptUnit.TForeReport).ForeReport;
            if (IsDateField())
            {
                result = (GetType().Name + "  (DateField)" + "\n" + "Position   = " + Borland.Vcl.Units.SysUtils.FloatToStr(FPosition) + " mm" + "\n" + "TabAlign   = " + AlignToString() + "\n" + "Font alias = " + foresterReport.FontAliasToString(FFontAlias) + "\n" + "Address    = " + ForestPrnblUnit.Units.ForestPrnblUnit.ConvertAddressToString(FAddress));
            }
            else
            {
                result = (GetType().Name + "\n" + "Position   = " + Borland.Vcl.Units.SysUtils.FloatToStr(FPosition) + " mm" + "\n" + "TabAlign   = " + AlignToString() + "\n" + "Font alias = " + foresterReport.FontAliasToString(FFontAlias) + "\n" + "Format     = " + Format);
            }
            return result;
        }
        /// <summary>
        /// Builds a date-time format from Format for this call and frees it once the print routine
        /// returns.
        /// </summary>
        public override void Print()
        {
            if (TComponentHelper.get_Owner(this) is ForestRptUnit.TForeReport)
            {
                ForestReportUnit.TForestReport foresterReport;
                FormatListUnit.TFormatDateTime FormatDateTime;
                foresterReport = (TComponentHelper.get_Owner(this) as ForestRptUnit.TForeReport).ForeReport;
                FormatDateTime = new FormatListUnit.TFormatDateTime(Format, default(FormatListUnit.TFormatDateTime.hg));
                // DateField picks the routine: DateTimeFieldPrint takes FAddress and TreatAsLabel,
                // DateTimePrint takes neither.
                if (IsDateField())
                {
                    foresterReport.DateTimeFieldPrint(FAddress.Address, Position, foresterReport.MapFont(FontAlias), TabAlign, FormatDateTime, FTreatAsLabel, FFrame);
                }
                else
                {
                    foresterReport.DateTimePrint(Position, foresterReport.MapFont(FontAlias), TabAlign, FormatDateTime, FFrame);
                }
                FormatDateTime.Free();
            }
        }
        [Browsable(true)]
        public int Position
        {
            get
            {
                return base.Position;
            }
            set
            {
                base.Position = value;
            }
        }
        [Browsable(true)]
        public VelriVo.TCyveviaFrame Frame
        {
            get
            {
                return base.Frame;
            }
            set
            {
                base.Frame = value;
            }
        }
        [System.ComponentModel.DefaultValue((short)10)]
        [Browsable(true)]
        public ReportTypesUnit.TFontAlias FontAlias
        {
            get
            {
                return base.FontAlias;
            }
            set
            {
                base.FontAlias = value;
            }
        }
        [Browsable(true)]
        [System.ComponentModel.DefaultValue((short)0)]
        public ReportTypesUnit.TTabAlignment TabAlign
        {
            get
            {
                return base.TabAlign;
            }
            set
            {
                base.TabAlign = value;
            }
        }
        /// <summary>
        /// Read by Print and GetHintText on each call, so changing it switches the print routine
        /// and hint layout.
        /// </summary>
        [Browsable(true)]
        public bool DateField
        {
            get
            {
                return FDateField;
            }
            set
            {
                FDateField = value;
            }
        }
        /// <summary>
        /// Backed by Caption through GetFormat and SetFormat, which repaints in the designer.
        /// </summary>
        [Browsable(true)]
        public string Format
        {
            get
            {
                return GetFormat();
            }
            set
            {
                SetFormat(value);
            }
        }
        [Browsable(true)]
        public bool TreatAsLabel
        {
            get
            {
                return base.TreatAsLabel;
            }
            set
            {
                base.TreatAsLabel = value;
            }
        }
    }
}
