/*
 * Models one audit post's workpaper: it registers the page's child models, turns the post's audit
 * steps into display rows, binds a grid to the post's account claims, and feeds reports and data
 * checks. PageFactory registers the addressed child models ("showPU", the memo texts and the
 * add-to checkboxes) that HasData, GenerateReport and AddOwnReportData later read by address.
 * CollectStepModels gathers step models, and CreateWorkProgramList orders them under post-type
 * header rows. CreateIntermediateGoalModel builds a grid whose cells reach TAccountClaim objects
 * through VirtualData and the Get/Set handlers. Static helpers walk every workpaper stored under
 * the lowercased "<year>workpaper" address to total errors or update signatures.
 */
namespace MvWorkPaperUnit {
	using System;
	using System.ComponentModel;

	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using Math = System.Math; // Borland.Vcl.Units.Math, imported above, has the same name

	using AccountRowModelCollectUnit;
	using AccountUnit;
	using AuditFormMdUnit;
	using AuditReportGeneratorUnit;
	using AuditStorageUnit;
	using BaseAppStorageUnit;
	using CYVEVIAMessagesUnit;
	using CYVEVIASettingsUnit;
	using MvAuditStepModelsUnit;
	using MvErrorOnPostUnit;
	using MvModelUnit;
	using MvNavigationTreeUnit;
	using MvUtilsUnit;
	using MvWorkPaperViewUnit;
	using PrintOwnReportUnit;
	using ReTypes;
	using SignatureFrameUnit;
	using TopPanelFrameUnit;

public partial class TMvWorkPaperModel: TAuditFormMd {
	/// <summary>
	/// Each value is a bit position into TStepChoices: CollectStepModels tests 1 &lt;&lt; choice,
	/// so scAll=0 gives 1, scRR=1 gives 2, scFR=2 gives 4 and scPU=3 gives 8, matching the flag
	/// values below.
	/// </summary>
	internal enum TStepChoice : byte {
		scAll = 0,
		scRR = 1,
		scFR = 2,
		scPU = 3,
	}

	/// <summary>
	/// Flag set built per step in CollectStepModels; its values must stay equal to 1 &lt;&lt; the
	/// matching TStepChoice value.
	/// </summary>
	[Flags]
	internal enum TStepChoices : byte {
		scAll = 1,
		scRR = 2,
		scFR = 4,
		scPU = 8,
	}

	/// <summary>
	/// 14 is binary 1110 (bits 1 to 3); AddOwnReportData ANDs it with both the report status and
	/// the step's When status, and a match counts only when the note is non-blank.
	/// </summary>
	private const int CNoteStatusMask = 14;
	/// <summary>
	/// 240 is binary 11110000 (bits 4 to 7); in AddOwnReportData a shared bit here includes the
	/// step even when its note is blank.
	/// </summary>
	private const int CStatusMask = 240;

	/// <summary>
	/// On the first call, ItemMd is resolved from the storage's tree model by class name and post
	/// Id and then kept for later calls. A missing item or an item of any other type raises the
	/// exception.
	/// </summary>
	internal TMvWorkPaperKind GetKind () {
		if (ItemMd == null) {
			TItemMd TreeMd = ((TAuditStorageUnit)TMvUtil.GetAppStorageUnitFromModel(this)).GetTreeModel(true);
			ItemMd = TMvFormItemMd.FindFormItemMd(TMvFormItemMd.fk.bmq, GetType().Name, Id, TreeMd);
		}
		if (ItemMd is TWorkpaperItemMd)
			return ((TWorkpaperItemMd)ItemMd).Kind;
		else
			throw new Exception("Internal error: TMvWorkPaperDoc has no treeitem or wrong type");
	}
	
	/// <summary>
	/// Asks for every step that passes the post's filter. Because aExtraStep is false, steps go
	/// only into List.
	/// </summary>
	internal void GetStepModels (TBaseAppStorageUnit AppStorageUnit, TList List, TList ExtraList) {
		CollectStepModels(AppStorageUnit, List, ExtraList, TStepChoice.scAll, TAuditStepHandler.FindAuditPostModel(AppStorageUnit, Id, 1), "", false);
	}
	
	/// <summary>
	/// Cells with no bound claim (VirtualData null) show an empty string; otherwise the claim's
	/// control risk is formatted as text.
	/// </summary>
	internal string GetControlRisk (TStrMd Md) {
		if (Md.VirtualData != null)
			return TPostMd.ControlRiskToStr(((TAccountClaim)Md.VirtualData).ControlRisk, false);
		else
			return "";
	}
	
	/// <summary>
	/// The body is empty, so an edit in this column leaves the claim unchanged and Changed unset.
	/// </summary>
	internal void SetControlRisk (TStrMd Md, string Value) {
	}
	
	internal string GetInherentRisk (TStrMd Md) {
		if (Md.VirtualData != null)
			return TPostMd.InherentRiskToStr(((TAccountClaim)Md.VirtualData).InherentRisk, false);
		else
			return "";
	}
	
	internal void SetInherentRisk (TStrMd Md, string Value) {
	}
	
	/// <summary>
	/// Combined risk is not stored on the claim; it is recomputed from inherent and control risk on
	/// every read.
	/// </summary>
	internal string GetCombinedRisk (TStrMd Md) {
		if (Md.VirtualData == null)
			return "";
		TAccountClaim Claim = (TAccountClaim)Md.VirtualData;
		return TPostMd.CombinedRiskToStr(TPostMd.CountCombinedRisk(Claim.InherentRisk, Claim.ControlRisk), false);
	}
	
	internal void SetCombinedRisk (TStrMd Md, string Value) {
	}
	
	/// <summary>
	/// Unbound cells read as unchecked.
	/// </summary>
	internal bool GetEssential (TBoolMd Md) {
		return Md.VirtualData != null && ((TAccountClaim)Md.VirtualData).EssentialAccountClaim;
	}
	
