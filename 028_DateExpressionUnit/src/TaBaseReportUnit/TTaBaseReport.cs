/*
 * Prints the shared page header and closing comment for reports built on TCyveviaReport, using the
 * data provider taken from the ITaNotifyApp passed to the constructor. Callers set the headline,
 * query name, hit counts and expression lines through the properties and AddToExpressionList
 * before printing. Header runs per page: it lays out identity fields, index text or page numbers,
 * the current date and financial year, an optional connected-to line, and on page 1 a summary of
 * hits and expressions. Body adds the report comment under a heading. Destroy frees the owned
 * expression list once.
 */
namespace TaBaseReportUnit
{
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using IxreVo;
    using VelriVo;
    using AlreVia;
    using NaNorteRen;
    using ReportTypesUnit;
    using CyveviaFormattingUnit;
    using TaQueryMiscellaneousRoutinesUnit.Units;
    using TaStatementUnit;

    [Borland.Delphi.TUnitName("TaBaseReportUnit")]
    public partial class TTaBaseReport : TCyveviaReport
    {
        /// <summary>
        /// Clears AStringList, then appends CRLF so that text without a trailing break still ends
        /// in one for the loop to find. Each pass calls the helper with 1 and i-1 for the piece
        /// before the break, then keeps str from position i+2. The count (str.Length - i) - 1 is
        /// the number of characters after the CRLF pair: a length of 6 with the break at 2 keeps 3
        /// characters, positions 4 to 6.
        /// </summary>
        private static void SplitIntoLines([In()] string AString, TStringList AStringList)
        {
            int i;
            string str = AString + "\r\n";
            AStringList.Clear();
            for (i = System.Pos("\r\n", str); i != 0; i = System.Pos("\r\n", str))
            {
                AStringList.Append(System.__n96faef23f3f411bd0cf79c45(str, 1, (i - 1)));
                str = System.__n96faef23f3f411bd0cf79c45(str, (i + 2), (str.Length - i) - 1);
            }
        }

        /// <summary>
        /// Source of the data provider passed to the base constructor and of the financial year id
        /// and text read in Header.
        /// </summary>
        internal TaStatementUnit.ITaNotifyApp FAppData;

        /// <summary>
        /// Stored as a copy of the struct, so later changes to the caller's options do not reach
        /// this report.
        /// </summary>
        internal TTaStatementExecuteOptions FExecuteOptions;

        internal string FHeadline;

        internal string FQueryName;

        internal string FNumberOfWhat;

        internal int FNumberOfHits;

        internal string FSecondNumberOfWhat;

        internal int FSecondNumberOfHits;

        internal bool FShowSecondNumberOfHits;

        /// <summary>
        /// Owned by this report: created in the constructor and freed in Destroy. Header prints its
        /// entries on page 1.
        /// </summary>
        internal TStringList FExpressionList;

        internal string FReportComment;

        /// <summary>
        /// All counts and texts start empty or zero, so Header skips the summary block until hits
        /// are set or expressions are added.
        /// </summary>
        public TTaBaseReport(TaStatementUnit.ITaNotifyApp AppData, [In()] TTaStatementExecuteOptions ExecuteOptions, [In()] string ReportName, [In()] string ReportComment) : 
                base(AppData.GetDataProvider(), ReportName)
        {
            this.FAppData = AppData;
            this.FExecuteOptions = ExecuteOptions;
            this.FExpressionList = new TStringList();
            this.FHeadline = "";
            this.FQueryName = "";
            this.FNumberOfWhat = "";
            this.FNumberOfHits = 0;
            this.FSecondNumberOfWhat = "";
            this.FSecondNumberOfHits = 0;
            this.FShowSecondNumberOfHits = false;
            this.FReportComment = ReportComment;
        }

        public override void Dispose() { Destroy(); }
        /// <summary>
        /// Disposed_ guards the body, so a second Dispose or Destroy does not free the list again.
        /// </summary>
        public virtual void Destroy()
        {
            if (!this.Disposed_)
            {
                this.FExpressionList.Free();
                base.Dispose();
                this.Disposed_ = true;
            }
        }

