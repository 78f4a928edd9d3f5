using System;

namespace PrintGenericCheckListUnit
{
	[Borland.Delphi.TUnitName("PrintGenericCheckListUnit")]
	public partial class TPrintGenericCheckList : AuditPrint.TAuditMvPrintout
	{
		/// <summary>
		/// Forces the unit's static initialisation to run before this class is first used.
		/// </summary>
		static TPrintGenericCheckList()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintGenericCheckListUnit.Units.PrintGenericCheckListUnit).TypeHandle);
		}

		public TPrintGenericCheckList(string ReportName, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, string FormAddress)
			: base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
		{
		}
		[Borland.Delphi.TMethod(4u)]
		internal static void PrintBodyContentToReport(TPrintGenericCheckList.aap Self, string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report)
		{
			MvModelUnit.TMd MdForm;
			Borland.Vcl.TStringList OutStrList = new Borland.Vcl.TStringList();
			try
			{
				MdForm = Report.MM.GetModelWithAddress(BasicAddress);
				if ((AuditPrint.Units.AuditPrint.FillStringListFromFile(OutStrList, "GenericCheckList.txt") && OutStrList.Count > 5) && (MdForm != null))
				{
					PrintGenericCheckListUnit.TPrintGenericCheckList.PrintGrid(Self, MdForm, Report, OutStrList);
					PrintGenericCheckListUnit.TPrintGenericCheckList.PrintMemo(Self, MdForm, "note-caption", "note", Report);
					PrintGenericCheckListUnit.TPrintGenericCheckList.PrintMemo(Self, MdForm, "conclusion-caption", "conclusion", Report);
				};
			}
			finally
			{
				// FreeAndNil takes a ref object parameter, so the list goes through an object
				// alias and is cast back.
				object __filealias__OutStrList = OutStrList;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref __filealias__OutStrList);
				OutStrList = __filealias__OutStrList as Borland.Vcl.TStringList;
			}
			// These calls sit outside the try, so attachments print even when the checklist was
			// skipped.
			Report.NewRow(ReportTypesUnit.TRowSpacing.onAndHalfSpacing);
			Report.PrintAttachmentList(MvFormItemMd);
		}

		/// <summary>
		/// Lays out three columns in report units: caption wrapped between 0 and 105, answer at
		/// 110, and note wrapped between 125 and 160. The casts and lookups below expect a
		/// "checklist" grid with menu, caption, answer and col-note columns.
		/// </summary>
		[Borland.Delphi.TMethod(4u)]
		internal static void PrintGrid(TPrintGenericCheckList.aap Self, MvModelUnit.TMd FormMd, AuditPrint.TAuditMvPrintout Report, Borland.Vcl.TStringList StringList)
		{
			int AnswerInx;
			int SpecInx;
			int anInx;
			string TextS;
			int I;
			MvModelUnit.TGridMd GridMd;
			MvModelUnit.TColMd MenuColMd;
			MvModelUnit.TColMd CaptionColMd;
			MvModelUnit.TColMd AnswerColMd;
			MvModelUnit.TColMd NoteColMd;
			MemoTextSplitUnit.TMemoLines CaptionLines;
			MemoTextSplitUnit.TMemoLines NoteLines;
			string CaptionS;
			SelvoLia.TCyveviaRowFrame RowFrame = new SelvoLia.TCyveviaRowFrame();
			try
			{
				// One-column frame reaching 160 with gray level 15, used to shade the first line
				// of menu rows.
				RowFrame.Columns = 1;
				RowFrame[0].GrayBackground = 15;
				RowFrame[0].EndPosition = 160;
				GridMd = (MvModelUnit.TGridMd) FormMd.FindModel("checklist", false);
				MenuColMd = (MvModelUnit.TColMd) GridMd.FindModel("menu", false);
				CaptionColMd = (MvModelUnit.TColMd) GridMd.FindModel("caption", false);
				AnswerColMd = (MvModelUnit.TColMd) GridMd.FindModel("answer", false);
				NoteColMd = (MvModelUnit.TColMd) GridMd.FindModel("col-note", false);
				Report.TextPrint(StringList.get_Strings(0), 0d, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.afHeader), ReportTypesUnit.TTabAlignment.tabLeft);
				Report.TextPrint(StringList.get_Strings(1), 110d, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.afHeader), ReportTypesUnit.TTabAlignment.tabLeft);
				Report.TextPrint(StringList.get_Strings(2), 125d, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.afHeader), ReportTypesUnit.TTabAlignment.tabLeft);
				Report.NewRow(ReportTypesUnit.TRowSpacing.singleSpacing);
				int ddd = 0;
				// Rows 0..RowCount-1: the bound becomes an exclusive end before the do-while. An
				// empty grid (RowCount 0 gives -1) skips the loop.
				int unnamed0 = GridMd.RowCount() - 1;
				I = ddd;
				if (unnamed0 >= I)
				{
					unnamed0++;
					do
					{
						CaptionLines = Report.LongTextSplit((((MvModelUnit.TStrMd) CaptionColMd[I])).Value, 0d, 105d, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.afNormal), false);
						NoteLines = Report.LongTextSplit((((MvModelUnit.TStrMd) NoteColMd[I])).Value, 125d, 160d, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.afNormal), false);
						try
						{
							anInx = (int) (System.Math.Round((double) Borland.Vcl.Units.Math.Max(CaptionLines.Count, NoteLines.Count)) - 1);
							int dde = 0;
							AnswerInx = anInx;
							SpecInx = dde;
							if (AnswerInx >= SpecInx)
							{
								AnswerInx++;
								do
								{
									CaptionS = "";
									if (SpecInx < CaptionLines.Count)
										CaptionS = CaptionLines[SpecInx].JustGetText();
									Report.TextPrint(CaptionS, 0d, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.afNormal), ReportTypesUnit.TTabAlignment.tabLeft);
									if (SpecInx == 0)
									{
										TextS = (((MvModelUnit.TStrMd) AnswerColMd[I])).Value;
										if (Borland.Vcl.Units.SysUtils.SameText(TextS, "yes"))
											TextS = StringList.get_Strings(3);
										else
											if (Borland.Vcl.Units.SysUtils.SameText(TextS, "no"))
											TextS = StringList.get_Strings(4);
										else
											if (Borland.Vcl.Units.SysUtils.SameText(TextS, "na"))
											TextS = StringList.get_Strings(5);
										else
											TextS = " ";
										Report.TextPrint(TextS, 110d, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.afNormal), ReportTypesUnit.TTabAlignment.tabLeft);
									};
									CaptionS = "";
									if (SpecInx < NoteLines.Count)
										CaptionS = NoteLines[SpecInx].JustGetText();
									Report.TextPrint(CaptionS, 125d, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.afNormal), ReportTypesUnit.TTabAlignment.tabLeft);
									// When the row's menu flag is set, its first line is closed
									// with the shaded frame.
									if ((((MvModelUnit.TBoolMd) MenuColMd[I])).Value && (SpecInx == 0))
										Report.NewRow(ReportTypesUnit.TRowSpacing.singleSpacing, RowFrame);
									else
										Report.NewRow(ReportTypesUnit.TRowSpacing.singleSpacing);
									SpecInx++;
								} while (SpecInx != AnswerInx);
							};
						}
						finally
						{
							object __filealias__CaptionLines = CaptionLines;
							Borland.Vcl.Units.SysUtils.FreeAndNil(ref __filealias__CaptionLines);
							CaptionLines = __filealias__CaptionLines as MemoTextSplitUnit.TMemoLines;
							object __filealias__NoteLines = NoteLines;
							Borland.Vcl.Units.SysUtils.FreeAndNil(ref __filealias__NoteLines);
							NoteLines = __filealias__NoteLines as MemoTextSplitUnit.TMemoLines;
						};
						// An extra single row after each item separates checklist entries.
						Report.NewRow(ReportTypesUnit.TRowSpacing.singleSpacing);
						I++;
					} while (I != unnamed0);
				};
			}
			finally
			{
				RowFrame.Free();
			}
		}

		/// <summary>
		/// Prints an optional header-font caption and an optional memo wrapped across 0–160, each
		/// found by address on the form. A missing model skips its part; a found one must be a
		/// string model for the cast.
		/// </summary>
		[Borland.Delphi.TMethod(4u)]
		internal static void PrintMemo(TPrintGenericCheckList.aap Self, MvModelUnit.TMd FormMd, [System.Runtime.InteropServices.In]string CaptionAddr, [System.Runtime.InteropServices.In]string MemoAddr, AuditPrint.TAuditMvPrintout Report)
		{
			MvModelUnit.TStrMd StrMd;
			Report.AnythingInFieldsBegin();
			Report.NewRow(ReportTypesUnit.TRowSpacing.onAndHalfSpacing);
			StrMd = (MvModelUnit.TStrMd) FormMd.FindModel(CaptionAddr, false);
			if (StrMd != null)
			{
				Report.TextPrint(StrMd.Value, 0d, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.afHeader), ReportTypesUnit.TTabAlignment.tabLeft);
				Report.NewRow(ReportTypesUnit.TRowSpacing.singleSpacing);
			};
			StrMd = (MvModelUnit.TStrMd) FormMd.FindModel(MemoAddr, false);
			if (StrMd != null)
				Report.LongTextPrint(StrMd.Value, 0d, 160d, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.afNormal), ReportTypesUnit.TRowSpacing.singleSpacing, 0);
			Report.AnythingInFieldsEnd();
		}

		public override void PrintBodyContent(string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report)
		{
			PrintGenericCheckListUnit.TPrintGenericCheckList.PrintBodyContentToReport(PrintGenericCheckListUnit.TPrintGenericCheckList.aap.chn, BasicAddress, MvFormItemMd, Report);
		}
	}
}
