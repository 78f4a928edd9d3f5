/*
 * Prints the settings section of an audit report: company form, checkbox lines chosen by company
 * type, free-text fields, a signature block and a table of signers. The PrintBodyContent override
 * hands off to the static PrintBodyContentToReport. That method reads each value through
 * GetModelWithAddress at BasicAddress plus a fixed key. A TPrintContext holding the report and
 * base address goes by reference to the mark helpers and GetModelText, so every lookup is relative
 * to the same base. Output is sequential: TextPrint writes at a horizontal position on the current
 * row and NewRow moves down, so reordering calls changes the layout.
 */
using AuditPrint;
using Borland.Delphi;
using Borland.Vcl;
using MvModelUnit;
using MvNavigationTreeUnit;
using ReportTypesUnit;
using AuditReportSveDocumentUnit;
using AuditReportSveFrameUnit;
using AuditPrintUnit = AuditPrint.Units.AuditPrint;

namespace PrintAuditReportSettingsSveUnit
{
	[TUnitName("PrintAuditReportSettingsSveUnit")]
	public partial class TPrintAuditReportSettingsSve : TAuditMvPrintout
	{
		/// <summary>
		/// Holds the two values every helper needs. It is passed by ref, so the helpers read the
		/// caller's struct rather than a copy.
		/// </summary>
		private struct TPrintContext
		{
			public TAuditMvPrintout Report;

			public string BasicAddress;
		}

