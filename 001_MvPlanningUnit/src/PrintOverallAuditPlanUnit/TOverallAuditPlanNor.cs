/*
 * Prints an audit plan report on top of TCyveviaReport. The constructor keeps the storage unit,
 * and Header prints the name and ssn fields, the page number and a heading with the financial year
 * span. The text helpers look up string models by address in the storage unit's model manager and
 * append their trimmed text to a running string. Each helper returns the new total, so calls can
 * be chained. PrintControlGrid reads caption lines from a text file and prints a grid model as a
 * three-column table, wrapping each cell and keeping the first row on the same page as the
 * captions.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using ReportTypesUnit;


using MvUtilsUnit;
using BaseAppStorageUnit;
using MvModelUnit;
using AuditStorageUnit;
using SelvoLia;
using MvNavigationTreeUnit;
using IxreVo;
using MemoTextSplitUnit;
using NaNorteRen;
using VelriVo;
using RendableReportUnit;
using MvRoutineDescriptionUnit;
using AlreVia;
using AuditPrint;
using Borland.Vcl;
using Borland.Vcl.Units;
namespace PrintOverallAuditPlanUnit {
	[TUnitNameAttribute("PrintOverallAuditPlanUnit")]
	public class TOverallAuditPlanNor : TCyveviaReport {
		internal TObjectList FList;
		internal TMvRoutineDescriptionModel FFormData;
		/// <summary>
		/// Storage unit given to the constructor. AddCheckListFields and AddFieldText cast it to
		/// TAuditStorageUnit, so it must be one for them to work.
		/// </summary>
		internal TBaseAppStorageUnit FAppStorageUnit;
		/// <summary>
		/// Font alias for the page number in Header.
		/// </summary>
		internal const String cFontSizeNormal = "NM";
		/// <summary>
		/// Font alias for the name and ssn fields in Header.
		/// </summary>
		internal const String cFontSizeCaption = "BM";
		internal const String cCrLf = "\r\n";
		internal const char cSpace = ' ';
		/// <summary>
		/// Returns true only when the GUID resolves to an item and that item reports itself
		/// visible; an unknown GUID counts as not visible.
		/// </summary>
		internal bool CheckTreeItem(String Guid) {
			TItemMd Md;
			Md = TItemMd.FindItemMdFromGuid(Guid, FAppStorageUnit);
			return ((Md != null) && Md.GetVisible(FAppStorageUnit));
		}
		/// <summary>
		/// Appends a note and a conclusion under one shared header, but only when the tree item
		/// exists and is visible. Empty addresses, non-string models and blank values are skipped.
		/// Example: with TotalTextSoFar "A", note "n" and conclusion "c", the result is "A", three
		/// spaces, CRLF, Header, CRLF, "n", three spaces, "c".
		/// </summary>
		internal String AddCheckListFields(String Header, String TreeGuid, String NoteAddress, String ConclusionAddress, String TotalTextSoFar) {
			TAuditStorageUnit AuditStorageUnit;
			TMd ModelMd;
			TItemMd Md;
			bool MdAdded;
			AuditStorageUnit = (TAuditStorageUnit)FAppStorageUnit;
			MdAdded = false;
			// Unlike CheckTreeItem, the item is searched in the tree model rather than in the
			// storage unit itself.
			Md = TItemMd.FindItemMdFromGuid(TreeGuid, AuditStorageUnit.GetTreeModel(false));
			if ((Md != null) && Md.GetVisible(AuditStorageUnit)){
				if (NoteAddress != ""){
					ModelMd = AuditStorageUnit.ModelManager.GetModelWithAddress(NoteAddress);;
					if ((ModelMd != null) && (ModelMd is TStrMd) && (((TStrMd)(ModelMd)).Value.Trim() != "")){
						if (TotalTextSoFar != "") TotalTextSoFar = TotalTextSoFar + "   ";
						TotalTextSoFar = TotalTextSoFar + cCrLf + Header + cCrLf + ((TStrMd)(ModelMd)).Value.Trim();
						MdAdded = true;
					}
				}
				if (ConclusionAddress != ""){
					ModelMd = AuditStorageUnit.ModelManager.GetModelWithAddress(ConclusionAddress);;
					if ((ModelMd != null) && (ModelMd is TStrMd) && (((TStrMd)(ModelMd)).Value.Trim() != "")){
						if (TotalTextSoFar != "") TotalTextSoFar = TotalTextSoFar  + "   ";
						// The header is written only once, so a conclusion that follows a note is
						// appended without its own header.
						if (MdAdded) TotalTextSoFar = TotalTextSoFar + ((TStrMd)(ModelMd)).Value.Trim();
						else TotalTextSoFar = TotalTextSoFar + cCrLf + Header + cCrLf + ((TStrMd)(ModelMd)).Value.Trim();;
					}
				}
			}
			return(TotalTextSoFar);;
		}
		/// <summary>
		/// Appends PreFieldText, then Header and a line break when Header is not blank, then the
		/// trimmed value. A missing, non-string or blank model returns TotalTextSoFar unchanged, so
		/// PreFieldText is not added either.
		/// </summary>
		internal String AddFieldText(String Header, String StrMdAddress, String PreFieldText, String TotalTextSoFar) {
			TMd ModelMd;
			TAuditStorageUnit AuditStorageUnit;
			AuditStorageUnit = (TAuditStorageUnit)FAppStorageUnit;
			ModelMd = AuditStorageUnit.ModelManager.GetModelWithAddress(StrMdAddress);;
			if ((ModelMd != null) && (ModelMd is TStrMd))
				if (((TStrMd)(ModelMd)).Value.Trim() != "")
					if (Header.Trim() != "")
						return TotalTextSoFar + PreFieldText + Header + cCrLf + ((TStrMd)(ModelMd)).Value.Trim();
					else
						return TotalTextSoFar + PreFieldText + ((TStrMd)(ModelMd)).Value.Trim();
				else
					return TotalTextSoFar;
			else
				return TotalTextSoFar;;
		}
		/// <summary>
		/// Separates the new block from non-blank existing text with a line break. When TextBlock
		/// is blank, a line break is still prefixed to TotalTextSoFar, so repeated empty blocks
		/// stack leading line breaks.
		/// </summary>
		internal String AddHeader(String Header, String TextBlock, String TotalTextSoFar) {
			if (TextBlock.Trim() != "")
				if (TotalTextSoFar.Trim() != "")
					return TotalTextSoFar + cCrLf + Header + cCrLf + TextBlock;
				else
					return Header + cCrLf + TextBlock;
			else
				return cCrLf + TotalTextSoFar;;
		}
		internal void PrintRisks(bool TestIfOwnDoc) {
		}
		/// <summary>
		/// Goes through an object variable so FreeAndNil can clear it, then writes the result back,
		/// leaving the caller's variable null.
		/// </summary>
		private static void FreeLines(ref TMemoLines Lines) {
			object LinesObject = Lines;
			SysUtils.FreeAndNil(ref LinesObject);
			Lines = LinesObject as TMemoLines;
		}
		/// <summary>
		/// Prints nothing unless the caption file loads and the first grid row has a description.
		/// The description, planned and posts cells fill the three columns.
		/// </summary>
		internal void PrintControlGrid(TBaseAppStorageUnit AppStorageUnit, String aHeadline, String aGridAddress) {
			int q,xi;
			TGridMd LGridMd;
			int MajorIndex;
			TStringList strlist1;
			TCyveviaRowFrame RowInfo;
			String Description, UnderTittel, SvarOm;
			TMemoLines DescLines = null;
			TMemoLines UtLines = null;
			TMemoLines SoLines = null;
			strlist1 = new TStringList();
			try {
				if (AuditPrint.Units.AuditPrint.FillStringListFromFile(strlist1, "CompanyDescriptionCommon.txt")) {
					// The group stays open until after the first grid row, or it is closed at once
					// in the else branch, which keeps the headline and captions with the first
					// row.
					NoPgBreakBegin();
					bool Besk = true;
					LGridMd = (TGridMd)((TAuditStorageUnit)(AppStorageUnit)).ModelManager.GetModelWithAddress(aGridAddress);
					RowInfo = new TCyveviaRowFrame();
					Description = TMvUtil.GetGridCellStrValue(LGridMd, "description-edit", 1);
					if (Description != ""){
						TextPrint(aHeadline, 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afSubHeading), TTabAlignment.taLeftJustify);
						NewRow(TRowSpacing.rsNone);
						RowInfo = new TCyveviaRowFrame();
						try {
							LGridMd = (TGridMd)((TAuditStorageUnit)(AppStorageUnit)).ModelManager.GetModelWithAddress(aGridAddress);
							TAuditPrintout.InitRowFrame(TAuditPrintout.fj.bmp, ref RowInfo, 3);
							// Splits the width up to the right margin into three equal columns; a
							// right edge of 180 gives column ends 60, 120 and 180.
							RowInfo[2].EndPosition = GlueToRightMargin();
							RowInfo[0].EndPosition = RowInfo[2].EndPosition / 3;
							RowInfo[1].EndPosition = RowInfo[0].EndPosition * 2;
							// The caption lines are read by fixed index from the text file, so it
							// needs at least 17 lines; with 16 or fewer no captions are printed
							// and the table starts directly.
							if (strlist1.Count > 16){
								TextPrint(strlist1.get_Strings(12), 1.0, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afSubHeading), TTabAlignment.taLeftJustify);
								TextPrint(strlist1.get_Strings(14), RowInfo[0].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afSubHeading), TTabAlignment.taLeftJustify);
								TextPrint(strlist1.get_Strings(15), RowInfo[1].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afSubHeading), TTabAlignment.taLeftJustify);
								NewRow(TRowSpacing.rsNone, RowInfo);
								TextPrint(strlist1.get_Strings(13), 1.0, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afSubHeading), TTabAlignment.taLeftJustify);
								TextPrint(strlist1.get_Strings(16), RowInfo[1].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afSubHeading), TTabAlignment.taLeftJustify);
							}
							NewRow(TRowSpacing.rsNone, RowInfo);
							// Grid rows are addressed from 1 to RowCount inclusive.
							for (q = 1, xi = LGridMd.RowCount(); q <= xi; q++) {
								Description = TMvUtil.GetGridCellStrValue(LGridMd, "description-edit", q);
								// Each cell is wrapped to its own column, so the three cells of
								// one grid row may produce different line counts.
								DescLines = LongTextSplit(Description, 1.0, RowInfo[0].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), false);
								UnderTittel = TMvUtil.GetGridCellStrValue(LGridMd, "planned-edit", q);
								UtLines = LongTextSplit(UnderTittel, RowInfo[0].EndPosition + 1, RowInfo[1].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), false);
								SvarOm = TMvUtil.GetGridCellStrValue(LGridMd, "posts-edit", q);
								SoLines = LongTextSplit(SvarOm, RowInfo[1].EndPosition + 1, RowInfo[2].EndPosition - (-1), AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), false);
								try {
									// Runs until the longest cell is exhausted, and shorter cells
									// print nothing on later lines; cells of 3, 1 and 2 lines give
									// three printed lines.
									for (MajorIndex = 0; MajorIndex < DescLines.Count || MajorIndex < UtLines.Count || MajorIndex < SoLines.Count; MajorIndex++) {
										if (MajorIndex < DescLines.Count) TextPrint(DescLines[MajorIndex].JustGetText(), 1.0, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), TTabAlignment.taLeftJustify);
										if (MajorIndex < UtLines.Count) TextPrint(UtLines[MajorIndex].JustGetText(), RowInfo[0].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), TTabAlignment.taLeftJustify);
										if (MajorIndex < SoLines.Count) TextPrint(SoLines[MajorIndex].JustGetText(), RowInfo[1].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), TTabAlignment.taLeftJustify);
										if (MajorIndex > 0) TAuditPrintout.SecondRowOfCellRowFrame(TAuditPrintout.fj.bmp, ref RowInfo, 3);
										// A new row starts only while some cell still has lines
										// left. The final line is ended by the NewRow after the
										// loop, once the closing frame is chosen.
										if ((MajorIndex < (DescLines.Count - 1)) || (MajorIndex < (UtLines.Count - 1)) || (MajorIndex < (SoLines.Count - 1)))
											NewRow(TRowSpacing.rsNone, RowInfo);;
									}
									// On the last grid row the frame is switched to a closing one.
									// The variant without a top line is used when any cell wrapped
									// onto several lines.
									if (q == LGridMd.RowCount())
										if (DescLines.Count > 1 || UtLines.Count > 1 || SoLines.Count > 1) TAuditPrintout.LastRowNoTopLineRowFrame(TAuditPrintout.fj.bmp, ref RowInfo, 3); else TAuditPrintout.LastRowRowFrame(TAuditPrintout.fj.bmp, ref RowInfo, 3);;
									NewRow(TRowSpacing.rsNone, 14, RowInfo);
									// Resets the frame so the next grid row starts from the
									// first-line layout.
									TAuditPrintout.InitRowFrame(TAuditPrintout.fj.bmp, ref RowInfo, 3);
									// Ends the no-page-break group after the first row only, so
									// later rows may break across pages.
									if (Besk) {
										NoPgBreakEnd();
										Besk = false;
									}
								} finally {
									// The outer finally frees these variables again; that covers
									// an exception raised by LongTextSplit before this inner try
									// is entered.
									FreeLines(ref DescLines);
									FreeLines(ref UtLines);
									FreeLines(ref SoLines);
								}
							}
							NewRow(TRowSpacing.rsNone, 15, null);
						} finally {
							RowInfo.Free();
							FreeLines(ref DescLines);
							FreeLines(ref UtLines);
							FreeLines(ref SoLines);
						}
					}
					else NoPgBreakEnd();
				}
			} finally {
				strlist1.Free();
			}
		}
		/// <summary>
		/// The data provider is fetched through a TAuditStorageUnit cast before the base
		/// constructor runs, so any other storage type fails here.
		/// </summary>
		public TOverallAuditPlanNor(TBaseAppStorageUnit AppStorageUnit) : 
				base(((TAuditStorageUnit)(AppStorageUnit)).GetDataProvider(), "Revisjonsplan") {
			FAppStorageUnit = AppStorageUnit;
		}
		/// <summary>
		/// Disposed_ makes repeated calls run the base destructor only once.
		/// </summary>
		public override void Destroy() {
			if (!Disposed_) {
				base.Destroy();
				Disposed_ = true;
			}
		}
		/// <summary>
		/// On every page: the name field with the page number right-aligned on the same row, the
		/// ssn on the next row, then a blank row, the year heading and two more row breaks.
		/// </summary>
		public override void Header(int aPage) {
			TextFieldPrint(new TNaCyveviaAddress("name"), 0, cFontSizeCaption, TTabAlignment.taLeftJustify, false, -1, null);
			PageNumberPrint("%P (%T)", GlueToRightMargin(), cFontSizeNormal, TTabAlignment.taRightJustify, null);
			NewRow();
			TextFieldPrint(new TNaCyveviaAddress("ssn"), 0, cFontSizeCaption, TTabAlignment.taLeftJustify, false, -1, null);
			NewRow();
			NewRow();
			// The heading names the start and end of the financial year.
			TextPrint(SysUtils.Format("Overordnet revisjonsplan for regnskapsåret %s - %s", new object[] { CompDataUnit.TCompData.GetStartFinancialYear(FAppStorageUnit, 1), CompDataUnit.TCompData.GetEndFinancialYear(FAppStorageUnit, 1) }), 0, "H2", TTabAlignment.taLeftJustify);
			NewRow();
			NewRow();
		}
		public override void Body() {
		}
		public override void Footer(int aPage) {
			base.Footer(aPage);
		}
		/// <summary>
		/// Forces the unit's class constructor to run before this class is first used.
		/// </summary>
		static TOverallAuditPlanNor() {
			RuntimeHelpers.RunClassConstructor(typeof(Units.PrintOverallAuditPlanUnit).TypeHandle);
		}
	}
}
