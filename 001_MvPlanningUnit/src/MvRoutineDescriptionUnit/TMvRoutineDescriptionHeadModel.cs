/*
 * Holds the routine description head form: a description memo and a conclusion memo, each with its
 * own trio of report flags. GetHasData looks only at the description text. Both report methods
 * build a temporary TMvRoutineDescriptionHeadFrame just to read its Label1 and Label6 captions as
 * headings, and free it in finally.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace MvRoutineDescriptionUnit {
	[TUnitName("MvRoutineDescriptionUnit")]
	public partial class TMvRoutineDescriptionHeadModel : TMvRoutineDescriptionModel {
		/// <summary>
		/// The description memo's flags use the "-conclusion" addresses and the conclusion memo's
		/// flags the shorter "-concl" ones; the report methods depend on this pairing, so
		/// "add-to-pm-conclusion" belongs to descriptiontext-memo, not conclusion-memo.
		/// </summary>
		public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, [In] string FormCaption) {
			base.PageFactory(ItemMd, FormCaption);
			this.AddModel(new MvModelUnit.TStrMd("descriptiontext-memo", ""), true);
			this.AddModel(new MvModelUnit.TBoolMd("add-to-pm-conclusion", false, true), true);
			this.AddModel(new MvModelUnit.TBoolMd("add-to-letter-conclusion", false, true), true);
			this.AddModel(new MvModelUnit.TBoolMd("add-to-modified-conclusion", false, true), true);
			this.AddModel(new MvModelUnit.TStrMd("conclusion-memo", ""), true);
			this.AddModel(new MvModelUnit.TStrMd("conclusion-last-year", ""), true);
			this.AddModel(new MvModelUnit.TBoolMd("add-to-pm-concl", false, true), true);
			this.AddModel(new MvModelUnit.TBoolMd("add-to-letter-concl", false, true), true);
			this.AddModel(new MvModelUnit.TBoolMd("add-to-modified-concl", false, true), true);
		}

		/// <summary>
		/// Returns false when "descriptiontext-memo" is missing or __n5c13c701d68c16d38d30a747
		/// gives zero for its trimmed value against ""; otherwise true. Another model type at that
		/// address raises InvalidCastException at the TStrMd cast.
		/// </summary>
		public override bool GetHasData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit) {
			bool a = false;
			MvModelUnit.TMd l = this.GetModelWithAddress("descriptiontext-memo");
			int @as;
			if (!a && (l == null || Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(SysUtils.Trim(((MvModelUnit.TStrMd)l).Value), "") == 0))
				@as = 0;
			else
				@as = 1;

			a = @as != 0;
			return a;
		}

		/// <summary>
		/// Both memos go in as ncNotes with their full flag trios, headed by Label1 for the
		/// description and Label6 for the conclusion.
		/// </summary>
		public override void AddOwnReportData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit,
			MvNavigationTreeUnit.TItemMd TreeMd, ReTypes.TOwnReportOptions ReportOptions,
			PrintOwnReportUnit.TOwnReportPage ReportPage) {
			// Created with no owner and freed in finally, so the frame lives only for this call.
			object a = new MvRoutineDescriptionHeadFrameUnit.TMvRoutineDescriptionHeadFrame(null);
			try {
				if (a != null) {
					string aCaption = ((MvRoutineDescriptionHeadFrameUnit.TMvRoutineDescriptionHeadFrame)a).Label1.Caption;
					ReportPage.AddNoteCb3(aCaption, this, "descriptiontext-memo", new string[3] {
						"add-to-pm-conclusion", "add-to-letter-conclusion", "add-to-modified-conclusion"
					}, ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);
					aCaption = ((MvRoutineDescriptionHeadFrameUnit.TMvRoutineDescriptionHeadFrame)a).Label6.Caption;
					ReportPage.AddNoteCb3(aCaption, this, "conclusion-memo", new string[3] {
						"add-to-pm-concl", "add-to-letter-concl", "add-to-modified-concl"
					}, ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);
				}
			} finally {
				TObjectHelper.Free(a);
			}
		}

		/// <summary>
		/// For each memo the PM, letter and modified flags are tried in turn with the matching
		/// Statuses bit as the bool; when the PM call returns true, the other two calls for that
		/// memo never run.
		/// </summary>
		public override AuditReportGeneratorUnit.TReportGeneratorData GenerateReport(
			AuditReportGeneratorUnit.TReportGeneratorSettings Settings) {
			object a;
			AuditReportGeneratorUnit.TReportGeneratorData l = new AuditReportGeneratorUnit.TReportGeneratorData();
			a = new MvRoutineDescriptionHeadFrameUnit.TMvRoutineDescriptionHeadFrame(null);
			try {
				if (a != null) {
					string @as = ((MvRoutineDescriptionHeadFrameUnit.TMvRoutineDescriptionHeadFrame)a).Label1.Caption;
					if (!l.AddComment(@as, this, "descriptiontext-memo", "add-to-pm-conclusion", (Settings.Statuses &
					                                                                              AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) !=
					                                                  0) && !l.AddComment(@as, this,
						    "descriptiontext-memo", "add-to-letter-conclusion",
						    (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) !=
						    0))
						l.AddComment(@as, this, "descriptiontext-memo", "add-to-modified-conclusion",
							(Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified) !=
							0);
					// The conclusion memo uses the "-concl" flag addresses, matching PageFactory.
					@as = ((MvRoutineDescriptionHeadFrameUnit.TMvRoutineDescriptionHeadFrame)a).Label6.Caption;
					if (!l.AddComment(@as, this, "conclusion-memo", "add-to-pm-concl", (Settings.Statuses &
					                                                                    AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) !=
					                                                0) && !l.AddComment(@as, this,
						    "conclusion-memo", "add-to-letter-concl",
						    (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) !=
						    0))
						l.AddComment(@as, this, "conclusion-memo", "add-to-modified-concl",
							(Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified) !=
							0);
				}
			} finally {
				TObjectHelper.Free(a);
			}

			return l;
		}

		static TMvRoutineDescriptionHeadModel() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvRoutineDescriptionUnit.Units.MvRoutineDescriptionUnit).TypeHandle);
		}

		public TMvRoutineDescriptionHeadModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
			: base(ItemMd) {
		}

		[TIdentifier("CreateXml")]
		public TMvRoutineDescriptionHeadModel(Borland.Vcl.IXMLNode ModelElement, string FileVersion,
			[In] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a = 0)
			: base(ModelElement, FileVersion, a) {
		}
	}
}