	internal void SetEssential (TBoolMd Md, bool Value, TCheckBoxState State) {
	}
	
	internal string GetFulfillment (TStrMd Md) {
		if (Md.VirtualData != null)
			return ((TAccountClaim)Md.VirtualData).Fulfillment;
		else
			return "";
	}
	
	/// <summary>
	/// Writes only when the text differs, so setting the same value does not set Changed on the
	/// cell.
	/// </summary>
	internal void SetFulfillment (TStrMd Md, string Value) {
		if (Md.VirtualData != null && ((TAccountClaim)Md.VirtualData).Fulfillment != Value) {
			((TAccountClaim)Md.VirtualData).Fulfillment = Value;
			Md.Changed = true;
		}
	}
	
	/// <summary>
	/// Unbound cells read as TDateTime zero, the same value the date column uses as its default.
	/// </summary>
	internal TDateTime GetDate (TDateMd Md) {
		TDateTime Result;
		if (Md.VirtualData != null)
			Result = ((TAccountClaim)Md.VirtualData).Date;
		else
			Result = (TDateTime)0;
		return Result;
	}
	
	/// <summary>
	/// Like the other setters, this marks the cell changed only when the claim's date really
	/// differs.
	/// </summary>
	internal void SetDate (TDateMd Md, TDateTime Value) {
		if (Md.VirtualData != null && ((TAccountClaim)Md.VirtualData).Date != Value) {
			((TAccountClaim)Md.VirtualData).Date = Value;
			Md.Changed = true;
		}
	}
	
	internal string GetSign (TStrMd Md) {
		if (Md.VirtualData != null)
			return ((TAccountClaim)Md.VirtualData).Signature;
		else
			return "";
	}
	
	internal void SetSign (TStrMd Md, string Value) {
		if (Md.VirtualData != null && ((TAccountClaim)Md.VirtualData).Signature != Value) {
			((TAccountClaim)Md.VirtualData).Signature = Value;
			Md.Changed = true;
		}
	}
	
	internal string GetRef (TStrMd Md) {
		if (Md.VirtualData != null)
			return ((TAccountClaim)Md.VirtualData).Reference;
		else
			return "";
	}
	
	internal void SetRef (TStrMd Md, string Value) {
		if (Md.VirtualData != null && ((TAccountClaim)Md.VirtualData).Reference != Value) {
			((TAccountClaim)Md.VirtualData).Reference = Value;
			Md.Changed = true;
		}
	}
	
	/// <summary>
	/// Both accessors cast the "showPU" child registered in PageFactory; that address must exist
	/// before either runs.
	/// </summary>
	internal bool GetShowPU () => ((TBoolMd)GetModelWithAddress("showPU")).Value;
	
	internal void SetShowPU (bool Value) => ((TBoolMd)GetModelWithAddress("showPU")).Value = Value;
	
	/// <summary>
	/// Balance and income posts both use the account list stored under this post's Id, and any
	/// other post type leaves both sums at zero. Each account adds GetUB(1) to ThisYear and
	/// GetUB(2) to LastYear. For example, two accounts with (100, 80) and (50, 40) give 150 and
	/// 120.
	/// </summary>
	internal void GetAccountGridSums (out Currency ThisYear, out Currency LastYear) {
		ThisYear = (Currency)0;
		LastYear = (Currency)0;
		TAuditStorageUnit AuditStorage = (TAuditStorageUnit)TMvUtil.GetAppStorageUnitFromModel(this);
		IAccountList AccountList;
		switch (GetPostAccountType()) {
			case TPostAccountType.pacBalance:
				AccountList = AuditStorage.PostAccountList.GetAccountList(Id);
				break;
			case TPostAccountType.pacIncome:
				AccountList = AuditStorage.PostAccountList.GetAccountList(Id);
				break;
			default:
				AccountList = null;
				break;
		}
		if (AccountList != null) {
			int Count = AccountList.GetAccountCount();
			for (int i = 0; i < Count; i++) {
				IAccountYears Account = AccountList.GetAccount(i);
				ThisYear = ThisYear + (Currency)Account.GetUB(1);
				LastYear = LastYear + (Currency)Account.GetUB(2);
			}
		}
	}
	
	/// <summary>
	/// The addresses registered here are the ones HasData, GenerateReport and AddOwnReportData look
	/// up later. The storage unit comes from the form item rather than from this model.
	/// </summary>
	public override void PageFactory (TMvFormItemMd ItemMd, string FormCaption) {
		TBaseAppStorageUnit AppStorageUnit = TMvUtil.GetAppStorageUnitFromModel(ItemMd);
		AddModel(new TBoolMd("showPU", false, true), true);
		AddModel(new TStrMd("caption-label", FormCaption), true);
		TTopPanel_Frame.EstablishClientRespSignAndDateMd(this, "", "", (TDateTime)0, false);
		TTopPanel_Frame.EstablishAuditRespSignAndDateMd(this, "", "", (TDateTime)0, false);
		TTopPanel_Frame.EstablishApprovedByMd(this, "", "", (TDateTime)0);
		// Sets up the error-on-post model for this post Id in the same storage;
		// GetErrorNotationModel later reaches it through TErrorOnPost.
		TErrorOnPost.Factory(AppStorageUnit, Id);
		AddModel(new TStrMd("conclusiontext-memo", ""), true);
		AddModel(new TStrMd("conclusiontext-memo-last-year", ""), true);
		AddModel(new TBoolMd("add-to-pm-conclusion", false, true), true);
		AddModel(new TBoolMd("add-to-letter-conclusion", false, true), true);
		AddModel(new TBoolMd("add-to-modified-conclusion", false, true), true);
		AddModel(new TStrMd("summarytext-memo", ""), true);
		AddModel(new TStrMd("summarytext-memo-last-year", ""), true);
		AddModel(new TBoolMd("add-to-pm-summary", false, true), true);
		AddModel(new TBoolMd("add-to-letter-summary", false, true), true);
		AddModel(new TBoolMd("add-to-modified-summary", false, true), true);
	}
	
