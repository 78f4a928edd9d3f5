/*
 * Builds a report of pages gathered from the navigation tree and sends it to print, preview or
 * RTF. MakeOwnReportList takes the tree model from the storage unit and hands it to TraverseTree,
 * which fills a TOwnReportData with TOwnReportPage items. TOwnReport, a TAuditPrintout subclass,
 * renders that data: Header draws the client, year and sign block with the caption, and Body walks
 * each page's audit steps, risk notes and notes. PrintOwnReport previews or prints the report,
 * CreateRtf exports it to a file, and GenerateOwnReportAsWp turns that file into a new document;
 * each of these entry points frees the report data in a finally block.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using MvNavigationTreeUnit;
using VelriVo;
using ReportTypesUnit;
using CyveviaSystemUtils;
using AuditStorageUnit;
using BaseAppStorageUnit;
using AccountClaimConnectionUnit;
using CompDataUnit;
using AuditPrint;
using CyveviaSystemTypes;
using CyveviaFormattingUnit;
using AuditWpRoutinesUnit;
using CYVEVIAMessagesUnit;
using ReportGeneratorManagerUnit;
using ExportAsRtfUnit;
using ReTypes;

namespace PrintOwnReportUnit
{
	/// <summary>
	/// An ordered list of report pages held in a TObjectList. Dispose frees the list once, guarded
	/// by Disposed_.
	/// </summary>
	[TUnitNameAttribute("PrintOwnReportUnit")]
	public class TOwnReportData: System.IDisposable
	{
		public TOwnReportData()
		{
			FPages = new TObjectList();
		}

		public virtual void Dispose()
		{
			if ( ! Disposed_ )
			{
				FPages.Free();
				Disposed_ = true;
			}
		}

		internal TObjectList FPages;
		internal TOwnReportPage GetPage(int I)
		{
			return FPages[I] as TOwnReportPage;
		}

		internal int GetPageCount()
		{
			return FPages.Count;
		}

		/// <summary>
		/// Appends the new page and returns it so the caller can fill it in; the list keeps the
		/// reference.
		/// </summary>
		public TOwnReportPage AddPage(String Caption, TItemMd TreeMd)
		{
			TOwnReportPage Result;
			Result = new TOwnReportPage(Caption, TreeMd);
			FPages.Add(Result);
			return Result;
		}

		/// <summary>
		/// Checks only the last page. With three pages, the page at index 2 is deleted if it has no
		/// data, leaving two pages; empty pages earlier in the list stay. An empty list is left
		/// unchanged.
		/// </summary>
		public void RemoveLastPageIfNoData()
		{
			if ( (PageCount > 0) && ! this[PageCount - 1].HasData() )
				FPages.Delete(PageCount - 1);
		}

		[System.Runtime.CompilerServices.IndexerName("Pages")]
		[System.ComponentModel.Browsable( false )]
		public TOwnReportPage this[int I]
		{
			get
			{
				return GetPage(I);
			}
		}

		[System.ComponentModel.Browsable( false )]
		public int PageCount
		{
			get
			{
				return GetPageCount();
			}
		}

		/// <summary>
		/// AppStorageUnit must be a TAuditStorageUnit. Otherwise the as-cast yields null and the
		/// GetTreeModel call throws. The out parameter always receives a fresh, empty
		/// TOwnReportData, which TraverseTree then fills.
		/// </summary>
		public static void MakeOwnReportList(TBaseAppStorageUnit AppStorageUnit, TOwnReportOptions ReportOptions, out TOwnReportData ReportData)
		{
			ReportData = new TOwnReportData();
			TItemMd TreeMd;
			TreeMd = (AppStorageUnit as TAuditStorageUnit).GetTreeModel(true);
			PrintOwnReportUnit.Units.PrintOwnReportUnit.TraverseTree(TreeMd, AppStorageUnit, ReportOptions, ReportData);
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		protected internal bool Disposed_;
	}

	[TUnitNameAttribute("PrintOwnReportUnit")]
	public class TOwnReport: AuditPrint.TAuditPrintout
	{
		/// <summary>
		/// The base constructor gets the storage unit's data provider, the caption, an empty string
		/// and the storage unit itself. The three fields stored here are read later by Header and
		/// Body.
		/// </summary>
		public TOwnReport(TBaseAppStorageUnit AppStorageUnit, String ReportCaption, String ReportIndex, TOwnReportData ReportData)
		: base((AppStorageUnit as TAuditStorageUnit).GetDataProvider(), ReportCaption, "", AppStorageUnit)
		{
			FReportCaption = ReportCaption;
			FReportIndex = ReportIndex;
			FReportData = ReportData;
		}

		internal String FReportCaption;
		internal String FReportIndex;
		internal TOwnReportData FReportData;
		/// <summary>
		/// The header sits on columns at 0, 60, 110, 130 and 148, with the page number
		/// right-aligned at 168. It prints a label row, a value row, and then another label and
		/// value row, followed by the report caption in Heading1 between medium gaps.
		/// </summary>
		public override void Header(int aPage)
		{
			TextPrint("Klient", 0, AuditPrint.Units.AuditPrint.CnvFontAlias(TFontAlias.fnHeading3), TTabAlignment.taLeftTab);
			TextPrint("Räkenskapsår", 60.0, AuditPrint.Units.AuditPrint.CnvFontAlias(TFontAlias.fnHeading3), TTabAlignment.taLeftTab);
			TextPrint("Utfört av", 110, AuditPrint.Units.AuditPrint.CnvFontAlias(TFontAlias.fnHeading3), TTabAlignment.taLeftTab);
			PageNumberPrint("%P (%T)", 168, AuditPrint.Units.AuditPrint.CnvFontAlias(TFontAlias.fnHeading3), TTabAlignment.taRightTab, null);
			NewRow(ReportTypesUnit.TRowSpacing.rsNone);
			TextPrint(TCompData.GetFirmName(AppStorageUnit), 0, AuditPrint.Units.AuditPrint.CnvFontAlias(TFontAlias.fnNormal), TTabAlignment.taLeftTab);
			TextPrint(TCompData.GetStartFinancialYearShortFormat(AppStorageUnit, 1), 60.0, AuditPrint.Units.AuditPrint.CnvFontAlias(TFontAlias.fnNormal), TTabAlignment.taLeftTab);
			// The financial year is printed as its start at 60, a dash at 74 and its end at 78.
			TextPrint("-", 74, AuditPrint.Units.AuditPrint.CnvFontAlias(TFontAlias.fnHeading3), TTabAlignment.taLeftTab);
			TextPrint(TCompData.GetEndFinancialYearShortFormat(AppStorageUnit, 1), 78.0, AuditPrint.Units.AuditPrint.CnvFontAlias(TFontAlias.fnNormal), TTabAlignment.taLeftTab);
			TextPrint("Sign", 110, AuditPrint.Units.AuditPrint.CnvFontAlias(TFontAlias.fnHeading3), TTabAlignment.taLeftTab);
			TextPrint("Datum", 130, AuditPrint.Units.AuditPrint.CnvFontAlias(TFontAlias.fnHeading3), TTabAlignment.taLeftTab);
			TextPrint("Index", 148, AuditPrint.Units.AuditPrint.CnvFontAlias(TFontAlias.fnHeading3), TTabAlignment.taLeftTab);
			NewRow(ReportTypesUnit.TRowSpacing.rsNone);
			// The user name and today's date come from the moment of rendering, not from the
			// stored data, so each new print shows the current user and date.
			TextPrint(CyveviaSystemTypes.TMEPGlobal.GetInstance().UserName, 110, AuditPrint.Units.AuditPrint.CnvFontAlias(TFontAlias.fnNormal), TTabAlignment.taLeftTab);
			TextPrint(SysUtils.DateToStr(SysUtils.Now()), 130, AuditPrint.Units.AuditPrint.CnvFontAlias(TFontAlias.fnNormal), TTabAlignment.taLeftTab);
			TextPrint(FReportIndex, 148, AuditPrint.Units.AuditPrint.CnvFontAlias(TFontAlias.fnNormal), TTabAlignment.taLeftTab);
			NewRow(ReportTypesUnit.TRowSpacing.rsNone);
			NewRow(ReportTypesUnit.TRowSpacing.rsMedium);
			TextPrint(FReportCaption, 0, AuditPrint.Units.AuditPrint.CnvFontAlias(TFontAlias.fnHeading1), TTabAlignment.taLeftTab);
			NewRow(ReportTypesUnit.TRowSpacing.rsNone);
			NewRow(ReportTypesUnit.TRowSpacing.rsMedium);
			Frame.Free();
		}

		/// <summary>
		/// For each page, prints the caption, optional closing figures, and then up to three
		/// sections. Bajs starts true for each page and becomes false as soon as any section
		/// prints.
		/// </summary>
		public override void Body()
		{
			int L = 0;
			TOwnReportPage Page;
			int K;
			int H;
			bool Bajs;
			String S;
			IAccountClaimConnections AccClaim;
			int I = FReportData.PageCount;
			for (H = L; H < I; H++)
			{
				Bajs = true;
				Page = FReportData[H];
				TextPrint(Page.Caption, 0, AuditPrint.Units.AuditPrint.CnvFontAlias(TFontAlias.fnHeading2), TTabAlignment.taLeftTab);
				// When closing values are set, the current year is right-aligned to 130 and the
				// last year is printed in parentheses right-aligned to 160, both formatted with a
				// comma decimal separator and zero shown.
				if ( Page.ClosingIsSet )
				{
					S = TCyveviaFormatting.FormatNumberExt(Page.CurrentYearClosing, true, TShowZero.szYes, TDecimalSeparator.dsComma, 0, 0, TShowThousandOptions.tsMinus, "", false);
					TextPrint(S, 130, AuditPrint.Units.AuditPrint.CnvFontAlias(TFontAlias.fnHeading3), TTabAlignment.taRightTab);
					S = TCyveviaFormatting.FormatNumberExt(Page.LastYearClosing, true, TShowZero.szYes, TDecimalSeparator.dsComma, 0, 0, TShowThousandOptions.tsMinus, "", false);
					TextPrint("(" + S + ")", 160, AuditPrint.Units.AuditPrint.CnvFontAlias(TFontAlias.fnHeading3), TTabAlignment.taRightTab);
				}
				NewRow(ReportTypesUnit.TRowSpacing.rsNone);
				// Each section that prints ends with a medium row gap.
				if ( Page.AuditStepsCount > 0 )
				{
					Bajs = false;
					K = Page.AuditStepsCount;
					for (L = 0; L < K; L++)
					{
						TextPrint(Page[L].Header, 0, AuditPrint.Units.AuditPrint.CnvFontAlias(TFontAlias.fnHeading3), TTabAlignment.taLeftTab);
						NewRow(ReportTypesUnit.TRowSpacing.rsNone);
						LongTextPrint(Page[L].Note, 0, 0, AuditPrint.Units.AuditPrint.CnvFontAlias(TFontAlias.fnNormal), ReportTypesUnit.TRowSpacing.rsNone, 0);
						NewRow(ReportTypesUnit.TRowSpacing.rsNone);
					}
					NewRow(ReportTypesUnit.TRowSpacing.rsMedium);
				}
				if ( Page.RiskNoteCount > 0 )
				{
					Bajs = false;
					K = Page.RiskNoteCount;
					for (L = 0; L < K; L++)
					{
						TextPrint("Risk", 0, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afnEmphasize), TTabAlignment.taLeftTab);
						TextPrint(Page.get_RiskNotes(L).Posts, 100, AuditPrint.Units.AuditPrint.CnvFontAlias(TFontAlias.fnNormal), TTabAlignment.taLeftTab);
						// A new TAccountClaimConnections is built for each risk note from its
						// AccountClaimRefs, so its short comma list can be printed at column 130.
						AccClaim = new TAccountClaimConnections(AppStorageUnit, Page.get_RiskNotes(L).AccountClaimRefs);
						TextPrint(AccClaim.MakeShortValueCommaList(), 130, AuditPrint.Units.AuditPrint.CnvFontAlias(TFontAlias.fnNormal), TTabAlignment.taLeftTab);
						NewRow(ReportTypesUnit.TRowSpacing.rsNone);
						LongTextPrint(Page.get_RiskNotes(L).Text, 0, 0, AuditPrint.Units.AuditPrint.CnvFontAlias(TFontAlias.fnNormal), ReportTypesUnit.TRowSpacing.rsNone, 0);
						NewRow(ReportTypesUnit.TRowSpacing.rsNone);
					}
					NewRow(ReportTypesUnit.TRowSpacing.rsMedium);
				}
				if ( Page.NoteCount > 0 )
				{
					Bajs = false;
					K = Page.NoteCount;
					for (L = 0; L < K; L++)
					{
						LongTextPrint(Page.get_Notes(L).Caption, 0, 0, AuditPrint.Units.AuditPrint.CnvFontAlias(TFontAlias.fnHeading3), ReportTypesUnit.TRowSpacing.rsNone, 0);
						NewRow(ReportTypesUnit.TRowSpacing.rsNone);
						LongTextPrint(Page.get_Notes(L).Note, 0, 0, AuditPrint.Units.AuditPrint.CnvFontAlias(TFontAlias.fnNormal), ReportTypesUnit.TRowSpacing.rsNone, 0);
						NewRow(ReportTypesUnit.TRowSpacing.rsNone);
					}
					NewRow(ReportTypesUnit.TRowSpacing.rsMedium);
				}
				// A page with no sections still gets one medium gap, so the spacing before the
				// next page caption matches that of pages with content.
				if ( Bajs )
					NewRow(ReportTypesUnit.TRowSpacing.rsMedium);
			}
		}

		public static void PrintOwnReport(TBaseAppStorageUnit AppStorageUnit, TReportBehaviour ReportBehaviour, TOwnReportOptions ReportOptions)
		{
			IRendableReportData R;
			TOwnReportData ReportData;
			// The data is built before the try block, so the finally block frees it whether
			// preview or print succeeds or throws.
			TOwnReportData.MakeOwnReportList(AppStorageUnit, ReportOptions, out ReportData);
			try
			{
				if ( ReportData.GetPageCount() > 0 )
				{
					// An empty or null HeaderIndex is replaced with "PM-1". The new value is
					// written back into ReportOptions, so the caller's options object keeps it
					// after the call.
					if ( String.IsNullOrEmpty(ReportOptions.HeaderIndex) )
						ReportOptions.HeaderIndex = "PM-1";
					R = new TOwnReport(AppStorageUnit, ReportOptions.Caption, ReportOptions.HeaderIndex, ReportData);
					// rbPreview opens a preview; any other behaviour sends the report straight to
					// print.
					if ( ReportBehaviour == TReportBehaviour.rbPreview )
						TReportGeneratorManager.GetInstance().Preview(R);
					else
						TReportGeneratorManager.GetInstance().Print(R, null);
				}
				else
					TMEPMessages.ErrMsg(TErrMsgKind.errStdMess, 4513, "Rapporten innehåller ingen data. Inget dokument skapades.", "", "");
			}

			finally
			{
				// R still refers to ReportData through FReportData, so R must not be used once
				// this block has freed the data.
				ReportData.Free();
			}

		}

		public static void GenerateOwnReportAsWp(TBaseAppStorageUnit AppStorageUnit, TOwnReportOptions ReportOptions)
		{
			TItemMd NewWpMd;
			String FileName = TFileUtils.GetTempFileName(true, "");
			if ( CreateRtf(AppStorageUnit, ReportOptions, FileName) )
			{
				// The item found by this fixed GUID is used only for its Caption, which becomes
				// the new document's name.
				NewWpMd = TItemMd.FindItemMdFromGuid("{FE88E72E-E591-4B6D-9645-8498FC79E12E}", AppStorageUnit);
				TWpRoutines.CreateWpFromRtfFile(AppStorageUnit, true, NewWpMd.Caption, false, FileName, "");
				SysUtils.DeleteFile(FileName);
			}
			else
				TMEPMessages.ErrMsg(TErrMsgKind.errStdMess, 4513, "Rapporten innehåller ingen data. Inget dokument skapades.", "", "");
		}

		/// <summary>
		/// Returns true only when the tree produced at least one page and the export ran. Unlike
		/// PrintOwnReport, this passes HeaderIndex through as given.
		/// </summary>
		public static bool CreateRtf(TBaseAppStorageUnit AppStorageUnit, TOwnReportOptions ReportOptions, String FileName)
		{
			bool Result = false;
			TOwnReportData ReportData;
			TOwnReportData.MakeOwnReportList(AppStorageUnit, ReportOptions, out ReportData);
			try
			{
				if ( ReportData.PageCount > 0 )
				{
					IRendableReportData R;
					R = new TOwnReport(AppStorageUnit, ReportOptions.Caption, ReportOptions.HeaderIndex, ReportData);
					// InitReport is called before the export, and R is passed to
					// SendAllPagesToRtfFile through its IRendableReportContainer interface.
					R.InitReport();
					TExportRtf.SendAllPagesToRtfFile(R as IRendableReportContainer, FileName);
					Result = true;
				}
			}

			finally
			{
				ReportData.Free();
			}

			return Result;
		}
	}
}
