/*
 * Lays out audit printouts on top of the TCyveviaReport base. It prints a boxed page header with
 * customer, firm, signer and page data, an optional footer stamp, and helpers that print
 * headlines, help text, attachment lists, memos and tables of question, action, checklist, column
 * and grid data taken from the model's column objects. The four-argument constructor loads
 * settings for the runtime report type and seeds the margins, and InitializeBeforePrint copies the
 * settings' fonts into the report. Every printing method follows one pattern: TextPrint places
 * text at a horizontal position, and NewRow ends the row, optionally taking a TCyveviaRowFrame
 * whose column end positions and border sets shape that row's cell lines. Long cell texts are
 * split with LongTextSplit into TMemoLines and printed one line per row, while the frame is
 * switched between opening, continuation and closing border sets.
 */
namespace AuditPrint {
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO.Compression;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Timers;
    using System.Windows.Forms;
    using AuditStorageUnit;
    using CompDataUnit;
    using DataProviderInterfaceUnit;
    using FormatListUnit;
    using FrameTypesUnit;
    using MemoTextSplitUnit;
    using AlreVia;
    using SelvoLia;
    using CyveviaSystemTypes;
    using MvModelUnit;
    using MvNavigationTreeUnit;
    using MvUtilsUnit;
    using ReportCommonUnit;
    using ReportTypesUnit;
    using SignatureFrameUnit;

    [TUnitName("AuditPrint")]
    public partial class TAuditPrintout : TCyveviaReport
    {
        /// <summary>
        /// Storage unit that company data and the model manager are read from; GetMM and
        /// PrintHelpAtTop treat it as a TAuditStorageUnit. Only the four-argument constructor sets
        /// it, as with the three fields below.
        /// </summary>
        internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
        /// <summary>
        /// Per-report-type settings: the margins, the font list and the TAuditPrintOptions flags
        /// that switch header, footer, help text, attachment and empty-headline output. Footer and
        /// InitializeBeforePrint test it for null; the other methods read Options directly.
        /// </summary>
        internal IAuditPrintSettings FSettings;
        /// <summary>
        /// Caption printed in the left box of the fifth header row by HeaderWithSigners.
        /// </summary>
        internal string FHeaderGroupText;
        /// <summary>
        /// Report title printed in the header's last row by HeaderWithSigners, or below the firm
        /// block by HeaderWithoutSigners; also exposed through ReportName.
        /// </summary>
        internal string FReportName;

        /// <summary>
        /// Passes the provider and name to the base only, so the four fields above stay null,
        /// including FSettings.
        /// </summary>
        public TAuditPrintout(IDataProvider DataProvider, [DefaultParameterValue("")] string ReportName) : base(DataProvider, ReportName)
        {
        }

        /// <summary>
        /// Stores the header inputs, then looks up settings by this object's runtime type, since
        /// GetType on a subclass instance returns the subclass. Each derived report therefore gets
        /// its own settings entry.
        /// </summary>
        public TAuditPrintout(IDataProvider DataProvider, string ReportName, string HeaderGroupText, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit) : base(DataProvider, ReportName)
        {
            this.FReportName = ReportName;
            this.FHeaderGroupText = HeaderGroupText;
            this.FAppStorageUnit = AppStorageUnit;
            this.FSettings = AuditAppUnit.Units.AuditAppUnit.AuditApp.Reports.GetSettings(base.GetType());
            // The four stored margins become the base's default user margins before any printing
            // starts, so page layout uses the per-report values.
            base.DefaultUserTopMargin = this.FSettings.TopMargin;
            base.DefaultUserLeftMargin = this.FSettings.LeftMargin;
            base.DefaultUserRightMargin = this.FSettings.RightMargin;
            base.DefaultUserBottomMargin = this.FSettings.BottomMargin;
        }

        /// <summary>
        /// Returns the model manager of the storage unit, or null when no storage unit was given.
        /// The as-cast yields null for a storage unit that is not a TAuditStorageUnit, and the
        /// property access then throws.
        /// </summary>
        internal TModelManager GetMM()
        {
            if (this.FAppStorageUnit != null)
            {
                return (this.FAppStorageUnit as TAuditStorageUnit).ModelManager;
            }
            return null;
        }

        /// <summary>
        /// Sets the frame to NoOfColumns columns that open a cell. Every column gets a left and top
        /// line, and the last column also gets a right line, so the block is closed on the right.
        /// The frame is changed in place; Self is not read and callers pass null. Example: 3
        /// columns give left+top, left+top, left+top+right. A null frame or zero columns leaves
        /// nothing to do.
        /// </summary>
        public static void InitRowFrame(TAuditPrintoutMeta Self, ref TCyveviaRowFrame RowFrame, int NoOfColumns)
        {
            if (RowFrame != null)
            {
                RowFrame.Columns = NoOfColumns;
                int lastIndex = NoOfColumns - 1;
                for (int i = 0; i <= lastIndex; i++)
                {
                    // Only the last column draws the outer right edge; inner columns use the next
                    // column's left line as the divider.
                    if (i == (NoOfColumns - 1))
                    {
                        RowFrame[i].Borders = TBorderSet.bsLeftLine | TBorderSet.bsTopLine | TBorderSet.bsRightLine;
                    }
                    else
                    {
                        RowFrame[i].Borders = TBorderSet.bsLeftLine | TBorderSet.bsTopLine;
                    }
                }
            }
        }

        /// <summary>
        /// Continuation variant for the second and later lines of a multi-line cell. It sets side
        /// lines only, with no top line, so the cell reads as one box across several printed rows.
        /// Columns are handled as in InitRowFrame.
        /// </summary>
        public static void SecondRowOfCellRowFrame(TAuditPrintoutMeta Self, ref TCyveviaRowFrame RowFrame, int NoOfColumns)
        {
            if (RowFrame != null)
            {
                RowFrame.Columns = NoOfColumns;
                int lastIndex = NoOfColumns - 1;
                for (int i = 0; i <= lastIndex; i++)
                {
                    if (i == (NoOfColumns - 1))
                    {
                        RowFrame[i].Borders = TBorderSet.bsLeftLine | TBorderSet.bsRightLine;
                    }
                    else
                    {
                        RowFrame[i].Borders = TBorderSet.bsLeftLine;
                    }
                }
            }
        }

        /// <summary>
        /// Closing variant for a one-line final cell. Every column gets left, top and bottom lines
        /// and the last column also the right line, so the cell is boxed on all four sides.
        /// </summary>
        public static void LastRowRowFrame(TAuditPrintoutMeta Self, ref TCyveviaRowFrame RowFrame, int NoOfColumns)
        {
            if (RowFrame != null)
            {
                RowFrame.Columns = NoOfColumns;
                int lastIndex = NoOfColumns - 1;
                for (int i = 0; i <= lastIndex; i++)
                {
                    if (i == (NoOfColumns - 1))
                    {
                        RowFrame[i].Borders = TBorderSet.bsLeftLine | TBorderSet.bsTopLine | TBorderSet.bsRightLine | TBorderSet.bsBottomLine;
                    }
                    else
                    {
                        RowFrame[i].Borders = TBorderSet.bsLeftLine | TBorderSet.bsTopLine | TBorderSet.bsBottomLine;
                    }
                }
            }
        }