        public override void Header(int aPage)
        {
            // Number format passed to both NumberPrint calls; it is freed at the end of Header.
            FormatListUnit.TFormatFloat frmt = new FormatListUnit.TFormatFloat(0, ((TShowThousandOptions)2), "", false, 0, 0, 0, FormatListUnit.TFormatFloat.__nee0afb030fe0274152779b8c.fmFloat);
            this.TextFieldPrint(new NaNorteRen.TNaCyveviaAddress("name"), 0.0D, "NM", 0, false, -1.0D, null);
            // With index text present, that text takes the right edge of the first row and the
            // page number moves to the third row.
            if ((System.__n5c13c701d68c16d38d30a747(this.FExecuteOptions.IndexText, "") != 0))
            {
                this.TextPrint(this.FExecuteOptions.IndexText, this.GlueToRightMargin(), "NM", ((TTabAlignment)2));
            }
            else
            {
                this.PageNumberPrint("%P (%T)", this.GlueToRightMargin(), "NM", ((TTabAlignment)2), null);
            }
            this.NewRow();
            this.TextFieldPrint(new NaNorteRen.TNaCyveviaAddress("ssn"), 0.0D, "NM", 0, false, -1.0D, null);
            this.TextPrint(this.FHeadline, (this.GlueToRightMargin() / 2), "BL", ((TTabAlignment)1));
            this.TextPrint(TaQueryMiscellaneousRoutinesUnit.DateShowFormatForReports(SysUtils.Now(), false), this.GlueToRightMargin(), "NM", ((TTabAlignment)2));
            this.NewRow();
            // The third row is printed only when a financial year is selected (id other than -1)
            // or index text is present. Otherwise only the blank NewRow follows.
            if (((this.FAppData.GetCurrentFinancialYearUniqueId() != -1) || (System.__n5c13c701d68c16d38d30a747(this.FExecuteOptions.IndexText, "") != 0)))
            {
                if ((this.FAppData.GetCurrentFinancialYearUniqueId() != -1))
                {
                    this.TextPrint(this.FAppData.GetCurrentFinancialYearStr(), 0.0D, "NM", 0);
                }
                else
                {
                    this.TextPrint("", 0.0D, "NM", 0);
                }
                if ((System.__n5c13c701d68c16d38d30a747(this.FExecuteOptions.IndexText, "") != 0))
                {
                    this.PageNumberPrint("%P (%T)", this.GlueToRightMargin(), "NM", ((TTabAlignment)2), null);
                }
                this.NewRow();
            }
            this.NewRow();
            // The connected-to line needs both the trimmed caption and the trimmed text to be
            // non-empty. Labels go at 0 and values at 32, matching the summary rows below.
            if (((System.__n5c13c701d68c16d38d30a747(SysUtils.Trim(this.FExecuteOptions.ReportConnectedTo_Caption), "") != 0) 
                        && (System.__n5c13c701d68c16d38d30a747(SysUtils.Trim(this.FExecuteOptions.ReportConnectedTo_Text), "") != 0)))
            {
                this.TextPrint(this.FExecuteOptions.ReportConnectedTo_Caption, 0.0D, "NM", 0);
                this.TextPrint(this.FExecuteOptions.ReportConnectedTo_Text, 32.0D, "NM", 0);
                this.NewRow();
            }
            // The summary block needs hits above zero or at least one expression, and it prints
            // only on page 1.
            if (((this.FNumberOfHits > 0) || (this.FExpressionList.Count > 0)))
            {
                if ((aPage == 1))
                {
                    // A non-empty AlternativeHeaderText replaces the whole summary with one long
                    // text block.
                    if ((System.__n5c13c701d68c16d38d30a747(this.FExecuteOptions.AlternativeHeaderText, "") == 0))
                    {
                        if ((System.__n5c13c701d68c16d38d30a747(this.QueryName, SysUtils.EmptyStr) != 0))
                        {
                            this.TextPrint(System.__n1ed976cf218efd4876055e6d(typeof(TransactionAnalysisStrings.Units.TransactionAnalysisStrings), "TransactionAnalysisStrings:cMessageStr275"), 0.0D, "NM", 0);
                            this.TextPrint(this.QueryName, 32.0D, "NM", 0);
                            this.NewRow();
                        }
                        this.TextPrint(this.NumberOfWhat, 0.0D, "NM", 0);
                        this.NumberPrint(this.NumberOfHits, 32.0D, "NM", 0, frmt);
                        this.NewRow();
                        if (this.ShowSecondNumberOfHits)
                        {
                            this.TextPrint(this.SecondNumberOfWhat, 0.0D, "NM", 0);
                            this.NumberPrint(this.SecondNumberOfHits, 32.0D, "NM", 0, frmt);
                            this.NewRow();
                        }
                        // Label printed once at column 0, beside the first expression entry.
                        this.TextPrint(System.__n1ed976cf218efd4876055e6d(typeof(TransactionAnalysisStrings.Units.TransactionAnalysisStrings), "TransactionAnalysisStrings:cMessageStr209"), 0.0D, "NM", 0);
                        if ((this.FExpressionList.Count > 0))
                        {
                            int i;
                            int j;
                            TStringList ExpressionStringList = new TStringList();
                            try
                            {
                                for (i = 0; (i <= (this.FExpressionList.Count - 1)); i = (i + 1))
                                {
                                    // Entries after the first get an empty column-0 print in place
                                    // of the label.
                                    if ((i != 0))
                                    {
                                        this.TextPrint(SysUtils.EmptyStr, 0.0D, "NM", 0);
                                    }
                                    // Entries without CRLF print directly. Others are split into
                                    // the reused ExpressionStringList, which is cleared first and
                                    // freed in finally even if printing throws.
                                    if ((System.Pos("\r\n", this.FExpressionList.get_Strings(i)) == 0))
                                    {
                                        this.TextPrint(this.FExpressionList.get_Strings(i), 32.0D, "NM", 0);
                                    }
                                    else
                                    {
                                        ExpressionStringList.Clear();
                                        SplitIntoLines(this.FExpressionList.get_Strings(i), ExpressionStringList);
                                        for (j = 0; (j <= (ExpressionStringList.Count - 1)); j = (j + 1))
                                        {
                                            // This check uses i, the entry index, so only lines of
                                            // entries after the first get the empty column-0
                                            // print.
                                            if ((i != 0))
                                            {
                                                this.TextPrint(SysUtils.EmptyStr, 0.0D, "NM", 0);
                                            }
                                            this.TextPrint(ExpressionStringList.get_Strings(j), 32.0D, "NM", 0);
                                        }
                                    }
                                    this.NewRow();
                                }
                            }
                            finally
                            {
                                ExpressionStringList.Free();
                            }
                        }
                        this.NewRow();
                    }
                    else
                    {
                        this.LongTextPrint(this.FExecuteOptions.AlternativeHeaderText, 0.0D, this.GlueToRightMargin(), "NM");
                    }
                }
            }
            frmt.Free();
        }