	/// <summary>
	/// Returns a new list that the caller owns and frees; it stays empty when the post has no
	/// post-type model. In sorted mode the list starts with one header row per post-type entry, and
	/// each step is inserted directly after its matching header. In unsorted mode steps are
	/// appended in stored order. Sorted is set from the post-type model so the caller knows which
	/// layout it got.
	/// </summary>
	public TObjectList CreateWorkProgramList (TBaseAppStorageUnit AppStorageUnit, TStepItemViewOption StepItemViewOption, string WhenRef, out bool Sorted) {
		int WhenIndex = 0;
		TObjectList Result = new TObjectList();
		TStepMd StepMd;
		Sorted = false;
		TPostTypeMd PostTypeMd = TAuditStepHandler.FindPostTypeModel(AppStorageUnit, Id, 1);
		TPostMd PostMd = TAuditStepHandler.FindAuditPostModel(AppStorageUnit, Id, 1);
		if (PostTypeMd != null) {
			Sorted = PostTypeMd.Sort;
			TList StepList = new TList();
			TObjectList ExtraList = new TObjectList();
			try {
				GetStepModels(AppStorageUnit, StepList, ExtraList);
				if (StepList.Count > 0) {
					// WhenRef filters steps only in this sorted branch; the unsorted branch passes
					// it on to AddInList instead.
					if (Sorted) {
						int TypeCount = PostTypeMd.ModelCount();
						for (int i = 0; i < TypeCount; i++)
							Result.Add(new TMvWorkPaperStepItem(new TMvWorkPaperRow(AppStorageUnit, "", ((TShortStrMd)PostTypeMd.GetModel(i)).Value, null, null), null, null, ""));
						// Steps are walked backwards because each is inserted at a fixed position,
						// just after its header or at index 0. For steps A then B under header H,
						// B goes in at H+1 first, then A at H+1 pushes B down, giving H, A, B in
						// their stored order.
						for (int i = StepList.Count - 1; i >= 0; i--) {
							StepMd = (TStepMd)StepList[i];
							if (StepMd.ShowOnWorkpaper(PostMd))
								if (string.IsNullOrEmpty(WhenRef) || StepMd.FindWhenRef(WhenRef, ref WhenIndex)) {
									TObjectList RefsList = TAuditStepHandler.FindPostTypeRefsModelList(AppStorageUnit, Id, StepMd.PostTypeRefs, 1);
									try {
										// A step with no post-type refs is inserted at index 0,
										// above every header. A step with several refs is inserted
										// once under each matching header, and a ref with no
										// matching header adds nothing.
										if (RefsList.Count == 0)
											TMvWorkPaperRow.AddInList(TMvWorkPaperRow.TMvWorkPaperRowClass.Instance, AppStorageUnit, Result, 0, Id, "", StepMd, StepItemViewOption, WhenRef);
										else {
											int RefsCount = RefsList.Count;
											for (int j = 0; j < RefsCount; j++)
												AddStepAfterPostTypeRow(AppStorageUnit, StepItemViewOption, (RefsList[j] as TShortStrMd).Value, StepMd, Result, WhenRef);
										}
									} finally {
										RefsList.Free();
									}
								}
						}
						// Removes headers that ended up with no steps: a header is dropped when it
						// is last or is followed by another header. Walking backwards means that
						// after a deletion, Result[i+1] is the next surviving item, so a run of
						// empty headers is removed completely.
						for (int i = Result.Count - 1; i >= 0; i--) {
							if ((Result[i] as TMvWorkPaperStepItem).IsPostTypeModelRow())
								if (i == Result.Count - 1 || (Result[i + 1] as TMvWorkPaperStepItem).IsPostTypeModelRow())
									Result.Delete(i);
						}
					} else {
						int StepCount = StepList.Count;
						for (int i = 0; i < StepCount; i++) {
							StepMd = (TStepMd)StepList[i];
							if (StepMd.ShowOnWorkpaper(PostMd))
								TMvWorkPaperRow.AddInList(TMvWorkPaperRow.TMvWorkPaperRowClass.Instance, AppStorageUnit, Result, Result.Count, Id, "", StepMd, StepItemViewOption, WhenRef);
						}
					}
					// Extra steps are appended after the main steps using their own post id, under
					// a separate header row when the list is sorted.
					if (ExtraList.Count > 0) {
						if (Sorted)
							Result.Add(new TMvWorkPaperStepItem(new TMvWorkPaperRow(AppStorageUnit, "", "Övrigt", null, null), null, null, ""));
						int ExtraCount = ExtraList.Count;
						for (int i = 0; i < ExtraCount; i++) {
							TExtraStepsObj ExtraStep = ExtraList[i] as TExtraStepsObj;
							TMvWorkPaperRow.AddInList(TMvWorkPaperRow.TMvWorkPaperRowClass.Instance, AppStorageUnit, Result, Result.Count, ExtraStep.FPost, "", ExtraStep.FStepModel, StepItemViewOption, WhenRef);
						}
					}
				}
			} finally {
				StepList.Free();
				ExtraList.Free();
			}
			// Selection queries are listed only for these two view options, below a header whose
			// caption is formatted with the post's Id.
			if (StepItemViewOption == TStepItemViewOption.sivoSelectionQueries || StepItemViewOption == TStepItemViewOption.sivoStepAndSelectionQueries) {
				if (PostMd.SelectionQueries.Count > 0) {
					string Caption = string.Format(AuditAppRes.Properties.Resources.ReAptaSelectionType_QueryTreesPostConnectionString, PostMd.Id);
					TMvWorkPaperRow HeaderRow = new TMvWorkPaperRow(AppStorageUnit, "", Caption, null, null);
					Result.Add(new TMvWorkPaperStepItem(HeaderRow, null, null, ""));
					TMvWorkPaperRow.AddSelectionQueryAndReportInList(TMvWorkPaperRow.TMvWorkPaperRowClass.Instance, AppStorageUnit, Result, Result.Count, HeaderRow, PostMd.SelectionQueries, StepItemViewOption);
				}
			}
		}
		return Result;
	}
	