        /// <summary>
        /// Closing variant for the last line of a multi-line final cell. It sets side and bottom
        /// lines without a top line, because the opening row already drew the cell's top.
        /// </summary>
        public static void LastRowNoTopLineRowFrame(TAuditPrintoutMeta Self, ref TCyveviaRowFrame RowFrame, int NoOfColumns)
        {
            if (RowFrame != null)
            {
                RowFrame.Columns = NoOfColumns;
                int lastIndex = NoOfColumns - 1;
                for (int i = 0; i <= lastIndex; i++)
                {
                    if (i == (NoOfColumns - 1))
                    {
                        RowFrame[i].Borders = TBorderSet.bsLeftLine | TBorderSet.bsRightLine | TBorderSet.bsBottomLine;
                    }
                    else
                    {
                        RowFrame[i].Borders = TBorderSet.bsLeftLine | TBorderSet.bsBottomLine;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a caption path from up to two ancestors of ItemMd, joined with ': ' and with the
        /// nearer ancestor last. The loop runs only while the current item's owner and that owner's
        /// owner both exist, so the topmost owner's caption is never included. Example: X is owned
        /// by P, P by G and G by R; the first pass gives 'P', the second 'G: P', and the loop stops
        /// at i = 3. If X's owner has no owner, the result is empty.
        /// </summary>
        public static string GetHeaderGroupText(TAuditPrintoutMeta Self, TMd ItemMd)
        {
            int i;
            string str = "";
            // i only limits the walk to two passes; ItemMd moves up one level per pass.
            for (i = 1; (i < 3) && ((ItemMd.Owner != null) && (ItemMd.Owner.Owner != null)); i++)
            {
                // The separator is added before the next caption is prepended on the left, so the
                // first caption has no leading ': '.
                if (!string.IsNullOrEmpty(str))
                {
                    str = ": " + str;
                }
                str = ItemMd.Owner.Caption + str;
                ItemMd = ItemMd.Owner;
            }
            return str;
        }

        /// <summary>
        /// Prints the boxed page header: the base header first, then six rows in three columns when
        /// apoPrintHeader is set. The columns are a wide left box of customer and report details, a
        /// middle signer column, and a narrow right box with index, page and financial year. Rows
        /// come in pairs, a caption row with top lines and a value row with side lines, and bottom
        /// lines close the last pair. When apoPrintApprovedAndSignature is clear, the middle column
        /// keeps only top and bottom lines and prints no captions, so a plain horizontal rule joins
        /// the two boxes.
        /// </summary>
        protected internal void HeaderWithSigners(int aPage)
        {
            // VisibleCell decides both the middle column's borders, through SelectBorders, and
            // whether PrintSignerCaptions writes anything.
            bool VisibleCell = (this.FSettings.Options & TAuditPrintOptions.apoPrintApprovedAndSignature) != 0;
            base.Header(aPage);
            if ((this.FSettings.Options & TAuditPrintOptions.apoPrintHeader) != 0)
            {
                TCyveviaRowFrame RowFrame = new TCyveviaRowFrame();
                try
                {
                    // Column ends are measured back from the right margin: the right box is 20
                    // wide and the middle column 45 (0x2d). Example: if GlueToRightMargin returns
                    // 190, the columns end at 125, 170 and 190.
                    RowFrame.Columns = 3;
                    RowFrame[2].EndPosition = this.GlueToRightMargin();
                    RowFrame[1].EndPosition = RowFrame[2].EndPosition - 20;
                    RowFrame[0].EndPosition = RowFrame[1].EndPosition - 0x2d;
                    RowFrame[0].Borders = TBorderSet.bsLeftLine | TBorderSet.bsTopLine | TBorderSet.bsRightLine;
                    RowFrame[1].Borders = SelectBorders(VisibleCell, TBorderSet.bsLeftLine | TBorderSet.bsTopLine | TBorderSet.bsRightLine, TBorderSet.bsTopLine);
                    RowFrame[2].Borders = TBorderSet.bsLeftLine | TBorderSet.bsTopLine | TBorderSet.bsRightLine;
                    // Empty print at 1.0 in the caption font; the left box has no caption in the
                    // first row.
                    base.TextPrint("", 1.0, Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faHeader1), TTabAlignment.tabLeft);
                    // Caption row one: the performed-by and date captions go into the middle
                    // column, and 'Index' starts one unit past the middle column's end, inside the
                    // right box.
                    PrintSignerCaptions(RowFrame, this, VisibleCell, "Utfört av:", "Datum:");
                    base.TextPrint("Index", (RowFrame[1].EndPosition + 1), Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faHeader1), TTabAlignment.tabLeft);
                    // Caption rows use rsNoneExtra; the value rows below pass rsHalfPixelExtra
                    // with 16 (0x10) instead.
                    base.NewRow(TRowSpacing.rsNoneExtra, RowFrame);
                    RowFrame[0].Borders = TBorderSet.bsLeftLine | TBorderSet.bsRightLine;
                    RowFrame[1].Borders = SelectBorders(VisibleCell, TBorderSet.bsLeftLine | TBorderSet.bsRightLine, default(TBorderSet));
                    RowFrame[2].Borders = TBorderSet.bsLeftLine | TBorderSet.bsRightLine;
                    // The first entry of the global customer info list is printed bold.
                    // PrintCreatedBy is an overridable hook for the middle column of this row, and
                    // it is called even when that column is hidden.
                    base.TextPrint(TMEPGlobal.GetInstance().CustomerInfo[0], 1.0, Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faBoldHeadline2), TTabAlignment.tabLeft);
                    this.PrintCreatedBy(RowFrame);
                    base.NewRow(TRowSpacing.rsHalfPixelExtra, 0x10, RowFrame);
                    RowFrame[0].Borders = TBorderSet.bsLeftLine | TBorderSet.bsTopLine | TBorderSet.bsRightLine;
                    RowFrame[1].Borders = SelectBorders(VisibleCell, TBorderSet.bsLeftLine | TBorderSet.bsTopLine | TBorderSet.bsRightLine, TBorderSet.bsTopLine);
                    RowFrame[2].Borders = TBorderSet.bsLeftLine | TBorderSet.bsTopLine | TBorderSet.bsRightLine;
                    base.TextPrint("Kund: ", 1.0, Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faHeader1), TTabAlignment.tabLeft);
                    base.TextPrint("Orgnr.", 30.0, Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faHeader1), TTabAlignment.tabLeft);
                    // The org number at 40 and the client number at 80 follow their captions at 30
                    // and 67. These positions are absolute, so they do not move with the margins
                    // or the frame.
                    base.TextPrint(TCompData.GetCompanyIdNo(this.FAppStorageUnit), 40.0, Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faHeader2), TTabAlignment.tabLeft);
                    base.TextPrint("Kundnr", 67.0, Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faHeader1), TTabAlignment.tabLeft);
                    base.TextPrint(TCompData.GetClientNo(this.FAppStorageUnit), 80.0, Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faHeader2), TTabAlignment.tabLeft);
                    PrintSignerCaptions(RowFrame, this, VisibleCell, "Godkänt av:", "Datum:");
                    base.TextPrint("Sida:", (RowFrame[1].EndPosition + 1), Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faHeader1), TTabAlignment.tabLeft);
                    base.NewRow(TRowSpacing.rsNoneExtra, RowFrame);
                    RowFrame[0].Borders = TBorderSet.bsLeftLine | TBorderSet.bsRightLine;
                    RowFrame[1].Borders = SelectBorders(VisibleCell, TBorderSet.bsLeftLine | TBorderSet.bsRightLine, default(TBorderSet));
                    RowFrame[2].Borders = TBorderSet.bsLeftLine | TBorderSet.bsRightLine;
                    // The firm name is given RowFrame[0].EndPosition - 3 as TextPrint's fifth
                    // argument, which ties it to the left box's width.
                    base.TextPrint(TCompData.GetFirmName(this.FAppStorageUnit), 1.0, Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faBoldHeadline2), TTabAlignment.tabLeft, (RowFrame[0].EndPosition - 3));
                    this.PrintSignature1(RowFrame);
                    // Page number pattern right-aligned 1 unit inside the right box's edge.
                    base.PageNumberPrint("%P (%T)", (RowFrame[2].EndPosition - 1), Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), TTabAlignment.tabRight, null);
                    base.NewRow(TRowSpacing.rsHalfPixelExtra, 0x10, RowFrame);
                    RowFrame[0].Borders = TBorderSet.bsLeftLine | TBorderSet.bsTopLine | TBorderSet.bsRightLine;
                    RowFrame[1].Borders = SelectBorders(VisibleCell, TBorderSet.bsLeftLine | TBorderSet.bsTopLine | TBorderSet.bsRightLine, TBorderSet.bsTopLine);
                    RowFrame[2].Borders = TBorderSet.bsLeftLine | TBorderSet.bsTopLine | TBorderSet.bsRightLine;
                    // Third pair of rows: the group text from the constructor, the second approval
                    // captions and the financial-year caption.
                    base.TextPrint(this.FHeaderGroupText, 1.0, Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faHeader1), TTabAlignment.tabLeft);
                    PrintSignerCaptions(RowFrame, this, VisibleCell, "Godkänt av:", "Datum:");
                    base.TextPrint("Räkenskapsår:", (RowFrame[1].EndPosition + 1), Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faHeader1), TTabAlignment.tabLeft);
                    base.NewRow(TRowSpacing.rsNoneExtra, RowFrame);
                    // The final value row adds bottom lines to all three columns, which closes the
                    // header boxes.
                    RowFrame[0].Borders = TBorderSet.bsLeftLine | TBorderSet.bsRightLine | TBorderSet.bsBottomLine;
                    RowFrame[1].Borders = SelectBorders(VisibleCell, TBorderSet.bsLeftLine | TBorderSet.bsRightLine | TBorderSet.bsBottomLine, TBorderSet.bsBottomLine);
                    RowFrame[2].Borders = TBorderSet.bsLeftLine | TBorderSet.bsRightLine | TBorderSet.bsBottomLine;
                    base.TextPrint(this.FReportName, 1.0, Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), TTabAlignment.tabLeft, (RowFrame[0].EndPosition - 1));
                    this.PrintSignature2(RowFrame);
                    // Year-only financial year, right-aligned inside the right box on the same row
                    // as the report name and PrintSignature2.
                    base.TextPrint(TCompData.GetFinancialYearOnlyAsYear(this.FAppStorageUnit, 1), (RowFrame[2].EndPosition - 1), Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), TTabAlignment.tabRight);
                    base.NewRow(TRowSpacing.rsHalfPixelExtra, 0x10, RowFrame);
                    // An unframed spacer row of 6 separates the header from the page body.
                    base.NewRow(TRowSpacing.rsHalfPixelExtra, 6, null);
                }
                finally
                {
                    // The frame is freed even if a print call throws.
                    RowFrame.Free();
                }
            }
        }

        /// <summary>
        /// Alternative, unboxed header. Firm name, org number and financial year run down the left
        /// at 0. A performed-by caption with sign and date sits at 120 and 140, and the page number
        /// is right-aligned at 168. The report name and blank rows follow. Header does not call
        /// this method. An empty SignStr or DateStr falls back to the current user name and today's
        /// date.
        /// </summary>
        protected internal void HeaderWithoutSigners(int aPage, string SignStr, string DateStr)
        {
            base.TextPrint(TCompData.GetFirmName(this.FAppStorageUnit), 0.0, Units.AuditPrint.CnvFontAlias(TFontAlias.faArial9Bold), TTabAlignment.tabLeft);
            base.TextPrint("Utfört av", 120.0, Units.AuditPrint.CnvFontAlias(TFontAlias.faTahoma6), TTabAlignment.tabLeft);
            base.PageNumberPrint("%P (%T)", 168.0, Units.AuditPrint.CnvFontAlias(TFontAlias.faTahoma6), TTabAlignment.tabRight, null);
            base.NewRow(TRowSpacing.rsNoneExtra);
            base.TextPrint(TCompData.GetCompanyIdNo(this.FAppStorageUnit), 0.0, Units.AuditPrint.CnvFontAlias(TFontAlias.faArial9Bold), TTabAlignment.tabLeft);
            base.TextPrint("Sign", 120.0, Units.AuditPrint.CnvFontAlias(TFontAlias.faTahoma6), TTabAlignment.tabLeft);
            base.TextPrint("Datum", 140.0, Units.AuditPrint.CnvFontAlias(TFontAlias.faTahoma6), TTabAlignment.tabLeft);
            base.NewRow(TRowSpacing.rsNoneExtra);
            // Start and end of the financial year joined with ' - '; both calls pass 1, as the
            // year call in HeaderWithSigners does.
            string financialYear = TCompData.GetStartFinancialYear(this.FAppStorageUnit, 1) + " - " + TCompData.GetEndFinancialYear(this.FAppStorageUnit, 1);
            base.TextPrint(financialYear, 0.0, Units.AuditPrint.CnvFontAlias(TFontAlias.faArial9Bold), TTabAlignment.tabLeft);
            if (string.IsNullOrEmpty(SignStr))
            {
                // An empty or null sign falls back to the user name held by the global instance.
                SignStr = TMEPGlobal.GetInstance().UserName;
            }
            base.TextPrint(SignStr, 120.0, Units.AuditPrint.CnvFontAlias(TFontAlias.faArial9Bold), TTabAlignment.tabLeft);
            if (string.IsNullOrEmpty(DateStr))
            {
                // An empty date falls back to the current date, formatted by DateToStr.
                DateStr = SysUtils.DateToStr(SysUtils.Now());
            }
            base.TextPrint(DateStr, 140.0, Units.AuditPrint.CnvFontAlias(TFontAlias.faArial9Bold), TTabAlignment.tabLeft);
            base.NewRow(TRowSpacing.rsNoneExtra);
            // One blank row separates the sign block from the report name; the three blank rows
            // after the name separate the header from the body.
            base.NewRow(TRowSpacing.rsNoneExtra);
            base.TextPrint(this.FReportName, 0.0, Units.AuditPrint.CnvFontAlias(TFontAlias.faTahoma7Bold), TTabAlignment.tabLeft);
            base.NewRow(TRowSpacing.rsNoneExtra);
            base.NewRow(TRowSpacing.rsNoneExtra);
            base.NewRow(TRowSpacing.rsNoneExtra);
        }

        /// <summary>
        /// Runs the base setup, then adds to the report's font list a new TFontItem built from each
        /// settings font's id, name, size and style. With null FSettings nothing is added.
        /// </summary>
        public override void InitializeBeforePrint()
        {
            base.InitializeBeforePrint();
            if (this.FSettings != null)
            {
                int lastIndex = this.FSettings.FontList.Count - 1;
                for (int i = 0; i <= lastIndex; i++)
                {
                    TFontItem item = this.FSettings.FontList[i];
                    // A fresh item is built from the settings item's fields rather than adding the
                    // settings item itself.
                    TFontItem copy = new TFontItem(item.Id, item.Name, item.get_Size(), item.Style, 0, "");
                    base.FontList.Add(copy);
                }
            }
        }

        /// <summary>
        /// Every page header of this report uses the signer variant.
        /// </summary>
        public override void Header(int aPage)
        {
            this.HeaderWithSigners(aPage);
        }

        /// <summary>
        /// Prints a right-aligned print date and time stamp at the page bottom. It needs missing
        /// settings or a set apoPrintFooter, and also the global RePaths switch allowing footers.
        /// </summary>
        public override void Footer(int aPage)
        {
            if ((this.FSettings == null) || ((this.FSettings.Options & TAuditPrintOptions.apoPrintFooter) != 0))
            {
                if (RePaths.Units.RePaths.GetIfPrintFooter())
                {
                    // The date and time formatters are created on each call and freed in the
                    // finally block.
                    TFormatDateTime DF = new TFormatDateTime("%Y%M%D", TFormatDateTime.fmtTSimple);
                    TFormatDateTime tt = new TFormatDateTime("%TH:%TM", TFormatDateTime.fmtTSimple);
                    try
                    {
                        // A normal row first leaves space between the body and the stamp.
                        base.NewRow(TRowSpacing.rsNormal);
                        // Positions step back from the right margin: the label ends 28 (0x1c)
                        // before it, the date 10 before it, and the time at it. Example: a margin
                        // of 190 gives 162, 180 and 190.
                        base.TextPrint("Utskrift:", (this.GlueToRightMargin() - 0x1c), Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faFooter), TTabAlignment.tabRight);
                        base.DateTimePrint((this.GlueToRightMargin() - 10), Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faFooter), TTabAlignment.tabRight, DF, null);
                        base.DateTimePrint(this.GlueToRightMargin(), Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faFooter), TTabAlignment.tabRight, tt, null);
                        base.NewRow(TRowSpacing.rsNoneExtra);
                    }
                    finally
                    {
                        DF.Free();
                        tt.Free();
                    }
                }
            }
        }

        /// <summary>
        /// Hook that returns null by default; nothing in this class calls it.
        /// </summary>
        public virtual string GetPrintReportName(TCyveviaRowFrame RowFrame)
        {
            return null;
        }

        /// <summary>
        /// The empty hooks below can be overridden. HeaderWithSigners calls PrintCreatedBy,
        /// PrintSignature1 and PrintSignature2 for the middle column of its value rows, whether or
        /// not that column is visible. PrintApprovedBy and PrintSignature are not called here.
        /// </summary>
        public virtual void PrintApprovedBy(TCyveviaRowFrame RowFrame)
        {
        }

        public virtual void PrintSignature(TCyveviaRowFrame RowFrame)
        {
        }

        public virtual void PrintCreatedBy(TCyveviaRowFrame RowFrame)
        {
        }

        public virtual void PrintSignature1(TCyveviaRowFrame RowFrame)
        {
        }

        public virtual void PrintSignature2(TCyveviaRowFrame RowFrame)
        {
        }

        /// <summary>
        /// Prints a headline in a full-width gray band, wrapped over as many rows as LongTextSplit
        /// returns. One row of three sign-off texts follows at 0, 60 and 120, each built by
        /// FormatSignInfo from a date and a signature.
        /// </summary>
        public void PrintHeadline(string Headline, string ApprovedSignDate, string ApprovedSign, string AuditRespSignDate, string AuditRespSign, string ClientRespDate, string ClientRespSign)
        {
            TCyveviaRowFrame RowFrame = new TCyveviaRowFrame();
            // The split lines are created before the try block, so the finally block frees both
            // the frame and the lines.
            TMemoLines Lines = base.LongTextSplit(Headline, 0.0, this.GlueToRightMargin(), Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faHeadline2), false);
            try
            {
                // When GetIfPageBreaks returns false, a blank row separates the headline from the
                // output before it.
                if (!RePaths.Units.RePaths.GetIfPageBreaks())
                {
                    base.NewRow(TRowSpacing.rsNoneExtra);
                }
                RowFrame.Columns = 1;
                RowFrame[0].EndPosition = this.GlueToRightMargin();
                // Gray level 20 for the headline band, the same level the sign row below uses.
                RowFrame[0].GrayBackground = 20;
                int lastIndex = Lines.Count - 1;
                for (int i = 0; i <= lastIndex; i++)
                {
                    base.TextPrint(Lines[i].JustGetText(), 0.0, Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faHeadline2), TTabAlignment.tabLeft);
                    base.NewRow(TRowSpacing.rsNoneExtra, RowFrame);
                }
                // The sign row has its own three-column frame that only sets gray fill; its column
                // ends are not set here.
                TCyveviaRowFrame RowFrame1 = new TCyveviaRowFrame();
                RowFrame1.Columns = 3;
                base.TextPrint("Utfört av: " + FormatSignInfo(ApprovedSignDate, ApprovedSign), 0.0, Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faHeader1), TTabAlignment.tabLeft);
                base.TextPrint("Godkänt av: " + FormatSignInfo(AuditRespSignDate, AuditRespSign), 60.0, Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faHeader1), TTabAlignment.tabLeft);
                base.TextPrint("Godkänt av: " + FormatSignInfo(ClientRespDate, ClientRespSign), 120.0, Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faHeader1), TTabAlignment.tabLeft);
                RowFrame1[0].GrayBackground = 20;
                RowFrame1[1].GrayBackground = 20;
                RowFrame1[2].GrayBackground = 20;
                base.NewRow(TRowSpacing.rsNoneExtra, RowFrame1);
                // Spacer of 8 after the headline block.
                base.NewRow(TRowSpacing.rsHalfPixelExtra, 8);
            }
            finally
            {
                RowFrame.Free();
                Lines.Free();
            }
        }

        /// <summary>
        /// Gray-band headline without the sign row; wrapping and closing spacer are the same as in
        /// the longer overload.
        /// </summary>
        public void PrintHeadline(string Headline)
        {
            TCyveviaRowFrame RowFrame = new TCyveviaRowFrame();
            TMemoLines Lines = base.LongTextSplit(Headline, 0.0, this.GlueToRightMargin(), Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faHeadline2), false);
            try
            {
                RowFrame.Columns = 1;
                RowFrame[0].EndPosition = this.GlueToRightMargin();
                RowFrame[0].GrayBackground = 20;
                int lastIndex = Lines.Count - 1;
                for (int i = 0; i <= lastIndex; i++)
                {
                    base.TextPrint(Lines[i].JustGetText(), 0.0, Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faHeadline2), TTabAlignment.tabLeft);
                    base.NewRow(TRowSpacing.rsNoneExtra, RowFrame);
                }
                base.NewRow(TRowSpacing.rsHalfPixelExtra, 8);
            }
            finally
            {
                RowFrame.Free();
                Lines.Free();
            }
        }

        /// <summary>
        /// Resolves the signature data of a form item and prints the headline with its sign row.
        /// The item's address is looked up through MM, and the six sign values come from
        /// TSignatureFrame on the model found. A null item or an address with no model leaves all
        /// six empty, so the sign row shows captions only.
        /// </summary>
        public void PrintHeadline(string Headline, TMvFormItemMd MvFormItemMd)
        {
            TMd mdWithAddress;
            string approvedByDate = "";
            string approvedBySigned = "";
            string auditRespDate = "";
            string auditRespSigned = "";
            string clientRespDate = "";
            string clientRespSigned = "";
            if (MvFormItemMd != null)
            {
                mdWithAddress = this.MM.GetModelWithAddress(MvFormItemMd.GetMvAddress());
                if (mdWithAddress != null)
                {
                    approvedByDate = TSignatureFrame.GetApprovedByDate(mdWithAddress);
                    approvedBySigned = TSignatureFrame.GetApprovedBySigned(mdWithAddress);
                    auditRespDate = TSignatureFrame.GetAuditRespDate(mdWithAddress);
                    auditRespSigned = TSignatureFrame.GetAuditRespSigned(mdWithAddress);
                    clientRespDate = TSignatureFrame.GetClientRespDate(mdWithAddress);
                    clientRespSigned = TSignatureFrame.GetClientRespSigned(mdWithAddress);
                }
            }
            this.PrintHeadline(Headline, approvedByDate, approvedBySigned, auditRespDate, auditRespSigned, clientRespDate, clientRespSigned);
        }

        /// <summary>
        /// When apoPrintHelpAtTop is set, prints the help memo of the model at MvAddress across the
        /// full width in the help-text font, then two blank rows. The text comes from the child
        /// 'helptext-memo' and is used only if that child is a TStrMd. Otherwise an empty text is
        /// printed, still followed by the blank rows.
        /// </summary>
        public void PrintHelpAtTop(string MvAddress)
        {
            if ((this.FSettings.Options & TAuditPrintOptions.apoPrintHelpAtTop) != 0)
            {
                TMd modelWithAddress;
                string str = "";
                // The model manager is read straight from the storage unit cast as
                // TAuditStorageUnit, the same source GetMM uses.
                modelWithAddress = ((TAuditStorageUnit)this.FAppStorageUnit).ModelManager.GetModelWithAddress(MvAddress);
                if (modelWithAddress != null)
                {
                    modelWithAddress = modelWithAddress.GetModelWithAddress("helptext-memo");
                    if ((modelWithAddress != null) && (modelWithAddress is TStrMd))
                    {
                        str = ((TStrMd)modelWithAddress).Value;
                    }
                }
                base.LongTextPrint(str, 0.0, this.GlueToRightMargin(), Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faHelpText), TRowSpacing.rsHalfPixelExtra, 8);
                base.NewRow(TRowSpacing.rsNoneExtra);
                base.NewRow(TRowSpacing.rsNoneExtra);
            }
        }

        /// <summary>
        /// When apoPrintAttachmentList is set, prints a model's attachment section between
        /// NoPgBreakBegin and NoPgBreakEnd. The section is a heading, then one bullet line per
        /// attachment description, or '- - -' when there are none.
        /// </summary>
        public void PrintAttachmentList(TMd Model)
        {
            if ((this.FSettings.Options & TAuditPrintOptions.apoPrintAttachmentList) != 0)
            {
                base.NoPgBreakBegin();
                // The heading appears when the model has an attached-files extender, or when
                // apoPrintEmptyAttachmentList is set. Its text is the first line of Common.txt; if
                // that file cannot be read, only a blank row is emitted.
                if ((TMvUtil.GetAttachedFilesExtender(Model) != null) || ((Settings.Options & TAuditPrintOptions.apoPrintEmptyAttachmentList) != 0))
                {
                    TStringList list = new TStringList();
                    try
                    {
                        if (Units.AuditPrint.FillStringListFromFile(list, "Common.txt"))
                        {
                            base.TextPrint(list[0], 0.0, Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faBoldHeadline), TTabAlignment.tabLeft);
                        }
                        base.NewRow(TRowSpacing.rsNoneExtra);
                    }
                    finally
                    {
                        list.Free();
                    }
                }
                // The placeholder branch runs both for a missing extender and for an empty one,
                // whether or not the heading was printed.
                if ((TMvUtil.GetAttachedFilesExtender(Model) != null) && (TMvUtil.GetAttachedFilesExtender(Model).Count > 0))
                {
                    // The extender is fetched again for each use rather than held in a local.
                    int lastIndex = TMvUtil.GetAttachedFilesExtender(Model).Count - 1;
                    for (int i = 0; i <= lastIndex; i++)
                    {
                        base.TextPrint("·  " + TMvUtil.GetAttachedFilesExtender(Model)[i].Description, 0.0, Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), TTabAlignment.tabLeft);
                        base.NewRow(TRowSpacing.rsNoneExtra);
                    }
                }
                else
                {
                    base.TextPrint("- - -", 0.0, Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), TTabAlignment.tabLeft);
                    base.NewRow(TRowSpacing.rsNoneExtra);
                }
                base.NoPgBreakEnd();
                // Blank row after the section, outside the no-break block.
                base.NewRow(TRowSpacing.rsNoneExtra);
            }
        }

        /// <summary>
        /// Prints a boxed question table with yes and no mark columns, plus a comment column when
        /// aCol4Md is given. Each row's question and comment are wrapped to their columns, the X
        /// mark sits on the item's first printed line, and the item's last line gets bottom lines
        /// and extra height. With aNumberOfRows zero nothing prints unless apoPrintEmptyHeadlines
        /// is set; then only the heading row and the closing spacer appear.
        /// </summary>
        public void PrintQuestionYesNoCommentTable(TColMd aCol1Md, TColMd aCol2_3Md, TColMd aCol4Md, int aNumberOfRows)
        {
            if ((aNumberOfRows != 0) || ((this.FSettings.Options & TAuditPrintOptions.apoPrintEmptyHeadlines) != 0))
            {
                TStringList Strings = new TStringList();
                TCyveviaRowFrame RowFrame = new TCyveviaRowFrame();
                string questionText = "";
                TMemoLines questionLines = null;
                TMemoLines commentLines = null;
                string commentText = "";
                string answer = "";
                try
                {
                    // Heading texts come from Common.txt by fixed index. The read's result is not
                    // checked, and the Count test below decides whether headings print.
                    Units.AuditPrint.FillStringListFromFile(Strings, "Common.txt");
                    // Four-column layout: the question takes 48% of the width, two 16-wide mark
                    // columns follow, and the comment runs to the margin. Example: a margin of 180
                    // gives ends 86 (86.4 rounded), 102, 118 and 180.
                    if (aCol4Md != null)
                    {
                        RowFrame.Columns = 4;
                        RowFrame[0].EndPosition = (int)global::System.Math.Round((double)(this.GlueToRightMargin() * 0.48));
                        RowFrame[1].EndPosition = RowFrame[0].EndPosition + 0x10;
                        RowFrame[2].EndPosition = RowFrame[1].EndPosition + 0x10;
                        RowFrame[3].EndPosition = this.GlueToRightMargin();
                        // Heading row borders: top and bottom lines on every column, with a right
                        // line only on the last.
                        RowFrame[0].Borders = TBorderSet.bsLeftLine | TBorderSet.bsTopLine | TBorderSet.bsBottomLine;
                        RowFrame[1].Borders = TBorderSet.bsLeftLine | TBorderSet.bsTopLine | TBorderSet.bsBottomLine;
                        RowFrame[2].Borders = TBorderSet.bsLeftLine | TBorderSet.bsTopLine | TBorderSet.bsBottomLine;
                        RowFrame[3].Borders = TBorderSet.bsLeftLine | TBorderSet.bsRightLine | TBorderSet.bsTopLine | TBorderSet.bsBottomLine;
                    }
                    else
                    {
                        // Three-column layout without comments: the two mark columns take the last
                        // 32 units before the margin. Example: a margin of 180 gives ends 148, 164
                        // and 180.
                        RowFrame.Columns = 3;
                        RowFrame[2].EndPosition = this.GlueToRightMargin();
                        RowFrame[1].EndPosition = RowFrame[2].EndPosition - 0x10;
                        RowFrame[0].EndPosition = RowFrame[1].EndPosition - 0x10;
                        RowFrame[0].Borders = TBorderSet.bsLeftLine | TBorderSet.bsTopLine | TBorderSet.bsBottomLine;
                        RowFrame[1].Borders = TBorderSet.bsLeftLine | TBorderSet.bsTopLine | TBorderSet.bsBottomLine;
                        RowFrame[2].Borders = TBorderSet.bsLeftLine | TBorderSet.bsRightLine | TBorderSet.bsTopLine | TBorderSet.bsBottomLine;
                    }
                    if (Strings.Count >= 4)
                    {
                        base.TextPrint(Strings[1], 1.0, Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faBoldHeadline2), TTabAlignment.tabLeft);
                        base.TextPrint(Strings[9], (RowFrame[0].EndPosition + 1), Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faBoldHeadline2), TTabAlignment.tabLeft);
                        base.TextPrint(Strings[10], (RowFrame[1].EndPosition + 1), Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faBoldHeadline2), TTabAlignment.tabLeft);
                        if (aCol4Md != null)
                        {
                            base.TextPrint(Strings[4], (RowFrame[2].EndPosition + 1), Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faBoldHeadline2), TTabAlignment.tabLeft);
                        }
                    }
                    base.NewRow(TRowSpacing.rsNoneExtra, RowFrame);
                    // Row i reads the same index from each column model, and each value is cast to
                    // TStrMd.
                    int lastRow = aNumberOfRows - 1;
                    for (int i = 0; i <= lastRow; i++)
                    {
                        questionText = ((TStrMd)aCol1Md[i]).Value;
                        questionLines = base.LongTextSplit(questionText, 1.0, (RowFrame[0].EndPosition - 1), Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), false);
                        answer = ((TStrMd)aCol2_3Md[i]).Value;
                        if (aCol4Md != null)
                        {
                            commentText = ((TStrMd)aCol4Md[i]).Value;
                            commentLines = base.LongTextSplit(commentText, (RowFrame[2].EndPosition + 1), (RowFrame[3].EndPosition + 1 - 1), Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), false);
                        }
                        else
                        {
                            // An empty line list is used when there is no comment column, so the
                            // line loop and the finally block treat both layouts alike.
                            commentLines = new TMemoLines();
                        }
                        try
                        {
                            // Rows inside an item get side lines only; the item's last row
                            // switches to bottom lines further down.
                            RowFrame[0].Borders = TBorderSet.bsLeftLine;
                            RowFrame[1].Borders = TBorderSet.bsLeftLine;
                            if (aCol4Md != null)
                            {
                                RowFrame[2].Borders = TBorderSet.bsLeftLine;
                                RowFrame[3].Borders = TBorderSet.bsLeftLine | TBorderSet.bsRightLine;
                            }
                            else
                            {
                                RowFrame[2].Borders = TBorderSet.bsLeftLine | TBorderSet.bsRightLine;
                            }
                            // Only an answer of exactly 'yes' or 'no' places a mark; the empty
                            // prints keep the other mark cell blank, and any other answer leaves
                            // both blank.
                            if (answer == "yes")
                            {
                                base.TextPrint(" X", (RowFrame[0].EndPosition + 1), Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), TTabAlignment.tabLeft);
                                base.TextPrint("", (RowFrame[1].EndPosition + 1), Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), TTabAlignment.tabLeft);
                            }
                            else if (answer == "no")
                            {
                                base.TextPrint("", (RowFrame[0].EndPosition + 1), Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), TTabAlignment.tabLeft);
                                base.TextPrint(" X", (RowFrame[1].EndPosition + 1), Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), TTabAlignment.tabLeft);
                            }
                            int lineIndex = 0;
                            // Emits as many rows as the longer of the two wrapped texts. Example:
                            // a 3-line question and a 1-line comment give three rows, with the
                            // comment only on the first and bottom lines on the third. If both
                            // lists are empty, the loop is skipped and this item ends no row.
                            while ((lineIndex < questionLines.Count) || (lineIndex < commentLines.Count))
                            {
                                if (lineIndex < questionLines.Count)
                                {
                                    base.TextPrint(questionLines[lineIndex].JustGetText(), 1.0, Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), TTabAlignment.tabLeft);
                                }
                                if ((aCol4Md != null) && (lineIndex < commentLines.Count))
                                {
                                    base.TextPrint(commentLines[lineIndex].JustGetText(), (RowFrame[2].EndPosition + 1), Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), TTabAlignment.tabLeft);
                                }
                                lineIndex++;
                                // After the increment, this test is true when the line just
                                // printed was the item's last.
                                if ((lineIndex >= questionLines.Count) && (lineIndex >= commentLines.Count))
                                {
                                    RowFrame[0].Borders = TBorderSet.bsLeftLine | TBorderSet.bsBottomLine;
                                    RowFrame[1].Borders = TBorderSet.bsLeftLine | TBorderSet.bsBottomLine;
                                    if (aCol4Md != null)
                                    {
                                        RowFrame[2].Borders = TBorderSet.bsLeftLine | TBorderSet.bsBottomLine;
                                        RowFrame[3].Borders = TBorderSet.bsLeftLine | TBorderSet.bsBottomLine | TBorderSet.bsRightLine;
                                    }
                                    else
                                    {
                                        RowFrame[2].Borders = TBorderSet.bsLeftLine | TBorderSet.bsBottomLine | TBorderSet.bsRightLine;
                                    }
                                    // The item's last row gets bottom lines and 14 extra height;
                                    // other rows use rsNoneExtra.
                                    base.NewRow(TRowSpacing.rsHalfPixelExtra, 14, RowFrame);
                                }
                                else
                                {
                                    base.NewRow(TRowSpacing.rsNoneExtra, RowFrame);
                                }
                            }
                        }
                        finally
                        {
                            // FreeAndNil takes its argument by ref as object, so each list passes
                            // through an object local and is read back as null.
                            object questionLinesObj = questionLines;
                            SysUtils.FreeAndNil(ref questionLinesObj);
                            questionLines = questionLinesObj as TMemoLines;
                            object commentLinesObj = commentLines;
                            SysUtils.FreeAndNil(ref commentLinesObj);
                            commentLines = commentLinesObj as TMemoLines;
                        }
                    }
                    // Closing spacer of 23 (0x17) after the table.
                    base.NewRow(TRowSpacing.rsHalfPixelExtra, 0x17, RowFrame);
                }
                finally
                {
                    Strings.Free();
                    RowFrame.Free();
                }
            }
        }

        /// <summary>
        /// Follows the pattern of PrintQuestionYesNoCommentTable with four columns always: action
        /// text, two mark columns chosen by a 'yes' or 'no' in aCol2_3Md, and a note column. All
        /// three column models are read for every row, so aCol4Md must be present whenever there
        /// are rows.
        /// </summary>
        public void PrintAuditActionControlledByNoteTable(TColMd aCol1Md, TColMd aCol2_3Md, TColMd aCol4Md, int aNumberOfRows)
        {
            if ((aNumberOfRows != 0) || ((this.FSettings.Options & TAuditPrintOptions.apoPrintEmptyHeadlines) != 0))
            {
                TStringList Strings = new TStringList();
                TCyveviaRowFrame RowFrame = new TCyveviaRowFrame();
                TMemoLines actionLines = null;
                TMemoLines noteLines = null;
                string actionText = "";
                string noteText = "";
                string controlledBy = "";
                try
                {
                    Units.AuditPrint.FillStringListFromFile(Strings, "Common.txt");
                    RowFrame.Columns = 4;
                    // The action column takes 45% of the width, then come mark columns 20 and 10
                    // wide, and the note runs to the margin. Example: a margin of 180 gives ends
                    // 81, 101, 111 and 180.
                    RowFrame[0].EndPosition = (int)global::System.Math.Round((double)(this.GlueToRightMargin() * 0.45));
                    RowFrame[1].EndPosition = RowFrame[0].EndPosition + 20;
                    RowFrame[2].EndPosition = RowFrame[1].EndPosition + 10;
                    RowFrame[3].EndPosition = this.GlueToRightMargin();
                    RowFrame[0].Borders = TBorderSet.bsLeftLine | TBorderSet.bsTopLine | TBorderSet.bsBottomLine;
                    RowFrame[1].Borders = TBorderSet.bsLeftLine | TBorderSet.bsTopLine | TBorderSet.bsBottomLine;
                    RowFrame[2].Borders = TBorderSet.bsLeftLine | TBorderSet.bsTopLine | TBorderSet.bsBottomLine;
                    RowFrame[3].Borders = TBorderSet.bsLeftLine | TBorderSet.bsRightLine | TBorderSet.bsTopLine | TBorderSet.bsBottomLine;
                    // Headings use Common.txt entries 5 to 8.
                    if (Strings.Count >= 4)
                    {
                        base.TextPrint(Strings[5], 1.0, Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faBoldHeadline2), TTabAlignment.tabLeft);
                        base.TextPrint(Strings[6], (RowFrame[0].EndPosition + 1), Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faBoldHeadline2), TTabAlignment.tabLeft);
                        base.TextPrint(Strings[7], (RowFrame[1].EndPosition + 1), Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faBoldHeadline2), TTabAlignment.tabLeft);
                        base.TextPrint(Strings[8], (RowFrame[2].EndPosition + 1), Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faBoldHeadline2), TTabAlignment.tabLeft);
                    }
                    base.NewRow(TRowSpacing.rsNoneExtra, RowFrame);
                    int lastRow = aNumberOfRows - 1;
                    for (int i = 0; i <= lastRow; i++)
                    {
                        actionText = ((TStrMd)aCol1Md[i]).Value;
                        actionLines = base.LongTextSplit(actionText, 1.0, (RowFrame[0].EndPosition - 1), Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), false);
                        controlledBy = ((TStrMd)aCol2_3Md[i]).Value;
                        noteText = ((TStrMd)aCol4Md[i]).Value;
                        noteLines = base.LongTextSplit(noteText, (RowFrame[2].EndPosition + 1), (RowFrame[3].EndPosition + 1 - 1), Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), false);
                        try
                        {
                            RowFrame[0].Borders = TBorderSet.bsLeftLine;
                            RowFrame[1].Borders = TBorderSet.bsLeftLine;
                            RowFrame[2].Borders = TBorderSet.bsLeftLine;
                            RowFrame[3].Borders = TBorderSet.bsLeftLine | TBorderSet.bsRightLine;
                            // Unlike the question table, nothing is printed in the unmarked
                            // column.
                            if (controlledBy == "yes")
                            {
                                base.TextPrint(" X", (RowFrame[0].EndPosition + 1), Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), TTabAlignment.tabLeft);
                            }
                            else if (controlledBy == "no")
                            {
                                base.TextPrint(" X", (RowFrame[1].EndPosition + 1), Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), TTabAlignment.tabLeft);
                            }
                            int lineIndex = 0;
                            // Each item gets as many rows as the longer of its action and note
                            // line counts, and its last row is closed as in the question table.
                            while ((lineIndex < actionLines.Count) || (lineIndex < noteLines.Count))
                            {
                                if (lineIndex < actionLines.Count)
                                {
                                    base.TextPrint(actionLines[lineIndex].JustGetText(), 1.0, Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), TTabAlignment.tabLeft);
                                }
                                if (lineIndex < noteLines.Count)
                                {
                                    base.TextPrint(noteLines[lineIndex].JustGetText(), (RowFrame[2].EndPosition + 1), Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), TTabAlignment.tabLeft);
                                }
                                lineIndex++;
                                if ((lineIndex >= actionLines.Count) && (lineIndex >= noteLines.Count))
                                {
                                    RowFrame[0].Borders = TBorderSet.bsLeftLine | TBorderSet.bsBottomLine;
                                    RowFrame[1].Borders = TBorderSet.bsLeftLine | TBorderSet.bsBottomLine;
                                    RowFrame[2].Borders = TBorderSet.bsLeftLine | TBorderSet.bsBottomLine;
                                    RowFrame[3].Borders = TBorderSet.bsLeftLine | TBorderSet.bsBottomLine | TBorderSet.bsRightLine;
                                    base.NewRow(TRowSpacing.rsHalfPixelExtra, 14, RowFrame);
                                }
                                else
                                {
                                    base.NewRow(TRowSpacing.rsNoneExtra, RowFrame);
                                }
                            }
                        }
                        finally
                        {
                            object actionLinesObj = actionLines;
                            SysUtils.FreeAndNil(ref actionLinesObj);
                            actionLines = actionLinesObj as TMemoLines;
                            object noteLinesObj = noteLines;
                            SysUtils.FreeAndNil(ref noteLinesObj);
                            noteLines = noteLinesObj as TMemoLines;
                        }
                    }
                    base.NewRow(TRowSpacing.rsHalfPixelExtra, 0x17, RowFrame);
                }
                finally
                {
                    Strings.Free();
                    RowFrame.Free();
                }
            }
        }

        /// <summary>
        /// Prints a bold headline and a wrapped text between NoPgBreakBegin and NoPgBreakEnd, then
        /// a spacer of 6. The headline must be non-empty and prints when Text is non-empty or
        /// apoPrintEmptyHeadlines is set; the text prints whenever it is non-empty. Example: an
        /// empty Text with the option clear prints only the spacer.
        /// </summary>
        public void PrintMemo(string Headline, string Text)
        {
            base.NoPgBreakBegin();
            if (!string.IsNullOrEmpty(Headline) && (!string.IsNullOrEmpty(Text) || ((this.FSettings.Options & TAuditPrintOptions.apoPrintEmptyHeadlines) != 0)))
            {
                base.LongTextPrint(Headline, 0.0, this.GlueToRightMargin(), Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faBoldHeadline2), TRowSpacing.rsNoneExtra, 0);
            }
            if (!string.IsNullOrEmpty(Text))
            {
                base.LongTextPrint(Text, 0.0, this.GlueToRightMargin(), Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), TRowSpacing.rsNoneExtra, 0);
            }
            base.NoPgBreakEnd();
            base.NewRow(TRowSpacing.rsHalfPixelExtra, 6, null);
        }

        /// <summary>
        /// Prints five blank rows across the full width, each with only a bottom line and 14 extra
        /// height, then one plain row.
        /// </summary>
        public void RePrintEmptyLines()
        {
            TCyveviaRowFrame RowFrame = new TCyveviaRowFrame();
            try
            {
                RowFrame.Columns = 1;
                RowFrame[0].EndPosition = this.GlueToRightMargin();
                RowFrame[0].Borders = TBorderSet.bsBottomLine;
                for (int i = 1; i <= 5; i++)
                {
                    base.NewRow(TRowSpacing.rsHalfPixelExtra, 14, RowFrame);
                }
                base.NewRow(TRowSpacing.rsNoneExtra, null);
            }
            finally
            {
                RowFrame.Free();
            }
        }

        /// <summary>
        /// Prints a headline, then only the texts of rows whose check column is set. The check
        /// value may be a TBoolMd or a TStrMd equal to 'yes' (case-sensitive); any other model
        /// counts as unchecked. With a missing column model, the headline and the spacer still
        /// print.
        /// </summary>
        public void PrintCheckListGridWithDots(string aHeadline, TColMd aTextColMd, TColMd aCheckboxColMd, int aRowCount)
        {
            if ((aRowCount > 0) || ((this.FSettings.Options & TAuditPrintOptions.apoPrintEmptyHeadlines) != 0))
            {
                base.TextPrint(aHeadline, 0.0, Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faBoldHeadline2), TTabAlignment.tabLeft);
                base.NewRow(TRowSpacing.rsNoneExtra);
                if ((aTextColMd != null) && (aCheckboxColMd != null))
                {
                    bool flag;
                    int lastRow = aRowCount - 1;
                    for (int i = 0; i <= lastRow; i++)
                    {
                        // flag is reset for each row, so an unknown model type never inherits the
                        // previous row's value.
                        flag = false;
                        if (aCheckboxColMd[i] is TBoolMd)
                        {
                            flag = ((TBoolMd)aCheckboxColMd[i]).Value;
                        }
                        else if (aCheckboxColMd[i] is TStrMd)
                        {
                            flag = ((TStrMd)aCheckboxColMd[i]).Value == "yes";
                        }
                        if (flag)
                        {
                            base.TextPrint(((TStrMd)aTextColMd[i]).Value, 0.0, Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), TTabAlignment.tabLeft);
                            base.NewRow(TRowSpacing.rsNoneExtra);
                        }
                    }
                }
                base.NewRow(TRowSpacing.rsHalfPixelExtra, 0x17, null);
            }
        }

        /// <summary>
        /// Prints a headline and a one-column boxed list, with each row wrapped to the column width
        /// and boxed as its own cell. As lines are emitted, the frame switches between the opening
        /// (InitRowFrame), continuation (SecondRowOfCellRowFrame) and closing variants.
        /// </summary>
        public void PrintColumn(string aHeadline, TColMd aTextColMd, int aRowCount)
        {
            if ((aRowCount > 0) || ((this.FSettings.Options & TAuditPrintOptions.apoPrintEmptyHeadlines) != 0))
            {
                int row;
                TMemoLines lines;
                TCyveviaRowFrame RowFrame = new TCyveviaRowFrame();
                try
                {
                    // The headline row uses the opening frame, which gives the list its top edge.
                    InitRowFrame(null, ref RowFrame, 1);
                    RowFrame[0].EndPosition = this.GlueToRightMargin();
                    base.TextPrint(aHeadline, 1.0, Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faBoldHeadline2), TTabAlignment.tabLeft);
                    base.NewRow(TRowSpacing.rsNoneExtra, RowFrame);
                    if (aTextColMd != null)
                    {
                        int lastRow = aRowCount - 1;
                        for (row = 0; row <= lastRow; row++)
                        {
                            lines = base.LongTextSplit(((TStrMd)aTextColMd[row]).Value, 1.0, (RowFrame[0].EndPosition - 1), Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), false);
                            try
                            {
                                int lastLine = lines.Count - 1;
                                for (int i = 0; i <= lastLine; i++)
                                {
                                    base.TextPrint(lines[i].JustGetText(), 1.0, Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), TTabAlignment.tabLeft);
                                    if (i > 0)
                                    {
                                        SecondRowOfCellRowFrame(null, ref RowFrame, 1);
                                    }
                                    // No NewRow after the last line; the row is ended below with
                                    // 14 extra height.
                                    if (i < (lines.Count - 1))
                                    {
                                        base.NewRow(TRowSpacing.rsNoneExtra, RowFrame);
                                    }
                                }
                                // Only the final row gets a bottom edge. A multi-line last cell
                                // closes without a top line, while a one-line last cell keeps its
                                // top line as well.
                                if (row == (aRowCount - 1))
                                {
                                    if (lines.Count > 1)
                                    {
                                        LastRowNoTopLineRowFrame(null, ref RowFrame, 1);
                                    }
                                    else
                                    {
                                        LastRowRowFrame(null, ref RowFrame, 1);
                                    }
                                }
                                base.NewRow(TRowSpacing.rsHalfPixelExtra, 14, RowFrame);
                            }
                            finally
                            {
                                lines.Free();
                            }
                            // Reset to the opening frame, so the next row starts with a top line
                            // that also divides it from this one.
                            InitRowFrame(null, ref RowFrame, 1);
                        }
                    }
                    base.NewRow(TRowSpacing.rsHalfPixelExtra, 0x17, null);
                }
                finally
                {
                    RowFrame.Free();
                }
            }
        }

        /// <summary>
        /// Prints a grid model at fixed positions: the caption wrapped within 0 to 105, the answer
        /// label at 110, and the note wrapped within 125 to 160. The columns are found by the names
        /// 'menu', 'caption', 'answer' and 'col-note'. StringList needs at least six entries: three
        /// headings and the labels for yes, no and na. Rows flagged in the menu column get a gray
        /// band on their first line.
        /// </summary>
        public void PrintGrid(TGridMd GridMd, TStringList StringList)
        {
            string lineText;
            int lastLine;
            TCyveviaRowFrame RowFrame = new TCyveviaRowFrame();
            try
            {
                RowFrame.Columns = 1;
                // Single gray column ending at 160, used only for the first line of menu rows.
                RowFrame[0].GrayBackground = 15;
                RowFrame[0].EndPosition = 160;
                TColMd menuColMd = (TColMd)GridMd.FindModel("menu", false);
                TColMd captionColMd = (TColMd)GridMd.FindModel("caption", false);
                TColMd answerColMd = (TColMd)GridMd.FindModel("answer", false);
                TColMd noteColMd = (TColMd)GridMd.FindModel("col-note", false);
                base.TextPrint(StringList[0], 0.0, Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faBoldHeadline2), TTabAlignment.tabLeft);
                base.TextPrint(StringList[1], 110.0, Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faBoldHeadline2), TTabAlignment.tabLeft);
                base.TextPrint(StringList[2], 125.0, Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faBoldHeadline2), TTabAlignment.tabLeft);
                base.NewRow(TRowSpacing.rsNoneExtra, null);
                int lastRow = GridMd.RowCount() - 1;
                for (int i = 0; i <= lastRow; i++)
                {
                    TMemoLines lines = base.LongTextSplit(((TStrMd)captionColMd[i]).Value, 0.0, 105.0, Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), false);
                    TMemoLines lines2 = base.LongTextSplit(((TStrMd)noteColMd[i]).Value, 125.0, 160.0, Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), false);
                    try
                    {
                        // Lines per item are the larger of the two wrapped counts, with Max's
                        // result rounded back to int. Example: a 2-line caption and a 3-line note
                        // give rows 0 to 2, with the caption blank on row 2.
                        lastLine = (int)global::System.Math.Round((double)Borland.Vcl.Units.Math.Max(lines.Count, lines2.Count)) - 1;
                        for (int lineIndex = 0; lineIndex <= lastLine; lineIndex++)
                        {
                            lineText = "";
                            if (lineIndex < lines.Count)
                            {
                                lineText = lines[lineIndex].JustGetText();
                            }
                            base.TextPrint(lineText, 0.0, Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), TTabAlignment.tabLeft);
                            // The answer label appears on the first line only. Matching ignores
                            // case, and anything other than yes, no or na prints a single space.
                            if (lineIndex == 0)
                            {
                                string answerText = ((TStrMd)answerColMd[i]).Value;
                                if (SysUtils.SameText(answerText, "yes"))
                                {
                                    answerText = StringList[3];
                                }
                                else if (SysUtils.SameText(answerText, "no"))
                                {
                                    answerText = StringList[4];
                                }
                                else if (SysUtils.SameText(answerText, "na"))
                                {
                                    answerText = StringList[5];
                                }
                                else
                                {
                                    answerText = " ";
                                }
                                base.TextPrint(answerText, 110.0, Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), TTabAlignment.tabLeft);
                            }
                            lineText = "";
                            if (lineIndex < lines2.Count)
                            {
                                lineText = lines2[lineIndex].JustGetText();
                            }
                            base.TextPrint(lineText, 125.0, Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), TTabAlignment.tabLeft);
                            if (((TBoolMd)menuColMd[i]).Value && (lineIndex == 0))
                            {
                                base.NewRow(TRowSpacing.rsNoneExtra, RowFrame);
                            }
                            else
                            {
                                base.NewRow(TRowSpacing.rsNoneExtra, null);
                            }
                        }
                    }
                    finally
                    {
                        object linesObj = lines;
                        SysUtils.FreeAndNil(ref linesObj);
                        lines = linesObj as TMemoLines;
                        object lines2Obj = lines2;
                        SysUtils.FreeAndNil(ref lines2Obj);
                        lines2 = lines2Obj as TMemoLines;
                    }
                    // A blank row after each item separates grid entries.
                    base.NewRow(TRowSpacing.rsNoneExtra, null);
                }
            }
            finally
            {
                RowFrame.Free();
            }
        }

        /// <summary>
        /// Storage unit passed to the four-argument constructor, or null.
        /// </summary>
        [Browsable(false)]
        public BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit
        {
            get
            {
                return this.FAppStorageUnit;
            }
        }

        /// <summary>
        /// Model manager of the storage unit, or null without one; PrintHeadline(Headline,
        /// MvFormItemMd) resolves addresses through it.
        /// </summary>
        [Browsable(false)]
        public TModelManager MM
        {
            get
            {
                return this.GetMM();
            }
        }

        /// <summary>
        /// Settings loaded for the runtime report type, or null after the two-argument constructor.
        /// </summary>
        [Browsable(false)]
        public IAuditPrintSettings Settings
        {
            get
            {
                return this.FSettings;
            }
        }

        [Browsable(false)]
        public string ReportName
        {
            get
            {
                return this.FReportName;
            }
        }

        public partial class TAuditPrintoutMeta
        {
        }

        /// <summary>
        /// Writes the approver and date captions into the middle column when it is visible. The
        /// first starts one unit past the left box's end, the second 18 (0x12) units before the
        /// middle column's end. Example: ends of 125 and 170 give positions 126 and 152.
        /// </summary>
        private static void PrintSignerCaptions(TCyveviaRowFrame RowFrame, TAuditPrintout Self, bool IsVisible, string ApprovedBy, string ApprovedDate)
        {
            if (IsVisible)
            {
                Self.TextPrint(ApprovedBy, (RowFrame[0].EndPosition + 1), Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faHeader1), TTabAlignment.tabLeft);
                Self.TextPrint(ApprovedDate, (RowFrame[1].EndPosition - 0x12), Units.AuditPrint.CnvFontAlias(TAuditFontAlias.faHeader1), TTabAlignment.tabLeft);
            }
        }

        /// <summary>
        /// Picks one of two border sets. HeaderWithSigners uses it to give the middle column either
        /// full cell lines or only the horizontal rule.
        /// </summary>
        private static TBorderSet SelectBorders(bool VisibleCell, TBorderSet BordersOnVisibleCell, TBorderSet BordersOfNoneVisibleCell)
        {
            if (VisibleCell)
            {
                return BordersOnVisibleCell;
            }
            return BordersOfNoneVisibleCell;
        }

        /// <summary>
        /// Returns 'init, date' when both are set, whichever one is set otherwise, and an empty
        /// string when neither is. Example: init 'AB' with an empty date gives 'AB'.
        /// </summary>
        private static string FormatSignInfo(string date, string init)
        {
            string str = "";
            if (!string.IsNullOrEmpty(init) && !string.IsNullOrEmpty(date))
            {
                str = init + ", " + date;
            }
            else if (!string.IsNullOrEmpty(init))
            {
                str = init;
            }
            else if (!string.IsNullOrEmpty(date))
            {
                str = date;
            }
            return str;
        }
    }
}
