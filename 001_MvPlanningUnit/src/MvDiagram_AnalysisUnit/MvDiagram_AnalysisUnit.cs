/*
 * Builds the diagram-analysis form model and turns its stored memos into report output.
 * TMvDiagram_AnalysisModel sets up the top panel in PageFactory and finds stored instances by a
 * lowercased year-and-form key. Its GenerateReport and AddOwnReportData read heading texts from a
 * text file and attach the conclusion and summary memos with their report flags.
 * TMvDiagram_Analysis_Model runs that PageFactory first and then registers the memo, flag and
 * graph models under the addresses those report methods read.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace MvDiagram_AnalysisUnit {
	[TUnitName("MvDiagram_AnalysisUnit")]
	public partial class TMvDiagram_AnalysisModel : AuditFormMdUnit.TAuditFormMd {
		/// <summary>
		/// Base setup runs first, then the top panel is configured through static TTopPanel_Frame
		/// calls: the item caption and a customer message picked by ItemMd.GuideTextNumber feed the
		/// basic block, while the approved-by and both sign-and-date blocks get empty strings, 0
		/// and false.
		/// </summary>
		public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, [In] string FormCaption) {
			base.PageFactory(ItemMd, FormCaption);
			TopPanelFrameUnit.TTopPanel_Frame.EstablishBasicMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this,
				ItemMd.Caption, CustMsgUnit.TCustomerOverrideMsg.GetMsg(CustMsgUnit.TCustomerOverrideMsg.hh.bon, ItemMd.GuideTextNumber));
			TopPanelFrameUnit.TTopPanel_Frame.EstablishApprovedByMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", 0);
			TopPanelFrameUnit.TTopPanel_Frame.EstablishClientRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", 0, false);
			TopPanelFrameUnit.TTopPanel_Frame.EstablishAuditRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", 0, false);
		}

		public TMvDiagram_AnalysisModel GetDiagram_AnalysisModel() {
			return this;
		}

		/// <summary>
		/// The key is AnsiLowerCase of year, group string, "/" and form id: for aYear "Y" and
		/// aFormId "Form1" it is "y", the lowercased group string, then "/form1". A non-null model
		/// of another type under that key raises InvalidCastException at the cast.
		/// </summary>
		[TMethod(4u)]
		public static TMvDiagram_AnalysisModel GetDiagram_AnalysisModel(TMvDiagram_AnalysisModel.ri Self,
			BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [In] string aYear, [In] string aFormId) {
			return (TMvDiagram_AnalysisModel)MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit,
				SysUtils.AnsiLowerCase(aYear + TMvDiagram_Analysis_Model.rj.byh.GroupString() + "/" + aFormId));
		}

		/// <summary>
		/// Storage unit, year string and form id all come from ItemMd; the key-based overload does
		/// the lookup.
		/// </summary>
		[TMethod(4u)]
		public static TMvDiagram_AnalysisModel GetDiagram_AnalysisModel(TMvDiagram_AnalysisModel.ri Self,
			MvNavigationTreeUnit.TMvFormItemMd ItemMd) {
			return TMvDiagram_AnalysisModel.GetDiagram_AnalysisModel(Self,
				MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd), ItemMd.GetYearStr(), ItemMd.FormId);
		}

		/// <summary>
		/// Reports no data whatever storage unit is passed.
		/// </summary>
		public override bool GetHasData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit) {
			return false;
		}

		/// <summary>
		/// Each memo is offered to AddComment under its flags in the order PM, letter to board,
		/// modified; the &amp;&amp; chain stops at the first call that returns true, so a memo
		/// accepted under the PM flag is never tried under the other two.
		/// </summary>
		public override AuditReportGeneratorUnit.TReportGeneratorData GenerateReport(AuditReportGeneratorUnit.TReportGeneratorSettings Settings) {
			AuditReportGeneratorUnit.TReportGeneratorData a = new AuditReportGeneratorUnit.TReportGeneratorData();
			string l;
			Borland.Vcl.TStringList @as = new Borland.Vcl.TStringList();
			try {
				// Only when __n5c13c701d68c16d38d30a747 returns non-zero for Id against both head
				// identifiers is the full layout used, with conclusion and summary; otherwise only
				// the conclusion memo is reported.
				if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.Id, "graph-head") != 0 &&
				    Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.Id, "graph-conclusion-head") != 0) {
					AuditPrint.Units.AuditPrint.FillStringListFromFile(@as, "Diagram_Analysis.txt");
					if (@as.Count >= 2) {
						l = @as.Strings[0];
						// Each Statuses bit feeds only its own call: with just rgsToModified set,
						// the PM and letter calls get false and the modified call gets true.
						if (!a.AddComment(l, this, "conclusion-memo", "add-to-pm-conclusion", (Settings.Statuses &
						                                                                       AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) !=
						                                                           0) && !a.AddComment(l, this,
							    "conclusion-memo", "add-to-letter-conclusion",
							    (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) !=
							    0))
							a.AddComment(l, this, "conclusion-memo", "add-to-modified-conclusion",
								(Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified) !=
								0);
						l = @as.Strings[1];
						if (!a.AddComment(l, this, "summary-memo", "add-to-pm-summary", (Settings.Statuses &
						                                                                 AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) !=
						                                                     0) && !a.AddComment(l, this,
							    "summary-memo", "add-to-letter-summary",
							    (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) !=
							    0))
							a.AddComment(l, this, "summary-memo", "add-to-modified-summary",
								(Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified) !=
								0);
					}
				} else {
					AuditPrint.Units.AuditPrint.FillStringListFromFile(@as, "Diagram_Analysis_Head.txt");
					if (@as.Count >= 2) {
						l = @as.Strings[1];
						if (!a.AddComment(l, this, "conclusion-memo", "add-to-pm-conclusion", (Settings.Statuses &
						                                                                       AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) !=
						                                                           0) && !a.AddComment(l, this,
							    "conclusion-memo", "add-to-letter-conclusion",
							    (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) !=
							    0))
							a.AddComment(l, this, "conclusion-memo", "add-to-modified-conclusion",
								(Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified) !=
								0);
					}
				}
			} finally {
				// FreeAndNil takes an object by ref, so the list goes through an object local and
				// is cast back, leaving @as null.
				object by = @as;
				SysUtils.FreeAndNil(ref by);
				@as = by as Borland.Vcl.TStringList;
			}

			return a;
		}

		/// <summary>
		/// Same file choice and line rules as GenerateReport, but AddNoteCb3 gets all three flag
		/// addresses at once. The full layout tags the conclusion ncNotes and the summary
		/// ncConclusion.
		/// </summary>
		public override void AddOwnReportData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit,
			MvNavigationTreeUnit.TItemMd TreeMd, ReTypes.TOwnReportOptions ReportOptions,
			PrintOwnReportUnit.TOwnReportPage ReportPage) {

			Borland.Vcl.TStringList l = new Borland.Vcl.TStringList();
			object @as;
			try {
				if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.Id, "graph-head") != 0 &&
				    Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.Id, "graph-conclusion-head") != 0) {
					AuditPrint.Units.AuditPrint.FillStringListFromFile(l, "Diagram_Analysis.txt");
					if (l.Count >= 2) {
						string a = l.Strings[0];
						ReportPage.AddNoteCb3(a, this, "conclusion-memo", new string[3] {"add-to-pm-conclusion", "add-to-letter-conclusion", "add-to-modified-conclusion"}, ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);
						a = l.Strings[1];
						ReportPage.AddNoteCb3(a, this, "summary-memo", new string[3] {"add-to-pm-summary", "add-to-letter-summary", "add-to-modified-summary"}, ReTypes.TReportIncludeNCOption.ncConclusion, ReportOptions.Options);
					}
				} else {
					AuditPrint.Units.AuditPrint.FillStringListFromFile(l, "Diagram_Analysis_Head.txt");
					if (l.Count >= 2) {
						string a = l.Strings[1];
						ReportPage.AddNoteCb3(a, this, "conclusion-memo", new string[3] {"add-to-pm-conclusion", "add-to-letter-conclusion", "add-to-modified-conclusion"}, ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);
					}
				}
			} finally {
				@as = l;
				SysUtils.FreeAndNil(ref @as);
				l = @as as Borland.Vcl.TStringList;
			}
		}

		/// <summary>
		/// Runs the unit class's static constructor before this type is first used.
		/// </summary>
		static TMvDiagram_AnalysisModel() {
			RuntimeHelpers.RunClassConstructor(typeof(MvDiagram_AnalysisUnit.Units.MvDiagram_AnalysisUnit).TypeHandle);
		}

		public TMvDiagram_AnalysisModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
			: base(ItemMd) {
		}

		[TIdentifier("CreateXml")]
		public TMvDiagram_AnalysisModel(Borland.Vcl.IXMLNode ModelElement, string FileVersion,
			[In] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a = 0)
			: base(ModelElement, FileVersion, a) {
		}
	}

	[TUnitName("MvDiagram_AnalysisUnit")]
	public partial class TMvDiagram_Analysis_Model : TMvDiagram_AnalysisModel {
		public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, [In] string FormCaption) {
			AuditStorageUnit.TAuditStorageUnit a =
				(AuditStorageUnit.TAuditStorageUnit)MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd);
			// Added after base setup. Each group holds a memo, three report flags and a last-year
			// text under the addresses the inherited report methods read, so renaming one here
			// needs the same change there.
			base.PageFactory(ItemMd, FormCaption);
			this.AddModel(new MvModelUnit.TStrMd("conclusion-memo", ""), true);
			this.AddModel(new MvModelUnit.TBoolMd("add-to-pm-conclusion", false, true), true);
			this.AddModel(new MvModelUnit.TBoolMd("add-to-letter-conclusion", false, true), true);
			this.AddModel(new MvModelUnit.TBoolMd("add-to-modified-conclusion", false, true), true);
			this.AddModel(new MvModelUnit.TStrMd("conclusion-last-year", ""), true);
			this.AddModel(new MvModelUnit.TStrMd("summary-memo", ""), true);
			this.AddModel(new MvModelUnit.TBoolMd("add-to-pm-summary", false, true), true);
			this.AddModel(new MvModelUnit.TBoolMd("add-to-letter-summary", false, true), true);
			this.AddModel(new MvModelUnit.TBoolMd("add-to-modified-summary", false, true), true);
			this.AddModel(new MvModelUnit.TStrMd("summary-last-year", ""), true);
			// Graph state is two strings plus a plain TMd container for the diagram list.
			this.AddModel(new MvModelUnit.TStrMd("created-graph", ""), true);
			this.AddModel(new MvModelUnit.TStrMd("saved-graph-list", ""), true);
			this.AddModel(new MvModelUnit.TMd("diagram-list"), true);
		}

		static TMvDiagram_Analysis_Model() {
			RuntimeHelpers.RunClassConstructor(typeof(MvDiagram_AnalysisUnit.Units.MvDiagram_AnalysisUnit).TypeHandle);
		}

		public TMvDiagram_Analysis_Model(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
			: base(ItemMd) {
		}

		[TIdentifier("CreateXml")]
		public TMvDiagram_Analysis_Model(Borland.Vcl.IXMLNode ModelElement, string FileVersion,
			[In] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a = 0)
			: base(ModelElement, FileVersion, a) {
		}
	}
}