		/// <summary>
		/// Which lines print depends on the byte ordinal of the company type, tested with half-open
		/// ranges: &gt;= 5 &amp;&amp; &lt; 8 admits ordinals 5, 6 and 7. Blocks share ranges, so
		/// ordinal 1 or 2 gets the profit pair, CEO, one-member, parent-company and cash-flow
		/// lines.
		/// </summary>
		[TMethod(4)]
		internal static void PrintBodyContentToReport(TPrintAuditReportSettingsSve.adt Self, string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report)
		{
			TPrintContext context;
			context.Report = Report;
			context.BasicAddress = BasicAddress;
			// A direct cast, so it throws InvalidCastException if a different model type sits at
			// BasicAddress.
			TMvAuditReportSveModel model = (TMvAuditReportSveModel)Report.MM.GetModelWithAddress(BasicAddress);
			TRbCompanyType rbCompanyType = TAuditReportSveFrame.GetCompanyType(null, model);
			Report.TextPrint("Företagsform:", 0.0, AuditPrintUnit.CnvFontAlias(TAuditFontAlias.faHeading), ReportTypesUnit.TTabAlignment.taLeft);
			Report.NewRow(ReportTypesUnit.TRowSpacing.rsDefault);
			Report.TextPrint(TMvAuditReportSveModel.CompanyTypeToStr(TMvAuditReportSveModel.ld.bsf, rbCompanyType), 0.0, AuditPrintUnit.CnvFontAlias(TAuditFontAlias.faNormal), ReportTypesUnit.TTabAlignment.taLeft);
			Report.NewRow(ReportTypesUnit.TRowSpacing.rsDefault);
			Report.NewRow(ReportTypesUnit.TRowSpacing.rsDefault);
			Report.TextPrint("Justering av innehåll", 0.0, AuditPrintUnit.CnvFontAlias(TAuditFontAlias.faHeading), ReportTypesUnit.TTabAlignment.taLeft);
			Report.NewRow(ReportTypesUnit.TRowSpacing.rsDefault);
			// Each plain/inverted pair reads one boolean, so exactly one of the two boxes gets an
			// X. The first call passes NewRow false so both share a row: true prints X before Jag
			// at 0 and a blank before Vi at 50. A missing or non-boolean value marks the Vi box.
			PrintPlainMark(ref context, "author-singular", 0, "Jag", false);
			PrintInvertedMark(ref context, "author-singular", 50, "Vi", true);
			if ((byte)rbCompanyType >= 5 && (byte)rbCompanyType < 8)
			{
				PrintPlainMark(ref context, "the-board", 0, "Styrelsen", false);
				PrintInvertedMark(ref context, "the-board", 50, "Förvaltaren", true);
			}
			if ((byte)rbCompanyType >= 1 && (byte)rbCompanyType < 3)
			{
				PrintPlainMark(ref context, "made-profit", 0, "Vinsten disp.", false);
				PrintInvertedMark(ref context, "made-profit", 50, "Förlusten beh.", true);
			}
			if (rbCompanyType == TRbCompanyType.ctAB)
			{
				// Each of these ends its own row, unlike the side-by-side pairs above.
				PrintPlainMark(ref context, "proposes-dividend", 0, "Styrelsen föreslår vinstutdelning (ISA)", true);
				PrintPlainMark(ref context, "articles-of-association-contain-dividends", 0, "Bolagsordningen innehåller stadganden om vinstutdelning (ISA)", true);
			}
			Report.NewRow(ReportTypesUnit.TRowSpacing.rsDefault);
			if ((byte)rbCompanyType >= 1 && (byte)rbCompanyType < 3)
			{
				PrintPlainMark(ref context, "CEO", 0, "VD", true);
			}
			// Union of ordinals 1-2 and 5-7.
			if (((byte)rbCompanyType >= 1 && (byte)rbCompanyType < 3) || ((byte)rbCompanyType >= 5 && (byte)rbCompanyType < 8))
			{
				PrintPlainMark(ref context, "one-member", 0, "En ledamot", true);
			}
			PrintPlainMark(ref context, "firm-is-elected-auditor", 0, "Byrån är vald revisor", true);
			if ((byte)rbCompanyType >= 1 && (byte)rbCompanyType < 6)
			{
				PrintPlainMark(ref context, "parent-company", 0, "Moderbolag", true);
			}
			if (rbCompanyType == TRbCompanyType.ctAB)
			{
				PrintPlainMark(ref context, "list-ABL-21-10", 0, "Förteckning enl. ABL 21:10", true);
			}
			// Ordinals 1-5 and 8-10. The two text values print at 6 to line up with the mark
			// labels, which PrintMark places at LeftPos + 6.
			if (((byte)rbCompanyType >= 1 && (byte)rbCompanyType < 6) || ((byte)rbCompanyType >= 8 && (byte)rbCompanyType < 11))
			{
				PrintPlainMark(ref context, "cash-flow-statement-in-annual-report", 0, "Kassaflödesanalys ingår i årsredovisningen (ISA)", true);
				PrintPlainMark(ref context, "annual-report-in-printed-version", 0, "Årsredovisningen ingår i tryckt version på sidorna (ISA)", true);
				Report.TextPrint(GetModelText(ref context, "print-pages"), 6.0, AuditPrintUnit.CnvFontAlias(TAuditFontAlias.faNormal), ReportTypesUnit.TTabAlignment.taLeft);
				Report.NewRow(ReportTypesUnit.TRowSpacing.rsDefault);
				Report.TextPrint(GetModelText(ref context, "date-of-auditors-report-last-year"), 6.0, AuditPrintUnit.CnvFontAlias(TAuditFontAlias.faNormal), ReportTypesUnit.TTabAlignment.taLeft);
				Report.NewRow(ReportTypesUnit.TRowSpacing.rsDefault);
			}
			// The extra NewRow leaves a blank line, since the mark call has already ended its row.
			if (rbCompanyType == TRbCompanyType.ctAB || ((byte)rbCompanyType >= 3 && (byte)rbCompanyType < 5))
			{
				PrintPlainMark(ref context, "annual-report-was-not-revised-last", 0, "Årsredovisningen reviderades inte föregående år (ISA)", true);
				Report.NewRow(ReportTypesUnit.TRowSpacing.rsDefault);
			}
			if ((byte)rbCompanyType >= 8 && (byte)rbCompanyType < 11)
			{
				PrintPlainMark(ref context, "other-committee", 0, "Annan nämnd i det reg. trossamfundet", true);
				Report.TextPrint("Nämnd:", 6.0, AuditPrintUnit.CnvFontAlias(TAuditFontAlias.faNormal), ReportTypesUnit.TTabAlignment.taLeft);
				// The suffix is appended even to empty text, because GetModelText returns ""
				// rather than null.
				Report.TextPrint(GetModelText(ref context, "committee") + "- nämnden/s", 50.0, AuditPrintUnit.CnvFontAlias(TAuditFontAlias.faNormal), ReportTypesUnit.TTabAlignment.taLeft);
				Report.NewRow(ReportTypesUnit.TRowSpacing.rsDefault);
			}
			if ((byte)rbCompanyType >= 5 && (byte)rbCompanyType < 8)
			{
				PrintPlainMark(ref context, "regulations", 0, "Föreskrifter i stiftelseförordnandet", true);
				Report.LongTextPrint(GetModelText(ref context, "regulation-text"), 6.0, Report.GlueToRightMargin(), AuditPrintUnit.CnvFontAlias(TAuditFontAlias.faNormal));
				Report.NewRow(ReportTypesUnit.TRowSpacing.rsDefault);
			}
			Report.NewRow(ReportTypesUnit.TRowSpacing.rsDefault);
			Report.TextPrint("Underskrift", 0.0, AuditPrintUnit.CnvFontAlias(TAuditFontAlias.faHeading), ReportTypesUnit.TTabAlignment.taLeft);
			Report.NewRow(ReportTypesUnit.TRowSpacing.rsDefault);
			Report.TextPrint("Ort:", 0.0, AuditPrintUnit.CnvFontAlias(TAuditFontAlias.faNormal), ReportTypesUnit.TTabAlignment.taLeft);
			Report.TextPrint(GetModelText(ref context, "sign-place"), 50.0, AuditPrintUnit.CnvFontAlias(TAuditFontAlias.faNormal), ReportTypesUnit.TTabAlignment.taLeft);
			Report.NewRow(ReportTypesUnit.TRowSpacing.rsDefault);
			Report.TextPrint("Datum:", 0.0, AuditPrintUnit.CnvFontAlias(TAuditFontAlias.faNormal), ReportTypesUnit.TTabAlignment.taLeft);
			Report.TextPrint(GetModelText(ref context, "sign-date"), 50.0, AuditPrintUnit.CnvFontAlias(TAuditFontAlias.faNormal), ReportTypesUnit.TTabAlignment.taLeft);
			Report.NewRow(ReportTypesUnit.TRowSpacing.rsDefault);
			Report.NewRow(ReportTypesUnit.TRowSpacing.rsDefault);
			Report.TextPrint("För underskrift:", 0.0, AuditPrintUnit.CnvFontAlias(TAuditFontAlias.faHeading), ReportTypesUnit.TTabAlignment.taLeft);
			Report.NewRow(ReportTypesUnit.TRowSpacing.rsDefault);
			Report.TextPrint("Förnamn", 0.0, AuditPrintUnit.CnvFontAlias(TAuditFontAlias.faHeading), ReportTypesUnit.TTabAlignment.taLeft);
			Report.TextPrint("Efternamn", 50.0, AuditPrintUnit.CnvFontAlias(TAuditFontAlias.faHeading), ReportTypesUnit.TTabAlignment.taLeft);
			Report.TextPrint("Revisors titel", 100.0, AuditPrintUnit.CnvFontAlias(TAuditFontAlias.faHeading), ReportTypesUnit.TTabAlignment.taLeft);
			Report.NewRow(ReportTypesUnit.TRowSpacing.rsDefault);
			// Grid columns 0, 1 and 2 print under the headings at 0, 50 and 100. With zero rows
			// only the headings appear, and a cell that is not a TStrMd makes its cast throw.
			TGridMd signers = (TGridMd)Report.MM.GetModelWithAddress(new TAddress(BasicAddress, "signer-list"));
			int rowCount = signers.RowCount();
			for (int row = 0; row < rowCount; row++)
			{
				Report.TextPrint(((TStrMd)signers.GetCell(0, row)).Value, 0.0, AuditPrintUnit.CnvFontAlias(TAuditFontAlias.faNormal), ReportTypesUnit.TTabAlignment.taLeft);
				Report.TextPrint(((TStrMd)signers.GetCell(1, row)).Value, 50.0, AuditPrintUnit.CnvFontAlias(TAuditFontAlias.faNormal), ReportTypesUnit.TTabAlignment.taLeft);
				Report.TextPrint(((TStrMd)signers.GetCell(2, row)).Value, 100.0, AuditPrintUnit.CnvFontAlias(TAuditFontAlias.faNormal), ReportTypesUnit.TTabAlignment.taLeft);
				Report.NewRow(ReportTypesUnit.TRowSpacing.rsDefault);
			}
		}

