/*
 * Prints a company's fundamental-data page into an audit report, reading each value from company
 * data and fundamental-data grid models and pairing it with a label taken by position from a text
 * file. The override PrintBodyContent hands its arguments to the static PrintBodyContentToReport,
 * which prints, in order: identity and contact fields, signatories and parent details, share
 * figures, a shareholder table, an owners table, business data, bookkeeping details, and
 * file-import details. Each group is gated on the label list holding enough lines. Two row frames
 * are configured for one table and then reconfigured for the next. HasCheckedRow decides whether
 * the checkbox list under bookkeeping has any ticked row.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using System.Windows.Forms;
using Borland.Vcl.Units;
using Borland.Vcl;

namespace PrintFundamentalDataUnit
{
	[Borland.Delphi.TUnitNameAttribute("PrintFundamentalDataUnit")]
	public partial class TPrintFundamentalData : AuditPrint.TAuditMvPrintout
	{

		/// <summary>
		/// Builds the whole body top to bottom on the report's current row position. The common
		/// pattern is: fetch a value, skip it when empty (or zero for numbers), print its label at
		/// horizontal position 0 and the value at 85 on the same row, then call NewRow. Labels come
		/// only from LanguageFileAry by index, so changing the order of lines in the label file
		/// changes which caption appears where. The list and the two number formats are released in
		/// the outer finally. The attachment list is printed after that finally, so it is reached
		/// only when the body finishes without an exception.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4)]
		internal static void PrintBodyContentToReport(PrintFundamentalDataUnit.TPrintFundamentalData.MetaClass Self, string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report)
		{
			SelvoLia.TCyveviaRowFrame TableFrame = null;
			int RecNo = 0;
			int _batv = 0;
			int rtmp_btv_iterator_ = 0;
			MvModelUnit.TGridMd GridModel = null;
			// Label list, created up front so the outer finally can always free it. Index N holds
			// line N of the label file.
			Borland.Vcl.TStringList LanguageFileAry = new TStringList();
			int _mshl = 0;
			SelvoLia.TCyveviaRowFrame TempFrame = null;
			MemoTextSplitUnit.TMemoLines MS = null;
			MemoTextSplitUnit.TMemoLines MSfund = null;
			MemoTextSplitUnit.TMemoLines MSName = null;
			MemoTextSplitUnit.TMemoLines MSShares = null;
			MemoTextSplitUnit.TMemoLines MSVotesA = null;
			MemoTextSplitUnit.TMemoLines MSSharesB = null;
			MemoTextSplitUnit.TMemoLines MSVotesB = null;
			MvModelUnit.TColMd Modellabeltext = null;
			MvModelUnit.TColMd ModelDisplaychkbox = null;
			string s = String.Empty;
			string BookkeepingAgency = String.Empty;
			string Consult = String.Empty;
			string Telephone = String.Empty;
			double ShareValue = 0.0;
			double LastShareValue = 0.0;
			// Used for share values. Its constructor arguments match FormatNoOfAB except the two
			// decimal arguments, which are 2 and 2 here and 0 and 0 there. FormatNoOfAB is used
			// for share and vote counts.
			FormatListUnit.TFormatFloat MpeFormatDecShareValue = new FormatListUnit.TFormatFloat(CyveviaFormattingUnit.TShowZero.ShowZero, CyveviaFormattingUnit.TShowThousandOptions.ShowThousand, "", false, CyveviaFormattingUnit.TDecimalSeparator.DotСommaSeparator, 2, 2, FormatListUnit.TFormatFloat.TEditTextType2.AcceptNone);
			FormatListUnit.TFormatFloat FormatNoOfAB = new FormatListUnit.TFormatFloat(CyveviaFormattingUnit.TShowZero.ShowZero, CyveviaFormattingUnit.TShowThousandOptions.ShowThousand, "", false, CyveviaFormattingUnit.TDecimalSeparator.DotСommaSeparator, 0, 0, FormatListUnit.TFormatFloat.TEditTextType2.AcceptNone);

			try
			{
				// Loads the captions. Each Count test below requires the file to reach a given
				// line index before that block runs. Each block is tested separately, so a short
				// file drops the later blocks but still prints the earlier ones.
				AuditPrint.Units.AuditPrint.FillStringListFromFile(LanguageFileAry, "FundamentalData.txt");
				// Count > 15 guarantees indexes 0 through 15, the heading and captions used for
				// identity and contact fields in this block.
				if (LanguageFileAry.Count > 15)
				{
					// Block heading in the header font. NewRow moves below it before the first
					// field row.
					Report.TextPrint(LanguageFileAry.get_Strings(0), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontHeader), ReportTypesUnit.TTabAlignment.Left);
					Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont);
					s = CompDataUnit.TCompData.GetFirmName(Report.AppStorageUnit);
					if (!System.String.IsNullOrEmpty(s))
					{
						Report.TextPrint(LanguageFileAry.get_Strings(1), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						// The firm name may be long, so it is wrapped between position 85 and the
						// right margin instead of being printed as a single TextPrint.
						Report.LongTextPrint(s, 85.0, Report.GlueToRightMargin(), AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TRowSpacing.SpaceByFont, 0);
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont);
					}
					s = CompDataUnit.TCompData.GetCompanyIdNo(Report.AppStorageUnit);
					if (!System.String.IsNullOrEmpty(s))
					{
						Report.TextPrint(LanguageFileAry.get_Strings(2), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.TextPrint(s, 85.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont);
					}
					s = CompDataUnit.TCompData.GetClientNo(Report.AppStorageUnit);
					if (!System.String.IsNullOrEmpty(s))
					{
						Report.TextPrint(LanguageFileAry.get_Strings(3), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.TextPrint(s, 85.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont);
					}
					s = CompDataUnit.TCompData.GetCompanyType(Report.AppStorageUnit);
					if (!System.String.IsNullOrEmpty(s))
					{
						Report.TextPrint(LanguageFileAry.get_Strings(4), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.TextPrint(CompDataUnit.TCompData.GetCompanyType(Report.AppStorageUnit), 85.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont);
					}
					// The financial-year caption appears only if year 1 has text. Then every year
					// from 1 to GetFinancialYearCount is printed on its own row in the value
					// column. With a count of 3, years 1, 2 and 3 are stacked under each other at
					// position 85.
					s = CompDataUnit.TCompData.GetWholeFinancialYear(Report.AppStorageUnit, 1);
					if (!System.String.IsNullOrEmpty(s))
					{
						Report.TextPrint(LanguageFileAry.get_Strings(5), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						// RecNo is set to 1 only to seed the counter _batv. The upper bound is
						// read once into rtmp_btv_iterator_ before looping.
						for (RecNo = 1, rtmp_btv_iterator_ = CompDataUnit.TCompData.GetFinancialYearCount(Report.AppStorageUnit), _batv = RecNo; _batv <= rtmp_btv_iterator_; _batv++)
						{
							Report.TextPrint(CompDataUnit.TCompData.GetWholeFinancialYear(Report.AppStorageUnit, _batv), 85.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
							Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont);
						}
						// The smaller gap of 6 separates groups inside a block. The gap of 23 used
						// at block ends separates blocks.
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByTouchedFont, 6);
					}
					s = CompDataUnit.TCompData.GetContactPerson(Report.AppStorageUnit);
					if (!System.String.IsNullOrEmpty(s))
					{
						Report.TextPrint(LanguageFileAry.get_Strings(6), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.TextPrint(s, 85.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont);
					}
					s = CompDataUnit.TCompData.GetFirmAddress_Street(Report.AppStorageUnit);
					if (!System.String.IsNullOrEmpty(s))
					{
						Report.TextPrint(LanguageFileAry.get_Strings(7), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.TextPrint(s, 85.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont);
					}
					s = CompDataUnit.TCompData.GetFirmAddress_2_Street(Report.AppStorageUnit);
					if (!System.String.IsNullOrEmpty(s))
					{
						// The second street line uses caption index 46, the last index read in
						// this method.
						Report.TextPrint(LanguageFileAry.get_Strings(46), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.TextPrint(s, 85.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont);
					}
					s = CompDataUnit.TCompData.GetFirmAddress_ZipCode(Report.AppStorageUnit);
					if (!System.String.IsNullOrEmpty(s))
					{
						Report.TextPrint(LanguageFileAry.get_Strings(8), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.TextPrint(s, 85.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont);
					}
					s = CompDataUnit.TCompData.GetFirmAddress_Town(Report.AppStorageUnit);
					if (!System.String.IsNullOrEmpty(s))
					{
						Report.TextPrint(LanguageFileAry.get_Strings(9), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.TextPrint(s, 85.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont);
					}
					s = CompDataUnit.TCompData.GetFirmAddress_Country(Report.AppStorageUnit);
					if (!System.String.IsNullOrEmpty(s))
					{
						Report.TextPrint(LanguageFileAry.get_Strings(10), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.TextPrint(s, 85.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont);
						// The gap that closes the address group is emitted only when a country is
						// present. If the country is empty, the email row follows the town row
						// with no extra space.
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByTouchedFont, 6);
					}

					s = CompDataUnit.TCompData.GetEmailAddr(Report.AppStorageUnit);
					if (!System.String.IsNullOrEmpty(s))
					{
						Report.TextPrint(LanguageFileAry.get_Strings(11), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.TextPrint(s, 85.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont);
					}
					s = CompDataUnit.TCompData.GetWebAddr(Report.AppStorageUnit);
					if (!System.String.IsNullOrEmpty(s))
					{
						Report.TextPrint(LanguageFileAry.get_Strings(12), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.TextPrint(s, 85.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont);
						// Likewise, the gap after the web/email group depends only on the web
						// address being non-empty.
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByTouchedFont, 6);
					}

					s = CompDataUnit.TCompData.GetWholeFirmTelephone(Report.AppStorageUnit);
					if (!System.String.IsNullOrEmpty(s))
					{
						Report.TextPrint(LanguageFileAry.get_Strings(13), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.TextPrint(s, 85.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont);
					}
					s = CompDataUnit.TCompData.GetWholeFirmCellphone(Report.AppStorageUnit);
					if (!System.String.IsNullOrEmpty(s))
					{
						Report.TextPrint(LanguageFileAry.get_Strings(14), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.TextPrint(s, 85.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont);
					}
					s = CompDataUnit.TCompData.GetWholeFirmFax(Report.AppStorageUnit);
					if (!System.String.IsNullOrEmpty(s))
					{
						Report.TextPrint(LanguageFileAry.get_Strings(15), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.TextPrint(s, 85.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont);
					}
					// Block separator, printed even when every field above was empty and only the
					// heading appeared.
					Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByTouchedFont, 23);
				}
				// Count > 32 guarantees indexes 0 through 32. Within this block the table captions
				// 37 and 38 are checked again on their own.
				if (LanguageFileAry.Count > 32)
				{
					Report.TextPrint(LanguageFileAry.get_Strings(16), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontHeader), ReportTypesUnit.TTabAlignment.Left);
					Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont);
					s = CompDataUnit.TCompData.GetAuthorizedSignatory1(Report.AppStorageUnit);
					if (!System.String.IsNullOrEmpty(s))
					{
						Report.TextPrint(LanguageFileAry.get_Strings(17), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.TextPrint(s, 85.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont);
					}
					s = CompDataUnit.TCompData.GetAuthorizedSignatory2(Report.AppStorageUnit);
					if (!System.String.IsNullOrEmpty(s))
					{
						// The second signatory has no caption and sits in the value column,
						// directly under the first signatory's value.
						Report.TextPrint(CompDataUnit.TCompData.GetAuthorizedSignatory2(Report.AppStorageUnit), 85.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont);
					}

					// DateToStr turns even a zero date into text, so the empty-string test alone
					// would pass. The additional test against 0.0 keeps an unset registration date
					// from being printed.
					s = SysUtils.DateToStr(CompDataUnit.TCompData.GetParentRegDate(Report.AppStorageUnit));
					if (!System.String.IsNullOrEmpty(s) && CompDataUnit.TCompData.GetParentRegDate(Report.AppStorageUnit) != 0.0)
					{
						Report.TextPrint(LanguageFileAry.get_Strings(18), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.TextPrint(s, 85.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont);
					}

					s = CompDataUnit.TCompData.GetParentDomicile(Report.AppStorageUnit);
					if (!System.String.IsNullOrEmpty(s))
					{
						Report.TextPrint(LanguageFileAry.get_Strings(19), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.TextPrint(s, 85.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont);
					}
					s = CompDataUnit.TCompData.GetParentIdNo(Report.AppStorageUnit);
					if (!System.String.IsNullOrEmpty(s))
					{
						Report.TextPrint(LanguageFileAry.get_Strings(20), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.TextPrint(s, 85.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont);
						// The gap after the parent-company group is tied to the parent ID number
						// being present.
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByTouchedFont, 6);
					}

					// The six share figures are printed in sequence. A figure is skipped when it
					// is zero or equal to the figure printed just before it. LastShareValue
					// changes only when a row is actually printed. Example: participation value
					// 100 and nominal value 100 prints only the first row. A-shares 500 followed
					// by A-votes 500 prints the shares row and omits the votes row.
					ShareValue = CompDataUnit.TCompData.GetShares_SharesParticipationValue(Report.AppStorageUnit);
					if (ShareValue != 0.0)
					{
						Report.TextPrint(LanguageFileAry.get_Strings(21), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.NumberPrint(ShareValue, 85.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left, MpeFormatDecShareValue);
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont);
						LastShareValue = ShareValue;
					}
					ShareValue = CompDataUnit.TCompData.GetShares_NominalValue(Report.AppStorageUnit);
					// This compares only against the most recently printed value, not against
					// every earlier one. The sequence 10, 20, 10 prints all three.
					if (ShareValue != 0.0 && ShareValue != LastShareValue)
					{
						Report.TextPrint(LanguageFileAry.get_Strings(22), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.NumberPrint(ShareValue, 85.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left, MpeFormatDecShareValue);
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont);
						LastShareValue = ShareValue;
					}
					ShareValue = CompDataUnit.TCompData.GetShares_NoOfAShares(Report.AppStorageUnit);
					if (ShareValue != 0.0 && ShareValue != LastShareValue)
					{
						Report.TextPrint(LanguageFileAry.get_Strings(23), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.NumberPrint(ShareValue, 85.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left, FormatNoOfAB);
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont);
						LastShareValue = ShareValue;
					}
					ShareValue = CompDataUnit.TCompData.GetShares_NoOfAVotes(Report.AppStorageUnit);
					if (ShareValue != 0.0 && ShareValue != LastShareValue)
					{
						Report.TextPrint(LanguageFileAry.get_Strings(24), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.NumberPrint(ShareValue, 85.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left, FormatNoOfAB);
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont);
						LastShareValue = ShareValue;
					}
					ShareValue = CompDataUnit.TCompData.GetShares_NoOfBShares(Report.AppStorageUnit);
					if (ShareValue != 0.0 && ShareValue != LastShareValue)
					{
						Report.TextPrint(LanguageFileAry.get_Strings(25), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.NumberPrint(ShareValue, 85.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left, FormatNoOfAB);
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont);
						LastShareValue = ShareValue;
					}
					ShareValue = CompDataUnit.TCompData.GetShares_NoOfBVotes(Report.AppStorageUnit);
					if (ShareValue != 0.0 && ShareValue != LastShareValue)
					{
						Report.TextPrint(LanguageFileAry.get_Strings(26), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.NumberPrint(ShareValue, 85.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left, FormatNoOfAB);
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont);
						// The gap ending the share group is added only when B votes are printed.
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByTouchedFont, 6);
						LastShareValue = ShareValue;
					}

					// Opens a no-page-break bracket around the shareholder table. It is closed
					// after the table, a new bracket is opened for the owners table, and the inner
					// finally's NoPgBreakEnd closes whichever bracket is open when it runs.
					Report.NoPgBreakBegin();

					// Two frames describe the same columns. TableFrame draws a top border on each
					// cell for a new row, and TempFrame draws only the vertical sides for
					// continuation lines of a wrapped header.
					TableFrame = new SelvoLia.TCyveviaRowFrame();
					TempFrame = new SelvoLia.TCyveviaRowFrame();
					// The fundamental model is loaded for the path /root/years[1]/ and the grid at
					// stock-and-shareholders is taken from it. The same loader and path are used
					// again for the owners and establish lists.
					GridModel = MvFundamentalDataUnit.TMvFundamentalDataModel.GetFundamentalModel(MvFundamentalDataUnit.TMvFundamentalDataModel.ga.bng, Report.AppStorageUnit, @"/root/years[1]/").GetModelWithAddress(@"stock-and-shareholders") as MvModelUnit.TGridMd;
					try
					{
						// The sub-heading needs index 37, so it has its own Count test. NewRow
						// still runs without it, leaving an empty row.
						if (LanguageFileAry.Count > 37) Report.TextPrint(LanguageFileAry.get_Strings(37), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontHeaderSmall), ReportTypesUnit.TTabAlignment.Left);
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont);
						// Column ends are laid out from the right margin leftwards. With a margin
						// position of 180, columns 6, 5, 4 and 3 end at 180, 160, 140 and 120,
						// column 2 ends at 100 and column 1 at 75. Column 0 ends at half of 75, so
						// the first two name columns share the space left of the ID column.
						TableFrame.Columns = 7;
						TableFrame[6].EndPosition = Report.GlueToRightMargin();
						TableFrame[5].EndPosition = TableFrame[6].EndPosition - 20;
						TableFrame[4].EndPosition = TableFrame[5].EndPosition - 20;
						TableFrame[3].EndPosition = TableFrame[4].EndPosition - 20;
						TableFrame[2].EndPosition = TableFrame[3].EndPosition - 20;
						TableFrame[1].EndPosition = TableFrame[2].EndPosition - 25;
						TableFrame[0].EndPosition = TableFrame[1].EndPosition / 2;
						// Every header and body cell has left and top borders. Only the last
						// column adds a right border, so adjacent cells share one vertical line.
						TableFrame[0].Borders = FrameTypesUnit.TBorderSet.Left | FrameTypesUnit.TBorderSet.Top;
						TableFrame[1].Borders = FrameTypesUnit.TBorderSet.Left | FrameTypesUnit.TBorderSet.Top;
						TableFrame[2].Borders = FrameTypesUnit.TBorderSet.Left | FrameTypesUnit.TBorderSet.Top;
						TableFrame[3].Borders = FrameTypesUnit.TBorderSet.Left | FrameTypesUnit.TBorderSet.Top;
						TableFrame[4].Borders = FrameTypesUnit.TBorderSet.Left | FrameTypesUnit.TBorderSet.Top;
						TableFrame[5].Borders = FrameTypesUnit.TBorderSet.Left | FrameTypesUnit.TBorderSet.Top;
						TableFrame[6].Borders = FrameTypesUnit.TBorderSet.Left | FrameTypesUnit.TBorderSet.Top | FrameTypesUnit.TBorderSet.Right;
						// TempFrame must copy the column count and every end position, otherwise
						// continuation lines would draw side borders in different places than the
						// header row.
						TempFrame.Columns = TableFrame.Columns;
						TempFrame[0].EndPosition = TableFrame[0].EndPosition;
						TempFrame[1].EndPosition = TableFrame[1].EndPosition;
						TempFrame[2].EndPosition = TableFrame[2].EndPosition;
						TempFrame[3].EndPosition = TableFrame[3].EndPosition;
						TempFrame[4].EndPosition = TableFrame[4].EndPosition;
						TempFrame[5].EndPosition = TableFrame[5].EndPosition;
						TempFrame[6].EndPosition = TableFrame[6].EndPosition;
						TempFrame[0].Borders = FrameTypesUnit.TBorderSet.Left;
						TempFrame[1].Borders = FrameTypesUnit.TBorderSet.Left;
						TempFrame[2].Borders = FrameTypesUnit.TBorderSet.Left;
						TempFrame[3].Borders = FrameTypesUnit.TBorderSet.Left;
						TempFrame[4].Borders = FrameTypesUnit.TBorderSet.Left;
						TempFrame[5].Borders = FrameTypesUnit.TBorderSet.Left;
						TempFrame[6].Borders = FrameTypesUnit.TBorderSet.Left | FrameTypesUnit.TBorderSet.Right;

						// Each header caption is split to fit inside its own column, one unit in
						// from both borders. The first column starts at 1.0 rather than after a
						// previous column. The four count columns reuse the share captions 23 to
						// 26 printed earlier.
						MS = Report.LongTextSplit(LanguageFileAry.get_Strings(27), 1.0, TableFrame[0].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontHeaderSmall), false);
						MSfund = Report.LongTextSplit(LanguageFileAry.get_Strings(28), TableFrame[0].EndPosition + 1, TableFrame[1].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontHeaderSmall), false);
						MSName = Report.LongTextSplit(LanguageFileAry.get_Strings(29), TableFrame[1].EndPosition + 1, TableFrame[2].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontHeaderSmall), false);
						MSShares = Report.LongTextSplit(LanguageFileAry.get_Strings(23), TableFrame[2].EndPosition + 1, TableFrame[3].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontHeaderSmall), false);
						MSVotesA = Report.LongTextSplit(LanguageFileAry.get_Strings(24), TableFrame[3].EndPosition + 1, TableFrame[4].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontHeaderSmall), false);
						MSSharesB = Report.LongTextSplit(LanguageFileAry.get_Strings(25), TableFrame[4].EndPosition + 1, TableFrame[5].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontHeaderSmall), false);
						MSVotesB = Report.LongTextSplit(LanguageFileAry.get_Strings(26), TableFrame[5].EndPosition + 1, TableFrame[6].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontHeaderSmall), false);
						// Prints the headers line by line until the tallest one is exhausted. If
						// the name caption splits into 3 lines and the others into 1, three rows
						// are printed, with shorter captions left blank on rows 1 and 2.
						for (_mshl = 0; MS.Count > _mshl || MSfund.Count > _mshl || MSName.Count > _mshl || MSShares.Count > _mshl || MSVotesA.Count > _mshl || MSSharesB.Count > _mshl || MSVotesB.Count > _mshl; _mshl++)
						{
							if (MS.Count > _mshl) Report.TextPrint(MS[_mshl].JustGetText(), 1.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontHeaderSmall), ReportTypesUnit.TTabAlignment.Left);
							if (MSfund.Count > _mshl) Report.TextPrint(MSfund[_mshl].JustGetText(), TableFrame[0].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontHeaderSmall), ReportTypesUnit.TTabAlignment.Left);
							if (MSName.Count > _mshl) Report.TextPrint(MSName[_mshl].JustGetText(), TableFrame[1].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontHeaderSmall), ReportTypesUnit.TTabAlignment.Left);
							if (MSShares.Count > _mshl) Report.TextPrint(MSShares[_mshl].JustGetText(), TableFrame[2].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontHeaderSmall), ReportTypesUnit.TTabAlignment.Left);
							if (MSVotesA.Count > _mshl) Report.TextPrint(MSVotesA[_mshl].JustGetText(), TableFrame[3].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontHeaderSmall), ReportTypesUnit.TTabAlignment.Left);
							if (MSSharesB.Count > _mshl) Report.TextPrint(MSSharesB[_mshl].JustGetText(), TableFrame[4].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontHeaderSmall), ReportTypesUnit.TTabAlignment.Left);
							if (MSVotesB.Count > _mshl) Report.TextPrint(MSVotesB[_mshl].JustGetText(), TableFrame[5].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontHeaderSmall), ReportTypesUnit.TTabAlignment.Left);
							// Only the first header line gets TableFrame and its top border. Later
							// lines use TempFrame, so a wrapped header reads as one cell.
							if (_mshl == 0) Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont, TableFrame); else Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont, TempFrame);
						}

						// Grid rows are 1-based for GetGridCellStrValue and GetGridCellIntValue.
						// With zero rows the body never runs and only the header is drawn.
						for (RecNo = 1, _batv = GridModel.RowCount(); RecNo <= _batv; RecNo++)
						{
							// The three text columns are left-aligned one unit after the previous
							// column's end. First name goes in column 0, last or company name in
							// column 1, and the ID number in column 2.
							Report.TextPrint(MvUtilsUnit.TMvUtil.GetGridCellStrValue(GridModel, @"firstname", RecNo), 1.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
							Report.TextPrint(MvUtilsUnit.TMvUtil.GetGridCellStrValue(GridModel, @"last_companyname", RecNo), TableFrame[0].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
							Report.TextPrint(MvUtilsUnit.TMvUtil.GetGridCellStrValue(GridModel, @"ssn", RecNo), TableFrame[1].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
							// Counts are right-aligned one unit before their own column's end.
							// A-share amount, A votes, B amount and B votes fill columns 3 to 6.
							Report.NumberPrint(MvUtilsUnit.TMvUtil.GetGridCellIntValue(GridModel, @"a-share-amount", RecNo), TableFrame[3].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Right, FormatNoOfAB);
							Report.NumberPrint(MvUtilsUnit.TMvUtil.GetGridCellIntValue(GridModel, @"a-share-votes", RecNo), TableFrame[4].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Right, FormatNoOfAB);
							Report.NumberPrint(MvUtilsUnit.TMvUtil.GetGridCellIntValue(GridModel, @"b-share-amount", RecNo), TableFrame[5].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Right, FormatNoOfAB);
							Report.NumberPrint(MvUtilsUnit.TMvUtil.GetGridCellIntValue(GridModel, @"b-share-votes", RecNo), TableFrame[6].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Right, FormatNoOfAB);
							// The last data row adds bottom borders to close the table. This
							// changes TableFrame itself, so the owners table below must set its
							// borders again before use.
							if (RecNo == GridModel.RowCount())
							{
								TableFrame[0].Borders = FrameTypesUnit.TBorderSet.Left | FrameTypesUnit.TBorderSet.Top | FrameTypesUnit.TBorderSet.Bottom;
								TableFrame[1].Borders = FrameTypesUnit.TBorderSet.Left | FrameTypesUnit.TBorderSet.Top | FrameTypesUnit.TBorderSet.Bottom;
								TableFrame[2].Borders = FrameTypesUnit.TBorderSet.Left | FrameTypesUnit.TBorderSet.Top | FrameTypesUnit.TBorderSet.Bottom;
								TableFrame[3].Borders = FrameTypesUnit.TBorderSet.Left | FrameTypesUnit.TBorderSet.Top | FrameTypesUnit.TBorderSet.Bottom;
								TableFrame[4].Borders = FrameTypesUnit.TBorderSet.Left | FrameTypesUnit.TBorderSet.Top | FrameTypesUnit.TBorderSet.Bottom;
								TableFrame[5].Borders = FrameTypesUnit.TBorderSet.Left | FrameTypesUnit.TBorderSet.Top | FrameTypesUnit.TBorderSet.Bottom;
								TableFrame[6].Borders = FrameTypesUnit.TBorderSet.Left | FrameTypesUnit.TBorderSet.Top | FrameTypesUnit.TBorderSet.Bottom | FrameTypesUnit.TBorderSet.Right;
							}
							Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont, TableFrame);

						}

						// Ends the first bracket after the shareholder table's trailing gap and
						// starts a new one, so the two tables are bracketed separately.
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByTouchedFont, 6);

						Report.NoPgBreakEnd();
						Report.NoPgBreakBegin();
						// Owners sub-heading, needing index 38. The following NewRow runs either
						// way.
						if (LanguageFileAry.Count > 38) Report.TextPrint(LanguageFileAry.get_Strings(38), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontHeaderSmall), ReportTypesUnit.TTabAlignment.Left);
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont);
						// The frame is reduced to three columns measured from the right margin.
						// With a margin of 180, column 2 ends at 180, column 1 at 125 and column 0
						// at 95. That makes columns 95, 30 and 55 units wide.
						TableFrame.Columns = 3;
						TableFrame[2].EndPosition = Report.GlueToRightMargin();
						TableFrame[1].EndPosition = TableFrame[2].EndPosition - 55;
						TableFrame[0].EndPosition = TableFrame[1].EndPosition - 30;
						// Border reset for the new layout, also clearing the bottom borders set on
						// the last shareholder row.
						TableFrame[0].Borders = FrameTypesUnit.TBorderSet.Left | FrameTypesUnit.TBorderSet.Top;
						TableFrame[1].Borders = FrameTypesUnit.TBorderSet.Left | FrameTypesUnit.TBorderSet.Top;
						TableFrame[2].Borders = FrameTypesUnit.TBorderSet.Left | FrameTypesUnit.TBorderSet.Top | FrameTypesUnit.TBorderSet.Right;
						TempFrame.Columns = TableFrame.Columns;
						TempFrame[0].EndPosition = TableFrame[0].EndPosition;
						TempFrame[1].EndPosition = TableFrame[1].EndPosition;
						TempFrame[2].EndPosition = TableFrame[2].EndPosition;
						TempFrame[0].Borders = FrameTypesUnit.TBorderSet.Left;
						TempFrame[1].Borders = FrameTypesUnit.TBorderSet.Left;
						TempFrame[2].Borders = FrameTypesUnit.TBorderSet.Left | FrameTypesUnit.TBorderSet.Right;

						// The owners headers are printed as single lines without splitting, so the
						// whole header row uses TableFrame.
						Report.TextPrint(LanguageFileAry.get_Strings(39), 1.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontHeaderSmall), ReportTypesUnit.TTabAlignment.Left);
						Report.TextPrint(LanguageFileAry.get_Strings(40), TableFrame[0].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontHeaderSmall), ReportTypesUnit.TTabAlignment.Left);
						Report.TextPrint(LanguageFileAry.get_Strings(41), TableFrame[1].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontHeaderSmall), ReportTypesUnit.TTabAlignment.Left);
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont, TableFrame);

						// Owners are listed with 1-based row numbers: name, ID number and function
						// in columns 0, 1 and 2.
						GridModel = MvFundamentalDataUnit.TMvFundamentalDataModel.GetFundamentalModel(MvFundamentalDataUnit.TMvFundamentalDataModel.ga.bng, Report.AppStorageUnit, @"/root/years[1]/").GetModelWithAddress(@"owners") as MvModelUnit.TGridMd;
						for (RecNo = 1, _batv = GridModel.RowCount(); RecNo <= _batv; RecNo++)
						{
							Report.TextPrint(MvUtilsUnit.TMvUtil.GetGridCellStrValue(GridModel, @"name", RecNo), 1.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
							Report.TextPrint(MvUtilsUnit.TMvUtil.GetGridCellStrValue(GridModel, @"ssn", RecNo), TableFrame[0].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
							Report.TextPrint(MvUtilsUnit.TMvUtil.GetGridCellStrValue(GridModel, @"function", RecNo), TableFrame[1].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);

							// As in the shareholder table, the last row closes the table with
							// bottom borders.
							if (RecNo == GridModel.RowCount())
							{
								TableFrame[0].Borders = FrameTypesUnit.TBorderSet.Left | FrameTypesUnit.TBorderSet.Top | FrameTypesUnit.TBorderSet.Bottom;
								TableFrame[1].Borders = FrameTypesUnit.TBorderSet.Left | FrameTypesUnit.TBorderSet.Top | FrameTypesUnit.TBorderSet.Bottom;
								TableFrame[2].Borders = FrameTypesUnit.TBorderSet.Left | FrameTypesUnit.TBorderSet.Top | FrameTypesUnit.TBorderSet.Bottom | FrameTypesUnit.TBorderSet.Right;
							}
							Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont, TableFrame);
						}
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByTouchedFont, 23);

					}
					finally
					{
						// Runs whether or not the tables printed fully. It releases the split
						// header lines and both frames, and ends the page-break bracket that is
						// still open.
						MS.Free();
						MSfund.Free();
						MSName.Free();
						MSShares.Free();
						MSVotesA.Free();
						MSSharesB.Free();
						MSVotesB.Free();
						TableFrame.Free();
						TempFrame.Free();

						Report.NoPgBreakEnd();
					}

					// The business fields follow the tables inside the same Count > 32 block,
					// using the usual caption-and-value pattern.
					s = CompDataUnit.TCompData.GetBusinessData_SalesInterval(Report.AppStorageUnit);
					if (!System.String.IsNullOrEmpty(s))
					{
						Report.TextPrint(LanguageFileAry.get_Strings(30), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.TextPrint(s, 85.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont);
					}
					s = CompDataUnit.TCompData.GetBusinessData_EmployeeInterval(Report.AppStorageUnit);
					if (!System.String.IsNullOrEmpty(s))
					{
						Report.TextPrint(LanguageFileAry.get_Strings(31), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.TextPrint(s, 85.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont);
					}
					s = CompDataUnit.TCompData.GetBusinessCode(Report.AppStorageUnit);
					if (!System.String.IsNullOrEmpty(s))
					{
						Report.TextPrint(LanguageFileAry.get_Strings(32), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						// The business code is wrapped between 85 and the right margin. The
						// block-ending gap comes right after it with no separate NewRow.
						Report.LongTextPrint(CompDataUnit.TCompData.GetBusinessCode(Report.AppStorageUnit), 85.0, Report.GlueToRightMargin(), AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TRowSpacing.SpaceByFont, 0);
					}
					Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByTouchedFont, 23);
				}
				// Count > 36 guarantees indexes 33 through 36, used by the bookkeeping block.
				if (LanguageFileAry.Count > 36)
				{
					// The three values are read from the form's own model at BasicAddress plus a
					// slash and a fixed name. A BasicAddress of X gives X/consult-edit. These are
					// direct casts, so a model of another type raises an exception instead of
					// yielding null.
					BookkeepingAgency = ((MvModelUnit.TStrMd)Report.MM.GetModelWithAddress(BasicAddress + @"/" + @"bookkeeping-agency-edit")).Value;
					Consult = ((MvModelUnit.TStrMd)Report.MM.GetModelWithAddress(BasicAddress + @"/" + @"consult-edit")).Value;
					Telephone = ((MvModelUnit.TStrMd)Report.MM.GetModelWithAddress(BasicAddress + @"/" + @"Telephone-edit")).Value;
					// Fetched with as, so a model that is not a grid gives null. Both uses below
					// test for null before touching it.
					GridModel = MvFundamentalDataUnit.TMvFundamentalDataModel.GetFundamentalModel(MvFundamentalDataUnit.TMvFundamentalDataModel.ga.bng, Report.AppStorageUnit, @"/root/years[1]/").GetModelWithAddress(@"establishlist-endless") as MvModelUnit.TGridMd;
					// The && groups tighter than the || operators, so the grid term means "grid
					// exists and has a checked row". The heading is printed if that term is true
					// or any of the three strings has text.
					if (!System.String.IsNullOrEmpty(BookkeepingAgency) || !System.String.IsNullOrEmpty(Consult) || !System.String.IsNullOrEmpty(Telephone) || GridModel != null && HasCheckedRow(GridModel))
					{
						Report.TextPrint(LanguageFileAry.get_Strings(33), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontHeader), ReportTypesUnit.TTabAlignment.Left);
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont);
						if (!System.String.IsNullOrEmpty(BookkeepingAgency))
						{
							Report.TextPrint(LanguageFileAry.get_Strings(33), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
							Report.TextPrint(BookkeepingAgency, 85.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
							Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont);
						}
						if (!System.String.IsNullOrEmpty(Consult))
						{
							Report.TextPrint(LanguageFileAry.get_Strings(34), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
							Report.TextPrint(Consult, 85.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
							Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont);
						}
						if (!System.String.IsNullOrEmpty(Telephone))
						{
							Report.TextPrint(LanguageFileAry.get_Strings(35), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
							Report.TextPrint(Telephone, 85.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
							Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont);
							// The gap after the telephone row is tied to the telephone being
							// present.
							Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByTouchedFont, 6);
						}
						if (GridModel != null && HasCheckedRow(GridModel))
						{
							Report.TextPrint(LanguageFileAry.get_Strings(36), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
							// The checkbox list is printed from two columns of the grid. Every row
							// whose chkbox cell is true prints its labeltext cell in the value
							// column, under one caption.
							Modellabeltext = (MvModelUnit.TColMd)GridModel.GetModelWithAddress(@"labeltext");
							ModelDisplaychkbox = (MvModelUnit.TColMd)GridModel.GetModelWithAddress(@"chkbox");
							// These column models are indexed from 0 to RowCount - 1, unlike the
							// 1-based row numbers used with GetGridCellStrValue above.
							for (RecNo = 0, _batv = GridModel.RowCount() - 1; RecNo <= _batv; RecNo++)
								if (((MvModelUnit.TBoolMd)ModelDisplaychkbox[RecNo]).Value)
								{
									Report.TextPrint(((MvModelUnit.TStrMd)Modellabeltext[RecNo]).Value, 85.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
									Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont);
								}

						}
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByTouchedFont, 23);
					}
				}
				// The import section (labels 42 to 45) appears only when an import file name is stored. The
				// date and application name below are shown only as part of that section.
				if (LanguageFileAry.Count > 45 && !System.String.IsNullOrEmpty(CompDataUnit.TCompData.GetFileImport_FileName(Report.AppStorageUnit)))
				{
					Report.TextPrint(LanguageFileAry.get_Strings(42), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontHeader), ReportTypesUnit.TTabAlignment.Left);
					Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont);
					// Unlike the registration date, no zero test is applied here, so the row is
					// printed whenever DateToStr returns text.
					s = SysUtils.DateToStr(CompDataUnit.TCompData.GetFileImport_DateOfFileImport(Report.AppStorageUnit));
					if (!System.String.IsNullOrEmpty(s))
					{
						Report.TextPrint(LanguageFileAry.get_Strings(43), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.TextPrint(s, 85.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont);
					}
					s = CompDataUnit.TCompData.GetFileImport_ApplicationName(Report.AppStorageUnit);
					if (!System.String.IsNullOrEmpty(s))
					{
						Report.TextPrint(LanguageFileAry.get_Strings(44), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.TextPrint(s, 85.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont);
					}
					s = CompDataUnit.TCompData.GetFileImport_FileName(Report.AppStorageUnit);
					if (!System.String.IsNullOrEmpty(s))
					{
						Report.TextPrint(LanguageFileAry.get_Strings(45), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.TextPrint(s, 85.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.FontDefault), ReportTypesUnit.TTabAlignment.Left);
						Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByFont);
					}
					Report.NewRow(ReportTypesUnit.TRowSpacing.SpaceByTouchedFont, 23);
				}
			}
			finally
			{
				// Releases the label list and both number formats even when printing throws. This
				// is why they were created before the try.
				LanguageFileAry.Free();
				MpeFormatDecShareValue.Free();
				FormatNoOfAB.Free();
			}
			// Runs only after the body has completed. Attachments therefore follow every printed
			// block.
			Report.PrintAttachmentList(MvFormItemMd);

		}


		/// <summary>
		/// Entry point called on an instance. It forwards its arguments unchanged to the static
		/// PrintBodyContentToReport, together with this class's MetaClass instance.
		/// </summary>
		public override void PrintBodyContent(string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report)
		{
			PrintBodyContentToReport(MetaClass.Instance, BasicAddress, MvFormItemMd, Report);
		}

		/// <summary>
		/// Passes all arguments straight to the base printout. The report's storage and model
		/// objects used while printing come from that base.
		/// </summary>
		public TPrintFundamentalData(String ReportName, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, string FormAddress)
			: base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
		{

		}

		/// <summary>
		/// Returns true if any row of the grid's chkbox column is true. It scans rows from 0 upward
		/// and stops at the first true value, returning the last value read. For values false,
		/// true, false it stops at row 1 and returns true. An empty grid never enters the loop and
		/// returns the initial false.
		/// </summary>
		private static bool HasCheckedRow(MvModelUnit.TGridMd GridModel)
		{
			// showed0 is the value being searched for. When the loop breaks, temp equals it.
			bool showed0 = true;
			int _mshl = 0;
			bool temp = false;
			int _shr = 0;

			MvModelUnit.TColMd Modeldisplaychkbox = (MvModelUnit.TColMd)GridModel.GetModelWithAddress(@"chkbox");
			for (temp = false, _shr = 0, _mshl = GridModel.RowCount() - 1; _shr <= _mshl; _shr++)
			{
				temp = ((MvModelUnit.TBoolMd)Modeldisplaychkbox[_shr]).Value;
				if (temp == showed0) break;
			}
			return temp;
		}
	}
}
