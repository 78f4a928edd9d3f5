/*
 * Prints a total-conclusion audit report through the TCyveviaReport base. Its Header override
 * writes the name and ssn fields, a page number and a title with the financial year.
 * PrintErrorSummary and PrintBodyContent each load label lines by fixed index from a text file,
 * read values from the model tree through slash-joined addresses, and place them in column frames
 * whose ends are fractions of GlueToRightMargin(). PrintBodyContent passes a five-column follow-up
 * grid to PrintTable, which wraps each cell and prints the cells side by side. AddCheckListFields,
 * AddFieldText and AddHeader do not print; they build a running text by appending trimmed string
 * values and return the new total. Every path reaches data through FAppStorageUnit, which is set
 * once in the constructor and cast to TAuditStorageUnit in most methods.
 */
namespace PrintTotalAuditPlanUnit
{
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The constructor fixes the data provider and the title. The public print methods write rows
    /// in the order they are called, so the caller decides the order of the sections.
    /// </summary>
    [Borland.Delphi.TUnitName("PrintTotalAuditPlanUnit")]
    public class TTotalAuditPlanNor : AlreVia.TCyveviaReport
    {
        internal TObjectList FList;

        internal MvRoutineDescriptionUnit.TMvRoutineDescriptionModel FFormData;

        /// <summary>
        /// Storage unit passed to the constructor. Every model lookup goes through it, and the
        /// casts to TAuditStorageUnit in the methods fail unless it is that type.
        /// </summary>
        internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;

        /// <summary>
        /// Font code passed as the font argument for body text and numbers. cFontSizeCaption below
        /// is used for headings and column labels.
        /// </summary>
        internal const string cFontSizeNormal = "NM";

        internal const string cFontSizeCaption = "BM";

        internal const string cCrLf = "\r\n";

        internal const char cSpace = ' ';

        /// <summary>
        /// True only when an item with this GUID is found through FAppStorageUnit and reports
        /// itself visible there. A missing item gives false rather than an error.
        /// </summary>
        internal bool CheckTreeItem([In] string Guid)
        {
            var Md = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid(Guid, FAppStorageUnit);
            return Md != null && Md.GetVisible(FAppStorageUnit);
        }

        /// <summary>
        /// Appends a note and a conclusion under one Header, but only when the tree item for
        /// TreeGuid exists and is visible; otherwise TotalTextSoFar comes back unchanged. Each part
        /// counts only if its address resolves to a TStrMd whose trimmed value is not empty.
        /// Example: an empty total, Header "H", note " a " and conclusion "b" give
        /// CRLF+"H"+CRLF+"a", then three spaces and "b", so the header appears only once. With only
        /// the conclusion filled, the result is CRLF+"H"+CRLF+"b".
        /// </summary>
        internal string AddCheckListFields(string Header, string TreeGuid, string NoteAddress,
                                    string ConclusionAddress, string TotalTextSoFar)
        {
            AuditStorageUnit.TAuditStorageUnit auditStorageUnit = (AuditStorageUnit.TAuditStorageUnit)FAppStorageUnit;
            // Unlike CheckTreeItem, the item is searched in the tree model returned by
            // GetTreeModel(false), not in the storage unit itself.
            var treeItemMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid(TreeGuid, auditStorageUnit.GetTreeModel(false));
            bool flag;
            MvModelUnit.TMd md;
            if (treeItemMd != null && treeItemMd.GetVisible(auditStorageUnit))
            {
                // Records whether the note already wrote the header, so the conclusion does not
                // repeat it.
                flag = false;
                if (!string.IsNullOrEmpty(NoteAddress))
                {
                    // An empty address skips the lookup. A model that is missing, is not a TStrMd,
                    // or holds only whitespace adds nothing.
                    md = auditStorageUnit.ModelManager.GetModelWithAddress(NoteAddress);
                    if (md != null && md is MvModelUnit.TStrMd && !string.IsNullOrEmpty(
                        SysUtils.Trim(((MvModelUnit.TStrMd)md).Value)))
                    {
                        // Three spaces separate new text from whatever the total already holds.
                        // Nothing is put in front of an empty total.
                        if (!string.IsNullOrEmpty(TotalTextSoFar))
                            TotalTextSoFar += "   ";
                        TotalTextSoFar += "\r\n" + Header + "\r\n" + SysUtils.Trim(((MvModelUnit.TStrMd)md).Value);
                        flag = true;
                    }
                }
                if (!string.IsNullOrEmpty(ConclusionAddress))
                {
                    md = auditStorageUnit.ModelManager.GetModelWithAddress(ConclusionAddress);
                    if (md != null && md is MvModelUnit.TStrMd && !string.IsNullOrEmpty(
                        SysUtils.Trim(((MvModelUnit.TStrMd)md).Value)))
                    {
                        if (!string.IsNullOrEmpty(TotalTextSoFar))
                            TotalTextSoFar += "   ";
                        // After a note, the conclusion follows on the same line as the note text.
                        // Without a note, the conclusion opens its own header block.
                        if (flag)
                            TotalTextSoFar += SysUtils.Trim(((MvModelUnit.TStrMd)md).Value);
                        else
                            TotalTextSoFar += "\r\n" + Header + "\r\n" + SysUtils.Trim(((MvModelUnit.TStrMd)md).Value);
                    }
                }
            }
            return TotalTextSoFar;
        }