	/// <summary>
	/// Builds a grid with one row per non-null account claim of the post. Each column's default
	/// value gets the Get/Set handlers, and each row's cells get the claim as VirtualData for those
	/// handlers to read and write. Only the goal column holds a plain copied value. With no post
	/// model the grid gets one empty row; with no post-type model it has none.
	/// </summary>
	public TMd CreateIntermediateGoalModel (TBaseAppStorageUnit AppStorageUnit) {
		TGridMd Grid = new TGridMd("intermediate-goal");
		TColMd GoalCol = new TColMd("intermediategoal", new TStrMd("", ""));
		Grid.AddModel(GoalCol, true);
		TColMd ControlRiskCol = new TColMd("control-risk", new TStrMd("", ""));
		(ControlRiskCol.DefaultValue as TStrMd).OnVirtualGetData += new TGetStrValueEvent(GetControlRisk);
		(ControlRiskCol.DefaultValue as TStrMd).OnVirtualSetData += new TSetStrValueEvent(SetControlRisk);
		Grid.AddModel(ControlRiskCol, true);
		TColMd InherentRiskCol = new TColMd("inherent-risk", new TStrMd("", ""));
		(InherentRiskCol.DefaultValue as TStrMd).OnVirtualGetData += new TGetStrValueEvent(GetInherentRisk);
		(InherentRiskCol.DefaultValue as TStrMd).OnVirtualSetData += new TSetStrValueEvent(SetInherentRisk);
		Grid.AddModel(InherentRiskCol, true);
		TColMd CombinedRiskCol = new TColMd("combined-risk", new TStrMd("", ""));
		(CombinedRiskCol.DefaultValue as TStrMd).OnVirtualGetData += new TGetStrValueEvent(GetCombinedRisk);
		(CombinedRiskCol.DefaultValue as TStrMd).OnVirtualSetData += new TSetStrValueEvent(SetCombinedRisk);
		Grid.AddModel(CombinedRiskCol, true);
		TColMd EssentialCol = new TColMd("essential", new TBoolMd("", false, true));
		(EssentialCol.DefaultValue as TBoolMd).OnVirtualGetData += new TGetBoolValueEvent(GetEssential);
		(EssentialCol.DefaultValue as TBoolMd).OnVirtualSetData += new TSetBoolValueEvent(SetEssential);
		Grid.AddModel(EssentialCol, true);
		TColMd FulfillmentCol = new TColMd("fulfillment", new TStrMd("", ""));
		(FulfillmentCol.DefaultValue as TStrMd).OnVirtualGetData += new TGetStrValueEvent(GetFulfillment);
		(FulfillmentCol.DefaultValue as TStrMd).OnVirtualSetData += new TSetStrValueEvent(SetFulfillment);
		Grid.AddModel(FulfillmentCol, true);
		TColMd DateCol = new TColMd("date", new TDateMd("", (TDateTime)0));
		(DateCol.DefaultValue as TDateMd).OnVirtualGetData += new TGetDateValueEvent(GetDate);
		(DateCol.DefaultValue as TDateMd).OnVirtualSetData += new TSetDateValueEvent(SetDate);
		Grid.AddModel(DateCol, true);
		TColMd SignCol = new TColMd("sign", new TStrMd("", ""));
		(SignCol.DefaultValue as TStrMd).OnVirtualGetData += new TGetStrValueEvent(GetSign);
		(SignCol.DefaultValue as TStrMd).OnVirtualSetData += new TSetStrValueEvent(SetSign);
		Grid.AddModel(SignCol, true);
		TColMd RefCol = new TColMd("ref", new TStrMd("", ""));
		(RefCol.DefaultValue as TStrMd).OnVirtualGetData += new TGetStrValueEvent(GetRef);
		(RefCol.DefaultValue as TStrMd).OnVirtualSetData += new TSetStrValueEvent(SetRef);
		Grid.AddModel(RefCol, true);
		TPostMd PostMd = TAuditStepHandler.FindAuditPostModel(AppStorageUnit, Id, 1);
		TMd PostTypeItemMd = null;
		if (PostMd != null) {
			int Row = 0;
			TPostTypeMd PostTypeMd = TAuditStepHandler.FindPostTypeModelFromRef(AppStorageUnit, PostMd.PostTypeRef, 1);
			// Rows are cleared before filling, so only the claims found below end up in the grid.
			Grid.DeleteAllRows();
			if (PostTypeMd != null) {
				int ClaimCount = PostMd.AccountClaimList.Count;
				for (int i = 0; i < ClaimCount; i++) {
					TAccountClaim Claim = PostMd.AccountClaimList[i];
					// Row advances only for non-null claims, so a null entry in the claim list
					// leaves no gap in the grid.
					if (Claim != null) {
						Grid.AddRow();
						// The goal text is the post-type item that the claim's PostTypeItemRef
						// points to, or empty when no short-string item is found.
						TAuditStepHandler.FindPostTypeModel(AppStorageUnit, Id, 1).FindModel(Claim.PostTypeItemRef, ref PostTypeItemMd, false);
						(GoalCol.GetModel(Row) as TStrMd).Value = ((PostTypeItemMd as TShortStrMd) != null) ? (PostTypeItemMd as TShortStrMd).Value : "";
						(InherentRiskCol.GetModel(Row) as TStrMd).VirtualData = Claim;
						(ControlRiskCol.GetModel(Row) as TStrMd).VirtualData = Claim;
						(CombinedRiskCol.GetModel(Row) as TStrMd).VirtualData = Claim;
						(EssentialCol.GetModel(Row) as TBoolMd).VirtualData = Claim;
						(FulfillmentCol.GetModel(Row) as TStrMd).VirtualData = Claim;
						(DateCol.GetModel(Row) as TDateMd).VirtualData = Claim;
						(SignCol.GetModel(Row) as TStrMd).VirtualData = Claim;
						(RefCol.GetModel(Row) as TStrMd).VirtualData = Claim;
						Row++;
					}
				}
			}
		} else
			Grid.AddRow();
		return Grid;
	}
	
