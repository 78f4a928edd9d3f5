/*
 * Prints the body of audit-planning forms into a report and defines a set of column widths. Each
 * printout class overrides PrintBodyContent and hands off to its own static
 * PrintBodyContentToReport, passing along the given Report. That method reads stored text from the
 * report's model manager at addresses built from BasicAddress. It loads headings from a text file,
 * prints a memo only when the file loads and the stored text is non-empty, frees the list, and
 * then prints the form item's attachment list. The preparation-meeting variant also chooses
 * between a checklist grid and a memo, depending on a stored flag.
 */
using Borland.Vcl;
using AuditPrint;
using AuditStorageUnit;
using ReportTypesUnit;


namespace PrintAssignmentEntryUnit {

	/// <summary>
	/// Fixed column widths for an assignment entry layout, set once when the type is initialized.
	/// </summary>
	internal static class PrintAssignmentEntryConsts {
		internal static readonly int		cCodeWidth			= 10;
		internal static readonly int		cDescriptionWidth	= 25;
		internal static readonly int		cAssignmentWidt		= 16;
		internal static readonly int		cTotalTimeWidt		= 11;
		internal static readonly int		cStartDateWidt		= 18;
		internal static readonly int		cEndDateWidt		= 18;
		internal static readonly int 		cMoneyThisYearWidt	= 16;
		internal static readonly int 		cMoneyPrevYearWidt	= 16;
	}


} // end namespace

namespace PrintPlanningUnit {
	using AuditPrint.Units;
	using MvModelUnit;
	using MvNavigationTreeUnit;
	using BaseAppStorageUnit;

	public class TPrintRelationLetter : TAuditMvPrintout {
		/// <summary>
		/// Static and taking Report as a parameter, so the body can be printed into any
		/// TAuditMvPrintout, not just this instance.
		/// </summary>
		internal static void PrintBodyContentToReport(string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report) {
			string		BodyTextValue;
			TStringList	BodyTexts;

			// The cast assumes the model at this address is a string model; the value is read
			// before the heading file is loaded.
			BodyTextValue = ((TStrMd) (Report.MM.GetModelWithAddress(BasicAddress + "/" + "observations-previous-audits-text"))).Value;
			BodyTexts = new TStringList();
			try {
				// Only the file's first line is used, as the memo heading; an empty stored text
				// prints nothing but the attachments.
				if (AuditPrint.FillStringListFromFile(BodyTexts, "RelationLetter.txt"))
					if (!string.IsNullOrEmpty(BodyTextValue))
						Report.PrintMemo(BodyTexts.get_Strings(0), BodyTextValue);
			} finally {
				// Freed in finally so the list is released even if printing throws.
				BodyTexts.Free();
			}

			// Outside the try, so attachments print whether or not the memo did.
			Report.PrintAttachmentList(MvFormItemMd);
		}

		public override void PrintBodyContent(string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report) {
			// Passes the Report argument through rather than this instance.
			PrintPlanningUnit.TPrintRelationLetter.PrintBodyContentToReport(BasicAddress, MvFormItemMd, Report);
		}

