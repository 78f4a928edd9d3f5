using System;

namespace PrintSummaryReviewUnit
{
	[Borland.Delphi.TUnitName("PrintSummaryReviewUnit")]
	public partial class TPrintSummaryReviewHead : AuditPrint.TAuditMvPrintout
	{
		/// <summary>
		/// Forces the unit's static initialisation to run before this class is first used.
		/// </summary>
		static TPrintSummaryReviewHead()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintSummaryReviewUnit.Units.PrintSummaryReviewUnit).TypeHandle);
		}

		public TPrintSummaryReviewHead(string ReportName, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, string FormAddress)
			: base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
		{
		}
		[Borland.Delphi.TMethod(4u)]
		public static void PrintBodyContentToReport(TPrintSummaryReviewHead.aaq Self, string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report)
		{
			Borland.Vcl.TStringList StrList;
			string S = "";
			StrList = new Borland.Vcl.TStringList();
			try
			{
				// The load result is ignored. The Count checks below stop absent lines from being
				// read, so an unreadable file only drops the captioned parts.
				AuditPrint.Units.AuditPrint.FillStringListFromFile(StrList, "SummaryReviewHead.txt");
				if (StrList.Count > 0)
					Report.PrintCheckList(StrList.get_Strings(0), MvFormItemMd);
				// The address is built as BasicAddress + "/" + "conclusion", so "x/y" gives
				// "x/y/conclusion". The model is read without a null check, so the form must
				// contain it.
				S = (((MvModelUnit.TStrMd) (((AuditStorageUnit.TAuditStorageUnit) Report.AppStorageUnit).ModelManager.GetModelWithAddress(System.String.Concat(BasicAddress + "/", "conclusion"))))).Value;
				if (StrList.Count > 1 && !string.IsNullOrEmpty(S))
					Report.PrintMemo(StrList.get_Strings(1), S);
			}
			finally
			{
				StrList.Free();
			}
			// Outside the try, so attachments print even when the text file yields nothing.
			Report.PrintAttachmentList(MvFormItemMd);
		}

		public override void PrintBodyContent(string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report)
		{
			PrintSummaryReviewUnit.TPrintSummaryReviewHead.PrintBodyContentToReport(PrintSummaryReviewUnit.TPrintSummaryReviewHead.aaq.cho, BasicAddress, MvFormItemMd, Report);
		}
	}

	[Borland.Delphi.TUnitName("PrintSummaryReviewUnit")]
	public partial class TPrintSummaryReviewOneDoc : AuditPrint.TAuditMvPrintout
	{
		static TPrintSummaryReviewOneDoc()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintSummaryReviewUnit.Units.PrintSummaryReviewUnit).TypeHandle);
		}

		public TPrintSummaryReviewOneDoc(string ReportName, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, string FormAddress)
			: base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
		{
		}
		/// <summary>
		/// Prints non-empty text wrapped from 0 to the right margin, then by default a 6-unit gap
		/// row. Null or empty text prints nothing, gap included. The report is reached through the
		/// struct passed by ref.
		/// </summary>
		private static void PrintOneReportText([System.Runtime.InteropServices.In]ref TPrintSummaryReviewOneDoc.dh _ref, string aText, [System.Runtime.InteropServices.DefaultParameterValue(true)]bool NewRow)
		{
			if (!string.IsNullOrEmpty(aText))
			{
				_ref.Report.LongTextPrint(aText, 0d, _ref.Report.GlueToRightMargin(), AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.afNormal));
				if (NewRow)
					_ref.Report.NewRow(ReportTypesUnit.TRowSpacing.heightSpacing, 6, null);
			};
		}

		[Borland.Delphi.TMethod(4u)]
		public static void PrintBodyContentToReport(TPrintSummaryReviewOneDoc.aar Self, string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report)
		{
			// The report is kept in the struct _ref so PrintOneReportText can reach it.
			dh _ref;
			_ref.Report = Report;
			AuditStorageUnit.TAuditStorageUnit MM;
			Borland.Vcl.TStringList RiskList;
			Borland.Vcl.TStringList StrList = new Borland.Vcl.TStringList();
			MM = (AuditStorageUnit.TAuditStorageUnit) _ref.Report.AppStorageUnit;
			try
			{
				AuditPrint.Units.AuditPrint.FillStringListFromFile(StrList, "SummeryReviewOneDoc.txt");
				string S;
				ReTypes.TCaptionValueBox P;
				// The block is printed when any of three texts is non-empty: bookkeeping
				// principles, the irregularity-risk conclusion, or the planning summary. The
				// planning description is printed inside the block but can't open it on its own.
				// Each getter is called again when its text is printed.
				if ((MvCompanyDescriptionUnit.TBookkeepingPrinciplesCompanyDescriptionModel.GetAllBookKText(MvCompanyDescriptionUnit.TBookkeepingPrinciplesCompanyDescriptionModel.ku.brw, MM) != null && !string.IsNullOrEmpty(MvCompanyDescriptionUnit.TBookkeepingPrinciplesCompanyDescriptionModel.GetAllBookKText(MvCompanyDescriptionUnit.TBookkeepingPrinciplesCompanyDescriptionModel.ku.brw, MM).StrValue)) || (MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetConclusionText(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, MM, MvCompanyDescriptionUnit.TInregularityAndErrorsCompanyDescriptionModel.kr.brt.HardCodedFormId(), "") != null && !string.IsNullOrEmpty(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetConclusionText(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, MM, MvCompanyDescriptionUnit.TInregularityAndErrorsCompanyDescriptionModel.kr.brt.HardCodedFormId(), "").StrValue)) || (MvPlanningUnit.TMvPlanningModel.GetSummaryText(MvPlanningUnit.TMvPlanningModel.me.btg, MM, MvPlanningUnit.TMvSummaryPlanningModel.mo.btp.HardCodedFormId(), "") != null && !string.IsNullOrEmpty(MvPlanningUnit.TMvPlanningModel.GetSummaryText(MvPlanningUnit.TMvPlanningModel.me.btg, MM, MvPlanningUnit.TMvSummaryPlanningModel.mo.btp.HardCodedFormId(), "").StrValue)))
				{
					_ref.Report.TextPrint(StrList.get_Strings(9), 0d, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.afHeader), ReportTypesUnit.TTabAlignment.tabLeft);
					_ref.Report.NewRow(ReportTypesUnit.TRowSpacing.singleSpacing);
					_ref.Report.NewRow(ReportTypesUnit.TRowSpacing.singleSpacing);
					P = MvPlanningUnit.TMvPlanningModel.GetDescriptionText(MvPlanningUnit.TMvPlanningModel.me.btg, MM);
					if ((P != null) && !string.IsNullOrEmpty(P.StrValue))
						_ref.Report.PrintMemo(P.Caption, P.StrValue);
					P = MvCompanyDescriptionUnit.TBookkeepingPrinciplesCompanyDescriptionModel.GetAllBookKText(MvCompanyDescriptionUnit.TBookkeepingPrinciplesCompanyDescriptionModel.ku.brw, MM);
					if ((P != null) && !string.IsNullOrEmpty(P.StrValue))
						_ref.Report.PrintMemo(P.Caption, P.StrValue);
					P = MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetConclusionText(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, MM, MvCompanyDescriptionUnit.TInregularityAndErrorsCompanyDescriptionModel.kr.brt.HardCodedFormId(), "Bedömning av risk för oegentligheter");
					if ((P != null) && !string.IsNullOrEmpty(P.StrValue))
						_ref.Report.PrintMemo(P.Caption, P.StrValue);
					P = MvPlanningUnit.TMvPlanningModel.GetSummaryText(MvPlanningUnit.TMvPlanningModel.me.btg, MM, MvPlanningUnit.TMvSummaryPlanningModel.mo.btp.HardCodedFormId(), "Revisionsstrategi/Sammanfattning");
					if ((P != null) && !string.IsNullOrEmpty(P.StrValue))
						_ref.Report.PrintMemo(P.Caption, P.StrValue);
				};
				// Memos print in this order, which differs from the caption index order. Each
				// needs its caption line and a non-empty text. Apart from changes-memo and
				// meeting-notes, each model is read without a null check, so it must exist.
				S = (((MvModelUnit.TStrMd) MM.ModelManager.GetModelWithAddress(System.String.Concat(BasicAddress + "/", "summation-memo")))).Value;
				if ((StrList.Count > 0) && !string.IsNullOrEmpty(S))
					_ref.Report.PrintMemo(StrList.get_Strings(0), S);
				S = (((MvModelUnit.TStrMd) MM.ModelManager.GetModelWithAddress(System.String.Concat(BasicAddress + "/", "affirmation-memo")))).Value;
				if ((StrList.Count > 1) && !string.IsNullOrEmpty(S))
					_ref.Report.PrintMemo(StrList.get_Strings(1), S);
				// changes-memo may be absent from the form, so its model is checked before the
				// value is read.
				if (MM.ModelManager.GetModelWithAddress(System.String.Concat(BasicAddress + "/", "changes-memo")) != null)
				{
					S = (((MvModelUnit.TStrMd) MM.ModelManager.GetModelWithAddress(System.String.Concat(BasicAddress + "/", "changes-memo")))).Value;
					if ((StrList.Count > 8) && !string.IsNullOrEmpty(S))
						_ref.Report.PrintMemo(StrList.get_Strings(8), S);
				};
				// RiskList is created and freed separately for each of the two lists.
				RiskList = new Borland.Vcl.TStringList();
				int I;
				try
				{
					// Collects inherent specific risks across the company-description forms, in
					// group-sorted order, into RiskList as display lines.
					RiskFrameUnit.TRisk_Frame.GetRisksByRiskTypeStrList(MM, ReTypes.TRiskTypes.rtInherentSpecRisk, MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetGroupSortedFormList(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, MM), "", true, "").FillControl(MM, RiskList, false, true, true, false, true);
					if (RiskList.Count > 0)
					{
						_ref.Report.TextPrint(StrList.get_Strings(11), 0d, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.afBold), ReportTypesUnit.TTabAlignment.tabLeft);
						_ref.Report.NewRow(ReportTypesUnit.TRowSpacing.singleSpacing);
						int ddd = 0;
						int unnamed0 = RiskList.Count - 1;
						I = ddd;
						if (unnamed0 >= I)
						{
							unnamed0++;
							do
							{
								// Pos is 1-based, so 1 means the line starts with "** ", which
								// marks a heading. The heading prints in header font without the
								// marker, after a 6-unit gap unless it is the first line; "**
								// Sales" prints "Sales". Other lines wrap to the right margin.
								if (Borland.Delphi.Units.System.Pos("** ", RiskList.get_Strings(I)) == 1)
								{
									if (I != 0)
										_ref.Report.NewRow(ReportTypesUnit.TRowSpacing.heightSpacing, 6, null);
									S = RiskList.get_Strings(I);
									S = S.Remove(0, 3);
									_ref.Report.TextPrint(S, 0d, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.afHeader), ReportTypesUnit.TTabAlignment.tabLeft);
									_ref.Report.NewRow(ReportTypesUnit.TRowSpacing.singleSpacing);
								}
								else
									_ref.Report.LongTextPrint(RiskList.get_Strings(I), 0d, _ref.Report.GlueToRightMargin(), AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.afNormal), ReportTypesUnit.TRowSpacing.singleSpacing, 0);
								I++;
							} while (I != unnamed0);
						};
						// A 23-unit gap closes the list.
						_ref.Report.NewRow(ReportTypesUnit.TRowSpacing.heightSpacing, 23, null);
					}
					else
					{
						// With no risks the heading is left out and PrintEmptyLines takes its
						// place, followed by the same 23-unit gap.
						_ref.Report.PrintEmptyLines();
						_ref.Report.NewRow(ReportTypesUnit.TRowSpacing.heightSpacing, 23, null);
					};
				}
				finally
				{
					RiskList.Free();
				};
				RiskList = new Borland.Vcl.TStringList();
				try
				{
					MvSummaryReviewUnit.TMvSummaryReviewModel.GetWhenList_SR_StrList(MvSummaryReviewUnit.TMvSummaryReviewModel.ll.bsn, MM, RiskList, false, false);
					if (RiskList.Count > 0)
					{
						_ref.Report.TextPrint(StrList.get_Strings(12), 0d, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.afBold), ReportTypesUnit.TTabAlignment.tabLeft);
						_ref.Report.NewRow(ReportTypesUnit.TRowSpacing.singleSpacing);
						int ddd = 0;
						int unnamed1 = RiskList.Count - 1;
						I = ddd;
						if (unnamed1 >= I)
						{
							unnamed1++;
							do
							{
								if (Borland.Delphi.Units.System.Pos("** ", RiskList.get_Strings(I)) == 1)
								{
									if (I != 0)
										_ref.Report.NewRow(ReportTypesUnit.TRowSpacing.heightSpacing, 6, null);
									S = RiskList.get_Strings(I);
									S = S.Remove(0, 3);
									_ref.Report.TextPrint(S, 0d, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.afHeader), ReportTypesUnit.TTabAlignment.tabLeft);
									_ref.Report.NewRow(ReportTypesUnit.TRowSpacing.singleSpacing);
								}
								else
									_ref.Report.LongTextPrint(RiskList.get_Strings(I), 0d, _ref.Report.GlueToRightMargin(), AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.afNormal), ReportTypesUnit.TRowSpacing.singleSpacing, 0);
								I++;
							} while (I != unnamed1);
						};
						_ref.Report.NewRow(ReportTypesUnit.TRowSpacing.heightSpacing, 23, null);
					}
					else
					{
						_ref.Report.PrintEmptyLines();
						_ref.Report.NewRow(ReportTypesUnit.TRowSpacing.heightSpacing, 23, null);
					};
				}
				finally
				{
					RiskList.Free();
				};
				S = (((MvModelUnit.TStrMd) MM.ModelManager.GetModelWithAddress(System.String.Concat(BasicAddress + "/", "conclusionofrisk-memo")))).Value;
				if ((StrList.Count > 2) && !string.IsNullOrEmpty(S))
					_ref.Report.PrintMemo(StrList.get_Strings(2), S);
				S = (((MvModelUnit.TStrMd) MM.ModelManager.GetModelWithAddress(System.String.Concat(BasicAddress + "/", "minutes-memo")))).Value;
				if ((StrList.Count > 3) && !string.IsNullOrEmpty(S))
					_ref.Report.PrintMemo(StrList.get_Strings(3), S);
				S = (((MvModelUnit.TStrMd) MM.ModelManager.GetModelWithAddress(System.String.Concat(BasicAddress + "/", "update-memo")))).Value;
				if ((StrList.Count > 4) && !string.IsNullOrEmpty(S))
					_ref.Report.PrintMemo(StrList.get_Strings(4), S);
				// meeting-notes may be absent from the form, so it gets the same null check as
				// changes-memo.
				if (MM.ModelManager.GetModelWithAddress(System.String.Concat(BasicAddress + "/", "meeting-notes")) != null)
				{
					S = (((MvModelUnit.TStrMd) MM.ModelManager.GetModelWithAddress(System.String.Concat(BasicAddress + "/", "meeting-notes")))).Value;
					if ((StrList.Count > 7) && !string.IsNullOrEmpty(S))
						_ref.Report.PrintMemo(StrList.get_Strings(7), S);
				};
				S = (((MvModelUnit.TStrMd) MM.ModelManager.GetModelWithAddress(System.String.Concat(BasicAddress + "/", "summary-memo")))).Value;
				if ((StrList.Count > 5) && !string.IsNullOrEmpty(S))
					_ref.Report.PrintMemo(StrList.get_Strings(5), S);
				S = (((MvModelUnit.TStrMd) MM.ModelManager.GetModelWithAddress(System.String.Concat(BasicAddress + "/", "conclusion-memo")))).Value;
				if ((StrList.Count > 6) && !string.IsNullOrEmpty(S))
					_ref.Report.PrintMemo(StrList.get_Strings(6), S);
			}
			finally
			{
				StrList.Free();
			};
			// Printed after the string list is freed, whether or not any memo was printed.
			_ref.Report.PrintAttachmentList(MvFormItemMd);
		}

		public override void PrintBodyContent(string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report)
		{
			PrintSummaryReviewUnit.TPrintSummaryReviewOneDoc.PrintBodyContentToReport(PrintSummaryReviewUnit.TPrintSummaryReviewOneDoc.aar.chp, BasicAddress, MvFormItemMd, Report);
		}
	}
}
