/*
 * Lays out a printed materiality report for an audit planning form, building on the base
 * printout's TextPrint, NumberPrint and NewRow calls. Header prints the client name and financial
 * year span, and Body prints the overall materiality, working materiality and the MAX, MEDEL and
 * MIN selection limits. Body computes nothing itself: every figure and label comes from the form
 * held in FForm, which the constructor leaves unset and which must be assigned through Form before
 * printing. Footer stamps the print date, time and application version.
 */
namespace ISAKeyOnPlanUnit
{
    using System.ComponentModel;
    using Borland.Delphi;
    using Borland.Vcl.Units;
    using AuditPrint;
    using AuditBasicUnit;
    using BaseAppStorageUnit;
    using CompDataUnit;
    using FormatListUnit;
    using CyveviaFormattingUnit;
    using ReportTypesUnit;
    using static AuditPrint.Units.AuditPrint;
    using static AuditAppUnit.Units.AuditAppUnit;

    /// <summary>
    /// Represents the ISA report class.
    /// </summary>
    internal partial class TISAReport : TAuditNormalPrintout
    {
        /// <summary>
        /// The form is the only source of Body's figures, and a null value makes Body fail with a
        /// NullReferenceException on its first form call.
        /// </summary>
        internal TKeyOnPlanISAForm FForm;

        /// <summary>
        /// Initializes a new instance of the TISAReport class.
        /// </summary>
        public TISAReport(string ReportName, TBaseAppStorageUnit AppStorageUnit, string Ind, string SignStr, string DateStr)
            : base(ReportName, AppStorageUnit, Ind, SignStr, DateStr)
        {
        }

        /// <summary>
        /// Prints the header of the report.
        /// </summary>
        public override void Header(int APage)
        {
            // Builds two rows: labels at columns 0 and 60, then matching values below, with the
            // year span written as start at 60, a dash at 74 and end at 78.
            this.TextPrint("Klient", 0, CnvFontAlias(TFontAlias.RepNormalBold), TTabAlignment.AlignLeft);
            this.TextPrint("Räkenskapsår", 60, CnvFontAlias(TFontAlias.RepNormalBold), TTabAlignment.AlignLeft);
            this.NewRow(TRowSpacing.LineSpace100);
            // Company name and year dates are read from the storage unit passed to the base
            // constructor, not from the form, so Header works even before Form is set.
            this.TextPrint(TCompData.GetFirmName(this.AppStorageUnit), 0, CnvFontAlias(TFontAlias.RepNormalText), TTabAlignment.AlignLeft);
            this.TextPrint(TCompData.GetStartFinancialYearShortFormat(this.AppStorageUnit, 1), 60, CnvFontAlias(TFontAlias.RepNormalText), TTabAlignment.AlignLeft);
            this.TextPrint("-", 74, CnvFontAlias(TFontAlias.RepNormalBold), TTabAlignment.AlignLeft);
            this.TextPrint(TCompData.GetEndFinancialYearShortFormat(this.AppStorageUnit, 1), 78, CnvFontAlias(TFontAlias.RepNormalText), TTabAlignment.AlignLeft);
            this.NewRow(TRowSpacing.LineSpace100);
        }

