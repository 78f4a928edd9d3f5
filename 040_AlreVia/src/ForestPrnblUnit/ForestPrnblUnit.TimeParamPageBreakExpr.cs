/*
 * Defines four printable report elements that sit on a report owned by a TForeReport: a time
 * field, a parameter field, a page break and an expression field. Each Print method first checks
 * that the owner is a TForeReport. It then passes the element's settings to the owner's
 * ForeReport, which does the output through DateTimePrint, ParamPrint, NewPage or ExprPrint. The
 * time and parameter elements keep their format string in the inherited Caption, while the
 * expression element owns an evaluator and its own number and boolean formatting settings.
 * GetHintText builds a multi-line summary for the designer, and each static constructor makes the
 * unit's class constructor run first.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;

namespace ForestPrnblUnit
{
	[Borland.Delphi.TUnitNameAttribute("ForestPrnblUnit")]
	public partial class TForeTime : ForestPrnblUnit.TForeData
	{
		/// <summary>
		/// Format has no field of its own and lives in the inherited Caption, so anything that sets
		/// Caption also changes Format.
		/// </summary>
		internal string GetFormat()
		{
			return this.Caption;
		} // GetFormat
		
		internal void SetFormat(string AFormat)
		{
			this.Caption = AFormat;
			// A repaint is requested only in the designer, so the new text shows at once while
			// editing; at run time only Caption changes.
			if (((Borland.Vcl.TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0))
			{
				this.Invalidate();
			}
		} // SetFormat
		
		public TForeTime(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			// Each new time element starts with this format string, stored in Caption like any
			// later Format value.
			this.Caption = "%TH:%TM";
		} // Create
		
		public override string GetHintText()
		{
			string result = default(string);
			// The owner is cast without a check, so the hint expects the element to sit on a
			// TForeReport; an owner of another type makes the cast throw.
			ForestReportUnit.TForestReport FReport = ((ForestRptUnit.TForeReport) Borland.Vcl.TComponentHelper.get_Owner(this)).ForeReport;
			// Builds five lines separated by "\n": the class name, FPosition followed by " mm",
			// the tab alignment text, the font alias name looked up through the report, and
			// Format.
			result = this.GetType().Name + "\n" + "Position   = " + Borland.Vcl.Units.SysUtils.FloatToStr(this.FPosition) + " mm" + "\n" + "TabAlign   = " + this.AlignToString() + "\n" + "Font alias = " + FReport.FontAliasToString(this.FFontAlias) + "\n" + "Format     = " + this.Format;
			return result;
		} // GetHintText
		
		public override void Print()
		{
			// (owner as TForeReport) is TForeReport is true only for a non-null owner of that
			// type, so an element without such an owner prints nothing.
			if ((((Borland.Vcl.TComponentHelper.get_Owner(this) as ForestRptUnit.TForeReport)) is ForestRptUnit.TForeReport))
			{
				FormatListUnit.TFormatDateTime FDateTime;
				ForestReportUnit.TForestReport FReport = ((ForestRptUnit.TForeReport) Borland.Vcl.TComponentHelper.get_Owner(this)).ForeReport;
				// A new formatter is built from the current Format on each print, so format
				// changes take effect on the next print.
				FDateTime = new FormatListUnit.TFormatDateTime(this.Format, default(FormatListUnit.TFormatDateTime.hg));
				try
				{
					((ForestRptUnit.TForeReport) Borland.Vcl.TComponentHelper.get_Owner(this)).ForeReport.DateTimePrint(this.Position, FReport.MapFont(this.FontAlias), this.TabAlign, FDateTime, this.FFrame);
				}
				finally
				{
					// Freed in finally, so the formatter is released even when DateTimePrint
					// throws.
					FDateTime.Free();
				}
			}
		} // Print
		
		/// <summary>
		/// The new properties below re-expose inherited ones with Browsable(true) so they show in
		/// property lists; get and set go straight to the base members.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public new int Position
		{
			get
			{
				return base.Position;
			}
			set
			{
				base.Position = value;
			}
		} // Position
		
		[System.ComponentModel.Browsable(true)]
		public new VelriVo.TCyveviaFrame Frame
		{
			get
			{
				return base.Frame;
			}
			set
			{
				base.Frame = value;
			}
		} // Frame
		
		/// <summary>
		/// DefaultValue only tells the designer and serializer which value counts as the default
		/// (10 here); it does not set FontAlias.
		/// </summary>
		[System.ComponentModel.DefaultValue((short) 10)]
		[System.ComponentModel.Browsable(true)]
		public new ReportTypesUnit.TFontAlias FontAlias
		{
			get
			{
				return base.FontAlias;
			}
			set
			{
				base.FontAlias = value;
			}
		} // FontAlias
		
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short) 0)]
		public new ReportTypesUnit.TTabAlignment TabAlign
		{
			get
			{
				return base.TabAlign;
			}
			set
			{
				base.TabAlign = value;
			}
		} // TabAlign
		
		/// <summary>
		/// Format is a view over Caption through GetFormat and SetFormat.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public string Format
		{
			get
			{
				return this.GetFormat();
			}
			set
			{
				this.SetFormat(value);
			}
		} // Format
		
		/// <summary>
		/// Forces the unit's class constructor to run before this type is first used, so unit-level
		/// setup is complete before any instance exists.
		/// </summary>
		static TForeTime()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ForestPrnblUnit.Units.ForestPrnblUnit).TypeHandle);
		} // ForestPrnblUnit.TForeTime
		
	} // TForeTime
	
	[Borland.Delphi.TUnitNameAttribute("ForestPrnblUnit")]
	public partial class TForeParam : ForestPrnblUnit.TForeData
	{
		/// <summary>
		/// As in TForeTime, the format string is kept in Caption.
		/// </summary>
		internal string GetFormat()
		{
			return this.Caption;
		} // GetFormat
		
		internal void SetFormat(string AFormat)
		{
			this.Caption = AFormat;
			if (((Borland.Vcl.TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0))
			{
				this.Invalidate();
			}
		} // SetFormat
		
		public override string GetHintText()
		{
			string result = default(string);
			// Same unchecked owner cast as in TForeTime.GetHintText; the last line shows the
			// Format text.
			ForestReportUnit.TForestReport FReport = ((ForestRptUnit.TForeReport) Borland.Vcl.TComponentHelper.get_Owner(this)).ForeReport;
			result = this.GetType().Name + "\n" + "Position   = " + Borland.Vcl.Units.SysUtils.FloatToStr(this.FPosition) + " mm" + "\n" + "TabAlign   = " + this.AlignToString() + "\n" + "Font alias = " + FReport.FontAliasToString(this.FFontAlias) + "\n" + "Format     = " + this.Format;
			return result;
		} // GetHintText
		
		public override void Print()
		{
			if ((((Borland.Vcl.TComponentHelper.get_Owner(this) as ForestRptUnit.TForeReport)) is ForestRptUnit.TForeReport))
			{
				// Format goes to ParamPrint as a plain string together with position, mapped font,
				// alignment and frame; unlike the time element, no formatter object is created
				// here.
				ForestReportUnit.TForestReport FReport = ((ForestRptUnit.TForeReport) Borland.Vcl.TComponentHelper.get_Owner(this)).ForeReport;
				((ForestRptUnit.TForeReport) Borland.Vcl.TComponentHelper.get_Owner(this)).ForeReport.ParamPrint(this.Format, this.Position, FReport.MapFont(this.FontAlias), this.TabAlign, this.FFrame);
			}
		} // Print
		
		[System.ComponentModel.Browsable(true)]
		public new int Position
		{
			get
			{
				return base.Position;
			}
			set
			{
				base.Position = value;
			}
		} // Position
		
		[System.ComponentModel.Browsable(true)]
		public new VelriVo.TCyveviaFrame Frame
		{
			get
			{
				return base.Frame;
			}
			set
			{
				base.Frame = value;
			}
		} // Frame
		
		[System.ComponentModel.DefaultValue((short) 10)]
		[System.ComponentModel.Browsable(true)]
		public new ReportTypesUnit.TFontAlias FontAlias
		{
			get
			{
				return base.FontAlias;
			}
			set
			{
				base.FontAlias = value;
			}
		} // FontAlias
		
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short) 0)]
		public new ReportTypesUnit.TTabAlignment TabAlign
		{
			get
			{
				return base.TabAlign;
			}
			set
			{
				base.TabAlign = value;
			}
		} // TabAlign
		
		[System.ComponentModel.Browsable(true)]
		public string Format
		{
			get
			{
				return this.GetFormat();
			}
			set
			{
				this.SetFormat(value);
			}
		} // Format
		
		static TForeParam()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ForestPrnblUnit.Units.ForestPrnblUnit).TypeHandle);
		} // ForestPrnblUnit.TForeParam
		
		/// <summary>
		/// No default format is set here, so Caption keeps whatever the base constructor gives it.
		/// </summary>
		public TForeParam(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		} // Create
		
	} // TForeParam
	
	[Borland.Delphi.TUnitNameAttribute("ForestPrnblUnit")]
	public partial class TForePageBreak : ForestPrnblUnit.TForePrintable
	{
		protected internal override void Paint()
		{
			// Painted only in the designer, as a gray bar; at run time the break draws nothing.
			if (((Borland.Vcl.TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0))
			{
				// Width is reset to the parent's width on every design-time paint, so the bar
				// spans the container even after the container is resized.
				this.Width = this.Parent.Width;
				this.Canvas.Brush.Color = TColor.clGray;
				this.Canvas.Pen.Color = TColor.clBlack;
				this.Canvas.FillRect(Borland.Vcl.Units.Types.Rect(0, 0, this.Width, this.Height));
			}
		} // Paint
		
		public TForePageBreak(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			// Starts 10 high and docked to the top, so it stacks as a horizontal bar among the
			// other top-aligned controls.
			this.Height = 10;
			this.Align = TAlign.alTop;
		} // Create
		
		public override string GetHintText()
		{
			return this.GetType().Name;
		} // GetHintText
		
		public override void Print()
		{
			// On print it only asks the report to start a new page and outputs nothing itself.
			if ((((Borland.Vcl.TComponentHelper.get_Owner(this) as ForestRptUnit.TForeReport)) is ForestRptUnit.TForeReport))
			{
				((ForestRptUnit.TForeReport) Borland.Vcl.TComponentHelper.get_Owner(this)).ForeReport.NewPage();
			}
		} // Print
		
		public override bool IsPropertyVisible(string PropertyStr)
		{
			// Returns false for every name, so no property of a page break is offered.
			return false;
		} // IsPropertyVisible
		
		static TForePageBreak()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ForestPrnblUnit.Units.ForestPrnblUnit).TypeHandle);
		} // ForestPrnblUnit.TForePageBreak
		
	} // TForePageBreak
	
	[Borland.Delphi.TUnitNameAttribute("ForestPrnblUnit")]
	public partial class TForeExpr : ForestPrnblUnit.TForeData
	{
		/// <summary>
		/// Evaluator held by the element; the constructor creates one with an empty expression, and
		/// SetExprEval replaces the reference.
		/// </summary>
		internal MideRex.TCyveviaReportExprEval FExprEval;
		/// <summary>
		/// Decimal bounds for float results; the setters keep FMinDecimals at or below
		/// FMaxDecimals, and both start at 0.
		/// </summary>
		internal byte FMinDecimals;
		internal byte FMaxDecimals;
		internal CyveviaFormattingUnit.TShowThousandOptions FShowThousand;
		internal string FShowThousandCustom;
		internal CyveviaFormattingUnit.TDecimalSeparator FDecimalSeparator;
		internal CyveviaFormattingUnit.TShowZero FShowZero;
		/// <summary>
		/// Texts handed to the boolean formatter in Print.
		/// </summary>
		internal string FTrueText;
		internal string FFalseText;
		internal bool FTreatAsLabel;
		
		internal void SetExprEval(MideRex.TCyveviaReportExprEval Value)
		{
			this.FExprEval = Value;
		} // SetExprEval
		
		internal void SetMaxDecimals(byte Value)
		{
			// Lowering the maximum below the minimum pulls the minimum down with it: with Min 4
			// and Max 6, setting Max to 2 gives Min 2 and Max 2. Setting the current value does
			// nothing.
			if ((this.FMaxDecimals != Value))
			{
				if ((Value < this.FMinDecimals))
				{
					this.FMinDecimals = Value;
				}
				this.FMaxDecimals = Value;
			}
		} // SetMaxDecimals
		
		internal void SetMinDecimals(byte Value)
		{
			// Raising the minimum above the maximum pushes the maximum up: with Min 0 and Max 2,
			// setting Min to 5 gives Min 5 and Max 5.
			if ((this.FMinDecimals != Value))
			{
				if ((Value > this.FMaxDecimals))
				{
					this.FMaxDecimals = Value;
				}
				this.FMinDecimals = Value;
			}
		} // SetMinDecimals
		
		public TForeExpr(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			// Starts with an empty expression and no data provider; Print supplies the report's
			// provider before each evaluation.
			this.FExprEval = new MideRex.TCyveviaReportExprEval("", null);
		} // Create
		
		public override string GetHintText()
		{
			string result = default(string);
			// Same unchecked owner cast as the other hints; the last line shows the evaluator's
			// expression text instead of a format.
			ForestReportUnit.TForestReport FReport = ((ForestRptUnit.TForeReport) Borland.Vcl.TComponentHelper.get_Owner(this)).ForeReport;
			result = this.GetType().Name + "\n" + "Position   = " + Borland.Vcl.Units.SysUtils.FloatToStr(this.FPosition) + " mm" + "\n" + "TabAlign   = " + this.AlignToString() + "\n" + "Font alias = " + FReport.FontAliasToString(this.FFontAlias) + "\n" + "Expr       = " + this.FExprEval.Expr;
			return result;
		} // GetHintText
		
		public override void Print()
		{
			if ((((Borland.Vcl.TComponentHelper.get_Owner(this) as ForestRptUnit.TForeReport)) is ForestRptUnit.TForeReport))
			{
				FormatListUnit.TFormatFieldData FieldFormat = null;
				ForestReportUnit.TForestReport FReport = ((ForestRptUnit.TForeReport) Borland.Vcl.TComponentHelper.get_Owner(this)).ForeReport;
				DataProviderInterfaceUnit.IDataProvider DataProvider = ((ForestRptUnit.TForeReport) Borland.Vcl.TComponentHelper.get_Owner(this)).ForeReport.DataProvider;
				// The provider is set before Evaluate, so the expression is evaluated against the
				// report's current data.
				this.FExprEval.DataProvider = DataProvider;
				this.FExprEval.Evaluate();
				// The formatter is chosen by the type of the evaluated result. Strings get a plain
				// string formatter. Floats use the zero, thousands, separator and decimal
				// settings, and integers use the same settings without decimals. Booleans use
				// TrueText and FalseText. Any other type leaves FieldFormat null, and that null is
				// passed on to ExprPrint.
				switch (this.FExprEval.ExprType)
				{
					case PsEval.TExprType.etString:
						FieldFormat = new FormatListUnit.TFormatString(default(FormatListUnit.TFormatString.hh));
						break;
					case PsEval.TExprType.etFloat:
						// The decimal bounds are passed as MaxDecimals and then MinDecimals, in
						// that order.
						FieldFormat = new FormatListUnit.TFormatFloat(this.FShowZero, this.FShowThousand, this.FShowThousandCustom, false, this.FDecimalSeparator, this.MaxDecimals, this.MinDecimals, default(FormatListUnit.TFormatFloat.he));
						break;
					case PsEval.TExprType.etInteger:
						FieldFormat = new FormatListUnit.TFormatInteger(this.FShowZero, this.FShowThousand, this.FShowThousandCustom, false, default(FormatListUnit.TFormatInteger.hd));
						break;
					case PsEval.TExprType.etBoolean:
						FieldFormat = new FormatListUnit.TFormatBoolean(this.TrueText, this.FalseText, default(FormatListUnit.TFormatBoolean.hf));
						break;
				}
				((ForestRptUnit.TForeReport) Borland.Vcl.TComponentHelper.get_Owner(this)).ForeReport.ExprPrint(this.FExprEval, this.Position, FReport.MapFont(this.FontAlias), this.TabAlign, FieldFormat, this.FMaxWidth, this.FFrame);
			}
		} // Print
		
		public override bool IsPropertyVisible(string PropertyStr)
		{
			// Adds the expression element's formatting property names to the names the base class
			// accepts.
			return base.IsPropertyVisible(PropertyStr)
				|| (PropertyStr == "MinDecimals")
				|| (PropertyStr == "MaxDecimals")
				|| (PropertyStr == "ShowThousand")
				|| (PropertyStr == "ShowThousandCustom")
				|| (PropertyStr == "DecimalSeparator")
				|| (PropertyStr == "ShowZero")
				|| (PropertyStr == "")
				|| (PropertyStr == "TrueText")
				|| (PropertyStr == "FalseText")
				|| (PropertyStr == "TreatAsLabel");
		} // IsPropertyVisible
		
		/// <summary>
		/// The setter goes through SetExprEval, which stores the given evaluator reference.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public MideRex.TCyveviaReportExprEval ExprEval
		{
			get
			{
				return this.FExprEval;
			}
			set
			{
				this.SetExprEval(value);
			}
		} // ExprEval
		
		[System.ComponentModel.Browsable(true)]
		public new int Position
		{
			get
			{
				return base.Position;
			}
			set
			{
				base.Position = value;
			}
		} // Position
		
		[System.ComponentModel.Browsable(true)]
		public new VelriVo.TCyveviaFrame Frame
		{
			get
			{
				return base.Frame;
			}
			set
			{
				base.Frame = value;
			}
		} // Frame
		
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short) 10)]
		public new ReportTypesUnit.TFontAlias FontAlias
		{
			get
			{
				return base.FontAlias;
			}
			set
			{
				base.FontAlias = value;
			}
		} // FontAlias
		
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short) 0)]
		public new ReportTypesUnit.TTabAlignment TabAlign
		{
			get
			{
				return base.TabAlign;
			}
			set
			{
				base.TabAlign = value;
			}
		} // TabAlign
		
		/// <summary>
		/// The decimal setters go through SetMinDecimals and SetMaxDecimals to keep min at or below
		/// max; the other formatting properties are stored without checks.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public byte MinDecimals
		{
			get
			{
				return this.FMinDecimals;
			}
			set
			{
				this.SetMinDecimals(value);
			}
		} // MinDecimals
		
		[System.ComponentModel.Browsable(true)]
		public byte MaxDecimals
		{
			get
			{
				return this.FMaxDecimals;
			}
			set
			{
				this.SetMaxDecimals(value);
			}
		} // MaxDecimals
		
		[System.ComponentModel.Browsable(true)]
		public CyveviaFormattingUnit.TShowThousandOptions ShowThousand
		{
			get
			{
				return this.FShowThousand;
			}
			set
			{
				this.FShowThousand = value;
			}
		} // ShowThousand
		
		[System.ComponentModel.Browsable(true)]
		public string ShowThousandCustom
		{
			get
			{
				return this.FShowThousandCustom;
			}
			set
			{
				this.FShowThousandCustom = value;
			}
		} // ShowThousandCustom
		
		[System.ComponentModel.Browsable(true)]
		public CyveviaFormattingUnit.TDecimalSeparator DecimalSeparator
		{
			get
			{
				return this.FDecimalSeparator;
			}
			set
			{
				this.FDecimalSeparator = value;
			}
		} // DecimalSeparator
		
		[System.ComponentModel.Browsable(true)]
		public CyveviaFormattingUnit.TShowZero ShowZero
		{
			get
			{
				return this.FShowZero;
			}
			set
			{
				this.FShowZero = value;
			}
		} // ShowZero
		
		[System.ComponentModel.Browsable(true)]
		public string TrueText
		{
			get
			{
				return this.FTrueText;
			}
			set
			{
				this.FTrueText = value;
			}
		} // TrueText
		
		[System.ComponentModel.Browsable(true)]
		public string FalseText
		{
			get
			{
				return this.FFalseText;
			}
			set
			{
				this.FFalseText = value;
			}
		} // FalseText
		
		[System.ComponentModel.Browsable(true)]
		public bool TreatAsLabel
		{
			get
			{
				return this.FTreatAsLabel;
			}
			set
			{
				this.FTreatAsLabel = value;
			}
		} // TreatAsLabel
		
		/// <summary>
		/// Forces the unit's class constructor to run before TForeExpr is first used.
		/// </summary>
		static TForeExpr()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ForestPrnblUnit.Units.ForestPrnblUnit).TypeHandle);
		} // ForestPrnblUnit.TForeExpr
		
	} // TForeExpr
	
} // ForestPrnblUnit