        /// <summary>
        /// Appends PreFieldText, an optional header line and the trimmed value at StrMdAddress. It
        /// returns TotalTextSoFar unchanged when the address yields no TStrMd or only a blank
        /// value. The header line is added only when Header is non-blank after trimming, but it is
        /// appended as given. Example: total "A", PreFieldText CRLF, Header "Note" and value " x "
        /// give "A"+CRLF+"Note"+CRLF+"x"; with Header "  " the result is "A"+CRLF+"x". Unlike
        /// AddCheckListFields, no visibility check is made.
        /// </summary>
        internal string AddFieldText(string Header, string StrMdAddress, string PreFieldText, string TotalTextSoFar)
        {
            MvModelUnit.TMd md;
            AuditStorageUnit.TAuditStorageUnit auditStorageUnit = (AuditStorageUnit.TAuditStorageUnit)FAppStorageUnit;
            md = auditStorageUnit.ModelManager.GetModelWithAddress(StrMdAddress);
            return
                md == null || !(md is MvModelUnit.TStrMd) || string.IsNullOrEmpty(
                    SysUtils.Trim(((MvModelUnit.TStrMd)md).Value)) ? TotalTextSoFar :
                !string.IsNullOrEmpty(SysUtils.Trim(Header)) ?
                    TotalTextSoFar + PreFieldText + Header + "\r\n" + SysUtils.Trim(((MvModelUnit.TStrMd)md).Value) :
                    TotalTextSoFar + PreFieldText + SysUtils.Trim(((MvModelUnit.TStrMd)md).Value);
        }

        /// <summary>
        /// With a non-blank TextBlock, puts Header and TextBlock on their own lines after the
        /// total. If the total is blank or only whitespace, it starts fresh and drops that
        /// whitespace. TextBlock itself is appended untrimmed. With a blank TextBlock the header is
        /// left out and only a line break is put in front, so "X" becomes CRLF+"X", and each
        /// further call with an empty block adds another leading line break.
        /// </summary>
        internal string AddHeader(string Header, string TextBlock, string TotalTextSoFar) =>
            !string.IsNullOrEmpty(SysUtils.Trim(TextBlock)) ?
                !string.IsNullOrEmpty(SysUtils.Trim(TotalTextSoFar))
                    ? TotalTextSoFar + "\r\n" + Header + "\r\n" + TextBlock : Header + "\r\n" + TextBlock :
                "\r\n" + TotalTextSoFar;

        internal void PrintRisks(bool TestIfOwnDoc)
        {
        }

        internal void PrintLetterToBoardAndPM()
        {
        }

        /// <summary>
        /// The argument is cast to TAuditStorageUnit to get the data provider for the base report
        /// before the field is stored, so any other storage type fails here. The second base
        /// argument is the report title.
        /// </summary>
        public TTotalAuditPlanNor(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit) : base(
            ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).GetDataProvider(), "Totalkonklusjon") => FAppStorageUnit = AppStorageUnit;

        /// <summary>
        /// Disposed_ turns a second call into a no-op, so the base Destroy runs at most once. The
        /// flag is set only after the base call returns.
        /// </summary>
        public override void Destroy()
        {
            if (Disposed_)
                return;
            base.Destroy();
            Disposed_ = true;
        }

        /// <summary>
        /// Page header layout: the name field on the left and the page number right-aligned at the
        /// margin on the same row, the ssn field below, one empty row, the financial-year title in
        /// style "H2", then two empty rows before the body content.
        /// </summary>
        public override void Header(int aPage)
        {
            TextFieldPrint(new NaNorteRen.TNaCyveviaAddress("name"), 0d,
                cFontSizeCaption, ReportTypesUnit.TTabAlignment.Left, false, -1.0, null);
            // "%P (%T)" is handed to PageNumberPrint as its format string. It is anchored at
            // GlueToRightMargin() and right-aligned, so it ends at the margin.
            PageNumberPrint("%P (%T)", GlueToRightMargin(), cFontSizeNormal, ReportTypesUnit.TTabAlignment.Right, null);
            // Ends the name row so that the ssn field starts on a new line.
            NewRow();
            TextFieldPrint(new NaNorteRen.TNaCyveviaAddress("ssn"), 0d, cFontSizeCaption,
                ReportTypesUnit.TTabAlignment.Left, false, -1.0, null);
            NewRow();
            NewRow();

            // The title shows the start and end of the financial year passed in the array.
            TextPrint(Borland.Vcl.Units.SysUtils.Format(
                        "Totalkonklusjon for regnskapsåret %s - %s",
                        new object[]
                        {
                            CompDataUnit.TCompData.GetStartFinancialYear(FAppStorageUnit,
                                1),
                            CompDataUnit.TCompData.GetEndFinancialYear(FAppStorageUnit, 1)
                        }), 0, "H2", ReportTypesUnit.TTabAlignment.Left);
            NewRow();
            NewRow();
        }

        public override void Body()
        {
        }

        public override void Footer(int aPage)
        {
            base.Footer(aPage);
        }