		public override void PrintBodyContent(string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report)
		{
			PrintBodyContentToReport(TPrintAuditReportSettingsSve.adt.ckq, BasicAddress, MvFormItemMd, Report);
		}

		/// <summary>
		/// Makes the runtime run the unit type's class constructor before this class is first used.
		/// </summary>
		static TPrintAuditReportSettingsSve() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintAuditReportSettingsSveUnit.Units.PrintAuditReportSettingsSveUnit).TypeHandle);

		public TPrintAuditReportSettingsSve(string ReportName, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress)
			: base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
		{
		}

		/// <summary>
		/// Only a TBoolMd whose Value is true counts as set; null or any other model counts as
		/// false. XOR with InvertOn picks the character: plain with true gives X, inverted with
		/// true gives a blank, inverted with false gives X.
		/// </summary>
		private static void PrintMark(ref TPrintContext Context, bool InvertOn, string Addr, int LeftPos, string Text, bool NewRow)
		{
			TMd model = Context.Report.MM.GetModelWithAddress(new TAddress(Context.BasicAddress, Addr));
			bool flag = model is TBoolMd && (model as TBoolMd).Value;
			string Str = (InvertOn ^ flag) ? "X" : " ";
			Context.Report.TextPrint(Str, LeftPos, AuditPrintUnit.CnvFontAlias(TAuditFontAlias.faNormal), ReportTypesUnit.TTabAlignment.taLeft);
			Context.Report.TextPrint(Text, LeftPos + 6, AuditPrintUnit.CnvFontAlias(TAuditFontAlias.faNormal), ReportTypesUnit.TTabAlignment.taLeft);
			if (NewRow)
			{
				Context.Report.NewRow(ReportTypesUnit.TRowSpacing.rsDefault);
			}
		}

		private static void PrintInvertedMark(ref TPrintContext Context, string Addr, int LeftPos, string Text, bool NewRow = true)
		{
			PrintMark(ref Context, true, Addr, LeftPos, Text, NewRow);
		}

		private static void PrintPlainMark(ref TPrintContext Context, string Addr, int LeftPos, string Text, bool NewRow = true)
		{
			PrintMark(ref Context, false, Addr, LeftPos, Text, NewRow);
		}

		/// <summary>
		/// Missing or non-string fields yield an empty string, so they print blank instead of
		/// failing.
		/// </summary>
		private static string GetModelText(ref TPrintContext Context, string Addr)
		{
			TMd model = Context.Report.MM.GetModelWithAddress(new TAddress(Context.BasicAddress, Addr));
			if (model is TStrMd)
			{
				return ((TStrMd)model).Value;
			}
			return "";
		}
	}
}
