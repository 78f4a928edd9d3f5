/*
 * Defines two company-description page models. PageFactory builds each page's child models: sign
 * and date models, memos, grids, report-inclusion flags and, for the IT page, two checklists.
 * AddOwnReportData turns these into report content, creating a temporary
 * TMvCompanyDescriptionFrame only to read label captions and freeing it in a finally block. The
 * static helpers read saved data back through the storage unit's ModelManager at
 * /root/years[1]/company-description/<form id>/<child name>, so each lookup relies on that child
 * name staying unchanged.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using System.Windows.Forms;
using Borland.Vcl;
using Borland.Vcl.Units;
using System.Runtime.CompilerServices;
using MvModelUnit;
using TopPanelFrameUnit;
using MvCompanyDescriptionViewUnit;
namespace MvCompanyDescriptionUnit
{
	[TUnitName("MvCompanyDescriptionUnit")]
	public partial class TInregularityAndErrorsCompanyDescriptionModel : TMvCompanyDescriptionModel
	{
		public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, [In] string FormCaption)
		{
			base.PageFactory(ItemMd, FormCaption);
			// The sign and date models start with empty strings and a zero date.
			TTopPanel_Frame.EstablishClientRespSignAndDateMd(TTopPanel_Frame.hb.boh, this, "", "", (TDateTime)(0), false);
			TTopPanel_Frame.EstablishAuditRespSignAndDateMd(TTopPanel_Frame.hb.boh, this, "", "", (TDateTime)(0), false);
			this.AddModel(new TStrMd("result1-memo", ""), true);
			this.AddModel(new TStrMd("result2-memo", ""), true);
			this.AddModel(new TStrMd("smallcompany-memo", ""), true);
			// Each error grid gets the text columns press, reason and behaviour and one empty row.
			AddErrorGrid(this, "financial-report-errors");
			AddErrorGrid(this, "owner-errors");
			this.AddModel(new TStrMd("unexpected-memo", ""), true);
			this.AddModel(new TStrMd("conclusion-memo", ""), true);
			this.AddModel(new TStrMd("conclusion-last-year", ""), true);
			// These three flags default to false; AddOwnReportData passes them as the check box
			// models for conclusion-memo.
			this.AddModel(new TBoolMd("add-to-pm-conclusion", false, true), true);
			this.AddModel(new TBoolMd("add-to-letter-conclusion", false, true), true);
			this.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), true);
			// Applies the risk frame's inherent specific risk defaults to this model, with true
			// passed to both calls.
			RiskFrameUnit.TRisk_Frame.SetInherentSpecRiskDefault(this, true);
			RiskFrameUnit.TRisk_Frame.SetInherentSpecRiskOnAllRows(this, true);
		}
		public override void AddOwnReportData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TItemMd TreeMd, ReTypes.TOwnReportOptions ReportOptions, PrintOwnReportUnit.TOwnReportPage ReportPage)
		{
			// The frame is created without an owner only so its ConclusionLabel caption can be
			// passed to AddNoteCb3 with conclusion-memo. The finally block frees it even if adding
			// the note raises.
			TMvCompanyDescriptionFrame lTMvCompanyDescriptionFrame = new TMvCompanyDescriptionFrame(null);
			try
			{
				if (lTMvCompanyDescriptionFrame != null)
				{
					ReportPage.AddNoteCb3(lTMvCompanyDescriptionFrame.ConclusionLabel.Caption, this, "conclusion-memo", new string[] {"add-to-pm-conclusion",
					"add-to-letter-conclusion",
					"add-to-modified-conclusion"}, ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);
				}
			}
			finally
			{
				Borland.Delphi.TObjectHelper.Free(lTMvCompanyDescriptionFrame);
			}
			// The risk data follows the conclusion note on the report page.
			RiskFrameUnit.TRisk_Frame.AddOwnReportData(this, ReportOptions, ReportPage);
		}
		
		/// <summary>
		/// Replaces Manager.Model with a new two-column grid named ir-grid (columns ir and posts)
		/// and adds one row per inherent specific risk, taken form by form from the grouped and
		/// sorted form list. Each call builds a fresh grid, so earlier rows are not kept.
		/// </summary>
		[TMethod(4)]
		public static void ClearAndFillTempModelWithInherentRisk(TInregularityAndErrorsCompanyDescriptionModel.kr Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvModelUnit.TModelManager Manager)
		{
			MvModelUnit.TGridMd lGridMd = default(MvModelUnit.TGridMd);
			int o = default(int);
			int i = default(int);
			int EndIndex = default(int);
			RiskFrameUnit.TInherentRiskObj lInherentRiskObj = default(RiskFrameUnit.TInherentRiskObj);
			lGridMd = new MvModelUnit.TGridMd("ir-grid");
			Manager.Model = lGridMd;
			lGridMd.AddModel(new MvModelUnit.TColMd("ir", new MvModelUnit.TStrMd("ir", "")), true);
			lGridMd.AddModel(new MvModelUnit.TColMd("posts", new MvModelUnit.TStrMd("posts", "")), true);
			RiskFrameUnit.IFormRiskList lFormRiskList = RiskFrameUnit.TRisk_Frame.GetRisksByRiskTypeStrList(AppStorageUnit, ReTypes.TRiskTypes.rtInherentSpecRisk, TMvCompanyDescriptionModel.GetGroupSortedFormList(TMvCompanyDescriptionModel.ie.bpj, AppStorageUnit), "", true, "");
			int StartIndex = 0;
			// The outer loop walks the forms and the inner loop walks that form's risks. A form
			// without risks adds no rows, and an empty form list leaves the grid with columns
			// only.
			EndIndex = lFormRiskList.FormRiskCount - 1;
			o = StartIndex;
			if (EndIndex >= o)
			{
				EndIndex++;
				do
				{
					int StartIndex_1 = 0;
					int EndIndex_1 = lFormRiskList[o].RiskCount - 1;
					i = StartIndex_1;
					if (EndIndex_1 >= i)
					{
						EndIndex_1++;
						do
						{
							// The list was requested for rtInherentSpecRisk, so each entry is cast
							// to TInherentRiskObj.
							lInherentRiskObj = (RiskFrameUnit.TInherentRiskObj)(object)lFormRiskList[o][i];
							lGridMd.AddRow();
							// RowCount right after AddRow is passed as the row number, so the
							// first risk is written to row 1 and the second to row 2.
							MvUtilsUnit.TMvUtil.SetGridCell(lGridMd, "ir", lGridMd.RowCount(), lInherentRiskObj.RiskNote);
							MvUtilsUnit.TMvUtil.SetGridCell(lGridMd, "posts", lGridMd.RowCount(), lInherentRiskObj.PostConnections);
							i++;
						}
						while (!(i == EndIndex_1));
					}
					o++;
				}
				while (!(o == EndIndex));
			}
		}
		
		/// <summary>
		/// Returns true when some child of the page's inherentrisk-grid has a
		/// postconnectionlist-str value equal to PostId in an ordinal, case-sensitive comparison of
		/// the whole string. Stops at the first match. Returns false for a null or empty PostId, a
		/// missing grid or no match.
		/// </summary>
		[TMethod(4)]
		public static bool ExistPostWith_SR_OnForm(TInregularityAndErrorsCompanyDescriptionModel.kr Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string PostId)
		{
			int i = default(int);
			int EndIndex = default(int);
			MvModelUnit.TGridMd lGridMd = default(MvModelUnit.TGridMd);
			bool result = false;
			lGridMd = (MvModelUnit.TGridMd)(((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).ModelManager.GetModelWithAddress("/root/years[1]/company-description/" + Self.HardCodedFormId() + "/" + "inherentrisk-grid"));
			if (!string.IsNullOrEmpty(PostId) && lGridMd != null)
			{
				int StartIndex = 0;
				EndIndex = lGridMd.ModelCount() - 1;
				i = StartIndex;
				if (EndIndex >= i)
				{
					EndIndex++;
					do
					{
						// Each child of the grid is expected to hold a postconnectionlist-str
						// string model.
						if (string.CompareOrdinal(((MvModelUnit.TStrMd)(object)(lGridMd.GetModel(i).GetModelWithAddress("postconnectionlist-str"))).Value, PostId) == 0)
						{
							result = true;
							break;
						}
						i++;
					}
					while (!(i == EndIndex));
				}
			}
			return result;
		}
		static TInregularityAndErrorsCompanyDescriptionModel()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvCompanyDescriptionUnit.Units.MvCompanyDescriptionUnit).TypeHandle);
		}
		public TInregularityAndErrorsCompanyDescriptionModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd) : base(ItemMd)
		{
		}
		/// <summary>
		/// Rebuilds the model from a saved XML node; the last argument defaults to
		/// LoadSchemeCallerIsFile.
		/// </summary>
		[TIdentifier("CreateXml")]
		public TInregularityAndErrorsCompanyDescriptionModel(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [In, System.Runtime.InteropServices.DefaultParameterValue(TMd.__n61fe8b8c67aa6043a72eb7fa.LoadSchemeCallerIsFile)] TMd.__n61fe8b8c67aa6043a72eb7fa a) : base(ModelElement, FileVersion, a)
		{
		}
		/// <summary>
		/// Builds a grid with text columns press, reason and behaviour, adds one empty row and
		/// attaches the grid to Self under GridName.
		/// </summary>
		private static void AddErrorGrid([In] TInregularityAndErrorsCompanyDescriptionModel Self, [In] string GridName)
		{
			TGridMd lGridMd = new TGridMd(GridName, "");
			lGridMd.AddModel(new TColMd("press", new TStrMd("press", "")), true);
			lGridMd.AddModel(new TColMd("reason", new TStrMd("reason", "")), true);
			lGridMd.AddModel(new TColMd("behaviour", new TStrMd("behaviour", "")), true);
			lGridMd.AddRow();
			Self.AddModel(lGridMd, true);
		}
	}

	[TUnitName("MvCompanyDescriptionUnit")]
	public partial class TItEnvironmentCompanyDescriptionModel : TMvCompanyDescriptionModel
	{
		public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, [In] string FormCaption)
		{
			TMd lMd = default(TMd);
			base.PageFactory(ItemMd, FormCaption);
			TTopPanel_Frame.EstablishClientRespSignAndDateMd(TTopPanel_Frame.hb.boh, this, "", "", (TDateTime)(0), false);
			TTopPanel_Frame.EstablishAuditRespSignAndDateMd(TTopPanel_Frame.hb.boh, this, "", "", (TDateTime)(0), false);
			// Each checklist has a use flag defaulting to true, a memo, and a container whose
			// entries EstablishModels creates under the id <form id>-evaluation or <form
			// id>-observation.
			this.AddModel(new TBoolMd("use-evaluation-checklist", true, true), true);
			this.AddModel(new TStrMd("evaluation-memo", ""), true);
			// The model returned by AddModel is the container that receives the checklist entries.
			lMd = this.AddModel(new TMd("evaluation-checklist", ""), true);
			GenericCheckListFrameUnit.TGenericCheckListFrame.EstablishModels(GenericCheckListFrameUnit.TGenericCheckListFrame.kj.brl, lMd, TItEnvironmentCompanyDescriptionModel.ks.bru.HardCodedFormId() + "-evaluation", true);
			this.AddModel(new TBoolMd("use-observation-checklist", true, true), true);
			this.AddModel(new TStrMd("observation", ""), true);
			lMd = this.AddModel(new TMd("observation-checklist", ""), true);
			GenericCheckListFrameUnit.TGenericCheckListFrame.EstablishModels(GenericCheckListFrameUnit.TGenericCheckListFrame.kj.brl, lMd, TItEnvironmentCompanyDescriptionModel.ks.bru.HardCodedFormId() + "-observation", true);
			// GetControl_EndlessText reads this grid back by the same name.
			AddControlsGrid(this, "controls-model-endless");
			this.AddModel(new TStrMd("summary-memo", ""), true);
			this.AddModel(new TStrMd("summary-last-year", ""), true);
			this.AddModel(new TBoolMd("add-to-pm-conclusion", false, true), true);
			this.AddModel(new TBoolMd("add-to-letter-conclusion", false, true), true);
			this.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), true);
		}
		/// <summary>
		/// Adds the evaluation and observation checklists only when their use flags are true. Then
		/// it adds the summary note with its three inclusion flags, and finally the risk data.
		/// </summary>
		public override void AddOwnReportData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TItemMd TreeMd, ReTypes.TOwnReportOptions ReportOptions, PrintOwnReportUnit.TOwnReportPage ReportPage)
		{
			TMvCompanyDescriptionFrame lTMvCompanyDescriptionFrame = new TMvCompanyDescriptionFrame(null);
			try
			{
				if (lTMvCompanyDescriptionFrame != null)
				{
					TBoolMd lUseEvalMd = (TBoolMd)(FindModel("use-evaluation-checklist", false));
					// Through the null-conditional, a missing flag model counts as not set, so
					// that checklist is skipped.
					if (lUseEvalMd?.Value == true)
					{
						TMd lCheckMd = FindModel("evaluation-checklist", false);
						if (lCheckMd != null) GenericCheckListFrameUnit.TGenericCheckListFrame.AddOwnReportData(GenericCheckListFrameUnit.TGenericCheckListFrame.kj.brl, AppStorageUnit, null, lCheckMd, ReportOptions, ReportPage);
					}

					TBoolMd lUseObsMd = (TBoolMd)(FindModel("use-observation-checklist", false));
					if (lUseObsMd?.Value == true)
					{
						TMd lCheckMd = FindModel("observation-checklist", false);
						if (lCheckMd != null) GenericCheckListFrameUnit.TGenericCheckListFrame.AddOwnReportData(GenericCheckListFrameUnit.TGenericCheckListFrame.kj.brl, AppStorageUnit, null, lCheckMd, ReportOptions, ReportPage);
					}
					// The caption of the temporary frame's Label21 is passed with summary-memo.
					ReportPage.AddNoteCb3(lTMvCompanyDescriptionFrame.Label21.Caption, this, "summary-memo", new string[] { "add-to-pm-conclusion",
					"add-to-letter-conclusion",
					"add-to-modified-conclusion"}, ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);
				}
			}
			finally
			{
				Borland.Delphi.TObjectHelper.Free(lTMvCompanyDescriptionFrame);
			}
			RiskFrameUnit.TRisk_Frame.AddOwnReportData(this, ReportOptions, ReportPage);
		}

		/// <summary>
		/// Returns true when the access manager has no item for the first key. Otherwise it returns
		/// true only if each of the eight other keyed items is absent or has the same UserGuid as
		/// the first item. If the first item belongs to user A and any other item to user B, the
		/// result is false.
		/// </summary>
		[TMethod(4)]
		public static bool IsItSystemApplicationsListLocked(TItEnvironmentCompanyDescriptionModel.ks Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			ReMultiUser.TAccessManager lAccessManager = ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).AuditManager.AccessManager;
			ReMultiUser.TAccessItem lCurrentUserItem = lAccessManager.Find("{87A46439-2DE1-4F76-A7DD-438A9B53A601}");
			if (lCurrentUserItem == null) return ((true));
			ReMultiUser.TAccessItem lAccessItem_AB = default(ReMultiUser.TAccessItem);
			bool lLockApp = true;
			lAccessItem_AB = lAccessManager.Find("{B6D95957-1371-4A6E-8EF5-833ADCE33FC9}");
			// Once lLockApp is false, && skips the comparison, but the remaining Find calls still
			// run.
			lLockApp = lLockApp && (lAccessItem_AB == null || string.CompareOrdinal(lCurrentUserItem.UserGuid, lAccessItem_AB.UserGuid) == 0);
			lAccessItem_AB = lAccessManager.Find("{ACE7BD0C-A098-43BF-AAD9-453706349263}");
			lLockApp = lLockApp && (lAccessItem_AB == null || string.CompareOrdinal(lCurrentUserItem.UserGuid, lAccessItem_AB.UserGuid) == 0);
			lAccessItem_AB = lAccessManager.Find("{BBFC27C6-7C3E-4AD0-A122-E31A8F46E19B}");
			lLockApp = lLockApp && (lAccessItem_AB == null || string.CompareOrdinal(lCurrentUserItem.UserGuid, lAccessItem_AB.UserGuid) == 0);
			lAccessItem_AB = lAccessManager.Find("{72A5C5C8-4D98-461C-8309-68E74E373FC5}");
			lLockApp = lLockApp && (lAccessItem_AB == null || string.CompareOrdinal(lCurrentUserItem.UserGuid, lAccessItem_AB.UserGuid) == 0);
			lAccessItem_AB = lAccessManager.Find("{137232C8-A4FF-431A-81B1-7A25F56015E2}");
			lLockApp = lLockApp && (lAccessItem_AB == null || string.CompareOrdinal(lCurrentUserItem.UserGuid, lAccessItem_AB.UserGuid) == 0);
			lAccessItem_AB = lAccessManager.Find("{C6AA6E19-E639-490D-B8A4-B64568FAFE9C}");
			lLockApp = lLockApp && (lAccessItem_AB == null || string.CompareOrdinal(lCurrentUserItem.UserGuid, lAccessItem_AB.UserGuid) == 0);
			lAccessItem_AB = lAccessManager.Find("{97588A67-7A27-4482-BC74-EEBDE72066C9}");
			lLockApp = lLockApp && (lAccessItem_AB == null || string.CompareOrdinal(lCurrentUserItem.UserGuid, lAccessItem_AB.UserGuid) == 0);
			lAccessItem_AB = lAccessManager.Find("{B06352EC-82C4-46BB-B079-2904C5A9C494}");
			lLockApp = lLockApp && (lAccessItem_AB == null || string.CompareOrdinal(lCurrentUserItem.UserGuid, lAccessItem_AB.UserGuid) == 0);
			return ((lLockApp));
		}
		
		/// <summary>
		/// Joins the values of the grid's first column, description-edit, row by row. Row 0 is
		/// taken as it is; each later row is added only when non-empty, preceded by a blank line.
		/// Rows "A", "", "B" give "A\r\n\r\nB", and a missing grid or a grid without rows gives an
		/// empty string.
		/// </summary>
		[TMethod(4)]
		public static string GetControl_EndlessText(TItEnvironmentCompanyDescriptionModel.ks Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			int i = default(int);
			int EndIndex = default(int);
			string result = "";
			MvModelUnit.TGridMd lGridMd = (MvModelUnit.TGridMd)(((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).ModelManager.GetModelWithAddress("/root/years[1]/company-description/" + TItEnvironmentCompanyDescriptionModel.ks.bru.HardCodedFormId() + "/" + "controls-model-endless"));
			if (lGridMd != null)
			{
				int StartIndex = 0;
				EndIndex = lGridMd.RowCount() - 1;
				i = StartIndex;
				if (EndIndex >= i)
				{
					EndIndex++;
					do
					{
						// Row 0 sets the result directly, so an empty first row contributes
						// nothing but is not skipped by the non-empty test.
						if (i == 0)
							result = ((MvModelUnit.TStrMd)((MvModelUnit.TColMd)lGridMd.GetModel(0))[i]).Value;
						else if (!string.IsNullOrEmpty(((MvModelUnit.TStrMd)((MvModelUnit.TColMd)lGridMd.GetModel(0))[i]).Value))
							result = result + "\r\n\r\n" + ((MvModelUnit.TStrMd)((MvModelUnit.TColMd)lGridMd.GetModel(0))[i]).Value;
						i++;
					}
					while (!(i == EndIndex));
				}
			}
			return result;
		}
		static TItEnvironmentCompanyDescriptionModel()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvCompanyDescriptionUnit.Units.MvCompanyDescriptionUnit).TypeHandle);
		}
		public TItEnvironmentCompanyDescriptionModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd) : base(ItemMd)
		{
		}
		/// <summary>
		/// Rebuilds the model from a saved XML node; the last argument defaults to
		/// LoadSchemeCallerIsFile.
		/// </summary>
		[TIdentifier("CreateXml")]
		public TItEnvironmentCompanyDescriptionModel(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [In, System.Runtime.InteropServices.DefaultParameterValue(TMd.__n61fe8b8c67aa6043a72eb7fa.LoadSchemeCallerIsFile)] TMd.__n61fe8b8c67aa6043a72eb7fa a) : base(ModelElement, FileVersion, a)
		{
		}
		/// <summary>
		/// Builds the four-column controls grid (description, planned, posts and account claims
		/// edits) with one empty row and attaches it to Self under GridName; column order matters
		/// because GetControl_EndlessText reads column 0.
		/// </summary>
		private static void AddControlsGrid([In] TItEnvironmentCompanyDescriptionModel Self, [In] string GridName)
		{
			TGridMd lGridMd = new TGridMd(GridName, "");
			lGridMd.AddModel(new TColMd("description-edit", new TStrMd("description-edit", "")), true);
			lGridMd.AddModel(new TColMd("planned-edit", new TStrMd("planned-edit", "")), true);
			lGridMd.AddModel(new TColMd("posts-edit", new TStrMd("posts-edit", "")), true);
			lGridMd.AddModel(new TColMd("accountclaims-edit", new TStrMd("accountclaims-edit", "")), true);
			lGridMd.AddRow();
			Self.AddModel(lGridMd, true);
		}
	}
}