        /// <summary>
        /// Prints, in order: a grid of confirmed, corrected, value-difference and remaining sums
        /// for the current and previous years; single totals; accepted and margin figures; an
        /// optional note; then every error row grouped by post, with a subtotal for each post.
        /// Labels come by index from ErrorNotationSummary.txt. Indexes 0 to 12 are read without a
        /// check, while 13 and above are guarded by texts.Count tests.
        /// </summary>
        public void PrintErrorSummary(string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd FormItemMd)
        {
            var texts = new TStringList();
            var frame = new SelvoLia.TCyveviaRowFrame();
            var subFrame = new SelvoLia.TCyveviaRowFrame();
            AuditStorageUnit.TAuditStorageUnit auditStorageUnit = (AuditStorageUnit.TAuditStorageUnit)FAppStorageUnit;
            // Holds all the sums and the AllErrorsGrid. It is built from the audit storage unit
            // and freed in the outer finally.
            var errors = new MvErrorOnPostUnit.TTotalErrorOnPosts(auditStorageUnit, null);
            MvErrorNotationSummaryFrameUnit.TMvErrorNotationSummaryFrame ErrorSummaryFrame =
                new MvErrorNotationSummaryFrameUnit.TMvErrorNotationSummaryFrame(null);
            ErrorSummaryFrame.InitData(errors, errors.ErrorView);
            // Shared number format for every NumberPrint below, built with
            // TShowZero.ShowZeroAsZero.
            var floatFormat = new FormatListUnit.TFormatFloat(CyveviaFormattingUnit.TShowZero.ShowZeroAsZero);
            try
            {
                // Line N of the file is label N, and the layout below depends on that order, so
                // inserting a line shifts every label after it.
                AuditPrint.Units.AuditPrint.FillStringListFromFile(texts, "ErrorNotationSummary.txt");

                // First layout: a label column of 35% of the printable width, then four equal
                // value columns. Example: with GlueToRightMargin() at 160, frame[0] ends at 56 and
                // colWidth is 26, so the value columns end at 82, 108, 134 and 160. Figures are
                // right-aligned at these ends.
                frame.Columns = 5;
                frame[0].EndPosition = (int)global::System.Math.Round(GlueToRightMargin() * 0.35);
                var colWidth = (GlueToRightMargin() - frame[0].EndPosition) / 4;
                frame[1].EndPosition = frame[0].EndPosition + colWidth;
                frame[2].EndPosition = frame[1].EndPosition + colWidth;
                frame[3].EndPosition = frame[2].EndPosition + colWidth;
                frame[4].EndPosition = frame[3].EndPosition + colWidth;
                subFrame.Columns = 4;
                subFrame[0].EndPosition = frame[0].EndPosition;
                subFrame[1].EndPosition = frame[1].EndPosition;
                subFrame[2].EndPosition = frame[2].EndPosition;
                // Labels 0 and 1 are centred on frame[1] and frame[3], the boundary inside each
                // pair of value columns, so each heading spans two columns. With the example
                // widths, 82 is the middle of 56 to 108.
                TextPrint(texts.get_Strings(0), frame[1].EndPosition,
                    cFontSizeCaption, ReportTypesUnit.TTabAlignment.Middle);
                TextPrint(texts.get_Strings(1), frame[3].EndPosition,
                    cFontSizeCaption, ReportTypesUnit.TTabAlignment.Middle);
                NewRow();
                var devLines = new MemoTextSplitUnit.TMemoLines();
                var classLines = new MemoTextSplitUnit.TMemoLines();
                try
                {
                    // Labels 2 and 3 are wrapped to colWidth and repeated under both groups. Label
                    // 2 goes over columns 1 and 3, label 3 over columns 2 and 4, each centred at
                    // its column start plus colWidth/2; for label 2 that is 69 and 121 in the
                    // example.
                    devLines = LongTextSplit(texts.get_Strings(2), 0.0,
                                    colWidth, cFontSizeNormal);
                    classLines = LongTextSplit(texts.get_Strings(3), 0.0,
                                    colWidth, cFontSizeNormal);
                    // Runs while either label still has lines, so the shorter one stops printing
                    // and the longer one continues on new rows.
                    for (int index = 0; index < devLines.Count || index < classLines.Count; ++index)
                    {
                        if (index < devLines.Count)
                        {
                            TextPrint(devLines[index].JustGetText(),
                                frame[0].EndPosition + colWidth / 2,
                                cFontSizeNormal, ReportTypesUnit.TTabAlignment.Middle);
                            TextPrint(devLines[index].JustGetText(),
                                frame[2].EndPosition + colWidth / 2,
                                cFontSizeNormal, ReportTypesUnit.TTabAlignment.Middle);
                        }
                        if (index < classLines.Count)
                        {
                            TextPrint(classLines[index].JustGetText(),
                                frame[1].EndPosition + colWidth / 2,
                                cFontSizeNormal, ReportTypesUnit.TTabAlignment.Middle);
                            TextPrint(classLines[index].JustGetText(),
                                frame[3].EndPosition + colWidth / 2,
                                cFontSizeNormal, ReportTypesUnit.TTabAlignment.Middle);
                        }
                        NewRow();
                    }
                }
                finally
                {
                    // Frees the split lines even if printing throws.
                    devLines.Free();
                    classLines.Free();
                }

                // Each sum row prints its label (labels 4 to 8) at the left and four values
                // right-aligned at frame[1] to frame[4]. The values are dev and class for the
                // current year, then the _PrevYears dev and class.
                TextPrint(texts.get_Strings(4), 0.0, cFontSizeNormal,
                    ReportTypesUnit.TTabAlignment.Left);
                NumberPrint(errors.SumConfirmedDevError.Value,
                    frame[1].EndPosition, cFontSizeNormal,
                    ReportTypesUnit.TTabAlignment.Right, floatFormat);
                NumberPrint(errors.SumConfirmedClassError.Value,
                    frame[2].EndPosition, cFontSizeNormal,
                    ReportTypesUnit.TTabAlignment.Right, floatFormat);
                NumberPrint(errors.SumConfirmedDevError_PrevYears.Value,
                    frame[3].EndPosition, cFontSizeNormal,
                    ReportTypesUnit.TTabAlignment.Right, floatFormat);
                NumberPrint(errors.SumConfirmedClassError_PrevYears.Value,
                    frame[4].EndPosition, cFontSizeNormal,
                    ReportTypesUnit.TTabAlignment.Right, floatFormat);
                NewRow();
                TextPrint(texts.get_Strings(5), 0.0, cFontSizeNormal,
                    ReportTypesUnit.TTabAlignment.Left);
                NumberPrint(errors.SumCorrectedDevError.Value,
                    frame[1].EndPosition, cFontSizeNormal,
                    ReportTypesUnit.TTabAlignment.Right, floatFormat);
                NumberPrint(errors.SumCorrectedClassError.Value,
                    frame[2].EndPosition, cFontSizeNormal,
                    ReportTypesUnit.TTabAlignment.Right, floatFormat);
                NumberPrint(errors.SumCorrectedDevError_PrevYears.Value,
                    frame[3].EndPosition, cFontSizeNormal,
                    ReportTypesUnit.TTabAlignment.Right, floatFormat);
                NumberPrint(errors.SumCorrectedClassError_PrevYears.Value,
                    frame[4].EndPosition, cFontSizeNormal,
                    ReportTypesUnit.TTabAlignment.Right, floatFormat);
                NewRow();
                TextPrint(texts.get_Strings(6), 0.0, cFontSizeNormal,
                    ReportTypesUnit.TTabAlignment.Left);
                NumberPrint(errors.SumValueDifferencesDevError.Value,
                    frame[1].EndPosition, cFontSizeNormal,
                    ReportTypesUnit.TTabAlignment.Right, floatFormat);
                NumberPrint(errors.SumValueDifferencesClassError.Value,
                    frame[2].EndPosition, cFontSizeNormal,
                    ReportTypesUnit.TTabAlignment.Right, floatFormat);
                NumberPrint(errors.SumValueDifferencesDevError_PrevYears.Value,
                    frame[3].EndPosition, cFontSizeNormal,
                    ReportTypesUnit.TTabAlignment.Right, floatFormat);
                NumberPrint(errors.SumValueDifferencesClassError_PrevYears.Value,
                    frame[4].EndPosition, cFontSizeNormal,
                    ReportTypesUnit.TTabAlignment.Right, floatFormat);
                NewRow();
                TextPrint(texts.get_Strings(7), 0.0, cFontSizeNormal,
                    ReportTypesUnit.TTabAlignment.Left);
                NumberPrint(errors.SumCorrectedValueDifferencesDevError.Value,
                    frame[1].EndPosition,
                    cFontSizeNormal, ReportTypesUnit.TTabAlignment.Right, floatFormat);
                NumberPrint(errors.SumCorrectedValueDifferencesClassError.Value,
                    frame[2].EndPosition, cFontSizeNormal,
                    ReportTypesUnit.TTabAlignment.Right, floatFormat);
                NumberPrint(errors.SumCorrectedValueDifferencesDevError_PrevYears.Value,
                    frame[3].EndPosition, cFontSizeNormal,
                    ReportTypesUnit.TTabAlignment.Right, floatFormat);
                NumberPrint(errors.SumCorrectedValueDifferencesClassError_PrevYears.Value,
                    frame[4].EndPosition, cFontSizeNormal,
                    ReportTypesUnit.TTabAlignment.Right, floatFormat);
                NewRow();
                TextPrint(texts.get_Strings(8), 0.0, cFontSizeNormal,
                    ReportTypesUnit.TTabAlignment.Left);
                NumberPrint(errors.SumRemainingDevError.Value,
                    frame[1].EndPosition,
                    cFontSizeNormal, ReportTypesUnit.TTabAlignment.Right, floatFormat);
                NumberPrint(errors.SumRemainingClassError.Value,
                    frame[2].EndPosition, cFontSizeNormal,
                    ReportTypesUnit.TTabAlignment.Right, floatFormat);
                NumberPrint(errors.SumRemainingDevError_PrevYears.Value,
                    frame[3].EndPosition, cFontSizeNormal,
                    ReportTypesUnit.TTabAlignment.Right, floatFormat);
                NumberPrint(errors.SumRemainingClassError_PrevYears.Value,
                    frame[4].EndPosition, cFontSizeNormal,
                    ReportTypesUnit.TTabAlignment.Right, floatFormat);
                NewRow();
                NewRow();
                NewRow();
                // From here on, rows use only frame[1] and frame[2]. Label 9 carries a single
                // value; labels 10 to 12 carry two.
                TextPrint(texts.get_Strings(9), 0.0, cFontSizeNormal,
                    ReportTypesUnit.TTabAlignment.Left);
                NumberPrint(errors.SumDevErrorsFromPrevYear2.Value,
                    frame[1].EndPosition, cFontSizeNormal,
                    ReportTypesUnit.TTabAlignment.Right, floatFormat);
                NewRow();
                NewRow();
                TextPrint(texts.get_Strings(10), 0.0, cFontSizeNormal,
                    ReportTypesUnit.TTabAlignment.Left);
                NumberPrint(errors.SumDevError.Value,
                    frame[1].EndPosition, cFontSizeNormal,
                    ReportTypesUnit.TTabAlignment.Right, floatFormat);
                NumberPrint(errors.SumClassError.Value,
                    frame[2].EndPosition, cFontSizeNormal,
                    ReportTypesUnit.TTabAlignment.Right, floatFormat);
                NewRow();
                TextPrint(texts.get_Strings(11), 0.0, cFontSizeNormal,
                    ReportTypesUnit.TTabAlignment.Left);
                NumberPrint(errors.AcceptedDevError.Value, frame[1].EndPosition,
                    cFontSizeNormal, ReportTypesUnit.TTabAlignment.Right, floatFormat);
                NumberPrint(errors.AcceptedClassError.Value, frame[2].EndPosition,
                    cFontSizeNormal, ReportTypesUnit.TTabAlignment.Right, floatFormat);
                NewRow();
                NewRow();
                TextPrint(texts.get_Strings(12), 0.0, cFontSizeNormal,
                    ReportTypesUnit.TTabAlignment.Left);
                NumberPrint(errors.MarginDevError.Value, frame[1].EndPosition,
                    cFontSizeNormal, ReportTypesUnit.TTabAlignment.Right, floatFormat);
                NumberPrint(errors.MarginClassError.Value, frame[2].EndPosition,
                    cFontSizeNormal, ReportTypesUnit.TTabAlignment.Right, floatFormat);
                NewRow();
                NewRow();
                // The note is read with a direct cast, so BasicAddress + "/note" must resolve to a
                // TStrMd.
                var note =
                    ((MvModelUnit.TStrMd)auditStorageUnit.ModelManager.GetModelWithAddress(
                        BasicAddress + "/" + "note")).Value;

                // The note section needs at least 21 label lines and a non-empty note. Its caption
                // is label 20, and the note text wraps to the right margin.
                if (texts.Count > 20 && !string.IsNullOrEmpty(note))
                {
                    TextPrint(texts.get_Strings(20), 0.0,
                        cFontSizeCaption, ReportTypesUnit.TTabAlignment.Left);
                    LongTextPrint(note, 0.0, GlueToRightMargin(),
                        cFontSizeNormal);
                }
                NewRow();
                // Starts the per-error list on a new page only when RePaths reports that page
                // breaks are switched on.
                if (RePaths.Units.RePaths.GetIfPageBreaks())
                    NewPage();
                // Second layout: a text column of 30%, a 10-unit marker column, then four value
                // columns with adjustments of -3, +6 and -3 that cancel out. Example: with a
                // margin of 100, the ends are 30, 40, 55, 67, 88 and 100, so the last column still
                // ends at the margin.
                frame.Columns = 6;
                frame[0].EndPosition = (int)global::System.Math.Round(GlueToRightMargin() * 0.3);
                frame[1].EndPosition = frame[0].EndPosition + 10;
                colWidth = (GlueToRightMargin() - frame[1].EndPosition) / 4;
                frame[2].EndPosition = frame[1].EndPosition + colWidth;
                frame[3].EndPosition = frame[2].EndPosition + colWidth - 3;
                frame[4].EndPosition = frame[3].EndPosition + colWidth + 6;
                frame[5].EndPosition = frame[4].EndPosition + colWidth - 3;

                // The list caption, label 13, needs at least 14 lines. The empty row after it is
                // printed either way.
                if (texts.Count > 13)
                {
                    TextPrint(texts.get_Strings(13), 0.0,
                        cFontSizeCaption, ReportTypesUnit.TTabAlignment.Left);
                }
                NewRow();

                // The column header row needs at least 18 lines. Label 14 sits just right of the
                // text column over the marker, and label 16 is printed over both frame[3] and
                // frame[5].
                if (texts.Count > 17)
                {
                    TextPrint(texts.get_Strings(14), frame[0].EndPosition + 1,
                        cFontSizeCaption,
                        ReportTypesUnit.TTabAlignment.Left);
                    TextPrint(texts.get_Strings(15), frame[2].EndPosition,
                        cFontSizeCaption,
                        ReportTypesUnit.TTabAlignment.Right);
                    TextPrint(texts.get_Strings(16), frame[3].EndPosition,
                        cFontSizeCaption,
                        ReportTypesUnit.TTabAlignment.Right);
                    TextPrint(texts.get_Strings(17), frame[4].EndPosition,
                        cFontSizeCaption,
                        ReportTypesUnit.TTabAlignment.Right);
                    TextPrint(texts.get_Strings(16), frame[5].EndPosition,
                        cFontSizeCaption,
                        ReportTypesUnit.TTabAlignment.Right);
                    NewRow();
                }
                // currentPost starts empty, so the first row always opens a group. A new group
                // starts whenever the post differs from the previous row's post, so rows must be
                // ordered by post to get one block per post.
                string currentPost = "";
                double sumDeviation = 0;
                double sumClass = 0;
                for (int index = 0; index < errors.AllErrorsGrid.RowCount(); ++index)
                {
                    if (currentPost != ((MvModelUnit.TStrMd)
                            ((MvModelUnit.TColMd)
                                errors.AllErrorsGrid.GetModelWithAddress("post"))[index]).Value)
                    {
                        // Before a new post heading, the previous group's subtotal is printed
                        // (with label 19 if present) and both sums are reset. On the first row
                        // there is no earlier group to close.
                        if (index != 0)
                        {
                            if (texts.Count > 19)
                                TextPrint(texts.get_Strings(19), 0.0, cFontSizeNormal,
                                    ReportTypesUnit.TTabAlignment.Left);
                            NumberPrint(sumDeviation, frame[2].EndPosition, cFontSizeNormal,
                                ReportTypesUnit.TTabAlignment.Right, floatFormat);
                            NumberPrint(sumClass, frame[4].EndPosition, cFontSizeNormal,
                                ReportTypesUnit.TTabAlignment.Right, floatFormat);
                            NewRow();
                            NewRow();
                            sumClass = 0;
                            sumDeviation = 0;
                        }
                        currentPost = ((MvModelUnit.TStrMd)
                            ((MvModelUnit.TColMd)
                                errors.AllErrorsGrid.GetModelWithAddress("post"))[index]).Value;
                        // The group heading shows the post through GetVisualPostAndName, in
                        // caption size.
                        TextPrint(
                            CompDataUnit.TAccountConnections.GetVisualPostAndName(auditStorageUnit, currentPost),
                            0.0, cFontSizeCaption,
                            ReportTypesUnit.TTabAlignment.Left);
                        NewRow();
                    }
                    var errorText = ((MvModelUnit.TStrMd)
                        ((MvModelUnit.TColMd)
                            errors.AllErrorsGrid.GetModelWithAddress("text"))[index])
                        .Value;
                    // frame[0].EndPosition - 1 is passed as an extra bound, one unit left of the
                    // marker column.
                    TextPrint(errorText, 0.0, cFontSizeNormal,
                        ReportTypesUnit.TTabAlignment.Left, frame[0].EndPosition - 1);

                    // An " X" in the marker column marks rows whose value-diff flag is set; other
                    // rows get a single space.
                    if (((MvModelUnit.TBoolMd)
                            ((MvModelUnit.TColMd)
                                errors.AllErrorsGrid.GetModelWithAddress("value-diff"))[
                                index]).Value)
                    {
                        TextPrint(" X", frame[0].EndPosition + 1,
                            cFontSizeNormal, ReportTypesUnit.TTabAlignment.Left);
                    }
                    else
                        TextPrint(" ", frame[0].EndPosition + 1,
                            cFontSizeNormal, ReportTypesUnit.TTabAlignment.Left);
                    // Only the deviation and class amounts feed the group sums; corr-deviation and
                    // corr-class are printed but not summed. Example: rows with deviations 100 and
                    // 250 and class amounts 0 and 40 give a subtotal of 350 at frame[2] and 40 at
                    // frame[4].
                    var amount = ((MvModelUnit.TIntMd)
                        ((MvModelUnit.TColMd)
                            errors.AllErrorsGrid.GetModelWithAddress("deviation"))[index])
                        .Value;
                    sumDeviation = sumDeviation + amount;
                    NumberPrint(amount, frame[2].EndPosition, cFontSizeNormal,
                        ReportTypesUnit.TTabAlignment.Right, floatFormat);
                    amount = ((MvModelUnit.TIntMd)
                        ((MvModelUnit.TColMd)
                            errors.AllErrorsGrid.GetModelWithAddress("corr-deviation"))[
                            index]).Value;
                    NumberPrint(amount, frame[3].EndPosition, cFontSizeNormal,
                        ReportTypesUnit.TTabAlignment.Right, floatFormat);
                    amount = ((MvModelUnit.TIntMd)
                        ((MvModelUnit.TColMd)
                            errors.AllErrorsGrid.GetModelWithAddress("class"))[index])
                        .Value;
                    sumClass = sumClass + amount;
                    NumberPrint(amount, frame[4].EndPosition, cFontSizeNormal,
                        ReportTypesUnit.TTabAlignment.Right, floatFormat);
                    amount = ((MvModelUnit.TIntMd)
                        ((MvModelUnit.TColMd)
                            errors.AllErrorsGrid.GetModelWithAddress("corr-class"))[
                            index]).Value;
                    NumberPrint(amount, frame[5].EndPosition, cFontSizeNormal,
                        ReportTypesUnit.TTabAlignment.Right, floatFormat);
                    NewRow();
                }
                // The last group's subtotal is printed after the loop. With an empty grid this
                // still prints a subtotal row of 0 and 0.
                if (texts.Count > 19)
                    TextPrint(texts.get_Strings(19), 0.0, cFontSizeNormal,
                        ReportTypesUnit.TTabAlignment.Left);
                NumberPrint(sumDeviation, frame[2].EndPosition, cFontSizeNormal,
                    ReportTypesUnit.TTabAlignment.Right, floatFormat);
                NumberPrint(sumClass, frame[4].EndPosition, cFontSizeNormal,
                    ReportTypesUnit.TTabAlignment.Right, floatFormat);
                NewRow();
                NewRow();
                // Label 18 is a closing line printed only when the file has at least 19 lines.
                // Returning here still runs the finally block.
                if (texts.Count <= 18)
                    return;
                TextPrint(texts.get_Strings(18), 0.0, cFontSizeNormal,
                    ReportTypesUnit.TTabAlignment.Left);
                NewRow();
            }
            finally
            {
                // Frees the label list, the frames and the error totals whether or not printing
                // completed.
                texts.Free();
                frame.Free();
                subFrame.Free();
                errors.Free();
            }
        }