	public TMd GetErrorNotationModel () => GetErrorNotationModel(this);
	
	public TMvWorkPaperModel GetWorkPaperModel () => this;
	
	public string GetRiskEvaluation (TBaseAppStorageUnit AppStorageUnit) {
		TPostMd PostMd = TAuditStepHandler.FindAuditPostModel(AppStorageUnit, Id, 1);
		if (PostMd != null)
			return PostMd.EvaluationText;
		else
			return "";
	}
	
	/// <summary>
	/// Returns null for a null model; otherwise it asks TErrorOnPost for the error model stored
	/// under the workpaper's post Id.
	/// </summary>
	public static TMd GetErrorNotationModel (TMvWorkPaperModel WorkPaperModel) {
		if (WorkPaperModel != null)
			return TErrorOnPost.GetErrorNotationModel(TMvUtil.GetAppStorageUnitFromModel(WorkPaperModel), WorkPaperModel.Id, false);
		else
			return null;
	}
	
	/// <summary>
	/// Adds every workpaper's errors for the year into Sum. Sum is not reset here, so the caller
	/// starts it at zero, and a year with no workpaper container leaves it untouched.
	/// </summary>
	public static void GetErrorTotals (TBaseAppStorageUnit AppStorageUnit, string aYear, TErrorNotationSum Sum) {
		TMd WorkPapers = TMvUtil.GetModel(AppStorageUnit, SysUtils.AnsiLowerCase(string.Concat(aYear, "workpaper")));
		if (WorkPapers != null) {
			int Count = WorkPapers.ModelCount();
			for (int i = 0; i < Count; i++)
				GetErrorSum(GetErrorNotationModel((TMvWorkPaperModel)WorkPapers.GetModel(i)), Sum);
		}
	}
	
	/// <summary>
	/// Reads three parallel columns of the realized-error grid and adds each row to Sum. It returns
	/// false, and adds nothing, when the model or grid is missing or the three columns differ in
	/// row count. The estimated deviation is added once per model, not once per row.
	/// </summary>
	public static bool GetErrorSum (TMd ErrorModel, TErrorNotationSum Sum) {
		bool Result = false;
		TMd RealizedErrorMd = null;
		if (ErrorModel != null) {
			ErrorModel.FindModel("realized-error-model-endless", ref RealizedErrorMd, false);
			if (RealizedErrorMd != null) {
				TColMd CorrectedCol = (TColMd)((TGridMd)RealizedErrorMd).GetModelWithAddress("corrected-checkbox");
				TColMd DeviationCol = (TColMd)((TGridMd)RealizedErrorMd).GetModelWithAddress("deviation-intedit");
				TColMd ClassCol = (TColMd)((TGridMd)RealizedErrorMd).GetModelWithAddress("class-intedit");
				Result = CorrectedCol.RowCount() == DeviationCol.RowCount() && CorrectedCol.RowCount() == ClassCol.RowCount();
				if (Result) {
					int RowCount = CorrectedCol.RowCount();
					for (int i = 0; i < RowCount; i++)
						Sum.AddError((CorrectedCol.GetModel(i) as TBoolMd).Value, (DeviationCol.GetModel(i) as TIntMd).Value, (ClassCol.GetModel(i) as TIntMd).Value);
					Sum.EstimatedErrorDeviation = Sum.EstimatedErrorDeviation + ((TFloatMd)ErrorModel.GetModelWithAddress("estimated-dev-error")).Value;
				}
			}
		}
		return Result;
	}
	
	/// <summary>
	/// Looks up the model at the lowercased address "&lt;year&gt;workpaper/&lt;formid&gt;", the
	/// same container GetErrorTotals walks.
	/// </summary>
	public static TMvWorkPaperModel GetWorkPaperModel (TBaseAppStorageUnit AppStorageUnit, string aYear, string aFormId) => (TMvWorkPaperModel)TMvUtil.GetModel(AppStorageUnit, SysUtils.AnsiLowerCase(string.Concat(aYear, "workpaper", "/", aFormId)));
	
	public static TMvWorkPaperModel GetWorkPaperModel (TMvFormItemMd ItemMd) => GetWorkPaperModel(TMvUtil.GetAppStorageUnitFromModel(ItemMd), ItemMd.GetYearStr(), ItemMd.FormId);
	
