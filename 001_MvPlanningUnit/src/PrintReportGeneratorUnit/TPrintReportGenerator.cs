/*
 * Builds an audit printout from report-generator data. The constructor turns the settings into a
 * list of TReportGeneratorData entries kept in FList. Body walks that list and prints each entry's
 * header, optional values and comments, then adds a risk summary and a letter-to-board header and
 * footer when the settings ask for them; the letter layout depends on whether the storage unit's
 * country-specific object is Norwegian or Swedish. When the letter setting is on, Header and
 * Footer replace the base page furniture with a page number only. The static Print and CreateRtf
 * build the generator and either send it to the report manager for preview or printing, or export
 * every page to an RTF file. Layout uses numeric column positions, row frames whose border sets
 * draw table boxes, and label texts loaded by index from text files.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using AccountClaimConnectionUnit;
using AuditPrint;
using static AuditPrint.Units.AuditPrint;
using AuditReportGeneratorUnit;
using AuditStorageUnit;
using BaseAppStorageUnit;
using CompDataUnit;
using CountrySpecificNorUnit;
using CountrySpecificSveUnit;
using DataProviderInterfaceUnit;
using ExportAsRtfUnit;
using FormatListUnit;
using FrameTypesUnit;
using MemoTextSplitUnit;
using VelriVo;
using SelvoLia;
using CyveviaSystemTypes;
using MvErrorNotationSummaryDocumentUnit;
using MvErrorOnPostUnit;
using MvModelUnit;
using MvModelViewControlsUnit;
using MvUtilsUnit;
using RePaths.Units;
using ReportGeneratorManagerUnit;
using ReportTypesUnit;
using RendableReportUnit;
using System;

namespace PrintReportGeneratorUnit
{
    [TUnitName("PrintReportGeneratorUnit")]
    public partial class TPrintReportGenerator : TAuditPrintout
    {
        #region Fields: concrete

        /// <summary>
        /// Settings given to the constructor. Their flags decide which sections Body prints and
        /// whether Header and Footer use the letter layout, and LetterToBoardIndex supplies the
        /// number of the Norwegian letter.
        /// </summary>
        internal TReportGeneratorSettings FRptSettings;
        /// <summary>
        /// Report entries built once in the constructor by TBuildReport.Build; every item is read
        /// as a TReportGeneratorData. Body, PrintRisks and PrintLetterToBoardAndPM iterate it,
        /// CreateRtf checks its count before exporting, and Destroy frees it.
        /// </summary>
        internal TObjectList FList;

        #endregion

        #region Method & properties groups: concrete

        #region Group: Printing -> Helpers

        /// <summary>
        /// Prints one entry as a block that must not be split by a page break: the header in bold
        /// at position 0, optionally this year's and last year's values on the same line, then each
        /// comment with its own header and wrapped text.
        /// </summary>
        internal void PrintPageData(TReportGeneratorData Data)
        {
            // An entry with no comments prints nothing at all, not even its header or values, so
            // Body can pass every entry without filtering.
            if (Data.Comments.Count != 0)
            {
                // The formatter is used only by NumberPrint below and is released in the finally
                // block together with the page-break bracket.
                TFormatFloat formatter = new TFormatFloat();
                // NoPgBreakBegin is paired with NoPgBreakEnd in the finally block, so the bracket
                // is closed even if a print call throws partway through the entry.
                this.NoPgBreakBegin();
                try
                {
                    this.TextPrint(Data.Header, 0, CnvFontAlias(TAuditFontAlias.fntBoldish), TTabAlignment.align_left);
                    if (Data.PrintValues)
                    {
                        // The current value is right-aligned so it ends at position 130; last
                        // year's figure ends at 160, giving two aligned number columns on the
                        // header line.
                        this.NumberPrint((double)Data.ValueThisYear, 130, CnvFontAlias(TAuditFontAlias.fntBoldish), TTabAlignment.align_right, formatter);
                        {
                            // Last year's value is first converted with GetDoubleAsString using
                            // the arguments 0, 0 and false, then given thousand separators, and is
                            // printed in parentheses as a comparison figure beside the current
                            // value.
                            string t = TFormatHandler.GetThousandSeparatedNumber(TFormatHandler.GetDoubleAsString((double)Data.ValueLastYear, 0, 0, false));
                            this.TextPrint("(" + t + ")", 160, CnvFontAlias(TAuditFontAlias.fntBoldish), TTabAlignment.align_right);
                        }
                    }
                    // The single row ends the header line; the 9-unit spacer row that follows
                    // separates it from the first comment.
                    this.NewRow(TRowSpacing.rs_single);
                    this.NewRow(TRowSpacing.rs_row, 9);
                    {
                        int lastIndex = Data.Comments.Count - 1;
                        for (int l = 0; l <= lastIndex; l++)
                        {
                            // Items of Comments are read as TReportGeneratorComment; each one
                            // prints its header in the medium font on its own line and then its
                            // text.
                            TReportGeneratorComment comment = (TReportGeneratorComment)Data.Comments[l];
                            this.TextPrint(comment.Header, 0, CnvFontAlias(TAuditFontAlias.fntCourMedium), TTabAlignment.align_left);
                            this.NewRow(TRowSpacing.rs_single);
                            // LongTextPrint wraps the comment text between positions 0 and 160 in
                            // the plain font, so a long comment can take several rows.
                            this.LongTextPrint(comment.Text, 0, 160, CnvFontAlias(TAuditFontAlias.fntCour), TRowSpacing.rs_single, 0);
                            this.NewRow(TRowSpacing.rs_single);
                            // The 6-unit spacer row separates one comment from the next and also
                            // follows the last comment, leaving space before the next entry.
                            this.NewRow(TRowSpacing.rs_row, 6);
                        }
                    }
                }
                finally
                {
                    formatter.Free();
                    this.NoPgBreakEnd();
                }
            }
        }

        /// <summary>
        /// Norwegian letter-to-board opening. It prints an address block (firm name, an attention
        /// line to the board chair with the contact person, street, zip code and town), spacer
        /// rows, the numbered-letter title, and three fixed paragraphs. Body calls it before any
        /// entry data when the letter setting is on and the country-specific object is
        /// TNorCountrySpecific.
        /// </summary>
        internal void PrintLetterToBoardHeader_Nor()
        {
            this.TextPrint(TCompData.GetFirmName(AppStorageUnit), 0, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left);
            this.NewRow(TRowSpacing.rs_single);
            this.TextPrint("Att: Styrets leder " + TCompData.GetContactPerson(AppStorageUnit), 0, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left);
            this.NewRow(TRowSpacing.rs_single);
            this.TextPrint(TCompData.GetFirmAddress_Street(AppStorageUnit), 0, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left);
            this.NewRow(TRowSpacing.rs_single);
            this.TextPrint(TCompData.GetFirmAddress_ZipCode(AppStorageUnit) + " " + TCompData.GetFirmAddress_Town(AppStorageUnit), 0, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left);
            this.NewRow(TRowSpacing.rs_single);
            // Three 23-unit spacer rows separate the address block from the letter title; the
            // Swedish header uses the same spacing.
            this.NewRow(TRowSpacing.rs_row, 23);
            this.NewRow(TRowSpacing.rs_row, 23);
            this.NewRow(TRowSpacing.rs_row, 23);
            // The letter number comes from the settings, not from the storage unit, so each
            // generated letter carries whatever index the caller chose.
            this.TextPrint("Nummerert brev nr. " + Borland.Vcl.Units.SysUtils.IntToStr(FRptSettings.LetterToBoardIndex), 0, CnvFontAlias(TAuditFontAlias.fntBoldish), TTabAlignment.align_left);
            this.NewRow(TRowSpacing.rs_single);
            this.NewRow(TRowSpacing.rs_row, 23);
            // Format fills the %s placeholders in order from the argument array, here with the
            // firm name and then the whole financial year read with argument 1; LongTextPrint then
            // wraps the sentence between positions 0 and 160.
            this.LongTextPrint(SysUtils.Format("I forbindelse med vår revisjon av %s regnskap for %s, plikter vi i henhold til lov og god revisjonsskikk å rapportere enkelte forhold til selskapets ledelse.", new object[] {
                    TCompData.GetFirmName(AppStorageUnit),
                    TCompData.GetWholeFinancialYear(AppStorageUnit, 1),
                    TCompData.GetCompanyType(AppStorageUnit)}), 0, 160, CnvFontAlias(TAuditFontAlias.fntCour), TRowSpacing.rs_single, 0);
            this.NewRow(TRowSpacing.rs_row, 23);
            // The fixed paragraphs that follow are separated by 23-unit spacer rows, and another
            // spacer closes the header before Body prints the entry data.
            this.LongTextPrint("Vi vil presisere at brevets innhold er fremkommet i forbindelse med det ordinære revisjonsarbeidet og omhandler det vi karakteriserer som vesentlige forhold. Brevet gir således ikke nødvendigvis en fullstendig oversikt over de svakheter som måtte foreligge.", 0, 160, CnvFontAlias(TAuditFontAlias.fntCour), TRowSpacing.rs_single, 0);
            this.NewRow(TRowSpacing.rs_row, 23);
            this.LongTextPrint("Vi vil også minne om at de nummererte brevene skal oppbevares på en ordnet og betryggende måte.", 0, 160, CnvFontAlias(TAuditFontAlias.fntCour), TRowSpacing.rs_single, 0);
            this.NewRow(TRowSpacing.rs_row, 23);
        }

        /// <summary>
        /// Swedish letter-to-board opening. It uses the second street address and no attention
        /// line, prints a bold title in place of a letter number, and then a single introductory
        /// paragraph. Body calls it when the country-specific object is TSveCountrySpecific.
        /// </summary>
        internal void PrintLetterToBoardHeader_Sve()
        {
            this.TextPrint(TCompData.GetFirmName(AppStorageUnit), 0, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left);
            this.NewRow(TRowSpacing.rs_single);
            this.TextPrint(TCompData.GetFirmAddress_2_Street(AppStorageUnit), 0, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left);
            this.NewRow(TRowSpacing.rs_single);
            this.TextPrint(TCompData.GetFirmAddress_ZipCode(AppStorageUnit) + " " + TCompData.GetFirmAddress_Town(AppStorageUnit), 0, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left);
            this.NewRow(TRowSpacing.rs_single);
            this.NewRow(TRowSpacing.rs_row, 23);
            this.NewRow(TRowSpacing.rs_row, 23);
            this.NewRow(TRowSpacing.rs_row, 23);
            this.TextPrint("Rapport till företagsledningen", 0, CnvFontAlias(TAuditFontAlias.fntCourBold), TTabAlignment.align_left);
            this.NewRow(TRowSpacing.rs_single);
            this.NewRow(TRowSpacing.rs_row, 23);
            // The %0:S and %1:S placeholders refer to positions in the argument array, so the firm
            // name and the financial year can be placed by index rather than by order of
            // appearance.
            this.LongTextPrint(SysUtils.Format("Efter avslutad revision av %0:S för räkenskapsåret %1:S, vill jag/vi framföra följande till företagsledningen.", new object[] {
                    TCompData.GetFirmName(AppStorageUnit),
                    TCompData.GetWholeFinancialYear(AppStorageUnit, 1)}), 0, 160, CnvFontAlias(TAuditFontAlias.fntCour), TRowSpacing.rs_single, 0);
            this.NewRow(TRowSpacing.rs_row, 23);
        }

        /// <summary>
        /// Norwegian closing: two spacer rows, today's date in the long date format, and on the
        /// next line the name taken from the global customer information.
        /// </summary>
        internal void PrintLetterToBoardFooterNor()
        {
            this.NewRow(TRowSpacing.rs_row, 23);
            this.NewRow(TRowSpacing.rs_row, 23);
            string t = "";
            // DateOf drops the time part of Now, and the global LongDateFormat setting decides how
            // the date is spelled out, so the text follows the machine's date settings.
            Borland.Vcl.Units.SysUtils.DateTimeToString(ref t, Borland.Vcl.Units.SysUtils.LongDateFormat, Borland.Vcl.Units.DateUtils.DateOf(Borland.Vcl.Units.SysUtils.Now()));
            this.TextPrint(t, 0, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left);
            this.NewRow(TRowSpacing.rs_single);
            // The as-cast requires the global CustomerInfo to be a TCustomerInfo2011; for any
            // other type it yields null and reading Name throws.
            string customerInfo = (TMEPGlobal.GetInstance().CustomerInfo as CustomerInfo2011Unit.TCustomerInfo2011).Name;
            this.TextPrint(customerInfo, 0, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left);
            this.NewRow(TRowSpacing.rs_single);
        }

        /// <summary>
        /// Swedish closing: the date prefixed with "den", the first item of the global customer
        /// information, spacer rows, two signature lines side by side, and under them the
        /// client-responsible and audit-responsible names.
        /// </summary>
        internal void PrintLetterToBoardFooterSve()
        {
            this.NewRow(TRowSpacing.rs_row, 23);
            this.NewRow(TRowSpacing.rs_row, 23);
            // DateToStr formats today's date with the short date settings, unlike the long format
            // used in the Norwegian footer.
            string t = Borland.Vcl.Units.SysUtils.DateToStr(Borland.Vcl.Units.DateUtils.Today());
            this.TextPrint(SysUtils.Format("den %0:S", new object[] {
                    t}), 0, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left);
            this.NewRow(TRowSpacing.rs_single);
            this.NewRow(TRowSpacing.rs_row, 23);
            this.TextPrint(TMEPGlobal.GetInstance().CustomerInfo[0], 0, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left);
            this.NewRow(TRowSpacing.rs_row, 23);
            this.NewRow(TRowSpacing.rs_row, 23);
            this.NewRow(TRowSpacing.rs_row, 23);
            // FillTextPrint is called with empty text and an underscore fill character, first from
            // 0 to 65 and then from 90 to 155, so the two underscore runs form the signature lines
            // above the names printed at 0 and 90.
            this.FillTextPrint("", '_', 0, 65, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left);
            this.FillTextPrint("", '_', 90, 155, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left);
            this.NewRow(TRowSpacing.rs_single);
            // The two names start at 0 and 90, the same positions where the underscore runs begin,
            // so each name sits under its own line.
            this.TextPrint(TCompData.GetClientResponsible(AppStorageUnit), 0, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left);
            this.TextPrint(TCompData.GetAuditResponsible(AppStorageUnit), 90, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left);
            this.NewRow(TRowSpacing.rs_single);
        }

        /// <summary>
        /// Prints three boxed sections from the risks of every entry in FList: special risks,
        /// inherent risks, and control risks. Section labels come by index from
        /// ReportGeneratorRisk.txt. With TestIfOwnDoc true, headlines are printed and every
        /// inherent risk is listed; with false, inherent risks are listed only when their Posts
        /// text is not empty, each under its own title row. Body calls it with true.
        /// </summary>
        internal void PrintRisks(bool TestIfOwnDoc)
        {
            // Three-column frame ending at 100, 140 and 160: risk text, posts, and account-claim
            // references. Every column has left, top and bottom borders, and the last column also
            // gets a right border to close the box.
            TCyveviaRowFrame rowFrame = new TCyveviaRowFrame();
            rowFrame.Columns = 3;
            rowFrame[0].EndPosition = 100;
            rowFrame[0].Borders = TBorderSet.bs_left | TBorderSet.bs_top | TBorderSet.bs_bottom;
            rowFrame[1].EndPosition = 140;
            rowFrame[1].Borders = TBorderSet.bs_left | TBorderSet.bs_top | TBorderSet.bs_bottom;
            rowFrame[2].EndPosition = 160;
            rowFrame[2].Borders = TBorderSet.bs_left | TBorderSet.bs_top | TBorderSet.bs_bottom | TBorderSet.bs_right;
			TReportGeneratorData Data = null;
			// Single-column frame spanning 0 to 160, used only by the control-risk section, where
			// the risk text takes the full width.
			TCyveviaRowFrame emptyRowframe = new TCyveviaRowFrame();
            emptyRowframe.Columns = 1;
            emptyRowframe[0].EndPosition = 160;
            emptyRowframe[0].Borders = TBorderSet.bs_left | TBorderSet.bs_top | TBorderSet.bs_bottom | TBorderSet.bs_right;
			TReportGeneratorRisk risk = null;
			// Records whether the current section printed at least one data row; when it stays
			// false, an extra empty boxed row is printed so the section still shows a closed box.
			bool newLineRow = false;
			int i, j;
            TMemoLines leftRows, rightRows;

            TStringList theStringList = new TStringList();
            try
            {
                // The labels are loaded into theStringList and read by index: 0 and 4 are
                // headlines, 1, 3 and 5 are section titles, and 2 and 6 are column titles.
                FillStringListFromFile(theStringList, "ReportGeneratorRisk.txt");
                // With five lines or fewer nothing is printed, although the frames and the string
                // list are still freed in the finally block.
                if (theStringList.Count > 5)
                {
                    if (TestIfOwnDoc)
                        this.PrintHeadline(theStringList[0]);
                    // Each section is bracketed by AnythingInFieldsBegin and AnythingInFieldsEnd;
                    // the three pairs open here, after the special-risk section and after the
                    // inherent-risk section.
                    this.AnythingInFieldsBegin();

                    this.TextPrint(theStringList[1], 1, CnvFontAlias(TAuditFontAlias.fntCourMedium), TTabAlignment.align_left);
                    // Column titles start one unit to the right of the previous column's end,
                    // matching the offset used for the data cells below.
                    this.TextPrint(theStringList[2], (rowFrame[0].EndPosition + 1), CnvFontAlias(TAuditFontAlias.fntCourMedium), TTabAlignment.align_left);
                    this.TextPrint(theStringList[6], (rowFrame[1].EndPosition + 1), CnvFontAlias(TAuditFontAlias.fntCourMedium), TTabAlignment.align_left);


                    if (FList.Count == 0)
                    {  //Hvis ingen poster, vis en stripet linje som ellers...
                        rowFrame[0].Borders = TBorderSet.bs_left | TBorderSet.bs_top | TBorderSet.bs_bottom;
                        rowFrame[1].Borders = TBorderSet.bs_left | TBorderSet.bs_top | TBorderSet.bs_bottom;
                        rowFrame[2].Borders = TBorderSet.bs_left | TBorderSet.bs_top | TBorderSet.bs_bottom | TBorderSet.bs_right;
                    }
                    // This row closes the title line with full borders, so the titles sit in a
                    // boxed row above the data rows.
                    this.NewRow(TRowSpacing.rs_single, rowFrame);

                    newLineRow = false;
                    // First section: only risks of kind rgrkSpecial are printed. The left cell is
                    // the entry header, a colon and the risk text, wrapped between 1 and 99; the
                    // middle cell is the Posts text, wrapped between 101 and 139.
                    for (i = 0; i <= FList.Count - 1; i++)
                    {
                        Data = (TReportGeneratorData)FList[i];
                        for (j = 0; j <= Data.Risks.Count - 1; j++)
                        {
                            risk = (TReportGeneratorRisk)Data.Risks[j];
                            if (risk.Kind == TReportGeneratorRiskKind.rgrkSpecial)
                            {
                                leftRows = this.LongTextSplit(Data.Header + ": " + risk.Text,
                                            1, (rowFrame[0].EndPosition - 1), CnvFontAlias(TAuditFontAlias.fntCour), false);
                                rightRows = this.LongTextSplit(risk.Posts, 
                                                (rowFrame[0].EndPosition + 1), (rowFrame[1].EndPosition - 1), CnvFontAlias(TAuditFontAlias.fntCour), false);
                                try
                                {    
                                    // The comma list of account-claim references is printed once,
                                    // before the wrapped lines, in the third column; its width is
                                    // limited to the space from 141 up to the right margin.
                                    this.TextPrint(GetShortValueCommaList(this, risk.AccountClaimRefs),
                                                (rowFrame[1].EndPosition + 1), CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left, 
                                                (this.GlueToRightMargin() - rowFrame[1].EndPosition - 1));
                                    // The risk takes as many physical rows as its taller wrapped
                                    // column. For example, with 3 left lines and 1 right line, cnt
                                    // is 3, and rows 2 and 3 print empty text in the right column
                                    // so both columns advance together.
                                    int cnt = Borland.Vcl.Units.Math.Max(leftRows.Count, rightRows.Count);
                                    for (int j2 = 0; j2 <= cnt - 1; j2++)
                                    {
                                        if (j2 < leftRows.Count)
                                            this.TextPrint(leftRows[j2].JustGetText(),
                                                    1, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left,
                                                    (-1), null, true);
                                        else
                                            this.TextPrint("",
                                                    1, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left,
                                                    (-1), null, false);

                                        double rigtPos = rowFrame[0].EndPosition + 1;
                                        if (j2 < rightRows.Count)
                                            this.TextPrint(rightRows[j2].JustGetText(),
                                                    rigtPos, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left,
                                                    (-1), null, true);
                                        else
                                            this.TextPrint("",
                                                    (rowFrame[0].EndPosition + 1), CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left,
                                                    (-1), null, false);

                                        // Intermediate rows of one risk get side borders only, so
                                        // the wrapped lines form a single cell. The last row adds
                                        // bottom borders: with cnt 3, rows 0 and 1 have sides only
                                        // and row 2 closes the cell.
                                        rowFrame[0].Borders = TBorderSet.bs_left;
                                        rowFrame[1].Borders = TBorderSet.bs_left;
                                        rowFrame[2].Borders = TBorderSet.bs_left | TBorderSet.bs_right;
                                        if (j2 == cnt - 1)
                                        {
                                            rowFrame[0].Borders = TBorderSet.bs_left | TBorderSet.bs_bottom;
                                            rowFrame[1].Borders = TBorderSet.bs_left | TBorderSet.bs_bottom;
                                            rowFrame[2].Borders = TBorderSet.bs_left | TBorderSet.bs_right | TBorderSet.bs_bottom;
                                        }
                                        this.NewRow(TRowSpacing.rs_single, rowFrame);
                                        // Setting the flag suppresses the extra empty boxed row
                                        // after the loop.
                                        newLineRow = true;
                                    }
                                }
                                finally
                                {
                                    leftRows.Free();
                                }
                            }
                        }
                    }
                    // Full borders are restored after the loop because the per-row border changes
                    // above leave the frame in its last state.
                    rowFrame[0].Borders = TBorderSet.bs_left | TBorderSet.bs_top | TBorderSet.bs_bottom;
                    rowFrame[1].Borders = TBorderSet.bs_left | TBorderSet.bs_top | TBorderSet.bs_bottom;
                    rowFrame[2].Borders = TBorderSet.bs_left | TBorderSet.bs_top | TBorderSet.bs_bottom | TBorderSet.bs_right;

                    // If no special risk was printed, an empty boxed row stands in for the data so
                    // the section is still drawn as a closed box.
                    if (newLineRow == false)
                        this.NewRow(TRowSpacing.rs_single, rowFrame);

                    // A 6-unit gap with no frame separates this section from the next.
                    this.NewRow(TRowSpacing.rs_row, 6, null);

                    this.AnythingInFieldsEnd();
                    this.AnythingInFieldsBegin();

                    rowFrame[0].Borders = TBorderSet.bs_left | TBorderSet.bs_top | TBorderSet.bs_bottom;
                    rowFrame[1].Borders = TBorderSet.bs_left | TBorderSet.bs_top | TBorderSet.bs_bottom;
                    rowFrame[2].Borders = TBorderSet.bs_left | TBorderSet.bs_top | TBorderSet.bs_bottom | TBorderSet.bs_right;

                    if (TestIfOwnDoc)
                    {	//Vis overskrifter for kontrollrisiko og neste post
                        this.TextPrint(theStringList[3], 1, CnvFontAlias(TAuditFontAlias.fntCourMedium), TTabAlignment.align_left);
                        this.TextPrint(theStringList[2], (rowFrame[0].EndPosition + 1), CnvFontAlias(TAuditFontAlias.fntCourMedium), TTabAlignment.align_left);
                        this.TextPrint(theStringList[6], (rowFrame[1].EndPosition + 1), CnvFontAlias(TAuditFontAlias.fntCourMedium), TTabAlignment.align_left);
                    }
                    if (FList.Count == 0)
                    {  //Hvis ingen poster, vis en stripet linje som ellers...
                        rowFrame[0].Borders = TBorderSet.bs_left | TBorderSet.bs_top | TBorderSet.bs_bottom;
                        rowFrame[1].Borders = TBorderSet.bs_left | TBorderSet.bs_top | TBorderSet.bs_bottom;
                        rowFrame[2].Borders = TBorderSet.bs_left | TBorderSet.bs_top | TBorderSet.bs_bottom | TBorderSet.bs_right;
                    }
                    this.NewRow(TRowSpacing.rs_single, rowFrame);

					// Second section: only rgrkInherent risks, wrapped into the same two columns
					// as the special risks.
					newLineRow = false;
                    for (i = 0; i <= FList.Count - 1; i++)
                    {
                        Data = (TReportGeneratorData)FList[i];
                        for (j = 0; j <= Data.Risks.Count - 1; j++)
                        {
                            risk = (TReportGeneratorRisk)Data.Risks[j];
                            if (risk.Kind == TReportGeneratorRiskKind.rgrkInherent)
                            {
                                leftRows = this.LongTextSplit(Data.Header + ": " + risk.Text,
                                            1, (rowFrame[0].EndPosition - 1), CnvFontAlias(TAuditFontAlias.fntCour), false);
                                rightRows = this.LongTextSplit(risk.Posts, 
                                                (rowFrame[0].EndPosition + 1), (rowFrame[1].EndPosition - 1), CnvFontAlias(TAuditFontAlias.fntCour), false);
                                try
                                {
                                   // When not printing as its own document, each inherent risk
                                   // that has Posts text gets its own title row: a fixed Norwegian
                                   // label meaning "other inherent risk" and the two column
                                   // titles.
                                   if ((risk.Posts ?? "") != "" && !TestIfOwnDoc)
                                   {
                                       this.TextPrint("Annen iboende risiko",
                                               1, CnvFontAlias(TAuditFontAlias.fntCourMedium), TTabAlignment.align_left);
                                       this.TextPrint(theStringList[2],
                                               (rowFrame[0].EndPosition + 1), CnvFontAlias(TAuditFontAlias.fntCourMedium), TTabAlignment.align_left);
                                       this.TextPrint(theStringList[6],
                                               (rowFrame[1].EndPosition + 1), CnvFontAlias(TAuditFontAlias.fntCourMedium), TTabAlignment.align_left);
                                       this.NewRow(TRowSpacing.rs_single, rowFrame);
                                   }
                                   // The claim-reference list goes into the third column at the
                                   // start of the risk's first physical row, without the width
                                   // limit used in the special section.
                                   this.TextPrint(GetShortValueCommaList(this, risk.AccountClaimRefs),
                                                (rowFrame[1].EndPosition + 1), CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left);
                                   // Equivalent to TestIfOwnDoc or non-empty Posts. As its own
                                   // document, every inherent risk is listed; otherwise a risk
                                   // without Posts prints no rows.
                                   if (TestIfOwnDoc || ((risk.Posts ?? "") != "" && !TestIfOwnDoc))
                                   {
                                       int cnt = Borland.Vcl.Units.Math.Max(leftRows.Count, rightRows.Count);
                                       for (int j2 = 0; j2 <= cnt - 1; j2++)
                                       {
                                           if (j2 < leftRows.Count)
                                               this.TextPrint(leftRows[j2].JustGetText(),
                                                       1, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left,
                                                       (-1), null, true);
                                           else
                                               this.TextPrint("",
                                                       1, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left,
                                                       (-1), null, false);

                                           if (j2 < rightRows.Count)
                                               this.TextPrint(rightRows[j2].JustGetText(),
                                                       (rowFrame[0].EndPosition + 1), CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left,
                                                       (-1), null, true);
                                           else
                                               this.TextPrint("",
                                                       (rowFrame[0].EndPosition + 1), CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left,
                                                       (-1), null, false);

                                           // Unlike the special section, NewRow is called only
                                           // between wrapped lines. The last line stays pending
                                           // and is closed after the loop with bottom borders, so
                                           // a risk of cnt lines still produces cnt rows.
                                           if (j2 < cnt - 1)
                                           {
                                               rowFrame[0].Borders = TBorderSet.bs_left;
                                               rowFrame[1].Borders = TBorderSet.bs_left;
                                               rowFrame[2].Borders = TBorderSet.bs_left | TBorderSet.bs_right;
                                               this.NewRow(TRowSpacing.rs_single, rowFrame);
                                           }
                                           newLineRow = true;
                                       }
                                       // This closing row ends the risk's last line with bottom
                                       // borders, which finishes the box for this risk.
                                       rowFrame[0].Borders = TBorderSet.bs_left | TBorderSet.bs_bottom;
                                       rowFrame[1].Borders = TBorderSet.bs_left | TBorderSet.bs_bottom;
                                       rowFrame[2].Borders = TBorderSet.bs_left | TBorderSet.bs_right | TBorderSet.bs_bottom;
                                       this.NewRow(TRowSpacing.rs_single, rowFrame);
                                   }
                                }
                                finally
                                {
                                    leftRows.Free();
                                }
                            }
                        }
                    }
                    rowFrame[0].Borders = TBorderSet.bs_left | TBorderSet.bs_top | TBorderSet.bs_bottom;
                    rowFrame[1].Borders = TBorderSet.bs_left | TBorderSet.bs_top | TBorderSet.bs_bottom;
                    rowFrame[2].Borders = TBorderSet.bs_left | TBorderSet.bs_top | TBorderSet.bs_bottom | TBorderSet.bs_right;

                    // At this point risk holds the last risk visited in the loop above, whatever
                    // its kind. It is null only when no entry in FList has any risk, because both
                    // loops assign every risk they visit.
                    if (risk != null)
                    {
                        // The section is finished with spacing only when that final risk is
                        // inherent with Posts and the print is not its own document; an empty
                        // boxed row is added first if no row was printed.
                        if (risk.Kind == TReportGeneratorRiskKind.rgrkInherent && ((risk.Posts ?? "") != "") && !TestIfOwnDoc)
                        {
                            if (!newLineRow)
                                this.NewRow(TRowSpacing.rs_single, rowFrame);
                            this.NewRow(TRowSpacing.rs_row, 6, null);
                        }
                    }
                    else if (TestIfOwnDoc)
                    {
                        if (!newLineRow)
                            this.NewRow(TRowSpacing.rs_single, rowFrame);
                        this.NewRow(TRowSpacing.rs_row, 6, null);
                    }

                    //Klar med boks
                    this.AnythingInFieldsEnd();
                    // Third section: control risks, each printed in the single full-width frame.
                    this.AnythingInFieldsBegin();

                    //Finale risiki
                    if (TestIfOwnDoc)
                    {
                        this.NewRow(TRowSpacing.rs_row, 14, null);
                        this.PrintHeadline(theStringList[4]);
                    }
                    // The section title row is closed with emptyRowframe while it still has all
                    // four borders, giving the title its own box.
                    this.TextPrint(theStringList[5], 1, CnvFontAlias(TAuditFontAlias.fntCourMedium), TTabAlignment.align_left);
                    this.NewRow(TRowSpacing.rs_single, emptyRowframe);
                    for (i = 0; i <= FList.Count - 1; i++)
                    {
                        Data = (TReportGeneratorData)FList[i];
                        for (j = 0; j <= Data.Risks.Count - 1; j++)
                        {
                            // The frame is reset to side borders for every risk visited, so each
                            // control risk starts as an open cell regardless of how the previous
                            // one ended.
                            emptyRowframe[0].Borders = TBorderSet.bs_left | TBorderSet.bs_right;
                            risk = (TReportGeneratorRisk)Data.Risks[j];
                            if (risk.Kind == TReportGeneratorRiskKind.rgrkControl)
                            {
                                // The control-risk text wraps across the whole width from 1 to
                                // 160, because this section has no posts or reference columns.
                                leftRows = this.LongTextSplit(Data.Header + ": " + risk.Text,
                                            1, 160, CnvFontAlias(TAuditFontAlias.fntCour), false);
                                try
                                {  
                                    for (int j2 = 0; j2 <= leftRows.Count - 1; j2++)
                                    {
                                        this.TextPrint(leftRows[j2].JustGetText(),
                                                1, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left,
                                                (-1), null, true);
                                        // Only the last wrapped line of each risk gets a bottom
                                        // border, which closes that risk's cell before the next
                                        // one begins.
                                        if (j2 == leftRows.Count - 1)
                                            emptyRowframe[0].Borders = TBorderSet.bs_left | TBorderSet.bs_right | TBorderSet.bs_bottom;
                                        this.NewRow(TRowSpacing.rs_single, emptyRowframe);
                                    }
                                }
                                finally
                                {
                                   leftRows.Free();
                                }
                            }
                        }
                    }

                    this.AnythingInFieldsEnd();
                }
            }
            finally
            {
                // The label list and both frames are released even when the label file was too
                // short and nothing was printed.
                theStringList.Free();
                rowFrame.Free();
                emptyRowframe.Free();
            }
        }

        /// <summary>
        /// Prints the grid model found at aGridAddress as a three-column table of description,
        /// planned and posts cells, with column titles from CompanyDescriptionCommon.txt. The
        /// headline and table are printed only when the description cell of grid row 1 is not
        /// empty.
        /// </summary>
        internal void PrintControlGrid(TBaseAppStorageUnit AppStorageUnit, string aHeadline, string aGridAddress)
        {
            TMemoLines leftRows = null;
			TMemoLines middleRows = null;
			TMemoLines rightRows = null;
			TStringList theStringList;
            TGridMd gridModel;
            TCyveviaRowFrame rowFrame;
            theStringList = new TStringList();
            try
            {
                // When the label file cannot be loaded, nothing is printed and no page-break
                // bracket is opened.
                if (FillStringListFromFile(theStringList, "CompanyDescriptionCommon.txt"))
                {
                    // The page-break block covers the headline, column titles and the first grid
                    // row only; it is ended after that row so later rows may break across pages,
                    // or at once when the grid is not printed.
                    this.NoPgBreakBegin();

                    bool firstTime = true;
                    // The grid is looked up by address through the storage unit's model manager
                    // and cast to TGridMd; the same lookup is repeated inside the try block before
                    // the rows are read.
                    gridModel = (TGridMd)((TAuditStorageUnit)AppStorageUnit).ModelManager.GetModelWithAddress(aGridAddress);

                    rowFrame = new TCyveviaRowFrame();
                    // Grid rows are numbered from 1, as the row loop below also shows. An empty
                    // description in row 1 skips the whole table and closes the page-break bracket
                    // in the else branch.
                    string s = TMvUtil.GetGridCellStrValue(gridModel, "description-edit", 1);
                    string ss = s;
                    if ((ss ?? "") != "")
                    {
                        this.TextPrint(aHeadline, 0, CnvFontAlias(TAuditFontAlias.fntCourMedium), TTabAlignment.align_left);
                        this.NewRow(TRowSpacing.rs_single);

                        rowFrame = new TCyveviaRowFrame();
                        try
                        {
                            gridModel = (TGridMd)((TAuditStorageUnit)AppStorageUnit).ModelManager.GetModelWithAddress(aGridAddress);
                            // After InitRowFrame sets up three columns, the column ends are set to
                            // equal integer thirds of the printable width. For example, a right
                            // margin of 160 gives column ends of 53, 106 and 160.
                            InitRowFrame(Borland.Delphi.Units.System.GetMetaFromObject(this) as TAuditPrintoutMeta, ref rowFrame, 3);
                            rowFrame[2].EndPosition = this.GlueToRightMargin();
                            rowFrame[0].EndPosition = rowFrame[2].EndPosition / 3;
                            rowFrame[1].EndPosition = rowFrame[0].EndPosition * 2;

                            // Indexes up to 16 are read, so the file needs at least 17 lines.
                            if (theStringList.Count > 16)
                            {
                                // The first title row holds labels 12, 14 and 15 across the three
                                // columns; the second row holds 13 in the first column and 16 in
                                // the third.
                                this.TextPrint(theStringList[12], 1, CnvFontAlias(TAuditFontAlias.fntCourMedium), TTabAlignment.align_left);
                                this.TextPrint(theStringList[14], (rowFrame[0].EndPosition + 1), CnvFontAlias(TAuditFontAlias.fntCourMedium), TTabAlignment.align_left);
                                this.TextPrint(theStringList[15], (rowFrame[1].EndPosition + 1), CnvFontAlias(TAuditFontAlias.fntCourMedium), TTabAlignment.align_left);
                                this.NewRow(TRowSpacing.rs_single, rowFrame);

                                this.TextPrint(theStringList[13], 1, CnvFontAlias(TAuditFontAlias.fntCourMedium), TTabAlignment.align_left);
                                this.TextPrint(theStringList[16], (rowFrame[1].EndPosition + 1), CnvFontAlias(TAuditFontAlias.fntCourMedium), TTabAlignment.align_left);
                            }
                            // This row closes the second title row, or prints an empty framed row
                            // when the label file is too short for titles.
                            this.NewRow(TRowSpacing.rs_single, rowFrame);

                            // For each grid row, the description, planned and posts cells are each
                            // wrapped to the width of their own column.
                            for (int i = 1; i <= gridModel.RowCount(); i++)
                            {
                                s = TMvUtil.GetGridCellStrValue(gridModel, "description-edit", i);
                                leftRows = this.LongTextSplit(s,
                                            1, rowFrame[0].EndPosition - 1, CnvFontAlias(TAuditFontAlias.fntCour), false);

                                s = TMvUtil.GetGridCellStrValue(gridModel, "planned-edit", i);
                                middleRows = this.LongTextSplit(s,
                                            (rowFrame[0].EndPosition + 1), (rowFrame[1].EndPosition - 1), CnvFontAlias(TAuditFontAlias.fntCour), false);

                                s = TMvUtil.GetGridCellStrValue(gridModel, "posts-edit", i);
                                rightRows = this.LongTextSplit(s,
                                            (rowFrame[1].EndPosition + 1), (rowFrame[2].EndPosition + 1), CnvFontAlias(TAuditFontAlias.fntCour), false);

                                try
                                {
                                    // The cell takes as many physical lines as its tallest column,
                                    // and shorter columns simply print nothing on the extra lines.
                                    for (int j2 = 0; j2 <= System.Math.Max(leftRows.Count, System.Math.Max(middleRows.Count, rightRows.Count)) - 1; j2++)
                                    {
                                        if (j2 < leftRows.Count)
                                            this.TextPrint(leftRows[j2].JustGetText(),
                                                    1, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left);

                                        if (j2 < middleRows.Count)
                                            this.TextPrint(middleRows[j2].JustGetText(),
                                                    (rowFrame[0].EndPosition + 1), CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left);

                                        if (j2 < rightRows.Count)
                                            this.TextPrint(rightRows[j2].JustGetText(),
                                                    (rowFrame[1].EndPosition + 1), CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left);

                                        // From the second physical line of a cell onward,
                                        // SecondRowOfCellRowFrame adjusts the frame so the wrapped
                                        // lines stay inside one cell.
                                        if (j2 > 0)
                                            SecondRowOfCellRowFrame(Borland.Delphi.Units.System.GetMetaFromObject(this) as TAuditPrintoutMeta, ref rowFrame, 3);

                                        if (j2 < leftRows.Count - 1 || j2 < middleRows.Count - 1 || j2 < rightRows.Count - 1)
                                            this.NewRow(TRowSpacing.rs_single, rowFrame);
                                    }
                                    // For the last grid row, the frame is switched to a closing
                                    // style, chosen by whether any column of that row wrapped onto
                                    // more than one line.
                                    if (i == gridModel.RowCount())
                                        if (leftRows.Count > 1 || middleRows.Count > 1 || rightRows.Count > 1)
                                            LastRowNoTopLineRowFrame(Borland.Delphi.Units.System.GetMetaFromObject(this) as TAuditPrintoutMeta, ref rowFrame, 3);
                                        else
                                            LastRowRowFrame(Borland.Delphi.Units.System.GetMetaFromObject(this) as TAuditPrintoutMeta, ref rowFrame, 3);
                                    this.NewRow(TRowSpacing.rs_single, 14, rowFrame);

                                    // The frame is reset after every grid row, so the changes made
                                    // for wrapped lines or the final row do not carry into the
                                    // next row.
                                    InitRowFrame(Borland.Delphi.Units.System.GetMetaFromObject(this) as TAuditPrintoutMeta, ref rowFrame, 3);

                                    if (firstTime)
                                    {
                                        this.NoPgBreakEnd();
                                        firstTime = false;
                                    }
                                }
                                finally
                                {
                                    // FreeMemoLines also sets the variables to null, so the outer
                                    // finally block sees null for lines already released and only
                                    // frees lines still held when an exception left a row
                                    // unfinished.
                                    FreeMemoLines(ref leftRows);
                                    FreeMemoLines(ref middleRows);
                                    FreeMemoLines(ref rightRows);
                                }
                            }
                            // A 15-unit spacer without a frame separates the table from whatever
                            // follows.
                            this.NewRow(TRowSpacing.rs_single, 15, null);
                        }
                        finally
                        {
                            rowFrame.Free();
                            FreeMemoLines(ref leftRows);
                            FreeMemoLines(ref middleRows);
                            FreeMemoLines(ref rightRows);
                        }
                    }
                    else
                        this.NoPgBreakEnd();
                }
            }
            finally
            {
                theStringList.Free();
            }
        }    

        internal void PrintASMReport() { }
        internal void PrintSRMReport() { }


        /// <summary>
        /// Printout method.
        /// </summary>
        internal void PrintErrorSummary()
        {
            // Prints the error summary in two parts. First, a per-post detail table built from the
            // rows of TTotalErrorOnPosts.AllErrorsGrid, with a subtotal for each post. Second, a
            // boxed block of totals split into error kinds for this year and previous years,
            // optionally followed by a note memo. Labels come by index from
            // ErrorNotationSummary.txt.
            double error;
            TStringList noteList = new TStringList();
            TCyveviaRowFrame squeezeframe, squeezeframe2;

            squeezeframe = new TCyveviaRowFrame();
            squeezeframe2 = new TCyveviaRowFrame();
            // The totals object is built from the audit storage unit and supplies both the detail
            // grid and every sum printed below; it is freed in the finally block.
            TTotalErrorOnPosts totalErrors = new TTotalErrorOnPosts((TAuditStorageUnit)AppStorageUnit, null);
            TFormatFloat formatter = new TFormatFloat();

            try
            {
                FillStringListFromFile(noteList, "ErrorNotationSummary.txt");

                //start printing stuff
                int rightMargin = this.GlueToRightMargin();
                // Detail columns are laid out leftward from the right margin, with the corrected
                // class values printed at the margin itself. For example, a margin of 160 puts the
                // column positions at 144, 127, 110, 93, 76 and 54.
                int startingColumnForClassError = rightMargin - 16;
                int startingColumnForCorrDeviation = startingColumnForClassError - 17;
                int startingColumnForDeviationError = startingColumnForCorrDeviation - 17;
                int startingColumnForPopulationSize = startingColumnForDeviationError - 17;
                int startingColumnForSelectionSize = startingColumnForPopulationSize - 17;
                int startingColumnForValueDiff = startingColumnForSelectionSize - 22;

                int firstColumnForText = 0;

                // Column headers
                if (noteList.Count > 18)
                {
                    this.TextPrint(noteList[18],
                                firstColumnForText, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left);
                    this.NewRow(TRowSpacing.rs_single);
                }

                if (noteList.Count > 17)
                {
                    this.TextPrint(noteList[13], firstColumnForText, CnvFontAlias(TAuditFontAlias.fntCourMedium), TTabAlignment.align_left);

                    // The value-difference title is left-aligned like its "X" marks below; the
                    // number column titles are right-aligned to match the right-aligned numbers.
                    this.TextPrint(noteList[14], startingColumnForValueDiff, CnvFontAlias(TAuditFontAlias.fntCourMedium), TTabAlignment.align_left);
                    this.TextPrint(noteList[23], startingColumnForSelectionSize, CnvFontAlias(TAuditFontAlias.fntCourMedium), TTabAlignment.align_right);
                    this.TextPrint(noteList[24], startingColumnForPopulationSize, CnvFontAlias(TAuditFontAlias.fntCourMedium), TTabAlignment.align_right);
                    this.TextPrint(noteList[15], startingColumnForDeviationError, CnvFontAlias(TAuditFontAlias.fntCourMedium), TTabAlignment.align_right);
                    this.TextPrint(noteList[16], startingColumnForCorrDeviation, CnvFontAlias(TAuditFontAlias.fntCourMedium), TTabAlignment.align_right);
                    this.TextPrint(noteList[17], startingColumnForClassError, CnvFontAlias(TAuditFontAlias.fntCourMedium), TTabAlignment.align_right);
                    this.TextPrint(noteList[16], rightMargin, CnvFontAlias(TAuditFontAlias.fntCourMedium), TTabAlignment.align_right);

                    this.NewRow(TRowSpacing.rs_single, null);
                }

                string accountString = "";
                double corrDeviation = 0;
                double maxDeviation = 0;
                double classError = 0;
                double corrClassError = 0;
                // Rows are grouped by consecutive equal values in the "post" column. When the
                // value changes, the previous group's subtotal is printed and a heading is printed
                // for the new post.
                for (int t = 0; t <= totalErrors.AllErrorsGrid.RowCount() - 1; t++)
                {
                    if (accountString != ((TStrMd)((TColMd)totalErrors.AllErrorsGrid.GetModelWithAddress("post"))[t]).Value)
                    {
                        // The check on t skips the subtotal before the first group, because no
                        // rows have been added to the running sums yet.
                        if (t != 0)
                        {
                            if (noteList.Count > 19)

                                this.TextPrint(noteList[19], firstColumnForText, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left);

                            // The deviation subtotal is the post's deviations less its corrected
                            // deviations.
                            this.NumberPrint((double)(maxDeviation - corrDeviation), startingColumnForDeviationError, CnvFontAlias(TAuditFontAlias.fntCourMedium), TTabAlignment.align_right, formatter);
                            // The class subtotal is the post's class errors less its corrected
                            // class errors. For example, class values 5 and 3 with corrected
                            // values 2 and 0 print 6.
                            this.NumberPrint((double)(classError - corrClassError), startingColumnForClassError, CnvFontAlias(TAuditFontAlias.fntCourMedium), TTabAlignment.align_right, formatter);
                            this.NewRow(TRowSpacing.rs_single);
                            this.NewRow(TRowSpacing.rs_row, 6);

                            // The running sums are cleared so each post's subtotal covers only its
                            // own rows.
                            maxDeviation = 0;
                            corrDeviation = 0;
                            classError = 0;
                            corrClassError = 0;
                        }

                        accountString = ((TStrMd)((TColMd)totalErrors.AllErrorsGrid.GetModelWithAddress("post"))[t]).Value;
                        // The heading shows the post in its visual form together with its name, as
                        // returned by GetVisualPostAndName for the storage unit.
                        this.TextPrint(CompDataUnit.TAccountConnections.GetVisualPostAndName(AppStorageUnit, accountString), firstColumnForText,
                                    CnvFontAlias(TAuditFontAlias.fntCourMedium), TTabAlignment.align_left);
                        this.NewRow(TRowSpacing.rs_single);
                    }

                    string temp2 = ((TStrMd)((TColMd)totalErrors.AllErrorsGrid.GetModelWithAddress("text"))[t]).Value;
                    // The row text is wrapped to 70 units. Only the first line goes on the data
                    // row next to the numbers; the remaining lines follow on their own rows after
                    // the numbers.
                    TMemoLines memoTextSplit = this.LongTextSplit(temp2, firstColumnForText, 70, CnvFontAlias(TAuditFontAlias.fntCour), false);

                    if (memoTextSplit.Count > 0)
                        this.TextPrint(memoTextSplit[0].JustGetText(),
                                    firstColumnForText, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left);
                    else
                        this.TextPrint("", firstColumnForText, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left);

                    // The boolean value-difference column prints as "X" when true and as a blank
                    // otherwise.
                    if (((TBoolMd)((TColMd)totalErrors.AllErrorsGrid.GetModelWithAddress("value-diff"))[t]).Value)
                        this.TextPrint("X", startingColumnForValueDiff, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left);
                    else
                        this.TextPrint(" ", startingColumnForValueDiff, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left);

                    // The variable error is reused for each integer column. Deviation, corrected
                    // deviation, class and corrected class values are also added to the running
                    // sums used by the subtotals.
                    error = ((TIntMd)((TColMd)totalErrors.AllErrorsGrid.GetModelWithAddress("sizeofsel"))[t]).Value;
                    this.NumberPrint((double)error, startingColumnForSelectionSize, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_right, formatter);

                    error = ((TIntMd)((TColMd)totalErrors.AllErrorsGrid.GetModelWithAddress("population"))[t]).Value;
                    this.NumberPrint((double)error, startingColumnForPopulationSize, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_right, formatter);

                    error = ((TIntMd)((TColMd)totalErrors.AllErrorsGrid.GetModelWithAddress("deviation"))[t]).Value;
                    maxDeviation += error;
                    this.NumberPrint((double)error, startingColumnForDeviationError, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_right, formatter);

                    error = ((TIntMd)((TColMd)totalErrors.AllErrorsGrid.GetModelWithAddress("corr-deviation"))[t]).Value;
                    corrDeviation += error;
                    this.NumberPrint((double)error, startingColumnForCorrDeviation, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_right, formatter);

                    error = ((TIntMd)((TColMd)totalErrors.AllErrorsGrid.GetModelWithAddress("class"))[t]).Value;
                    classError += error;
                    this.NumberPrint((double)error, startingColumnForClassError, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_right, formatter);

                    error = ((TIntMd)((TColMd)totalErrors.AllErrorsGrid.GetModelWithAddress("corr-class"))[t]).Value;
                    corrClassError += error;
                    this.NumberPrint((double)error, rightMargin, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_right, formatter);

                    this.NewRow(TRowSpacing.rs_single);

                    for (int u = 1; u <= memoTextSplit.Count - 1; u++)
                    {
                        this.TextPrint(memoTextSplit[u].JustGetText(), firstColumnForText, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left);
                        this.NewRow(TRowSpacing.rs_single);
                    }
                    // The wrapped lines are released per row, so they are not held across the
                    // whole loop.
                    FreeMemoLines(ref memoTextSplit);
                }
                /* Handle the last one */
                if (noteList.Count > 19)
                    this.TextPrint(noteList[19], firstColumnForText, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left);
                // The final group's subtotal is printed after the loop. With an empty grid this
                // still prints a subtotal line of zeros.
                this.NumberPrint((double)(maxDeviation - corrDeviation), startingColumnForDeviationError, CnvFontAlias(TAuditFontAlias.fntCourMedium), TTabAlignment.align_right, formatter);
                this.NumberPrint((double)(classError - corrClassError), startingColumnForClassError, CnvFontAlias(TAuditFontAlias.fntCourMedium), TTabAlignment.align_right, formatter);


                this.NewRow(TRowSpacing.rs_single);
                this.NewRow(TRowSpacing.rs_row, 14);

                //start total bottom alignment
                if (RePaths.Units.RePaths.GetIfPageBreaks())
                {
                    this.NewPage();
                }

                // The totals frame gives its first column 35% of the margin and splits the rest
                // into four equal integer widths. For example, a margin of 160 gives a first
                // column ending at 56, a width of 26, and column ends of 56, 82, 108, 134 and 160.
                squeezeframe.Columns = 5;
                squeezeframe[0].EndPosition = (int)System.Math.Round(rightMargin * 0.35d);
                int columnWidth = (rightMargin - squeezeframe[0].EndPosition) / 4;
                squeezeframe[1].EndPosition = squeezeframe[0].EndPosition + columnWidth;
                squeezeframe[2].EndPosition = squeezeframe[1].EndPosition + columnWidth;
                squeezeframe[3].EndPosition = squeezeframe[2].EndPosition + columnWidth;
                squeezeframe[4].EndPosition = squeezeframe[3].EndPosition + columnWidth;

                // The value columns get left and top borders only, and the last one also a right
                // border, so each totals row adds an open box and the next row's top border closes
                // the one above.
                squeezeframe[1].Borders = TBorderSet.bs_left | TBorderSet.bs_top;
                squeezeframe[2].Borders = TBorderSet.bs_left | TBorderSet.bs_top;
                squeezeframe[3].Borders = TBorderSet.bs_left | TBorderSet.bs_top;
                squeezeframe[4].Borders = TBorderSet.bs_left | TBorderSet.bs_top | TBorderSet.bs_right;

                // Column headers
                squeezeframe2.Columns = 4;
                squeezeframe2[0].EndPosition = squeezeframe[0].EndPosition;

                squeezeframe2[1].EndPosition = squeezeframe[1].EndPosition;
                squeezeframe2[2].EndPosition = squeezeframe[2].EndPosition;

                squeezeframe2[3].Borders = TBorderSet.bs_left;
                squeezeframe2[2].Borders = TBorderSet.bs_left | TBorderSet.bs_right;
                squeezeframe2[1].Borders = TBorderSet.bs_left | TBorderSet.bs_right;
                squeezeframe2[0].Borders = TBorderSet.bs_right;

                // Group titles 0 and 1 are centered on the ends of columns 1 and 3, so each title
                // sits over a pair of value columns.
                this.TextPrint(noteList[0],
                            squeezeframe[1].EndPosition, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_center);

                this.TextPrint(noteList[1],
                            squeezeframe[3].EndPosition, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_center);

                this.NewRow(TRowSpacing.rs_single);

                // The two sub-titles are wrapped to one column's width. Label 2 is centered over
                // columns 1 and 3, and label 3 over columns 2 and 4, using the column middle,
                // which is its start plus half the width.
                TMemoLines headerRows = this.LongTextSplit(noteList[2], 0, columnWidth, CnvFontAlias(TAuditFontAlias.fntCour), false);

                TMemoLines headerRows2 = this.LongTextSplit(noteList[3], 0, columnWidth, CnvFontAlias(TAuditFontAlias.fntCour), false);

                try
                {
                    // The loop runs until the longer of the two wrapped sub-titles is used up; the
                    // shorter one simply stops printing.
                    for (int i = 0; i <= headerRows.Count - 1 || i <= headerRows2.Count - 1; i++)
                    {
                        if (i <= headerRows.Count - 1)
                        {
                            this.TextPrint(headerRows[i].JustGetText(),
                                        (squeezeframe[0].EndPosition + columnWidth / 2), CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_center);
                            this.TextPrint(headerRows[i].JustGetText(),
                                        (squeezeframe[2].EndPosition + columnWidth / 2), CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_center);
                        }

                        if (i <= headerRows2.Count - 1)
                        {
                            this.TextPrint(headerRows2[i].JustGetText(),
                                        (squeezeframe[1].EndPosition + columnWidth / 2), CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_center);
                            this.TextPrint(headerRows2[i].JustGetText(),
                                        (squeezeframe[3].EndPosition + columnWidth / 2), CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_center);
                        }

                        this.NewRow(TRowSpacing.rs_single);
                    }
                }
                finally
                {
                    headerRows.Free();
                    headerRows2.Free();
                }

                // Each totals row puts its label at 0 and four right-aligned sums one unit inside
                // the column ends: this year's deviation and class values, then the same two for
                // previous years.
                this.TextPrint(noteList[4], 0, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left);

                this.NumberPrint(totalErrors.SumConfirmedDevError.Value, (squeezeframe[1].EndPosition - 1),
                                    CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_right, formatter);

                this.NumberPrint(totalErrors.SumConfirmedClassError.Value, (squeezeframe[2].EndPosition - 1),
                                    CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_right, formatter);

                this.NumberPrint(totalErrors.SumConfirmedDevError_PrevYears.Value, (squeezeframe[3].EndPosition - 1),
                                    CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_right, formatter);

                this.NumberPrint(totalErrors.SumConfirmedClassError_PrevYears.Value, (squeezeframe[4].EndPosition - 1),
                                    CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_right, formatter);

                this.NewRow(TRowSpacing.rs_single, squeezeframe);

                this.TextPrint(noteList[5], 0, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left);

                this.NumberPrint(totalErrors.SumCorrectedDevError.Value, (squeezeframe[1].EndPosition - 1),
                                    CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_right, formatter);

                this.NumberPrint(totalErrors.SumCorrectedClassError.Value, (squeezeframe[2].EndPosition - 1),
                                    CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_right, formatter);

                this.NumberPrint(totalErrors.SumCorrectedDevError_PrevYears.Value, (squeezeframe[3].EndPosition - 1),
                                    CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_right, formatter);

                this.NumberPrint(totalErrors.SumCorrectedClassError_PrevYears.Value, (squeezeframe[4].EndPosition - 1),
                                    CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_right, formatter);

                this.NewRow(TRowSpacing.rs_single, squeezeframe);

                this.TextPrint(noteList[6], 0, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left);

                this.NumberPrint(totalErrors.SumValueDifferencesDevError.Value, (squeezeframe[1].EndPosition - 1),
                                    CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_right, formatter);

                this.NumberPrint(totalErrors.SumValueDifferencesClassError.Value, (squeezeframe[2].EndPosition - 1),
                                    CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_right, formatter);

                this.NumberPrint(totalErrors.SumValueDifferencesDevError_PrevYears.Value, (squeezeframe[3].EndPosition - 1),
                                    CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_right, formatter);

                this.NumberPrint(totalErrors.SumValueDifferencesClassError_PrevYears.Value, (squeezeframe[4].EndPosition - 1),
                                    CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_right, formatter);

                this.NewRow(TRowSpacing.rs_single, squeezeframe);

                this.TextPrint(noteList[7], firstColumnForText, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left);

                this.NumberPrint(totalErrors.SumCorrectedValueDifferencesDevError.Value, (squeezeframe[1].EndPosition - 1),
                                    CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_right, formatter);

                this.NumberPrint(totalErrors.SumCorrectedValueDifferencesClassError.Value, (squeezeframe[2].EndPosition - 1),
                                    CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_right, formatter);

                this.NumberPrint(totalErrors.SumCorrectedValueDifferencesDevError_PrevYears.Value, (squeezeframe[3].EndPosition - 1),
                                    CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_right, formatter);

                this.NumberPrint(totalErrors.SumCorrectedValueDifferencesClassError_PrevYears.Value, (squeezeframe[4].EndPosition - 1),
                                    CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_right, formatter);

                this.NewRow(TRowSpacing.rs_single, squeezeframe);

                this.TextPrint(noteList[8], firstColumnForText, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left);

                this.NumberPrint(totalErrors.SumRemainingDevError.Value, (squeezeframe[1].EndPosition - 1),
                                    CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_right, formatter);

                this.NumberPrint(totalErrors.SumRemainingClassError.Value, (squeezeframe[2].EndPosition - 1),
                                    CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_right, formatter);

                this.NumberPrint(totalErrors.SumRemainingDevError_PrevYears.Value, (squeezeframe[3].EndPosition - 1),
                                    CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_right, formatter);

                this.NumberPrint(totalErrors.SumRemainingClassError_PrevYears.Value, (squeezeframe[4].EndPosition - 1),
                                    CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_right, formatter);

                this.NewRow(TRowSpacing.rs_single, squeezeframe);

                // After the five four-value rows, columns 3 and 4 keep only their top border,
                // which closes the previous-year boxes; the 9-unit row that follows carries that
                // closing line.
                squeezeframe[3].Borders = TBorderSet.bs_top; //do not force bottom
                squeezeframe[4].Borders = TBorderSet.bs_top;

                this.NewRow(TRowSpacing.rs_row, 9, squeezeframe);

                this.TextPrint(noteList[20], 0, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left);

                this.NumberPrint(totalErrors.SumEstimatedDevError.Value, (squeezeframe[1].EndPosition - 1),
                                    CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_right, formatter);

                // The estimated deviation error is a single value, so only column 1 keeps side
                // borders on its row and the other value columns get none.
                squeezeframe[3].Borders = TBorderSet.bs_none;
                squeezeframe[4].Borders = TBorderSet.bs_none;
                squeezeframe[2].Borders = TBorderSet.bs_none;
                squeezeframe[1].Borders = TBorderSet.bs_left | TBorderSet.bs_right;

                this.NewRow(TRowSpacing.rs_single, squeezeframe);

                // Columns 1 and 2 get top borders again for the row of values before considering
                // last year, opening a two-value box.
                squeezeframe[3].Borders = TBorderSet.bs_none;
                squeezeframe[4].Borders = TBorderSet.bs_none;
                squeezeframe[2].Borders = TBorderSet.bs_left | TBorderSet.bs_top | TBorderSet.bs_right;
                squeezeframe[1].Borders = TBorderSet.bs_left | TBorderSet.bs_top | TBorderSet.bs_right;

                this.TextPrint(noteList[21], 0, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left);

                this.NumberPrint(totalErrors.SumDevErrorBeforeConsideringLastYear.Value, (squeezeframe[1].EndPosition - 1),
                                    CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_right, formatter);

                this.NumberPrint(totalErrors.SumClassErrorBeforeConsideringLastYear.Value, (squeezeframe[2].EndPosition - 1),
                                    CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_right, formatter);

                this.NewRow(TRowSpacing.rs_single, squeezeframe);

                this.NewRow(TRowSpacing.rs_row, 9, squeezeframe);

                this.TextPrint(noteList[9], 0, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left);

                this.NumberPrint(totalErrors.SumDevErrorsFromPrevYear.Value, (squeezeframe[1].EndPosition - 1),
                                    CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_right, formatter);

                this.NumberPrint(totalErrors.SumClassErrorsFromPrevYear.Value, (squeezeframe[2].EndPosition - 1),
                                    CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_right, formatter);

                // Rows printed with the second frame give the two this-year value columns their
                // own side borders, separate from the totals frame.
                this.NewRow(TRowSpacing.rs_single, squeezeframe2);

                this.NewRow(TRowSpacing.rs_row, 9, squeezeframe);

                this.TextPrint(noteList[10], 0, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left);

                this.NumberPrint(totalErrors.SumDevError.Value, (squeezeframe[1].EndPosition - 1),
                                    CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_right, formatter);

                this.NumberPrint(totalErrors.SumClassError.Value, (squeezeframe[2].EndPosition - 1),
                                    CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_right, formatter);

                this.NewRow(TRowSpacing.rs_single, squeezeframe2);

                this.TextPrint(noteList[11], 0, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left);

                this.NumberPrint(totalErrors.AcceptedDevError.Value, (squeezeframe[1].EndPosition - 1),
                                    CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_right, formatter);

                this.NumberPrint(totalErrors.AcceptedClassError.Value, (squeezeframe[2].EndPosition - 1),
                                    CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_right, formatter);

                this.NewRow(TRowSpacing.rs_single, squeezeframe);

                this.NewRow(TRowSpacing.rs_row, 9, squeezeframe);

                // The margin row adds bottom borders to the two value columns, closing the last
                // box of the totals block.
                squeezeframe2[1].Borders = TBorderSet.bs_left | TBorderSet.bs_bottom;
                squeezeframe2[2].Borders = TBorderSet.bs_left | TBorderSet.bs_right | TBorderSet.bs_bottom;

                this.TextPrint(noteList[12], 0, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left);

                this.NumberPrint(totalErrors.MarginDevError.Value, (squeezeframe[1].EndPosition - 1),
                                    CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_right, formatter);

                this.NumberPrint(totalErrors.MarginClassError.Value, (squeezeframe[2].EndPosition - 1),
                                    CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_right, formatter);

                this.NewRow(TRowSpacing.rs_single, squeezeframe2);

                this.NewRow(TRowSpacing.rs_single, null);
                TModelManager modelManager = MM;
                // The note is read from a fixed address under /root/years[1]/ built from the
                // error-notation summary model's group string and form id. It is printed through
                // PrintMemo only when the model exists, the note text is not empty and label 22 is
                // present.
                TMd noteModel = modelManager.GetModelWithAddress("/root/years[1]/" + TMvErrorNotationSummaryModel.ln.bsp.GroupString() + "/" +
                            TMvErrorNotationSummaryModel.ln.bsp.HardCodedFormId() + "/" + "note");

                if (noteModel != null)
                {
                    TModelManager noteManager = MM;
                    string noteText = ((TStrMd)noteManager.GetModelWithAddress("/root/years[1]/" + TMvErrorNotationSummaryModel.ln.bsp.GroupString() + "/" +
                                TMvErrorNotationSummaryModel.ln.bsp.HardCodedFormId() + "/" + "note")).Value;
                    if (noteList.Count > 22 && (noteText ?? "") != "")
                    {
                        PrintMemo(noteList[22], noteText);
                    }
                }

                // A final 23-unit spacer closes the error summary.
                this.NewRow(TRowSpacing.rs_row, 23);
            }
            finally
            {
                // Free allocated resources.
                formatter.Free();
                // All helpers created before the try block are released here, including the totals
                // object and both frames.
                noteList.Free();
                squeezeframe.Free();
                squeezeframe2.Free();
                totalErrors.Free();
            }
        }
        /// <summary>
        /// Prints every entry that has a header as the header followed by a colon, then each
        /// comment's header and its text wrapped across the full width, using 14-unit rows. Entries
        /// with an empty or null header are skipped along with their comments.
        /// </summary>
        internal void PrintLetterToBoardAndPM()
        {
            TMemoLines leftRows = null;
            int i, j;
            TReportGeneratorComment comment;
            TReportGeneratorData rpData;
            string header;

            for (i = 0; i <= FList.Count - 1; i++)
			{
				rpData = (TReportGeneratorData)FList[i];
				header = rpData.Header;
				if ((header ?? "") != "")
				{
					this.TextPrint(header + ":", 0, CnvFontAlias(TAuditFontAlias.fntCourMedium), TTabAlignment.align_left);
					// A 23-unit spacer separates the entry header from its first comment.
					this.NewRow(TRowSpacing.rs_row, 23);
					for (j = 0; j <= rpData.Comments.Count - 1; j++)
					{
						comment = (TReportGeneratorComment)rpData.Comments[j];
						// The comment text is wrapped from 0 to the right margin, so it uses the
						// full printable width rather than the fixed 160 used in PrintPageData.
						leftRows = this.LongTextSplit(comment.Text,
										0, this.GlueToRightMargin(), CnvFontAlias(TAuditFontAlias.fntCour), false);
						try
						{
							this.TextPrint(comment.Header,
									0, CnvFontAlias(TAuditFontAlias.fntCourMedium), TTabAlignment.align_left);
							this.NewRow(TRowSpacing.rs_row, 14, null);
							for (int j2 = 0; j2 <= leftRows.Count - 1; j2++)
							{
								this.TextPrint(leftRows[j2].JustGetText(),
										0, CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_left);
								this.NewRow(TRowSpacing.rs_row, 14, null);
							}
						}
						finally
						{
							// The wrapped lines are released for each comment, even if printing
							// them throws.
							leftRows.Free();
						}
					}
					// A 14-unit spacer after each entry separates it from the next header.
					this.NewRow(TRowSpacing.rs_row, 14, null);
				}
			}
        }


        #endregion

        #region Group: Printing -> Overrides

        // -- Header ---------------------------------------------------------------

        public override void Header(int aPage)
        {
            // Normal reports use the inherited header. Letter-to-board reports print only a
            // right-aligned page number, built from the pattern "%P (%T)", followed by a blank
            // row.
            if (!FRptSettings.LetterToBoardReport)
                base.Header(aPage);
            else
            {
                this.PageNumberPrint("%P (%T)", this.GlueToRightMargin(),
                        CnvFontAlias(TAuditFontAlias.fntCour), TTabAlignment.align_right, null);

                this.NewRow(TRowSpacing.rs_blank);
            }
        }

        // -- Footer ---------------------------------------------------------------

        public override void Footer(int aPage)
        {
            // Letter-to-board pages get no footer at all; every other report uses the inherited
            // footer.
            if (!FRptSettings.LetterToBoardReport)
                base.Footer(aPage);
        }

        // -- Body ------------------------------------------------------------------

        public override void Body()
        {
            // The base body is printed first, then the letter header, every entry, the optional
            // sections, and last the letter footer. In the country tests the else binds to the
            // inner test, so a storage unit that is neither Norwegian nor Swedish gets no letter
            // header or footer but still gets its entries printed.
            base.Body();

            //LetterToBoardReport
            if (FRptSettings.LetterToBoardReport)
                if (((TAuditStorageUnit)AppStorageUnit).CountrySpecific is TNorCountrySpecific)
                    this.PrintLetterToBoardHeader_Nor();
                else if (((TAuditStorageUnit)AppStorageUnit).CountrySpecific is TSveCountrySpecific)
                    this.PrintLetterToBoardHeader_Sve();

            //Print Report Generator document foundation
            for (int i = 0; i <= FList.Count - 1; i++)
                this.PrintPageData((TReportGeneratorData)FList[i]);

            //SumOfRisksReport
            if (FRptSettings.SumOfRisksReport)
                this.PrintRisks(true);

            //ASMReport
            if (FRptSettings.ASMReport)
                this.PrintASMReport();

            //SRMReport
            if (FRptSettings.SRMReport)
                this.PrintSRMReport();

            //LetterToBoardReport
            if (FRptSettings.LetterToBoardReport)
                if (((TAuditStorageUnit)AppStorageUnit).CountrySpecific is TNorCountrySpecific)
                    this.PrintLetterToBoardFooterNor();
                else if (((TAuditStorageUnit)AppStorageUnit).CountrySpecific is TSveCountrySpecific)
                    this.PrintLetterToBoardFooterSve();
        }

        #endregion

        #endregion

        #region Methods: global concrete

        /// <summary>
        /// The report header from the settings becomes the base printout's title. FList is built
        /// after the base constructor has run and reads the AppStorageUnit property rather than the
        /// parameter.
        /// </summary>
        public TPrintReportGenerator(IDataProvider DataProvider, TBaseAppStorageUnit AppStorageUnit, TReportGeneratorSettings Settings) : base(DataProvider, Settings.ReportHeader, "", AppStorageUnit)
        {
            this.FRptSettings = Settings;
            this.FList = TBuildReport.Build(TBuildReport.acb.ciz, this.AppStorageUnit, Settings);
        }

        /// <summary>
        /// The Disposed_ flag makes repeated calls do nothing. FList is freed before the base is
        /// destroyed, and the flag is set only after both have been released.
        /// </summary>
        public override void Destroy()
        {
            if (!this.Disposed_)
            {
                FList.Free();
                base.Destroy();
                this.Disposed_ = true;
            }
        }

        #endregion

        #region Methods: global static

        // -- Overview ---------------------------------------------------------------

        [TMethod(4u)]
        public static void Print(TPrintReportGenerator.aca Self, TBaseAppStorageUnit AppStorageUnit, TReportGeneratorSettings Settings, TReportBehaviour ReportBehaviour, [System.Runtime.InteropServices.DefaultParameterValue(1)] int NoOfPrintOuts)
        {
            // Builds a generator from the storage unit's data provider and either previews it once
            // or prints it NoOfPrintOuts times, which defaults to 1.
            IDataProvider dataProvider;
            IRendableReportData report;

            dataProvider = ((TAuditStorageUnit)AppStorageUnit).GetDataProvider();
            report = new TPrintReportGenerator(dataProvider, AppStorageUnit, Settings);

            if (report != null)
                if (ReportBehaviour == TReportBehaviour.rb_preview)
                    TReportGeneratorManager.GetInstance().Preview(report);
                else
                {
                    // The same report object is printed once for each copy: with NoOfPrintOuts set
                    // to 3 the loop runs for i = 0, 1 and 2, and with 0 or less nothing is
                    // printed.
                    int lastPrintOut = NoOfPrintOuts - 1;
                    for (int i = 0; i <= lastPrintOut; i++)
                        TReportGeneratorManager.GetInstance().Print(report, null);
                }
        }


        [TMethod(4u)]
        public static bool CreateRtf(TPrintReportGenerator.aca Self, TBaseAppStorageUnit AppStorageUnit, TReportGeneratorSettings Settings, string FileName)
        {
            // Builds a generator and writes all of its pages to FileName, returning true only when
            // an export was performed.
            TPrintReportGenerator fromClass;
            bool result = false;
            IDataProvider dataProvider = ((TAuditStorageUnit)AppStorageUnit).GetDataProvider();
            fromClass = new TPrintReportGenerator(dataProvider, AppStorageUnit, Settings);
            IRendableReportData report = fromClass;
            // The margins, 20 on the left and 15 on the other sides, are set on the generator
            // before InitReport is called and the pages are sent.
            fromClass.DefaultUserLeftMargin = 20;
            fromClass.DefaultUserTopMargin = 15;
            fromClass.DefaultUserRightMargin = 15;
            fromClass.DefaultUserBottomMargin = 15;
            // Export happens only when the list has entries or a section that does not depend on
            // the list is requested; a letter-to-board setting with an empty list produces no file
            // and returns false.
            if ((fromClass.FList != null && fromClass.FList.Count > 0) || (Settings.SumOfRisksReport || Settings.ASMReport || Settings.SRMReport))
            {
                report.InitReport();
                TExportRtf.SendAllPagesToRtfFile(fromClass, FileName);
                result = true;
            }
            report = null;
            return result;
        }

        #endregion

        /// <summary>
        /// Wraps a risk's account-claim reference text in a TAccountClaimConnections for this
        /// generator's storage unit and returns its short comma-separated list; PrintRisks uses it
        /// for the third column.
        /// </summary>
        private static string GetShortValueCommaList([System.Runtime.InteropServices.In] TPrintReportGenerator Self, string MdText)
		{
			AccountClaimConnectionUnit.IAccountClaimConnections cnns = new AccountClaimConnectionUnit.TAccountClaimConnections(Self.AppStorageUnit, MdText);
			return cnns.MakeShortValueCommaList();
		}

        /// <summary>
        /// FreeAndNil clears only the local object variable it receives, so the caller's variable
        /// is set to null separately, allowing later calls on the same variable to see that the
        /// lines are gone.
        /// </summary>
        private static void FreeMemoLines(ref TMemoLines lines)
        {
            object obj = lines;
            SysUtils.FreeAndNil(ref obj);
            lines = null;
        }
    }
}