		public TPrintRelationLetter(string ReportName, TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress)
			: base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress) {
		}
	}

	public class TPrintEvalEmphasisAndMethodPlanning : TAuditMvPrintout {
		internal static void PrintBodyContentToReport(string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report) {
			string		BodyTextValue;
			TStringList	BodyTexts;

			// Same flow as the relation letter, but reading the evaluation-emphasis text.
			BodyTextValue = ((TStrMd) (Report.MM.GetModelWithAddress(BasicAddress + "/" + "evaluation-emphasis-text"))).Value;
			BodyTexts = new TStringList();
			try {
				if (AuditPrint.FillStringListFromFile(BodyTexts, "EvalEmphasisAndMethodPlanning.txt"))
					if (!string.IsNullOrEmpty(BodyTextValue))
						Report.PrintMemo(BodyTexts.get_Strings(0), BodyTextValue);
			} finally {
				BodyTexts.Free();
			}

			Report.PrintAttachmentList(MvFormItemMd);
		}

		public override void PrintBodyContent(string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report) {
			PrintPlanningUnit.TPrintEvalEmphasisAndMethodPlanning.PrintBodyContentToReport(BasicAddress, MvFormItemMd, Report);
		}

		public TPrintEvalEmphasisAndMethodPlanning(string ReportName, TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress)
			: base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress) {
		}
	}

	public class TPrintEventsAndObservationsPlanning2 : TAuditMvPrintout {
		internal static void PrintBodyContentToReport(string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report) {
			string		BodyTextValue;
			TStringList	BodyTexts;

			// Reads the same observations address as the relation letter; only the heading file
			// differs.
			BodyTextValue = ((TStrMd) (Report.MM.GetModelWithAddress(BasicAddress + "/" + "observations-previous-audits-text"))).Value;
			BodyTexts = new TStringList();
			try {
				if (AuditPrint.FillStringListFromFile(BodyTexts, "EventsAndObservationsPlanning2.txt"))
					if (!string.IsNullOrEmpty(BodyTextValue))
						Report.PrintMemo(BodyTexts.get_Strings(0), BodyTextValue);
			} finally {
				BodyTexts.Free();
			}

			Report.PrintAttachmentList(MvFormItemMd);
		}

		public override void PrintBodyContent(string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report) {
			PrintPlanningUnit.TPrintEventsAndObservationsPlanning2.PrintBodyContentToReport(BasicAddress, MvFormItemMd, Report);
		}

		public TPrintEventsAndObservationsPlanning2(string ReportName, TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress)
			: base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress) {
		}
	}

	public class TPrintPreparationMeeting : TAuditMvPrintout {
		internal static void PrintBodyContentToReport(string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report) {
			TStringList				BodyTexts			= new TStringList();
			// The cast requires audit storage; its model manager serves the checklist lookups
			// below.
			TAuditStorageUnit		AuditStorageUnit	= (TAuditStorageUnit) Report.AppStorageUnit;
			TStringList				ChecklistGridTexts	= new TStringList();

			try {
				if (AuditPrint.FillStringListFromFile(BodyTexts, "Preparationmeeting.txt")) {

					// The null check comes before the cast, so a form without this flag model
					// falls through to the memo branch.
					if ((AuditStorageUnit.ModelManager.GetModelWithAddress(BasicAddress + "/" + "use-significant-checklist") != null) &&
						((TBoolMd) AuditStorageUnit.ModelManager.GetModelWithAddress(BasicAddress + "/" + "use-significant-checklist")).Value) {
						if (BodyTexts.Count > 1)
							Report.LongTextPrint(BodyTexts.get_Strings(0), 0.0, Report.GlueToRightMargin(), AuditPrint.CnvFontAlias(TAuditFontAlias.afSubHeading));
						Report.NewRow(TRowSpacing.rsNone);

						TGridMd ChecklistGridMd = (TGridMd) AuditStorageUnit.ModelManager.GetModelWithAddress(BasicAddress + "/" + "significant-checklist" + "/checklist");
						// The grid's column texts come from a separate file; if that file can't be
						// filled, neither the grid nor the large spacing is printed.
						if (AuditPrint.FillStringListFromFile(ChecklistGridTexts, "PreparationmeetingGrid.txt")) {
							Report.PrintGrid(ChecklistGridMd, ChecklistGridTexts);
							Report.NewRow(TRowSpacing.rsLarge, 14, null);
						}
					} else {
						string SignMtngText = ((TStrMd) (Report.MM.GetModelWithAddress(BasicAddress + "/" + "significant-event-text"))).Value;
						if (BodyTexts.Count > 0 && !string.IsNullOrEmpty(SignMtngText))
							Report.PrintMemo(BodyTexts.get_Strings(0), SignMtngText);
					}

					string ObsPrevMeetText = ((TStrMd) (Report.MM.GetModelWithAddress(BasicAddress + "/" + "observations-previous-audits-text"))).Value;
					if (BodyTexts.Count > 1 && !string.IsNullOrEmpty(ObsPrevMeetText))
						Report.PrintMemo(BodyTexts.get_Strings(1), ObsPrevMeetText);
				}
			} finally {
				BodyTexts.Free();
			}

			Report.PrintAttachmentList(MvFormItemMd);
		}

		public override void PrintBodyContent(string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report) {
			PrintPlanningUnit.TPrintPreparationMeeting.PrintBodyContentToReport(BasicAddress, MvFormItemMd, Report);
		}

		public TPrintPreparationMeeting(string ReportName, TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress)
			: base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress) {
		}
	}
}