	/// <summary>
	/// Turning queries on inserts template connections for all posts only when documentation is in
	/// use and no queries exist yet. It then writes indexes 2 and 0 into the workpaper settings.
	/// Turning them off removes every query only when some exist and the user answers yes.
	/// </summary>
	public static void ChangeStateOnUseSelectionQueries (TBaseAppStorageUnit AppStorageUnit, bool UseSelectionQueries) {
		if (UseSelectionQueries) {
			if (AuditAppUnit.Units.AuditAppUnit.AuditApp.GetUseAptaDocumentation(AppStorageUnit) && !TAuditStepHandler.SelectionQueriesExists(AppStorageUnit))
				TAuditStepHandler.InsertTemplateConnectionsForAllPosts(AppStorageUnit, false);
			TMEPSettings.GetInstance().WriteInteger("WorkPaperSetting", "StepItemViewOptionIndex", 2, false);
			TMEPSettings.GetInstance().WriteInteger("WorkPaperSetting", "TypeOfActionIndex", 0, false);
		} else if (TAuditStepHandler.SelectionQueriesExists(AppStorageUnit) && TMEPMessages.AskMsg(1484, "Alla urvalsfrågor kommer att tas bort från åtgärderna!Du kommer att förlora eventuella justeringar som du gjort i urvalsfrågorna samt kopplingen till dina skapade urvalsrapporter. (Eventuella skapade urvalsrapporter ligger dock kvar på fliken Rapportering under rubriken TA-rapporter.)\r\nVill du fortsätta?", TAskMsgBtn.ambYesNo) == TAskMsgResult.amrYes)
			TAuditStepHandler.RemoveAllSelectionQueries(AppStorageUnit);
	}
	
	public static TPostAccountType GetPostAccountType (TBaseAppStorageUnit AppStorageUnit, string Post) => TAccountManager.GetPostAccountType(AppStorageUnit, Post);
	
	/// <summary>
	/// Uses this model's Id as the post id.
	/// </summary>
	public TPostAccountType GetPostAccountType () {
		TBaseAppStorageUnit AppStorageUnit = TMvUtil.GetAppStorageUnitFromModel(this);
		return TAccountManager.GetPostAccountType(AppStorageUnit, Id);
	}
	
	/// <summary>
	/// Only workpapers that already have an approved-by entry are updated; the others are left
	/// without one.
	/// </summary>
	public static void SetSignAndDate (TBaseAppStorageUnit AppStorageUnit, string aYear, string aSign, string aPosition, TDateTime aDate) {
		TMd WorkPapers = TMvUtil.GetModel(AppStorageUnit, SysUtils.AnsiLowerCase(string.Concat(aYear, "workpaper")));
		if (WorkPapers != null) {
			int Count = WorkPapers.ModelCount();
			for (int i = 0; i < Count; i++) {
				if (TSignatureFrame.ExistsApprovedBy(WorkPapers.GetModel(i)))
					TSignatureFrame.UpdateApprovedBy(WorkPapers.GetModel(i), aSign, aPosition, aDate);
			}
		}
	}
	
	public override bool GetHasData (TBaseAppStorageUnit AppStorageUnit) => HasData(AppStorageUnit, null, this);
	
	/// <summary>
	/// Fills the report with this and last year's account sums. When any of the three report
	/// statuses is selected, it adds the notes of steps whose When status carries a matching flag.
	/// It also adds the conclusion and summary memos as their checkboxes allow.
	/// </summary>
	public override TReportGeneratorData GenerateReport (TReportGeneratorSettings Settings) {
		TReportGeneratorData Result = new TReportGeneratorData();
		Currency ThisYear, LastYear;
		GetAccountGridSums(out ThisYear, out LastYear);
		Result.ValueThisYear = ThisYear;
		Result.ValueLastYear = LastYear;
		bool Sorted;
		if ((Settings.Statuses & TReportGeneratorStatuses.rgsToPM) != 0 || (Settings.Statuses & TReportGeneratorStatuses.rgsLetterToBoard) != 0 || (Settings.Statuses & TReportGeneratorStatuses.rgsToModified) != 0) {
			TObjectList StepItems = CreateWorkProgramList(TMvUtil.GetAppStorageUnitFromModel(this), TStepItemViewOption.sivoStep, "", out Sorted);
			try {
				int Count = StepItems.Count;
				for (int i = 0; i < Count; i++) {
					TMvWorkPaperStepItem StepItem = (TMvWorkPaperStepItem)StepItems[i];
					// A step note counts only if it is non-blank after trimming, and it is added
					// once even if several selected statuses match.
					if (StepItem.IsStepRow() && SysUtils.Trim(StepItem.StepRow.When.Note) != "")
						if ((Settings.Statuses & TReportGeneratorStatuses.rgsToPM) != 0 && (StepItem.StepRow.When.Status & TWhenStatusSet.wsToAuditMemo) != 0
							|| ((Settings.Statuses & TReportGeneratorStatuses.rgsLetterToBoard) != 0 && (StepItem.StepRow.When.Status & TWhenStatusSet.wsLetterToBoardOfDirectors) != 0
							|| (Settings.Statuses & TReportGeneratorStatuses.rgsToModified) != 0 && (StepItem.StepRow.When.Status & TWhenStatusSet.wsModification) != 0))
							Result.AddComment(StepItem.StepRow.StepModel.Header, StepItem.StepRow.When.Note);
				}
			} finally {
				StepItems.Free();
			}
		}
		// A frame is created only to read its label captions and is freed right after.
		TMvWorkPaperFrame Frame = new TMvWorkPaperFrame(null);
		try {
			if (Frame != null) {
				string Caption = Frame.ConclusionText_Label.Caption;
				// The letter check runs only when the PM call returns false, and the modified
				// check only when both earlier calls return false.
				if (!Result.AddComment(Caption, this, "conclusiontext-memo", "add-to-pm-conclusion", (Settings.Statuses & TReportGeneratorStatuses.rgsToPM) != 0)
					&& !Result.AddComment(Caption, this, "conclusiontext-memo", "add-to-letter-conclusion", (Settings.Statuses & TReportGeneratorStatuses.rgsLetterToBoard) != 0))
					Result.AddComment(Caption, this, "conclusiontext-memo", "add-to-modified-conclusion", (Settings.Statuses & TReportGeneratorStatuses.rgsToModified) != 0);
				Caption = Frame.SummaryText_Label.Caption;
				if (!Result.AddComment(Caption, this, "summarytext-memo", "add-to-pm-summary", (Settings.Statuses & TReportGeneratorStatuses.rgsToPM) != 0)
					&& !Result.AddComment(Caption, this, "summarytext-memo", "add-to-letter-summary", (Settings.Statuses & TReportGeneratorStatuses.rgsLetterToBoard) != 0))
					Result.AddComment(Caption, this, "summarytext-memo", "add-to-modified-summary", (Settings.Statuses & TReportGeneratorStatuses.rgsToModified) != 0);
			}
		} finally {
			Frame.Free();
		}
		return Result;
	}
	