        /// <summary>
        /// Prints the body of the report.
        /// </summary>
        public override void Body()
        {
            // One formatter is shared by every NumberPrint in Body and is released at the end of
            // the method.
            TFormatFloat FormatCurrencyInt = new TFormatFloat(TShowZero.zeroFormat, TShowThousandOptions.ThousandWithNoSepChar, "", false, TDecimalSeparator.None, 0, 0, TFormatFloat.TNumberFormat.NumberFormatCurrency);
            this.TextPrint("Övergripande väsentlighet", 0, CnvFontAlias(TFontAlias.RepHeadMed), TTabAlignment.AlignLeft);
            this.NewRow(TRowSpacing.LineSpace100);
            this.TextPrint("Vald beräkning", 0, CnvFontAlias(TFontAlias.RepNormalBold), TTabAlignment.AlignLeft);
            this.NewRow(TRowSpacing.LineSpace100);
            // When OwnChoice is true the percentage and "% =" are skipped, yet the amount, text
            // and result on this row still print, leaving columns 131 and 138 blank for that row.
            if (!this.FForm.OwnChoice())
            {
                // Body uses a fixed column grid: left value at 0, description at 17, right-aligned
                // factor at 131, operator text at 138 and the bold result at 160.
                this.NumberPrint(this.FForm.GetChoosenKeyRatioPercentageValue(), 131, CnvFontAlias(TFontAlias.RepNormalText), TTabAlignment.AlignRight, FormatCurrencyInt, null, true);
                this.TextPrint("% =", 138, CnvFontAlias(TFontAlias.RepNormalText), TTabAlignment.AlignRight);
            }
            this.NumberPrint(this.FForm.GetChoosenCurrKeyRatioValue(), 0, CnvFontAlias(TFontAlias.RepNormalText), TTabAlignment.AlignLeft, FormatCurrencyInt, null, true);
            this.TextPrint(this.FForm.GetChoosenKeyRatioTextString(false), 17, CnvFontAlias(TFontAlias.RepNormalText), TTabAlignment.AlignLeft);
            // This value ends the first section and is printed again at column 0 below as the base
            // of the working materiality line, so both rows always show the same figure.
            this.NumberPrint(this.FForm.GetTransferOVValue(), 160, CnvFontAlias(TFontAlias.RepNormalBold), TTabAlignment.AlignRight, FormatCurrencyInt, null, true);
            this.NewRow(TRowSpacing.LineSpace100);
            this.NewRow(TRowSpacing.LineSpace100);
            this.TextPrint("Gräns för väsentlig post / Arbetsväsentlighet", 0, CnvFontAlias(TFontAlias.RepHeadMed), TTabAlignment.AlignLeft);
            this.NewRow(TRowSpacing.LineSpace100);
            this.NumberPrint(this.FForm.GetTransferOVValue(), 0, CnvFontAlias(TFontAlias.RepNormalText), TTabAlignment.AlignLeft, FormatCurrencyInt, null, true);
            this.TextPrint(" (Övergripande väsentlighet) multiplicerat med ", 17, CnvFontAlias(TFontAlias.RepNormalText), TTabAlignment.AlignLeft);
            // Unlike the other figures, this percentage arrives as text in .Value and is converted
            // with StrToFloat before printing.
            this.NumberPrint(SysUtils.StrToFloat(this.FForm.WorkingamountPercent().Value), 131, CnvFontAlias(TFontAlias.RepNormalText), TTabAlignment.AlignRight, FormatCurrencyInt, null, true);
            this.TextPrint("% =", 138, CnvFontAlias(TFontAlias.RepNormalText), TTabAlignment.AlignRight);
            // The product is taken from TransferWorkingAmount rather than multiplied here, so the
            // printed factors and result stay consistent only as far as the form keeps them so.
            this.NumberPrint(this.FForm.TransferWorkingAmount().Value, 160, CnvFontAlias(TFontAlias.RepNormalBold), TTabAlignment.AlignRight, FormatCurrencyInt, null, true);
            this.NewRow(TRowSpacing.LineSpace100);
            this.NewRow(TRowSpacing.LineSpace100);
            this.TextPrint("Urvalsgränser för transaktionsanalys", 0, CnvFontAlias(TFontAlias.RepHeadMed), TTabAlignment.AlignLeft);
            this.NewRow(TRowSpacing.LineSpace100);
            this.TextPrint("Beräkning av MAX", 0, CnvFontAlias(TFontAlias.RepNormalBold), TTabAlignment.AlignLeft);
            this.NewRow(TRowSpacing.LineSpace100);
            this.TextPrint("Arbetsväsentlighet dividerat med", 0, CnvFontAlias(TFontAlias.RepNormalText), TTabAlignment.AlignLeft);
            // The MAX, MEDEL and MIN blocks share one pattern: divisor at 131, "=" at 138 and the
            // form's result in bold at 160.
            this.NumberPrint(this.FForm.MaxDividend().Value, 131, CnvFontAlias(TFontAlias.RepNormalText), TTabAlignment.AlignRight, FormatCurrencyInt, null, true);
            this.TextPrint("=", 138, CnvFontAlias(TFontAlias.RepNormalText), TTabAlignment.AlignRight);
            this.NumberPrint(this.FForm.Max().Value, 160, CnvFontAlias(TFontAlias.RepNormalBold), TTabAlignment.AlignRight, FormatCurrencyInt, null, true);
            this.NewRow(TRowSpacing.LineSpace100);
            this.NewRow(TRowSpacing.LineSpace100);
            this.TextPrint("Beräkning av MEDEL", 0, CnvFontAlias(TFontAlias.RepNormalBold), TTabAlignment.AlignLeft);
            this.NewRow(TRowSpacing.LineSpace100);
            this.TextPrint("Arbetsväsentlighet dividerat med", 0, CnvFontAlias(TFontAlias.RepNormalText), TTabAlignment.AlignLeft);
            this.NumberPrint(this.FForm.MediumDividend().Value, 131, CnvFontAlias(TFontAlias.RepNormalText), TTabAlignment.AlignRight, FormatCurrencyInt, null, true);
            this.TextPrint("=", 138, CnvFontAlias(TFontAlias.RepNormalText), TTabAlignment.AlignRight);
            this.NumberPrint(this.FForm.Medium().Value, 160, CnvFontAlias(TFontAlias.RepNormalBold), TTabAlignment.AlignRight, FormatCurrencyInt, null, true);
            this.NewRow(TRowSpacing.LineSpace100);
            this.NewRow(TRowSpacing.LineSpace100);
            this.TextPrint("Beräkning av MIN", 0, CnvFontAlias(TFontAlias.RepNormalBold), TTabAlignment.AlignLeft);
            this.NewRow(TRowSpacing.LineSpace100);
            this.TextPrint("Arbetsväsentlighet dividerat med", 0, CnvFontAlias(TFontAlias.RepNormalText), TTabAlignment.AlignLeft);
            this.NumberPrint(this.FForm.MinDividend().Value, 131, CnvFontAlias(TFontAlias.RepNormalText), TTabAlignment.AlignRight, FormatCurrencyInt, null, true);
            this.TextPrint("=", 138, CnvFontAlias(TFontAlias.RepNormalText), TTabAlignment.AlignRight);
            this.NumberPrint(this.FForm.Min().Value, 160, CnvFontAlias(TFontAlias.RepNormalBold), TTabAlignment.AlignRight, FormatCurrencyInt, null, true);
            // Four row breaks leave a gap before the closing financial-year note.
            this.NewRow(TRowSpacing.LineSpace100);
            this.NewRow(TRowSpacing.LineSpace100);
            this.NewRow(TRowSpacing.LineSpace100);
            this.NewRow(TRowSpacing.LineSpace100);
            // The form's text is wrapped in parentheses and printed bold at column 0 as the last
            // line of the body.
            this.TextPrint("(" + this.FForm.GetKeyRationFYText() + ")", 0, CnvFontAlias(TFontAlias.RepNormalBold), TTabAlignment.AlignLeft);
            // Free comes after the last NumberPrint, since every number printed above uses this
            // formatter.
            FormatCurrencyInt.Free();
        }

        /// <summary>
        /// Prints the footer of the report.
        /// </summary>
        public override void Footer(int APage)
        {
            // The clock is read on every Footer call, so the timestamp reflects when each footer
            // is printed.
            TDateTime TempDate = SysUtils.Now();
            // The footer combines the date, the time formatted by TAuditBasic.TimeStr, the word
            // Revision and the visual version number into one string.
            string Stitle = "Utskriven: " + SysUtils.DateToStr(TempDate) +
            " " + TAuditBasic.TimeStr(TempDate) +
            " " + "Revision" + " " + AuditApp.Version.Visual;

            this.TextPrint(Stitle, 0, CnvFontAlias(TFontAlias.RepBottom), TTabAlignment.AlignLeft);
        }

        /// <summary>
        /// Gets or sets the form.
        /// </summary>
        [Browsable(false)]
        public TKeyOnPlanISAForm Form
        {
            // Browsable(false) keeps this property out of design-time property browsers; the
            // getter and setter read and write FForm directly.
            get { return this.FForm; }
            set { this.FForm = value; }
        }
    }
}