        /// <summary>
        /// Prints the follow-up section under BasicAddress. Labels come from FollowUp.txt and the
        /// "followup-endless" grid is printed as a five-column table. After that come an optional
        /// numbered-letter line and the follow-up summation text, with label 0 as its caption.
        /// </summary>
        public void PrintBodyContent(string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd aMvFormItemMd,
            BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            MvModelUnit.TGridMd TempGrid;
            var texts = new TStringList();
            AuditStorageUnit.TAuditStorageUnit auditStorageUnit = (AuditStorageUnit.TAuditStorageUnit)FAppStorageUnit;
            try
            {
                AuditPrint.Units.AuditPrint.FillStringListFromFile(texts, "FollowUp.txt");

                // The grid and its columns are cast directly, so a missing grid or column fails
                // here instead of being skipped.
                TempGrid = (MvModelUnit.TGridMd)
                    auditStorageUnit.ModelManager.GetModelWithAddress(BasicAddress + "/" +
                                                                       "followup-endless");
                var caption = (MvModelUnit.TColMd)TempGrid.GetModelWithAddress("caption");
                var note = (MvModelUnit.TColMd)TempGrid.GetModelWithAddress("col-note");
                var col1Md = (MvModelUnit.TColMd)TempGrid.GetModelWithAddress("col-ref");
                var col2Md = (MvModelUnit.TColMd)TempGrid.GetModelWithAddress("col-status");
                var org = (MvModelUnit.TColMd)TempGrid.GetModelWithAddress("col-clear");
                // The order here sets the printed column order: caption, col-note, col-ref,
                // col-status and col-clear become table columns 1 to 5, headed by labels 1 to 5.
                PrintTable(caption, note, col1Md, col2Md, org, texts, TempGrid.RowCount());

                var mvModelWithAddress =
                    auditStorageUnit.ModelManager.GetModelWithAddress(BasicAddress + "/" +
                                                                          "numbered-letter");
                // The numbered-letter flag is optional, and a missing model skips the line. Label
                // 6 is printed only when the file has at least 7 lines, but the empty row follows
                // either way.
                if (mvModelWithAddress != null && mvModelWithAddress.ValueAsBoolean())
                {
                    if (texts.Count > 6)
                        TextPrint(texts.get_Strings(6), 0.0, cFontSizeNormal,
                            ReportTypesUnit.TTabAlignment.Left);
                    NewRow();
                }
                // Read with a direct cast, so this address must resolve to a TStrMd.
                var val = ((MvModelUnit.TStrMd)auditStorageUnit.ModelManager.GetModelWithAddress(
                                                    BasicAddress + "/" + "followup-summation")).Value;
                // With no labels or no summation text the section ends here; the finally block
                // still frees texts.
                if (texts.Count <= 0 || string.IsNullOrEmpty(val))
                    return;
                TextPrint(texts.get_Strings(0), 0.0, cFontSizeCaption,
                    ReportTypesUnit.TTabAlignment.Left);
                LongTextPrint(val, 0.0, GlueToRightMargin(), cFontSizeNormal);
            }
            finally
            {
                texts.Free();
            }
        }