	/// <summary>
	/// Returns true at the first sign of entered data, checked in this order: memo texts, claim
	/// fulfillment, step notes or statuses, Norwegian-language balances, and finally the account
	/// grid. With only a form item, the memo and step checks are skipped and the form's Id is used
	/// as the post. With neither argument the answer is false.
	/// </summary>
	public static bool HasData (TBaseAppStorageUnit AppStorageUnit, TWorkpaperItemMd WorkpaperItemMd, TMvWorkPaperModel WorkPaperModel) {
		TAuditStorageUnit AuditStorage = (TAuditStorageUnit)AppStorageUnit;
		string PostId;
		if (WorkPaperModel != null) {
			PostId = WorkPaperModel.Id;
			if (SysUtils.Trim(((TStrMd)WorkPaperModel.GetModelWithAddress("conclusiontext-memo")).Value) != "" || SysUtils.Trim(((TStrMd)WorkPaperModel.GetModelWithAddress("summarytext-memo")).Value) != "")
				return true;
			TPostMd PostMd = TAuditStepHandler.FindAuditPostModel(AppStorageUnit, WorkPaperModel.Id, 1);
			if (PostMd != null) {
				int ClaimCount = PostMd.AccountClaimList.Count;
				for (int i = 0; i < ClaimCount; i++)
					if (!string.IsNullOrEmpty(PostMd.AccountClaimList[i].Fulfillment))
						return true;
				TMd StepListMd = TAuditStepHandler.FindAuditStepListModelUnderPost(AppStorageUnit, WorkPaperModel.Id, 1);
				int StepCount = StepListMd != null ? StepListMd.ModelCount() : 0;
				for (int i = 0; i < StepCount; i++) {
					TStepMd StepMd = (TStepMd)StepListMd.GetModel(i);
					int WhenCount = StepMd.WhenListCount();
					for (int j = 0; j < WhenCount; j++) {
						TWhen When = StepMd[j];
						if (!string.IsNullOrEmpty(When.Note) || When.Status != 0)
							return true;
					}
				}
			}
		} else if (WorkpaperItemMd != null) {
			PostId = WorkpaperItemMd.FormId;
		} else {
			return false;
		}
		// This balance check applies only when the storage's local language is NOR; the
		// account-grid check below runs for every language.
		if (SysUtils.AnsiSameText(AuditStorage.LocalLanguage, "NOR") && AuditStorage.PostAccountList.GetAccountList(PostId) != null) {
			IAccountList AccountList = AuditStorage.PostAccountList.GetAccountList(PostId);
			if (AccountList != null) {
				double Sum = 0;
				int AccountCount = AccountList.GetAccountCount();
				for (int i = 0; i < AccountCount; i++)
					Sum = Sum + AccountList.GetAccount(i).GetUB(1);
				// Balances that nearly cancel do not count: 0.6 and -0.2 sum to 0.4, and |0.4| <
				// 1, so the method falls through to the grid check.
				if (Math.Abs(Sum) >= 1)
					return true;
			}
		}
		// The grid model is built only for this check and is freed before returning; data means at
		// least one row and a non-empty first row.
		TMd AccountGridModel = TAccountRowModelCollect.CreateAccountGridModel(TAccountRowModelCollect.hx.bpd, AppStorageUnit, GetPostAccountTypeSet(AppStorageUnit, PostId), PostId);
		TGridMd Grid = (TGridMd)AccountGridModel.GetModelWithAddress("accountcompilation-model-endless");
		bool Result = Grid.RowCount() > 0 && !Grid.EmptyRow(0);
		AccountGridModel.Free();
		return Result;
	}
	
	/// <summary>
	/// Writes the closing balances, the selected step notes and the two memos into the caller's
	/// report page.
	/// </summary>
	public override void AddOwnReportData (TBaseAppStorageUnit AppStorageUnit, TItemMd TreeMd, TOwnReportOptions ReportOptions, TOwnReportPage ReportPage) {
		Currency ThisYear, LastYear;
		GetAccountGridSums(out ThisYear, out LastYear);
		ReportPage.LastYearClosing = (double)LastYear;
		ReportPage.CurrentYearClosing = (double)ThisYear;
		ReportPage.AlwaysShowWorkpaperCaption = ReportOptions.IncludePostsWithoutAnyNotes;
		bool Sorted;
		TObjectList StepItems = CreateWorkProgramList(AppStorageUnit, TStepItemViewOption.sivoStep, "", out Sorted);
		try {
			int Count = StepItems.Count;
			for (int i = 0; i < Count; i++) {
				TMvWorkPaperStepItem StepItem = (TMvWorkPaperStepItem)StepItems[i];
				// A step is included when its status is unset and the options ask for unset steps,
				// or its note is non-blank and shares a bit of 14 with the options, or it shares a
				// bit of 240 with them, or its status is 0 and posts without status are wanted.
				// For example, options 18 and status 16 give 18 & 16 & 240 = 16, so the step is
				// included even with a blank note.
				if (StepItem.IsStepRow())
					if ((ReportOptions.Status & TWhenStatusSet.wsNotSet) != 0 && StepItem.StepRow.When.Status == 0
						|| (SysUtils.Trim(StepItem.StepRow.When.Note) != "" && ((ushort)ReportOptions.Status & (ushort)StepItem.StepRow.When.Status & CNoteStatusMask) != 0
						|| (((ushort)ReportOptions.Status & (ushort)StepItem.StepRow.When.Status & CStatusMask) != 0 || StepItem.StepRow.When.Status == 0 && ReportOptions.IncludePostsWithoutStatus1)))
						ReportPage.AddAuditSteps(StepItem.StepRow.StepModel.Header, StepItem.StepRow.When.Note);
			}
		} finally {
			StepItems.Free();
		}
		TMvWorkPaperFrame Frame = new TMvWorkPaperFrame(null);
		try {
			if (Frame != null) {
				string Caption = Frame.ConclusionText_Label.Caption;
				// Each memo is offered with all three of its add-to checkbox addresses, and
				// AddNoteCb3 uses them with the report options.
				ReportPage.AddNoteCb3(Caption, this, "conclusiontext-memo", new string[] {
					"add-to-pm-conclusion",
					"add-to-letter-conclusion",
					"add-to-modified-conclusion"
				}, TReportIncludeNCOption.ncNotes, ReportOptions.Options);
				Caption = Frame.SummaryText_Label.Caption;
				ReportPage.AddNoteCb3(Caption, this, "summarytext-memo", new string[] {
					"add-to-pm-summary",
					"add-to-letter-summary",
					"add-to-modified-summary"
				}, TReportIncludeNCOption.ncConclusion, ReportOptions.Options);
			}
		} finally {
			Frame.Free();
		}
	}
	