        /// <summary>
        /// Prints nothing when FReportComment is empty. Otherwise two NewRow calls leave space,
        /// then a heading in the BM style and the comment wrapped from column 0.
        /// </summary>
        public override void Body()
        {
            if ((System.__n5c13c701d68c16d38d30a747(this.FReportComment, "") != 0))
            {
                this.NewRow();
                this.NewRow();
                this.TextPrint(System.__n1ed976cf218efd4876055e6d(typeof(TransactionAnalysisStrings.Units.TransactionAnalysisStrings), "TransactionAnalysisStrings:cMessageStrReportText"), 0.0D, "BM", 0);
                this.NewRow();
                this.LongTextPrint(this.FReportComment, 0.0D, 0.0D, "NM");
                this.NewRow();
            }
        }

        /// <summary>
        /// An empty NewLine adds nothing. Each CRLF-separated piece becomes its own entry. The
        /// length Pos + 2 - 1 reaches the LF of the pair, so each pass moves the next piece to the
        /// front. What is left when no CRLF remains is added after the loop as the last entry.
        /// </summary>
        public void AddToExpressionList(string NewLine)
        {
            if ((System.__n5c13c701d68c16d38d30a747(NewLine, "") != 0))
            {
                while ((System.Pos("\r\n", NewLine) != 0))
                {
                    string TempStr = System.__n96faef23f3f411bd0cf79c45(NewLine, 1, (System.Pos("\r\n", NewLine) - 1));
                    FExpressionList.Add(TempStr);
                    System.__n69a0037439630d3c9fbaef53(ref NewLine, 1, (System.Pos("\r\n", NewLine) + 2 - 1));
                }
                FExpressionList.Add(NewLine);
            }
        }

        /// <summary>
        /// Emptying the list, with NumberOfHits at 0, drops the page-1 summary block from Header.
        /// </summary>
        public void ClearExpressionList()
        {
            FExpressionList.Clear();
        }

        /// <summary>
        /// Read-only: the AppData object is fixed by the constructor.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public TaStatementUnit.ITaNotifyApp AppData
        {
            get
            {
                return this.FAppData;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public string Headline
        {
            get
            {
                return this.FHeadline;
            }
            set
            {
                this.FHeadline = value;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public string QueryName
        {
            get
            {
                return this.FQueryName;
            }
            set
            {
                this.FQueryName = value;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public string NumberOfWhat
        {
            get
            {
                return this.FNumberOfWhat;
            }
            set
            {
                this.FNumberOfWhat = value;
            }
        }

        /// <summary>
        /// A value above zero enables the page-1 summary block in Header even when no expressions
        /// are listed.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public int NumberOfHits
        {
            get
            {
                return this.FNumberOfHits;
            }
            set
            {
                this.FNumberOfHits = value;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public string SecondNumberOfWhat
        {
            get
            {
                return this.FSecondNumberOfWhat;
            }
            set
            {
                this.FSecondNumberOfWhat = value;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public int SecondNumberOfHits
        {
            get
            {
                return this.FSecondNumberOfHits;
            }
            set
            {
                this.FSecondNumberOfHits = value;
            }
        }

        /// <summary>
        /// When true, Header prints SecondNumberOfWhat and SecondNumberOfHits as a second count row
        /// on page 1.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public bool ShowSecondNumberOfHits
        {
            get
            {
                return this.FShowSecondNumberOfHits;
            }
            set
            {
                this.FShowSecondNumberOfHits = value;
            }
        }

        /// <summary>
        /// Runs the unit's class constructor before this type is first used.
        /// </summary>
        static TTaBaseReport()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaBaseReportUnit.Units.TaBaseReportUnit).TypeHandle);
        }
    }
}