        public void PrintTable(MvModelUnit.TColMd aCol1Md, MvModelUnit.TColMd aCol2Md,
            MvModelUnit.TColMd aCol3Md, MvModelUnit.TColMd aCol4Md,
            MvModelUnit.TColMd aCol5Md, TStringList StringList, int aNumberOfRows)
        {
            // With no rows nothing is printed, not even the header or the trailing empty row.
            if (aNumberOfRows == 0)
                return;
            var frame = new SelvoLia.TCyveviaRowFrame();
            MemoTextSplitUnit.TMemoLines colLines1 = null;
            MemoTextSplitUnit.TMemoLines colLines2 = null;
            MemoTextSplitUnit.TMemoLines colLines3 = null;
            MemoTextSplitUnit.TMemoLines colLines4 = null;
            MemoTextSplitUnit.TMemoLines colLines5 = null;
            MemoTextSplitUnit.TMemoLines headerLines3 = null;
            MemoTextSplitUnit.TMemoLines headerLines2 = null;
            MemoTextSplitUnit.TMemoLines headerLines1 = null;
            MemoTextSplitUnit.TMemoLines headerLines5 = null;
            MemoTextSplitUnit.TMemoLines headerLines4 = null;
            try
            {
                // The layout is set only when aCol1Md is given. Example: with a margin of 160, the
                // frame ends are 53, 93, 133, 151 and 160. That gives a first column of 33%, two
                // 40-unit columns, an 18-unit column, and the rest up to the margin.
                if (aCol1Md != null)
                {
                    frame.Columns = 5;
                    frame[0].EndPosition =
                        (int)global::System.Math.Round(GlueToRightMargin() * 0.33);
                    frame[1].EndPosition = frame[0].EndPosition + 40;
                    frame[2].EndPosition = frame[1].EndPosition + 40;
                    frame[3].EndPosition = frame[2].EndPosition + 18;
                    frame[4].EndPosition = GlueToRightMargin();
                }
                headerLines1 = new MemoTextSplitUnit.TMemoLines();
                headerLines2 = new MemoTextSplitUnit.TMemoLines();
                headerLines3 = new MemoTextSplitUnit.TMemoLines();
                headerLines4 = new MemoTextSplitUnit.TMemoLines();
                headerLines5 = new MemoTextSplitUnit.TMemoLines();
                colLines1 = new MemoTextSplitUnit.TMemoLines();
                colLines2 = new MemoTextSplitUnit.TMemoLines();
                colLines3 = new MemoTextSplitUnit.TMemoLines();
                colLines4 = new MemoTextSplitUnit.TMemoLines();
                colLines5 = new MemoTextSplitUnit.TMemoLines();
                if (StringList.Count > 5)
                {
                    headerLines1 =
                        LongTextSplit(StringList.get_Strings(1),
                            1.0,
                            frame[0].EndPosition - 1,
                            "NM");
                    headerLines2 = LongTextSplit(StringList.get_Strings(2),
                        frame[0].EndPosition,
                        frame[1].EndPosition - 1, "NM");
                    headerLines3 = LongTextSplit(StringList.get_Strings(3),
                        frame[1].EndPosition + 1,
                        frame[2].EndPosition + 1 - 1, "NM");
                    headerLines4 = LongTextSplit(StringList.get_Strings(4),
                        frame[2].EndPosition + 1,
                        frame[3].EndPosition + 1 - 1, "NM");
                    headerLines5 = LongTextSplit(StringList.get_Strings(5),
                        frame[3].EndPosition + 1,
                        frame[4].EndPosition + 1 - 1, "NM");
                    // The number of header lines follows headerLines2. Header 2 is printed on
                    // every pass; the other headers print only while they still have lines.
                    for (int index = 0; index <= headerLines2.Count - 1; ++index)
                    {
                        if (headerLines1.Count > index)
                            TextPrint(headerLines1[index].JustGetText(), 1.0,
                                cFontSizeCaption,
                                ReportTypesUnit.TTabAlignment.Left);
                        TextPrint(headerLines2[index].JustGetText(),
                            frame[0].EndPosition + 1,
                            cFontSizeCaption, ReportTypesUnit.TTabAlignment.Left);
                        if (headerLines3.Count > index)
                            TextPrint(headerLines3[index].JustGetText(),
                                frame[1].EndPosition + 1,
                                cFontSizeCaption, ReportTypesUnit.TTabAlignment.Left);
                        if (headerLines4.Count > index)
                            TextPrint(headerLines4[index].JustGetText(),
                                frame[2].EndPosition + 1,
                                cFontSizeCaption, ReportTypesUnit.TTabAlignment.Left);
                        if (headerLines5.Count > index)
                            TextPrint(headerLines5[index].JustGetText(),
                                frame[3].EndPosition + 1,
                                cFontSizeCaption, ReportTypesUnit.TTabAlignment.Left);
                        NewRow();
                    }
                }
                // aNumberOfRows must not exceed the row count of any column, since each column is
                // indexed directly and every cell is cast to TStrMd.
                for (int index = 0; index <= aNumberOfRows - 1; ++index)
                {
                    var text1 = ((MvModelUnit.TStrMd)aCol1Md[index]).Value;
                    // Each cell is wrapped between its column start and the next boundary minus
                    // one, the same bounds the header lines used.
                    colLines1 =
                        LongTextSplit(text1, 1.0, frame[0].EndPosition - 1, cFontSizeNormal);
                    var text2 = ((MvModelUnit.TStrMd)aCol2Md[index]).Value;
                    colLines2 =
                        LongTextSplit(text2, frame[0].EndPosition,
                            frame[1].EndPosition - 1,
                            cFontSizeNormal);
                    var text3 = ((MvModelUnit.TStrMd)aCol3Md[index]).Value;
                    colLines3 =
                        LongTextSplit(text3, frame[1].EndPosition + 1,
                            frame[2].EndPosition + 1 - 1,
                            cFontSizeNormal);
                    var text4 = ((MvModelUnit.TStrMd)aCol4Md[index]).Value;
                    colLines4 =
                        LongTextSplit(text4, frame[2].EndPosition + 1,
                            frame[3].EndPosition + 1 - 1,
                            cFontSizeNormal);
                    var text5 = ((MvModelUnit.TStrMd)aCol5Md[index]).Value;
                    colLines5 =
                        LongTextSplit(text5, frame[3].EndPosition + 1,
                            frame[4].EndPosition + 1 - 1,
                            cFontSizeNormal);
                    try
                    {
                        int lineIndex = 0;
                        // Continues while any cell still has lines; cells that run out are left
                        // blank on the later lines.
                        while (lineIndex < colLines1.Count ||
                            lineIndex < colLines2.Count ||
                            (lineIndex < colLines3.Count ||
                                                   lineIndex < colLines4.Count) ||
                            lineIndex < colLines5.Count)
                        {
                            if (lineIndex < colLines1.Count)
                                TextPrint(colLines1[lineIndex].JustGetText(), 1.0,
                                    cFontSizeNormal,
                                    ReportTypesUnit.TTabAlignment.Left);
                            if (lineIndex < colLines2.Count)
                                TextPrint(colLines2[lineIndex].JustGetText(),
                                    frame[0].EndPosition + 1,
                                    cFontSizeNormal, ReportTypesUnit.TTabAlignment.Left);
                            if (lineIndex < colLines3.Count)
                                TextPrint(colLines3[lineIndex].JustGetText(),
                                    frame[1].EndPosition + 1,
                                    cFontSizeNormal, ReportTypesUnit.TTabAlignment.Left);
                            if (lineIndex < colLines4.Count)
                                TextPrint(colLines4[lineIndex].JustGetText(),
                                    frame[2].EndPosition + 1,
                                    cFontSizeNormal, ReportTypesUnit.TTabAlignment.Left);
                            if (lineIndex < colLines5.Count)
                                TextPrint(colLines5[lineIndex].JustGetText(),
                                    frame[3].EndPosition + 1,
                                    cFontSizeNormal, ReportTypesUnit.TTabAlignment.Left);
                            // Each pass ends its line with NewRow, so the next grid row starts
                            // below the tallest cell.
                            ++lineIndex;
                            if (lineIndex >= colLines1.Count &&
                                lineIndex >= colLines2.Count &&
                                (lineIndex >= colLines3.Count &&
                                          lineIndex >= colLines4.Count) &&
                                lineIndex >= colLines5.Count)
                                NewRow();
                            else
                                NewRow();
                        }
                    }
                    finally
                    {
                        // FreeAndNil takes a ref object, and a ref argument must match the
                        // parameter type exactly. So each list is copied into an object local,
                        // freed and set to null there, then cast back so that the typed variable
                        // is null too.
                        object colObject1 = colLines1;
                        SysUtils.FreeAndNil(ref colObject1);
                        colLines1 = colObject1 as MemoTextSplitUnit.TMemoLines;
                        object colObject2 = colLines2;
                        SysUtils.FreeAndNil(ref colObject2);
                        colLines2 = colObject2 as MemoTextSplitUnit.TMemoLines;
                        object colObject3 = colLines3;
                        SysUtils.FreeAndNil(ref colObject3);
                        colLines3 = colObject3 as MemoTextSplitUnit.TMemoLines;
                        object colObject4 = colLines4;
                        SysUtils.FreeAndNil(ref colObject4);
                        colLines4 = colObject4 as MemoTextSplitUnit.TMemoLines;
                        object colObject5 = colLines5;
                        SysUtils.FreeAndNil(ref colObject5);
                        colLines5 = colObject5 as MemoTextSplitUnit.TMemoLines;
                        // The header lists are freed in the first row's finally, after they were
                        // printed above the loop; on later rows these variables are already null.
                        object headerObject3 = headerLines3;
                        SysUtils.FreeAndNil(ref headerObject3);
                        headerLines3 = headerObject3 as MemoTextSplitUnit.TMemoLines;
                        object headerObject2 = headerLines2;
                        SysUtils.FreeAndNil(ref headerObject2);
                        headerLines2 = headerObject2 as MemoTextSplitUnit.TMemoLines;
                        object headerObject1 = headerLines1;
                        SysUtils.FreeAndNil(ref headerObject1);
                        headerLines1 = headerObject1 as MemoTextSplitUnit.TMemoLines;
                        object headerObject5 = headerLines5;
                        SysUtils.FreeAndNil(ref headerObject5);
                        headerLines5 = headerObject5 as MemoTextSplitUnit.TMemoLines;
                        object headerObject4 = headerLines4;
                        SysUtils.FreeAndNil(ref headerObject4);
                        headerLines4 = headerObject4 as MemoTextSplitUnit.TMemoLines;
                    }
                }
            }
            finally
            {
                // Frees the frame after all rows. The trailing NewRow below runs only when no
                // exception escaped.
                frame.Free();
            }
            NewRow();
        }
    }

}