	/// <summary>
	/// Reads and writes the "showPU" child model rather than a field, so the value is stored with
	/// the model's other children.
	/// </summary>
	[Browsable(false)]
	public bool ShowPU {
		get => GetShowPU();
		set => SetShowPU(value);
	}
	
	/// <summary>
	/// Resolving the kind may look up and keep ItemMd, and it throws when the item is not a
	/// workpaper item.
	/// </summary>
	[Browsable(false)]
	public TMvWorkPaperKind Kind {
		get => GetKind();
	}
	
	/// <summary>
	/// Builds a new model for a form item; PageFactory registers its child models.
	/// </summary>
	public TMvWorkPaperModel (TMvFormItemMd ItemMd) : base(ItemMd) {
	}
	
	/// <summary>
	/// Builds the model from an XML element, passing the file version on to the base class.
	/// </summary>
	public TMvWorkPaperModel (IXMLNode ModelElement, string FileVersion) : base(ModelElement, FileVersion) {
	}
	
	/// <summary>
	/// Inserts the step just below the first header whose FHeader equals S exactly, using a
	/// case-sensitive comparison. When no header matches, the list is unchanged. The loop breaks
	/// after inserting, so the shifted indices and the cached Count are never used afterwards.
	/// </summary>
	private void AddStepAfterPostTypeRow (TBaseAppStorageUnit AppStorageUnit, TStepItemViewOption StepItemViewOption, string S, TStepMd StepModel, TObjectList aStepsList, string aWhenRef) {
		int Count = aStepsList.Count;
		for (int i = 0; i < Count; i++) {
			TMvWorkPaperStepItem StepItem = aStepsList[i] as TMvWorkPaperStepItem;
			if (StepItem.IsPostTypeModelRow() && StepItem.StepRow.FHeader == S) {
				TMvWorkPaperRow.AddInList(TMvWorkPaperRow.TMvWorkPaperRowClass.Instance, AppStorageUnit, aStepsList, i + 1, Id, "", StepModel, StepItemViewOption, aWhenRef);
				break;
			}
		}
	}
	
	/// <summary>
	/// Turns the post's single account type into the matching set flag; any type other than balance
	/// or income gives the empty set.
	/// </summary>
	private static TPostAccountTypeSet GetPostAccountTypeSet (TBaseAppStorageUnit AppStorageUnit, string PostId) {
		TPostAccountTypeSet Result = 0;
		if (TAccountManager.GetPostAccountType(AppStorageUnit, PostId) == TPostAccountType.pacBalance)
			Result = TPostAccountTypeSet.pacBalance;
		else if (TAccountManager.GetPostAccountType(AppStorageUnit, PostId) == TPostAccountType.pacIncome)
			Result = TPostAccountTypeSet.pacIncome;
		return Result;
	}
	
	/// <summary>
	/// Visits the steps stored under aPostMd. Only the scAll and scPU bits are set here: scAll on
	/// every step and scPU when aPURef appears in the step's PostTypeRefs. So with aChoice scAll,
	/// every step the post's filter keeps is taken, and with scPU only steps naming aPURef are
	/// taken. Kept steps go to ExtraList, wrapped with the post Id, when aExtraStep is true,
	/// otherwise straight into List.
	/// </summary>
	private static void CollectStepModels (TBaseAppStorageUnit AppStorageUnit, TList List, TList ExtraList, TStepChoice aChoice, TPostMd aPostMd, string aPURef, bool aExtraStep) {
		TMd StepListMd = TAuditStepHandler.FindAuditStepListModelUnderPost(AppStorageUnit, aPostMd.Id, 1);
		if (StepListMd != null) {
			int Count = StepListMd.ModelCount();
			for (int i = 0; i < Count; i++) {
				TStepMd StepMd = (TStepMd)StepListMd.GetModel(i);
				TStepChoices Choices = TStepChoices.scAll;
				if (TAuditStepHandler.ExistInList(aPURef, StepMd.PostTypeRefs))
					Choices |= TStepChoices.scPU;
				if (aPostMd.KeepAuditStepFilter(StepMd))
					if (((byte)Choices & (1 << (byte)aChoice)) != 0)
						if (aExtraStep)
							ExtraList.Add(new TExtraStepsObj(aPostMd.Id, StepMd));
						else
							List.Add(StepMd);
			}
		}
	}
}
}
