/*
 * Upgrades a stored Swedish audit file in place, from the build version it was saved with to the
 * running one, and adjusts it when the financial year is rolled forward. FileNeedsConversion
 * records the conversion and then runs each FromX_TO_Y step whose target version is above the file
 * version. The steps run in ascending order, so an old file passes through every later step and
 * each step sees what the earlier ones changed. The steps reach the data through AuditStorageUnit,
 * cast from the inherited AppStorageUnit, and edit navigation tree items, form models,
 * word-processor models, audit posts and steps, and the key-ratio attributes on data rows. The
 * small frame structs carry that storage unit by reference into the static helpers.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Data;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Vcl.Units;

namespace AuditConversionSveUnit
{
	/// <summary>
	/// Overrides the TAuditConversion hooks FileNeedsConversion, SameVersion,
	/// YearConvertConnectedWp, ConvertFinancialYear and GetOldestConvertedVersion, and reaches its
	/// internal steps and helpers from them. The class keeps no fields of its own. Every method
	/// reads the storage unit again from AppStorageUnit.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("AuditConversionSveUnit")]
	/// <summary>
	/// TAuditConversionSve
	/// </summary>
	public class TAuditConversionSve : AuditConversionUnit.TAuditConversion
	{
		/// <summary>
		/// State shared by UpdateKeyratios and its helpers
		/// </summary>
		private struct UpdateKeyratiosFrame
		{
			/// <summary>
			/// Filled once at the start of UpdateKeyratios and passed by reference to
			/// ConvertAccountRowIntervals, which only reads it to check the chart-of-accounts
			/// metadata.
			/// </summary>
			public AuditStorageUnit.TAuditStorageUnit AuditStorageUnit;
		}

		/// <summary>
		/// State shared by ConvertAccountRowIntervals and ConvertInterval
		/// </summary>
		private struct IntervalsFrame
		{
			/// <summary>
			/// Holds the interval list being scanned; ConvertInterval appends the split-off account
			/// ranges to this same list through the frame.
			/// </summary>
			public AccountRowIntervalUnit.TRowAccountIntervalList Intervals;
		}

		/// <summary>
		/// State shared by From2017_4_TO_2017_8 and its helpers
		/// </summary>
		private struct ConversionFrame
		{
			/// <summary>
			/// Set at the top of From2017_4_TO_2017_8 and read by AddKeyratio, AddPostAtIndex,
			/// AddStepModel and Remove_tUntilDateAuditSteps; none of them assigns it.
			/// </summary>
			public AuditStorageUnit.TAuditStorageUnit AuditStorageUnit;
		}

		/// <summary>
		/// InsertPostInRowmanager
		/// </summary>
		internal void InsertPostInRowmanager(AuditStorageUnit.TAuditStorageUnit AuditStorageUnit, AccountRows.TDataRowManager aDataRowManager, string NewPost, string NewPostCaption, string PostToInsertAfter)
		{
			// Inserts NewPost with NewPostCaption directly after the first post whose PostId
			// equals PostToInsertAfter, in the work-page attribute metadata of the given row
			// manager, and gives the caption in the storage unit's local language. A null row
			// manager, or no post equal to PostToInsertAfter, leaves the metadata unchanged.
			// Example: posts "13C", "13D", "14A" with PostToInsertAfter "13D" match at index 1, so
			// the new post goes to index 2, ahead of "14A". From2017_4_TO_2017_8 calls
			// ExistPostInRowmanager first so the post is not added twice.
			int miPost = 0;
			int LoopUntil_0 = 0;
			WorkPageRowAttributeUnit.TWorkPageRowAttributeMetaData WorkPageMetaData;
			if (aDataRowManager != null)
			{
				// The metadata is fetched by a fixed GUID key, and its instance is cast to
				// TWorkPageRowAttributeMetaData; an instance of another type makes the cast throw
				// InvalidCastException.
				RowAttributeUnit.IRowAttributeMetaData localMetaData = aDataRowManager.RowAttributesMetaData["{2E18B8B9-020A-41D6-9B21-E5068E55B934}"];
				WorkPageMetaData = (WorkPageRowAttributeUnit.TWorkPageRowAttributeMetaData)localMetaData.GetInstance();
				// The upper bound is taken once, before any insertion. The break after InsertPost
				// ends the scan right there, so the grown post list is never walked and exactly
				// one post is inserted.
				for (miPost = 0, LoopUntil_0 = WorkPageMetaData.PostItemsCount - 1; miPost <= LoopUntil_0; miPost++)
				{
					if (WorkPageMetaData[miPost].PostId == PostToInsertAfter)
					{
						// miPost + 1 places the new post immediately after the match; the PostId
						// test is an ordinal, case-sensitive string comparison.
						WorkPageMetaData.InsertPost(AuditStorageUnit.LocalLanguage, NewPost, NewPostCaption, miPost + 1);
						break;
					}
				}
			}
		}

		/// <summary>
		/// ExistPostInRowmanager
		/// </summary>
		internal bool ExistPostInRowmanager(AccountRows.TDataRowManager aDataRowManager, string aPost)
		{
			// Reports whether any post in the row manager's work-page metadata has a PostId
			// exactly equal to aPost, using the same metadata lookup as InsertPostInRowmanager.
			// The comparison is case-sensitive, and a null manager gives false.
			int miPost = 0, LoopUntil_0 = 0;
			WorkPageRowAttributeUnit.TWorkPageRowAttributeMetaData WorkPageMetaData;
			bool lbFound = false; // Not Found !
			if (aDataRowManager != null)
			{
				RowAttributeUnit.IRowAttributeMetaData localMetaData = aDataRowManager.RowAttributesMetaData["{2E18B8B9-020A-41D6-9B21-E5068E55B934}"];
				WorkPageMetaData = (WorkPageRowAttributeUnit.TWorkPageRowAttributeMetaData)localMetaData.GetInstance();
				for (miPost = 0, LoopUntil_0 = WorkPageMetaData.PostItemsCount - 1; miPost <= LoopUntil_0; miPost++)
				{
					if (WorkPageMetaData[miPost].PostId == aPost)
					{
						lbFound = true;
						break;
					}
				}
			}

			return lbFound;
		}

		/// <summary>
		/// RemoveAllOld_EvalOfMaterialityAndRisk
		/// </summary>
		internal void RemoveAllOld_EvalOfMaterialityAndRisk()
		{
			// Under the first years address, removes from each year model every child whose Id
			// matches the materiality-and-risk form id and whose runtime class name is exactly
			// "TMvPlanningModel". A year model that this emptied is then deleted too. Both loops
			// run from the last index down, so a DeleteModel never shifts an index still to be
			// visited. Example: a year model holding only one matching form loses it, ModelCount
			// becomes 0 with lbFound true, and the year model itself is removed.
			MvModelUnit.TMd YearsModel;
			MvModelUnit.TMd m;
			int LoopUntil_1 = 0;
			int LoopUntil_0 = 0;
			bool lbFound;
			string gsMvRoot;
			MvModelUnit.TMd YearsModelContainer;
			AuditStorageUnit.TAuditStorageUnit AuditStorageUnit = ((AuditStorageUnit.TAuditStorageUnit)this.AppStorageUnit);
			// The address literal is already lower case; AnsiLowerCase keeps the lookup key lower
			// case whatever the literal holds.
			gsMvRoot = SysUtils.AnsiLowerCase((("/root/years[1]/")));
			YearsModelContainer = AuditStorageUnit.ModelManager.GetModelWithAddress(gsMvRoot);
			if (YearsModelContainer != null)
			{
				// LoopUntil_0 serves here as the running index counting down, not as a fixed
				// bound.
				for (LoopUntil_0 = YearsModelContainer.ModelCount() - 1; LoopUntil_0 >= 0; LoopUntil_0--) // Loop until -1
				{
					lbFound = false;
					YearsModel = YearsModelContainer.GetModel(LoopUntil_0);
					for (LoopUntil_1 = YearsModel.ModelCount() - 1; LoopUntil_1 >= 0; LoopUntil_1--) // Loop until -1
					{
						m = YearsModel.GetModel(LoopUntil_1);
						// SameText makes the Id match case-insensitive. GetType().Name requires
						// the exact class, so an instance of a subclass with another class name is
						// kept even when its Id matches.
						if (SysUtils.SameText(m.Id, MvPlanningUnit.TMvEvalOfMaterialityAndRiskPlanningModel.rn.byl.HardCodedFormId()) && m.GetType().Name == "TMvPlanningModel")
						{
							YearsModel.DeleteModel(LoopUntil_1, true);
							lbFound = true;
						}
					}
					// The lbFound test keeps a year model that was already empty before this pass;
					// only a year model emptied here is deleted.
					if (YearsModel.ModelCount() == 0 && lbFound) // Empty years model
						YearsModelContainer.DeleteModel(LoopUntil_0, true);
				}
			}
		}

		/// <summary>
		/// RemoveForm
		/// </summary>
		internal void RemoveForm(string Id, string Group)
		{
			// Deletes every direct child whose Id equals Id from the navigation item found by the
			// Group GUID. The scan runs from the end so deletions do not skip siblings, and
			// duplicates are all removed. Each child is cast to TItemMd, so a child of another
			// type raises InvalidCastException. If no group item is found, nothing happens.
			int LoopUntil_1 = 0;
			MvNavigationTreeUnit.TItemMd ParentItemMd;
			MvNavigationTreeUnit.TItemMd itemMd;
			AuditStorageUnit.TAuditStorageUnit AuditStorageUnit = ((AuditStorageUnit.TAuditStorageUnit)this.AppStorageUnit);
			ParentItemMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid(Group, AuditStorageUnit);
			if (ParentItemMd != null)
			{
				for (LoopUntil_1 = ParentItemMd.ModelCount() - 1; LoopUntil_1 >= 0; LoopUntil_1--) // Loop until -1
				{
					itemMd = (MvNavigationTreeUnit.TItemMd)ParentItemMd.GetModel(LoopUntil_1);
					if (itemMd.Id == Id)
						ParentItemMd.DeleteModel(LoopUntil_1, true);
				}
			}
		}

		/// <summary>
		/// UpdateKeyratios
		/// </summary>
		internal void UpdateKeyratios()
		{
			// Converts key-ratio terms on the income-statement and balance-sheet row managers,
			// then splits account intervals that carry R5.1. Execute receives two callbacks:
			// KeyRatioRowAttributeConvertEvent rewrites a row's key-ratio term, and
			// KeyRatioRowAttributeRowNotFoundInTemplateEvent lets rows absent from the template be
			// converted as well. The interval pass comes after the conversion because it looks for
			// "R5.1", a term the convert event produces from "R5". AddKeyratio runs this method
			// before it deletes the old terms.
			UpdateKeyratiosFrame lDm;
			CustomDataRows.TCustomDataRow DataRow;
			AccountRows.TDataRowManager DataRowManager;
			AccountRows.TDataRowManager DataRowManager_1;
			// The storage unit goes into the frame so the static ConvertAccountRowIntervals can
			// read it without an instance reference.
			lDm.AuditStorageUnit = ((AuditStorageUnit.TAuditStorageUnit)this.AppStorageUnit);
			DataRowManager = lDm.AuditStorageUnit.IncomeStatementDataRowManager;
			DataRowManager_1 = lDm.AuditStorageUnit.BalanceSheetDataRowManager;
			if (DataRowManager != null)
				DataRowManagerAttributeConvertUnit.TDataRowManagerAttributeConvert.Execute(lDm.AuditStorageUnit, DataRowManager, true, new DataRowManagerAttributeConvertUnit.TDataRowManagerAttributeConvert.TConvertAttributeEvent(this.KeyRatioRowAttributeConvertEvent), new DataRowManagerAttributeConvertUnit.TDataRowManagerAttributeConvert.TRowNotFoundInTemplateEvent(this.KeyRatioRowAttributeRowNotFoundInTemplateEvent));
			if (DataRowManager_1 != null)
				DataRowManagerAttributeConvertUnit.TDataRowManagerAttributeConvert.Execute(lDm.AuditStorageUnit, DataRowManager_1, true, new DataRowManagerAttributeConvertUnit.TDataRowManagerAttributeConvert.TConvertAttributeEvent(this.KeyRatioRowAttributeConvertEvent), new DataRowManagerAttributeConvertUnit.TDataRowManagerAttributeConvert.TRowNotFoundInTemplateEvent(this.KeyRatioRowAttributeRowNotFoundInTemplateEvent));

			// Only the income-statement manager is walked for intervals; balance-sheet rows get
			// the term conversion above but no interval split.
			if (DataRowManager != null)
			{
				// GetNextRow(null) yields the first row, and the do-while then follows GetNextRow
				// on each row until it returns null. A manager with no rows gives null at once and
				// the loop is skipped.
				DataRow = (CustomDataRows.TCustomDataRow)DataRowManager.GetNextRow(null);
				if (DataRow != null)
					do
					{
						// Rows of other TCustomDataRow kinds have no AccountIntervals and are
						// passed over.
						if (DataRow is AccountRows.TDataRow)
							ConvertAccountRowIntervals(ref lDm, ((AccountRows.TDataRow)DataRow).AccountIntervals);

						DataRow = (CustomDataRows.TCustomDataRow)DataRow.GetNextRow();
					}
					while (DataRow != null);
			}
		}

		/// <summary>
		/// KeyRatioRowAttributeConvertEvent
		/// </summary>
		internal void KeyRatioRowAttributeConvertEvent(RowAttributeUnit.TRowAttributeList CurrentAttributes, RowAttributeUnit.TRowAttributeList MasterAttributes, string MasterRowId)
		{
			// Rewrites the key-ratio term in one row's attributes. "R5" becomes "R5.1", and "R3"
			// becomes "R3.1" or "R3.2" depending on MasterRowId. "R6.1", "R21" and "B27" are
			// cleared to an empty term, and any other term is left as it is. MasterAttributes is
			// not read. A null attribute list, or one without the key-ratio attribute, is skipped.
			if (CurrentAttributes != null)
			{
				KeyRatioRowAttributeUnit.TKeyRatioRowAttribute KeyRatioAttribute;
				string KeyRatio;
				// This attribute id is the same GUID that ConvertAccountRowIntervals uses to find
				// the key-ratio attribute, and its instance is cast to TKeyRatioRowAttribute.
				RowAttributeUnit.IRowAttribute a = CurrentAttributes.ContainsId("{14CAAB61-5005-4C5F-BF7D-D72C7C922C58}");
				if (a != null)
				{
					KeyRatioAttribute = (KeyRatioRowAttributeUnit.TKeyRatioRowAttribute)a.GetInstance();
					KeyRatio = KeyRatioAttribute.GetTerm();
					// For "R3", three master row ids map to "R3.2" and three others to "R3.1". Any
					// other master id falls to the last else and also gets "R3.2". The trailing
					// else-if for "R6.1", "R21" and "B27" binds to the KeyRatio == "R3" test, not
					// to the inner MasterRowId chain.
					if (KeyRatio == "R5")
						KeyRatioAttribute.SetValueEx(("R5.1"), true);
					else if (KeyRatio == "R3")
						if (MasterRowId == "{9D7F8D4C-464A-4C7F-A66E-901AA4B80115}" || MasterRowId == "{FE2C5104-F64A-4F6E-B0D1-148948D726CF}" || MasterRowId == "{0960163B-4E5C-4B61-AABF-6C51F70C5162}")
							KeyRatioAttribute.SetValueEx(("R3.2"), true);
						else if (MasterRowId == "{53B21C42-A8FE-46A3-BE4E-27F4AAD8E5B3}" || MasterRowId == "{7FA3D159-B1E5-48CD-B399-DD3616E87AA7}" || MasterRowId == "{3D4A08E8-2C0A-48BB-B872-055DFA46AD3A}")
							KeyRatioAttribute.SetValueEx(("R3.1"), true);
						else
							KeyRatioAttribute.SetValueEx(("R3.2"), true);
					else if (KeyRatio == "R6.1" || KeyRatio == "R21" || KeyRatio == "B27")
						KeyRatioAttribute.SetValueEx((""), true);
				}
			}
		}

		/// <summary>
		/// KeyRatioRowAttributeRowNotFoundInTemplateEvent
		/// </summary>
		internal void KeyRatioRowAttributeRowNotFoundInTemplateEvent(AccountRows.TDataRow Row, ref bool DoConvertAttributes)
		{
			// Always sets the flag, so Execute also converts attributes on every row that is not
			// in the template.
			DoConvertAttributes = true;
		}

		/// <summary>
		/// AddConclutionIntoRoutineHeadModel
		/// </summary>
		internal void AddConclutionIntoRoutineHeadModel()
		{
			// Renames the caption of the navigation item found by a fixed GUID, then adds four
			// children to the form model at that item's address. These are "conclusion-memo" and
			// "conclusion-last-year" as empty strings, and "add-to-pm-concl" and
			// "add-to-letter-concl" as false booleans. MoveRoutineDataFrom_Consider_Into_Head
			// looks for exactly those three ids in a head form model, and From2013_3_TO_2013_4
			// calls this method just before it.
			MvNavigationTreeUnit.TItemMd ItemMd;
			MvModelUnit.TMd model;
			AuditStorageUnit.TAuditStorageUnit AuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit)this.AppStorageUnit;
			ItemMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{B76488B0-B456-4078-8C72-AB91D6C1C3D6}", AuditStorageUnit.GetTreeModel(false));
			if (ItemMd != null)
			{
				// The caption changes as soon as the item is found, even when no form model exists
				// at its address and nothing is added.
				ItemMd.Caption = ("Rutinbeskrivningar med \"Vad kan gå fel\"");
				model = AuditStorageUnit.ModelManager.GetModelWithAddress(ItemMd.GetMvAddress());
				if (model != null)
				{
					model.AddModel(new MvModelUnit.TStrMd("conclusion-memo", ""), true);
					model.AddModel(new MvModelUnit.TStrMd("conclusion-last-year", ""), true);
					model.AddModel((new MvModelUnit.TBoolMd("add-to-pm-concl", false, true)), true);
					model.AddModel((new MvModelUnit.TBoolMd("add-to-letter-concl", false, true)), true);
				}
			}
		}

		/// <summary>
		/// MoveRoutineDataFrom_Consider_Into_Head
		/// </summary>
		internal void MoveRoutineDataFrom_Consider_Into_Head()
		{
			// Moves a child tree item's form data into its parent's form, then removes both the
			// child item and the child's form model. The child's form model is resolved by address
			// while the item is still in the tree, before RemoveModel detaches it. The
			// "conclusion-memo" text and two flags are copied into the parent's form model, and
			// the flags change ids on the way: "add-to-pm-conclusion" to "add-to-pm-concl" and
			// "add-to-letter-conclusion" to "add-to-letter-concl". Each copy happens only when
			// both the source and the target id exist.
			MvNavigationTreeUnit.TItemMd TreeItemMd;
			MvModelUnit.TMd model;
			MvModelUnit.TMd newFormModel;
			MvNavigationTreeUnit.TItemMd HeadItemMd;
			string s;
			MvModelUnit.TMd m = null, p = null, consider = null, head = null;
			AuditStorageUnit.TAuditStorageUnit AuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit)this.AppStorageUnit;
			TreeItemMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{DB819544-6EE1-436F-8359-43BC68E394BB}", AuditStorageUnit.GetTreeModel(false));
			if (TreeItemMd != null)
			{
				model = AuditStorageUnit.ModelManager.GetModelWithAddress(TreeItemMd.GetMvAddress());
				HeadItemMd = (MvNavigationTreeUnit.TItemMd)TreeItemMd.Owner;
				// GetModelsExtenders is called with the child while it is still attached to
				// HeadItemMd; RemoveModel detaches it on the next step.
				HeadItemMd.GetModelsExtenders(TreeItemMd);
				HeadItemMd.RemoveModel(TreeItemMd);
				if (model != null)
				{
					if (HeadItemMd != null)
					{
						newFormModel = AuditStorageUnit.ModelManager.GetModelWithAddress(HeadItemMd.GetMvAddress());
						if (newFormModel != null)
						{
							// FindModel reports success through its bool result and hands back the
							// match through the ref argument, so consider and head are set only
							// when found.
							if (model.FindModel("conclusion-memo", ref consider, false))
							{
								s = ((MvModelUnit.TStrMd)consider).Value;
								if (newFormModel.FindModel("conclusion-memo", ref head, false))
									((MvModelUnit.TStrMd)head).Value = s;
							}
							// m and p are reused for both flag pairs. A pair is copied only when
							// both lookups succeed, and the && skips the target lookup when the
							// source id is absent.
							if (model.FindModel("add-to-pm-conclusion", ref m, false) && newFormModel.FindModel("add-to-pm-concl", ref p, false))
								((MvModelUnit.TBoolMd)p).Value = ((MvModelUnit.TBoolMd)m).Value;
							if (model.FindModel("add-to-letter-conclusion", ref m, false) && newFormModel.FindModel("add-to-letter-concl", ref p, false))
								((MvModelUnit.TBoolMd)p).Value = ((MvModelUnit.TBoolMd)m).Value;
						}
					}
					// p is reused for the owner of the child's form model, which drops that model
					// once its values have been copied.
					p = model.Owner;
					p.RemoveModel(model);
				}
			}
		}

		/// <summary>
		/// BookkeepingPrinciplesSveToCommon
		/// </summary>
		internal void BookkeepingPrinciplesSveToCommon()
		{
			// Restructures the form found by one GUID into topic fields, each with pm and letter
			// boolean flags that start false. Old texts are moved rather than dropped. The
			// "punctualtext-memo" text goes to the new "accounting-issues" field, while the
			// consolidation and other-principle texts are appended to the conclusion under
			// headings and their renamed fields are cleared. Example: conclusion "C" and
			// consolidation text "K" give "C\r\nKoncernredovisningsprinciper:\r\nK", and the
			// renamed "related-parties" field starts empty. Nothing happens when the form model is
			// not found.
			MvModelUnit.TMd newFormModel;
			MvModelUnit.TStrMd BookkeepingPrinciples;
			MvModelUnit.TStrMd Conclusion;
			string s;
			MvNavigationTreeUnit.TItemMd TreeItemMd;
			FindTreeNodeAndFormMd("{E7D3D0EE-29C1-4F19-BF0B-0D88F78507D2}", out TreeItemMd, out newFormModel);
			if (newFormModel != null)
			{
				// The text is read before the rename and clear that follow; in the other order it
				// would be gone before it reached "accounting-issues".
				s = ((MvModelUnit.TStrMd)newFormModel.FindModel("punctualtext-memo", false)).Value;

				//Accounting and valuation principles
				newFormModel.RenameChildModelId("punctualtext-memo", "accounting-and-valuation-principles");
				((MvModelUnit.TStrMd)newFormModel.FindModel("accounting-and-valuation-principles", false)).Value = "";
				newFormModel.AddModel((new MvModelUnit.TBoolMd("add-to-pm-accounting-and-valuation-principles", false, true)), false);
				newFormModel.AddModel((new MvModelUnit.TBoolMd("add-to-letter-accounting-and-valuation-principles", false, true)), false);
				//Accounting issues
				newFormModel.AddModel(new MvModelUnit.TStrMd("accounting-issues", s), false);
				newFormModel.AddModel((new MvModelUnit.TBoolMd("add-to-pm-accounting-issues", false, true)), false);
				newFormModel.AddModel((new MvModelUnit.TBoolMd("add-to-letter-accounting-issues", false, true)), false);
				//Related Party
				BookkeepingPrinciples = (MvModelUnit.TStrMd)newFormModel.FindModel("consolidation-principlestext-memo", false);
				Conclusion = (MvModelUnit.TStrMd)newFormModel.FindModel("conclusiontext-memo", false);
				// An empty consolidation text adds no heading to the conclusion, and the field is
				// cleared either way. Conclusion is looked up under its old id and renamed to
				// "conclusion" only at the end, after both appends.
				if (!string.IsNullOrEmpty(BookkeepingPrinciples.Value))
					Conclusion.Value = Conclusion.Value + "\r\n" + "Koncernredovisningsprinciper:" + "\r\n" + BookkeepingPrinciples.Value;
				BookkeepingPrinciples.Value = "";
				newFormModel.RenameChildModelId("consolidation-principlestext-memo", "related-parties");
				newFormModel.AddModel((new MvModelUnit.TBoolMd("add-to-pm-related-parties", false, true)), false);
				newFormModel.AddModel((new MvModelUnit.TBoolMd("add-to-letter-related-parties", false, true)), false);
				//Accounting estimates
				s = ((MvModelUnit.TStrMd)newFormModel.FindModel("other-principlestext-memo", false)).Value;
				newFormModel.RenameChildModelId("other-principlestext-memo", "accounting-estimates");
				((MvModelUnit.TStrMd)newFormModel.FindModel("accounting-estimates", false)).Value = "";
				// s now holds the old "other-principlestext-memo" text, read before that field was
				// renamed and cleared; it is appended under its own heading only when non-empty.
				if (!string.IsNullOrEmpty(s))
					Conclusion.Value = Conclusion.Value + "\r\n" + "Övriga principer:" + "\r\n" + s;
				newFormModel.AddModel((new MvModelUnit.TBoolMd("add-to-pm-accounting-estimates", false, true)), false);
				newFormModel.AddModel((new MvModelUnit.TBoolMd("add-to-letter-accounting-estimates", false, true)), false);

				//Unusal transaction
				newFormModel.DeleteModelIfExists("accounttext-memo", false);
				// The content of the deleted "accounttext-memo" is not carried over;
				// "unusual-transactions" starts empty.
				newFormModel.AddModel((new MvModelUnit.TStrMd("unusual-transactions", "")), false);
				newFormModel.AddModel((new MvModelUnit.TBoolMd("add-to-pm-unusual-transactions", false, true)), false);
				newFormModel.AddModel((new MvModelUnit.TBoolMd("add-to-letter-unusual-transactions", false, true)), false);
				//Tax issues
				newFormModel.RenameChildModelId("fiscaltext-memo", "tax-issues");
				newFormModel.AddModel((new MvModelUnit.TBoolMd("add-to-pm-tax-issues", false, true)), false);
				newFormModel.AddModel((new MvModelUnit.TBoolMd("add-to-letter-tax-issues", false, true)), false);
				//Charges issues
				newFormModel.RenameChildModelId("chargetext-memo", "charge-issues");
				newFormModel.AddModel((new MvModelUnit.TBoolMd("add-to-pm-charge-issues", false, true)), false);
				newFormModel.AddModel((new MvModelUnit.TBoolMd("add-to-letter-charge-issues", false, true)), false);
				//Audit-related challenges
				newFormModel.RenameChildModelId("audittext-memo", "audit-related-challenges");
				newFormModel.AddModel((new MvModelUnit.TBoolMd("add-to-pm-audit-related-challenges", false, true)), false);
				newFormModel.AddModel((new MvModelUnit.TBoolMd("add-to-letter-audit-related-challenges", false, true)), false);
				//Conclusion
				newFormModel.RenameChildModelId("conclusiontext-memo", "conclusion");
				newFormModel.RenameChildModelId("add-to-pm-conclusion", "add-to-pm-conclusion");
				newFormModel.RenameChildModelId("add-to-letter-conclusion", "add-to-letter-conclusion");


			}
		}

		/// <summary>
		/// HandleAuditstrategi
		/// </summary>
		internal void HandleAuditstrategi()
		{
			// Moves two child items, matched by Id, from one navigation item to the start of
			// another. It then merges texts from two other forms into the first item's form data
			// and removes those two forms together with their tree nodes. Each move copies the
			// child by streaming, inserts the copy at index 0 of the target and deletes the source
			// child, so the child moved second ends up first. The merge reads the two forms before
			// RemoveTreeNodeAndFormMd deletes them at the end; in the reverse order there would be
			// nothing left to read.
			AuditStorageUnit.TAuditStorageUnit AuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit)this.AppStorageUnit;
			MvNavigationTreeUnit.TItemMd overgripandeRevPlanItemMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{D0773E93-70D1-4AC7-80DC-FE5DE03D49A9}", AuditStorageUnit);
			MvModelUnit.TMd m;
			MvModelUnit.TMd naturligtVisData;
			MvModelUnit.TMd overgripandeStrategyData;
			MvNavigationTreeUnit.TItemMd strategyItemMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{1F8D4DB2-DFA4-46AD-8FBA-E9A1FE939496}", AuditStorageUnit);
			MvModelUnit.TMd itemMd;
			// The bound is fixed before the loop; the break right after the delete leaves the loop
			// before it can run past the shortened list.
			int LoopUntil_0 = overgripandeRevPlanItemMd.ModelCount() - 1;
			for (int aModelIndex = 0; aModelIndex <= LoopUntil_0; aModelIndex++)
			{
				m = (MvNavigationTreeUnit.TItemMd)overgripandeRevPlanItemMd.GetModel(aModelIndex);
				if (m.Id == "{B0DA4CEF-39B3-461C-9EF4-00C3BE63ECEA}")
				{
					// The streamed copy goes into the target item and the source child is then
					// deleted, so together the two calls move that one child.
					itemMd = MvModelUnit.TModelManager.DuplicateByStreaming(Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(AuditStorageUnit.ModelManager) as MvModelUnit.TModelManager.__n00ca5fbdb601a7949bc39aac, m, "");
					strategyItemMd.InsertModel(0, itemMd, true);
					overgripandeRevPlanItemMd.DeleteModel(aModelIndex, true);
					break;
				}
			}
			overgripandeRevPlanItemMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{D0773E93-70D1-4AC7-80DC-FE5DE03D49A9}", AuditStorageUnit);
			strategyItemMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{1F8D4DB2-DFA4-46AD-8FBA-E9A1FE939496}", AuditStorageUnit);
			int LoopUntil_1 = overgripandeRevPlanItemMd.ModelCount() - 1;
			for (int aModelIndex = 0; aModelIndex <= LoopUntil_1; aModelIndex++)
			{
				m = (MvNavigationTreeUnit.TItemMd)overgripandeRevPlanItemMd.GetModel(aModelIndex);
				if (m.Id == "{1F8D8DDC-75CA-486B-A282-29B9365AAD6F}")
				{
					itemMd = MvModelUnit.TModelManager.DuplicateByStreaming(Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(AuditStorageUnit.ModelManager) as MvModelUnit.TModelManager.__n00ca5fbdb601a7949bc39aac, m, "");
					strategyItemMd.InsertModel(0, itemMd, true);
					overgripandeRevPlanItemMd.DeleteModel(aModelIndex, true);
					break;
				}
			}
			// Only the out form models are used from these calls; overgripandeRevPlanItemMd is
			// overwritten by the second call and not read again.
			FindTreeNodeAndFormMd("{D0773E93-70D1-4AC7-80DC-FE5DE03D49A9}", out overgripandeRevPlanItemMd, out overgripandeStrategyData);
			FindTreeNodeAndFormMd("{9DA805FB-29A8-47E2-83C7-5B894F5D75E8}", out overgripandeRevPlanItemMd, out naturligtVisData);
			// With existing annotations, the emphasis text is appended after a blank line; with
			// empty annotations, it replaces them. Example: annotations "A" and emphasis "E" give
			// "A\r\n\r\nE".
			if (naturligtVisData != null && overgripandeStrategyData != null)
				if (!string.IsNullOrEmpty(((MvModelUnit.TStrMd)overgripandeStrategyData.FindModel("annotations", false)).Value))
					((MvModelUnit.TStrMd)overgripandeStrategyData.FindModel("annotations", false)).Value = (((MvModelUnit.TStrMd)overgripandeStrategyData.FindModel("annotations", false)).Value + "\r\n" + "\r\n" + naturligtVisData.FindModel("evaluation-emphasis-text", false).ValueAsString());
				else
					((MvModelUnit.TStrMd)overgripandeStrategyData.FindModel("annotations", false)).Value = naturligtVisData.FindModel("evaluation-emphasis-text", false).ValueAsString();

			// naturligtVisData is reused for a different form's data, whose "descript" value
			// overwrites "evaluation" outright.
			FindTreeNodeAndFormMd("{52DACA35-8497-4F36-9C97-FAACC9A08946}", out overgripandeRevPlanItemMd, out naturligtVisData);
			if (naturligtVisData != null && overgripandeStrategyData != null)
				((MvModelUnit.TStrMd)overgripandeStrategyData.FindModel("evaluation", false)).Value = naturligtVisData.FindModel("descript", false).ValueAsString();
			// The inherent-risk value is copied into "risk" before its model is removed, so the
			// value moves to the new field.
			if (overgripandeStrategyData != null)
			{
				((MvModelUnit.TStrMd)overgripandeStrategyData.FindModel("risk", false)).Value = overgripandeStrategyData.FindModel("inherred-risk-on-annual-report", false).ValueAsString();
				overgripandeStrategyData.RemoveModel(overgripandeStrategyData.FindModel("inherred-risk-on-annual-report", false));
			}

			// These removals come last because the two forms are the sources read above.
			RemoveTreeNodeAndFormMd("{9DA805FB-29A8-47E2-83C7-5B894F5D75E8}"); // Naturligt visningsform
			RemoveTreeNodeAndFormMd("{52DACA35-8497-4F36-9C97-FAACC9A08946}"); // Översiktlig utvärdering
		}

		/// <summary>
		/// VerifyTestOfInternalControlsOnRoutineDescription
		/// </summary>
		internal void VerifyTestOfInternalControlsOnRoutineDescription(bool TestOfInternalControls)
		{
			// When TestOfInternalControls is false, sets "show-details" to false on each
			// routine-description child that IsProcess and not IsItProcess; when it is true, does
			// nothing. SetModelOnTestOfInternalControlsOnRoutineDescription is the mirror image
			// and acts only on true. Calling both with the same flag, as From2013_3_TO_2013_4
			// does, therefore leaves "show-details" equal to the flag on those children. Children
			// of another type, or without "show-details", are skipped.
			MvModelUnit.TMd model;
			MvRoutineDescriptionUnit.TMvRoutineDescription_Model RoutineDescriptionModel;
			int loop1;
			int LoopUntil_0 = 0;
			MvModelUnit.TMd somModel = null;
			AuditStorageUnit.TAuditStorageUnit AuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit)this.AppStorageUnit;
			if (!TestOfInternalControls)
			{
				model = AuditStorageUnit.ModelManager.GetModelWithAddress("/root/years[1]/routine-description");
				if (model != null)
					for (LoopUntil_0 = model.ModelCount() - 1, loop1 = 0; loop1 <= LoopUntil_0; loop1++)
						if (model.GetModel(loop1) is MvRoutineDescriptionUnit.TMvRoutineDescription_Model)
						{
							RoutineDescriptionModel = model.GetModel(loop1) as MvRoutineDescriptionUnit.TMvRoutineDescription_Model;
							// The is check before the as cast means RoutineDescriptionModel is
							// never null here, and FindModel runs only for process children that
							// are not IT processes.
							if (RoutineDescriptionModel.IsProcess() && !(RoutineDescriptionModel.IsItProcess()) && RoutineDescriptionModel.FindModel("show-details", ref somModel, false))
								((MvModelUnit.TBoolMd)somModel).Value = false;
						}
			}
		}

		/// <summary>
		/// SetModelOnTestOfInternalControlsOnRoutineDescription
		/// </summary>
		internal void SetModelOnTestOfInternalControlsOnRoutineDescription(bool TestOfInternalControls)
		{
			// When TestOfInternalControls is true, sets "show-details" to true on the same non-IT
			// process routine descriptions; when it is false, does nothing.
			MvModelUnit.TMd model;
			MvRoutineDescriptionUnit.TMvRoutineDescription_Model RoutineDescriptionModel;
			int loop1;
			int LoopUntil_0 = 0;
			MvModelUnit.TMd somModel = null;
			AuditStorageUnit.TAuditStorageUnit AuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit)this.AppStorageUnit;
			if (TestOfInternalControls)
			{
				model = AuditStorageUnit.ModelManager.GetModelWithAddress("/root/years[1]/routine-description");
				if (model != null)
					for (LoopUntil_0 = model.ModelCount() - 1, loop1 = 0; loop1 <= LoopUntil_0; loop1++)
						if (model.GetModel(loop1) is MvRoutineDescriptionUnit.TMvRoutineDescription_Model)
						{
							RoutineDescriptionModel = model.GetModel(loop1) as MvRoutineDescriptionUnit.TMvRoutineDescription_Model;
							if (RoutineDescriptionModel.IsProcess() && !(RoutineDescriptionModel.IsItProcess()) && RoutineDescriptionModel.FindModel("show-details", ref somModel, false))
								((MvModelUnit.TBoolMd)somModel).Value = true;
						}
			}
		}

		/// <summary>
		/// UpdateDocumentationGuideFromRsToIsa
		/// </summary>
		internal void UpdateDocumentationGuideFromRsToIsa()
		{
			// Reloads the question list of the documentation-guide form from its question file. It
			// then sets that form's help text to the customer-override message for the form item's
			// GuideTextNumber. The form item is found by class name in the tree from
			// GetTreeModel(true), and the method ends quietly if the item or its form model is not
			// found. ConvertFinancialYear calls this only when the law-type metadata is "RS".
			MvNavigationTreeUnit.TMvFormItemMd fullItemMd;
			AuditStorageUnit.TAuditStorageUnit AuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit)this.AppStorageUnit;
			fullItemMd = MvNavigationTreeUnit.TMvFormItemMd.FindFormItemMd(MvNavigationTreeUnit.TMvFormItemMd.fk.bmq, MvModelUnit.TMd.ClassName(MvDocumentationGuideUnit.TMvDocumentationGuideModel.hu.bpa), AuditStorageUnit.GetTreeModel(true));
			if (fullItemMd != null)
			{
				AuditFormMdUnit.TAuditFormMd auditFormMd = (AuditFormMdUnit.TAuditFormMd)fullItemMd.GetAuditFormMd();
				if (auditFormMd != null)
				{
					// The form model is cast straight to TMvDocumentationGuideModel; any other
					// TAuditFormMd subclass makes the cast throw.
					MvDocumentationGuideUnit.TMvDocumentationGuideModel documentationGuideModel = (MvDocumentationGuideUnit.TMvDocumentationGuideModel)auditFormMd;
					// Load question list from file
					documentationGuideModel.LoadQuestionList((MvDocumentationGuideUnit.TMvDocumentationGuideModel.QuestionFilePath(Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(documentationGuideModel) as MvDocumentationGuideUnit.TMvDocumentationGuideModel.MetaClass)));
					// Update help text for form
					TopPanelFrameUnit.TTopPanel_Frame.SetHelpText(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, documentationGuideModel, CustMsgUnit.TCustomerOverrideMsg.GetMsg(CustMsgUnit.TCustomerOverrideMsg.hh.bon, fullItemMd.GuideTextNumber));
				}
			}
		}

		/// <summary>
		/// CreateNewAnalysisMd
		/// </summary>
		internal void CreateNewAnalysisMd()
		{
			// Rearranges three parts of the navigation tree. First, one item is moved to directly
			// after a second item. Next, an analysis head item with an import control is added
			// under a third item. Last, a memo item is moved to index 1 of that third item. The
			// variable assignment first names the anchor item for the move and is then reassigned
			// to the analysis parent. Each lookup is null-checked before use.
			MvNavigationTreeUnit.TItemMd overgripandeRisk;
			MvNavigationTreeUnit.TItemMd memo;
			MvNavigationTreeUnit.TItemMd assignment;
			AuditStorageUnit.TAuditStorageUnit AuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit)this.AppStorageUnit;

			//Flytta Övergripande risker Item till Uppdragshandlingar
			overgripandeRisk = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{470771ED-C640-4FB8-A3CE-0DEFDF94D026}", AuditStorageUnit);
			if (overgripandeRisk != null)
			{
				// The item is extracted before the anchor's index is read. Example: in [R, A, X],
				// extracting R first leaves A at 0, and inserting at 1 gives [A, R, X]. Reading
				// the index first would give 1 and end with [A, X, R].
				overgripandeRisk.Owner.ExtractModel(overgripandeRisk);
				assignment = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{28E899DD-7883-40D9-BA88-32A768CEE3C3}", AuditStorageUnit);
				if (assignment != null)
				{
					int aIndex = assignment.Owner.IndexOf(assignment);
					assignment.Owner.InsertModel(aIndex + 1, overgripandeRisk, true);
				}
			}

			//Lägga till ny analyser under Analyser Item
			assignment = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{B76488B0-B456-4078-8C72-AB91D6C1C3D6}", AuditStorageUnit);
			if (assignment != null)
			{
				MvNavigationTreeUnit.TItemMd analysisMemo = CountrySpecificSveUnit.TSveCountrySpecific.AddAnalysisHeadItemMd(assignment, true);
				CountrySpecificSveUnit.TSveCountrySpecific.AddImportControlToItemMd(analysisMemo);
			}
			//Flytta Overgripande analyser Item till under Analyser Item
			memo = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{4EBE44A8-E938-433C-9069-1461104F8648}", AuditStorageUnit.GetTreeModel(true));
			// The memo goes to index 1 of the analysis parent, behind whatever child already sits
			// at index 0.
			if (memo != null && assignment != null)
			{
				memo.Owner.ExtractModel(memo);
				assignment.InsertModel(1, memo, true);
			}
		}

		/// <summary>
		/// From2011_1_TO_2011_2
		/// </summary>
		internal void From2011_1_TO_2011_2(VersionUnit.TBuildVersion FileVersion)
		{
			// Renames the captions of the report-to-WP children of one navigation item to the
			// strategy name. It also renames the old WP category on every WP whose category
			// matches it. Both changes run only when that navigation item is found, and log
			// messages mark the start and the end.
			int LoopUntil_1;
			int I;
			MvNavigationTreeUnit.TItemMd f;
			AuditWpAttributeUnit.TAuditWpAttribute WpAttribute;
			int LoopUntil_0 = 0;
			AuditStorageUnit.TAuditStorageUnit AuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit)this.AppStorageUnit;

			LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, ("{91DE5657-34EC-4FED-B58B-2AD009266CC8}"), LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "From2011_1_TO_2011_2 START");

			f = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{F041CBAF-0562-4B44-A833-99707A6D053A}", AuditStorageUnit);
			if (f != null)
			{
				//Set new name
				if (f.ModelCount() > 0)
					for (I = 0, LoopUntil_0 = f.ModelCount() - 1; I <= LoopUntil_0; I++)
						if (f.GetModel(I) is MvNavigationTreeUnit.TReportToWp)
							((MvNavigationTreeUnit.TReportToWp)(f.GetModel(I))).Caption = "Övergripande revisionsstrategi";

				//Updating Documents List with new Wp Attributes
				if (AuditStorageUnit.WpModelManager.ModelsCount > 0)
				{
					// Only categories are edited here and nothing is deleted, so indexes stay
					// stable while the loop walks forward.
					for (I = 0, LoopUntil_1 = AuditStorageUnit.WpModelManager.ModelsCount - 1; I <= LoopUntil_1; I++)
					{
						WpAttribute = AuditWpRoutinesUnit.TWpRoutines.GetWpAttribute(AuditStorageUnit.WpModelManager[I]);
						// SameText ignores case, so a category stored in a different letter case
						// is renamed too.
						if (SysUtils.SameText(WpAttribute.Category, "Övergripande revisionsplan")) //Old Wp Category name
							WpAttribute.Category = "Övergripande revisionsstrategi"; //New name
					}
				}
			}

			LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, ("{817BF554-7C75-4598-8991-BD6155B835C6}"), LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "From2011_1_TO_2011_2 END");
		}

		/// <summary>
		/// From2011_2_TO_2011_3
		/// </summary>
		internal void From2011_2_TO_2011_3(VersionUnit.TBuildVersion FileVersion)
		{
			// The step consists of RemoveAllOld_EvalOfMaterialityAndRisk wrapped in start and end
			// log messages.
			LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, ("{65B7688A-6449-4157-BD60-0634314D3825}"), LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "From2011_2_TO_2011_3 START");

			RemoveAllOld_EvalOfMaterialityAndRisk();

			LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, ("{F862C806-5CA3-4AF4-9B9D-E786D58E3713}"), LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "From2011_2_TO_2011_3 END");
		}

		/// <summary>
		/// From2011_3_TO_2012_1
		/// </summary>
		internal void From2011_3_TO_2012_1(VersionUnit.TBuildVersion FileVersion)
		{
			// Adds two booleans to the first-year audit report: "the-board" set to true and the
			// dividends flag set to false. It then deletes every WP connected to a financial year
			// whose FinancialYearIndex is 2 or more. WPs not connected to a year are kept whatever
			// their index.
			LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, ("{9951FDCD-F957-4926-875F-2FAA5647124C}"), LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "From2011_3_TO_2012_1 START");

			int loop1;
			AuditWpAttributeUnit.TAuditWpAttribute WpAttribute;
			WordProcessorModelUnit.TWordProcessorModel WpModel;
			AuditStorageUnit.TAuditStorageUnit AuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit)this.AppStorageUnit;
			AuditReportSveDocumentUnit.TMvAuditReportSveModel AuditReport = AuditReportSveDocumentUnit.TMvAuditReportSveModel.GetAuditReportModel(AuditReportSveDocumentUnit.TMvAuditReportSveModel.ld.bsf, AuditStorageUnit, CompDataUnit.TCompData.MakeYearsStr(1), AuditReportSveDocumentUnit.TMvAuditReportSveModel.ld.bsf.HardCodedFormId()); //("Revisionsberättelse")
			if (AuditReport != null)
			{
				AuditReport.AddModel(new MvModelUnit.TBoolMd("the-board", true, true), true);
				AuditReport.AddModel(new MvModelUnit.TBoolMd("articles-of-association-contain-dividends", false, true), true);
			}

			//Delete WP:s not connected to Financial year 1. 
			if (AuditStorageUnit.WpModelManager.ModelsCount > 0)
				for (loop1 = AuditStorageUnit.WpModelManager.ModelsCount - 1; loop1 >= 0; loop1--)
				{
					// The loop runs from the last WP down, so a deletion by identifier cannot move
					// an unvisited WP to an index already passed.
					WpModel = AuditStorageUnit.WpModelManager[loop1];
					WpAttribute = AuditWpRoutinesUnit.TWpRoutines.GetWpAttribute(WpModel);
					// Example: a connected WP with FinancialYearIndex 1 is kept, while indexes 2
					// and 3 are deleted.
					if (WpAttribute.IsConnectedToFinancialYear)
						if (WpAttribute.FinancialYearIndex >= 2) AuditStorageUnit.WpModelManager.DeleteModel(WpModel.Identifier);
				}

			LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, ("{8496AA88-D565-4775-A816-AE0302F72E48}"), LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "From2011_3_TO_2012_1 END");
		}

		/// <summary>
		/// From2012_2_TO_2013_1
		/// </summary>
		internal void From2012_2_TO_2013_1(VersionUnit.TBuildVersion FileVersion)
		{
			// Adds "use-apta-dlg" as false and an "overall-work-materiality" float to the
			// first-year materiality number model, then renames three tree item captions. When the
			// "isa-key-on-plan" model exists at its fixed address, the new float starts from
			// "limit-balance-sheet-item"; otherwise it takes the TFloatMd default. Example: a
			// limit of 250000 gives an overall work materiality of 250000.
			MvNavigationTreeUnit.TItemMd ItemMd;
			MvModelUnit.TMd m;
			AuditStorageUnit.TAuditStorageUnit AuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit)this.AppStorageUnit;
			m = MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetMaterialityNumberModel(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, AuditStorageUnit, CompDataUnit.TCompData.MakeYearsStr(1));
			if (m != null)
				if (((AuditStorageUnit.TAuditStorageUnit)this.AppStorageUnit).ModelManager.GetModelWithAddress("/root/years[1]/company-description/MaterialityNumber/isa-key-on-plan") != null) // SOE år
				{
					m.AddModel(new MvModelUnit.TBoolMd("use-apta-dlg", false, true), true);
					m.AddModel(new MvModelUnit.TFloatMd("overall-work-materiality", m.FindModel("limit-balance-sheet-item", false).ValueAsFloat()), true);
				}
				else // SPÖ år
				{
					m.AddModel(new MvModelUnit.TBoolMd("use-apta-dlg", false, true), true);
					m.AddModel(new MvModelUnit.TFloatMd("overall-work-materiality"), true);
				}
			// Each caption is set only when its GUID is found, independent of whether the
			// materiality model existed.
			ItemMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{9CBDAC89-FCE4-4414-A80B-3D474355CBA6}", AuditStorageUnit);
			if (ItemMd != null)
			{
				ItemMd.Caption = "Förståelse av företaget och dess miljö/Sammanfattning";
			}

			ItemMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{1FF71796-09D1-451B-BD3C-BAB93D282621}", AuditStorageUnit);
			if (ItemMd != null)
			{
				ItemMd.Caption = "Riskbedömning";
			}

			ItemMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{F0F1C5A9-59CB-4C54-A9EA-7E0C3E7BC686}", AuditStorageUnit);
			if (ItemMd != null)
			{
				ItemMd.Caption = "Riskhantering";
			}
		}

		/// <summary>
		/// From2013_3_TO_2013_4
		/// </summary>
		internal void From2013_3_TO_2013_4(VersionUnit.TBuildVersion FileVersion)
		{
			// Regroups the start-planning and strategy content and adds fields across many forms,
			// where the order of calls matters. The test-of-internal-controls flag is taken before
			// the two routine-description calls use it. Old start-planning children are copied
			// before RemoveForm deletes their parent. AddConclutionIntoRoutineHeadModel runs
			// before MoveRoutineDataFrom_Consider_Into_Head, and HandleAuditstrategi runs before
			// the strategy items are reordered. Each field addition checks its target form for
			// null first.
			AuditStorageUnit.TAuditStorageUnit AuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit)this.AppStorageUnit;

			Remove_doUseSpecialRisk();
			MvCompanyDescriptionUnit.TMvCompanyDescriptionModel CompanyDescriptionModel;
			MvSummaryReviewUnit.TMvSummaryReviewModel SummaryReviewModel;
			MvPlanningUnit.TMvPlanningModel SummaryPlanningModel;
			// Remove_doTestOfInternalControls supplies the flag for both routine-description
			// calls; the two calls act on opposite values, so exactly one of them changes
			// anything.
			bool doTestOfInternalControls = Remove_doTestOfInternalControls();
			SetModelOnTestOfInternalControlsOnRoutineDescription(doTestOfInternalControls);
			VerifyTestOfInternalControlsOnRoutineDescription(doTestOfInternalControls);

			//New Amount of documentation for Documentation guide
			MvModelUnit.TStrMd docGuideDocAmountModel = (MvModelUnit.TStrMd)MvUtilsUnit.TMvUtil.GetModel(AuditStorageUnit, "/root/years[1]/fundamentaldata/documentation-guide/amount-of-doc");
			// Rewrites the stored value "limeted" to "limited"; any other value is left alone, and
			// nothing happens if the model is not found.
			if (docGuideDocAmountModel != null && docGuideDocAmountModel.Value == "limeted")
				docGuideDocAmountModel.Value = "limited";

			MvNavigationTreeUnit.TItemMd OldStartPlanningItem;
			MvNavigationTreeUnit.TItemMd SmallDocStartPlanningItem;
			MvModelUnit.TMd removeModel, minimalModel;
			int i, Count;
			MvNavigationTreeUnit.TItemMd StartPlanningItem;

			// Restructure StartPlanning documentation. Move Documentation from "Förståelse av verksamheten" to "Inledande handlingar".
			OldStartPlanningItem = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{1F8D4DB2-DFA4-46AD-8FBA-E9A1FE939496}", AuditStorageUnit);
			// The new form item is created with the same GUID as OldStartPlanningItem. Once the
			// old item is removed, later lookups by that GUID, such as the one for
			// startPlanningItem further down, find this new item.
			SmallDocStartPlanningItem = CountrySpecificBaseUnit.TBaseCountrySpecific.SetSmallDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms, new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvStartPlanningHeadUnit.TMvStartPlanningHeadModel.qp.bxn), "head", "Inledande handlingar", 1463, "{1F8D4DB2-DFA4-46AD-8FBA-E9A1FE939496}", true, false, MvNavigationTreeUnit.TItemType.itForm
				, true
				, MvNavigationTreeUnit.TVisible.vsOn), true);
			// Count holds the last child index and serves as an inclusive loop bound.
			Count = OldStartPlanningItem.ModelCount() - 1;

			for (i = 0; i <= Count; i++)
			{
				// Each child is copied by streaming into the new item. RemoveForm below deletes
				// the source children along with their parent, so all copying has to finish first.
				removeModel = ((MvNavigationTreeUnit.TItemMd)OldStartPlanningItem.GetModel(i));
				minimalModel = MvModelUnit.TModelManager.DuplicateByStreaming(Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(AuditStorageUnit.ModelManager) as MvModelUnit.TModelManager.__n00ca5fbdb601a7949bc39aac, removeModel, "");
				SmallDocStartPlanningItem.AddModel(minimalModel, true);
			}

			//Delete old StartPlanningItem and Insert new StartPlanningItem
			RemoveForm("{1F8D4DB2-DFA4-46AD-8FBA-E9A1FE939496}", "{1FF71796-09D1-451B-BD3C-BAB93D282621}");
			// RemoveForm has just deleted the old item from this group item, and the new item
			// takes index 0 in the same group.
			StartPlanningItem = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{1FF71796-09D1-451B-BD3C-BAB93D282621}", AuditStorageUnit);
			StartPlanningItem.InsertModel(0, SmallDocStartPlanningItem, true);

			ConvertSmallDocToAmountDoc(AppStorageUnit);

			//New Amount of documentation for Company Description
			CompanyDescriptionModel = MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetCompanyDescriptionModel(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, AuditStorageUnit, "/root/years[1]/", "KeyRatio");
			if (CompanyDescriptionModel != null)
			{
				CompanyDescriptionModel.AddModel(new MvModelUnit.TDateMd("date1"), true);
				CompanyDescriptionModel.AddModel(new MvModelUnit.TDateMd("date2"), true);
				CompanyDescriptionModel.AddModel(new MvModelUnit.TDateMd("date3"), true);
				CompanyDescriptionModel.AddModel(new MvModelUnit.TDateMd("date4"), true);
			}

			// Summeringsfrågor
			SummaryReviewModel = MvSummaryReviewUnit.TMvSummaryReviewModel.GetSummaryModel(MvSummaryReviewUnit.TMvSummaryReviewModel.ll.bsn, AuditStorageUnit, "/root/years[1]/", "Summary Review");
			if (SummaryReviewModel != null)
			{
				SummaryReviewModel.AddModel((new MvModelUnit.TStrMd("meeting-notes")), true);
				SummaryReviewModel.AddModel((new MvModelUnit.TStrMd("changesandupdates-memo")), true);
				SummaryReviewModel.AddModel((new MvModelUnit.TStrMd("changes-memo")), true);
				SummaryReviewModel.AddModel((new MvModelUnit.TStrMd("meeting-notes-last-year", "")), true);
				SummaryReviewModel.AddModel((new MvModelUnit.TStrMd("summary-last-year", "")), true);
				SummaryReviewModel.AddModel((new MvModelUnit.TStrMd("conclusionofrisk-memo-last-year", "")), true);
			}

			// Sammanfattning
			SummaryPlanningModel = MvPlanningUnit.TMvPlanningModel.GetPlanningModel(MvPlanningUnit.TMvSummaryPlanningModel.mo.btp, AuditStorageUnit, "/root/years[1]/", "Summary");
			if (SummaryPlanningModel != null)
			{
				SummaryPlanningModel.AddModel(new MvModelUnit.TStrMd("evaluation", ""), true);
				SummaryPlanningModel.AddModel(new MvModelUnit.TStrMd("selection", ""), true);
				SummaryPlanningModel.AddModel(new MvModelUnit.TStrMd("risk", ""), true);
				SummaryPlanningModel.AddModel(new MvModelUnit.TStrMd("budget", ""), true);
			}

			// Renames significant-event-text to own-text
			MvPlanningUnit.TMvPlanningModel SignificantEventsObservationsPlanningModel = MvPlanningUnit.TMvPlanningModel.GetPlanningModel(MvPlanningUnit.TMvEventsAndObservationsPlanningModel.mj.btl, AuditStorageUnit, "/root/years[1]/", MvPlanningUnit.TMvEventsAndObservationsPlanningModel.mj.btl.HardCodedFormId());
			// The block runs only while "own-text" is absent, so a form that already has it keeps
			// its data and no second copy is made.
			if (SignificantEventsObservationsPlanningModel != null && SignificantEventsObservationsPlanningModel.GetModelWithAddress("own-text") == null)
			{
				// The old text is read before its model is removed and is carried over into
				// "own-text".
				string significantEventText = SignificantEventsObservationsPlanningModel.GetModelWithAddress("significant-event-text").ValueAsString();
				SignificantEventsObservationsPlanningModel.AddModel(new MvModelUnit.TStrMd("own-text", significantEventText), true);
				SignificantEventsObservationsPlanningModel.RemoveModel(SignificantEventsObservationsPlanningModel.GetModelWithAddress("significant-event-text"));
				SignificantEventsObservationsPlanningModel.AddModel(new MvModelUnit.TBoolMd("editnotes", true, true), true);
			}


			//Move Bokföringsprinciper from \Övriga planering till Komplettera planering\Väsentliga poster
			BookkeepingPrinciplesSveToCommon();


			//Move Resurser\Övergripandebedömning\Budget to ----->\Revisionsåtgärd\Revisionsåtgärd
			MoveBudgetIntoAssignment("{BACDD4CF-6423-47AA-BC33-7DA8F431D501}", "{1C502C59-9E13-4772-B21E-6ABC3D5642B6}");

			//Add Conlusion memo in Rutin beskrivning Head 
			AddConclutionIntoRoutineHeadModel();

			//Move Rutin Conclusion to Rutin Beskrivning Head
			MoveRoutineDataFrom_Consider_Into_Head();

			//ProfitAndLoss-Balance
			AccountClaimHandle();

			//InherentRiskList_2_03
			AddAccountClaimInInherentRiskList_2_03();

			AddTextToTreeNode("{0580AE39-CAE4-43B6-95F3-1881D3869481}" /*Föregående period*/, " rullande 12 månader");

			//Handle Overgripande revisionsstrategi to Strategi
			HandleAuditstrategi();

			//IT-Process - Ändra Beskrivning, Vandringsberättelse, Testplan, Testslutsats
			MvModelUnit.TMd descriptionTextModel;
			MvModelUnit.TMd walkThroughTextModel;
			MvModelUnit.TMd testPlanModel;
			MvModelUnit.TMd conclusionOfTestModel;
			MvRoutineDescriptionUnit.TMvRoutineDescriptionModel RoutineDescriptionModel = MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetRoutineDescriptionModel(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh, AuditStorageUnit, "/root/years[1]/", "IT-PROCESS");
			if (RoutineDescriptionModel != null)
			{
				// Shifts the IT-process texts one place. The walk-through text is appended to the
				// description and cleared, and then the test plan and the test conclusion are
				// appended in turn to the emptied walk-through. Example: description "D",
				// walk-through "W", test plan "T" and conclusion "C" end as description
				// "D\r\n\r\nW" and walk-through "T\r\n\r\nC".
				descriptionTextModel = RoutineDescriptionModel.GetModelWithAddress("descriptiontext-memo"); //Description
				walkThroughTextModel = RoutineDescriptionModel.GetModelWithAddress("walk-through-text"); //WalkThrough
				if (walkThroughTextModel != null)
				{
					// An empty description takes the walk-through text with no blank-line
					// separator.
					if (!string.IsNullOrEmpty(descriptionTextModel.ValueAsString()))
						((MvModelUnit.TStrMd)descriptionTextModel).Value = (descriptionTextModel.ValueAsString() + "\r\n" + "\r\n" + walkThroughTextModel.ValueAsString());
					else
						((MvModelUnit.TStrMd)descriptionTextModel).Value = walkThroughTextModel.ValueAsString();

					((MvModelUnit.TStrMd)walkThroughTextModel).Value = "";
				}

				testPlanModel = RoutineDescriptionModel.GetModelWithAddress("test-plan-ic");
				if (testPlanModel != null)
				{
					if (!string.IsNullOrEmpty(walkThroughTextModel.ValueAsString()))
						((MvModelUnit.TStrMd)walkThroughTextModel).Value = (walkThroughTextModel.ValueAsString() + "\r\n" + "\r\n" + testPlanModel.ValueAsString());
					else
						((MvModelUnit.TStrMd)walkThroughTextModel).Value = testPlanModel.ValueAsString();
				}
				conclusionOfTestModel = RoutineDescriptionModel.GetModelWithAddress("conclusion-of-tests");
				if (conclusionOfTestModel != null)
				{
					if (!string.IsNullOrEmpty(walkThroughTextModel.ValueAsString()))
						((MvModelUnit.TStrMd)walkThroughTextModel).Value = (walkThroughTextModel.ValueAsString() + "\r\n" + "\r\n" + conclusionOfTestModel.ValueAsString());
					else
						((MvModelUnit.TStrMd)walkThroughTextModel).Value = conclusionOfTestModel.ValueAsString();
				}
			}

			//Move Strategi Items to Start of StartPlanningItem lists
			MvNavigationTreeUnit.TItemMd startPlanningItem = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{1F8D4DB2-DFA4-46AD-8FBA-E9A1FE939496}", AuditStorageUnit);
			MvNavigationTreeUnit.TItemMd strategyMenuItem = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{BC1CB0A8-9176-4381-8D65-E533C2D0F3BC}", AuditStorageUnit);
			MvNavigationTreeUnit.TItemMd p1BusinessItem = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{CF8BFC09-0844-4994-BEE4-6962B0746F80}", AuditStorageUnit);
			MvNavigationTreeUnit.TItemMd p2IndustrialConditionsItem = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{84B17F1E-6D0A-4957-BECA-D8B5918C9F29}", AuditStorageUnit);
			// These two GUIDs are the children HandleAuditstrategi moved into the item with the
			// same GUID as startPlanningItem. They are therefore children of startPlanningItem
			// itself, and the clearing loop below would delete them.
			MvNavigationTreeUnit.TItemMd p3InternalControlItem = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{1F8D8DDC-75CA-486B-A282-29B9365AAD6F}", AuditStorageUnit);
			MvNavigationTreeUnit.TItemMd p4RiskEvolutionItem = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{B0DA4CEF-39B3-461C-9EF4-00C3BE63ECEA}", AuditStorageUnit);
			MvNavigationTreeUnit.TItemMd p5AssemblingStrategyItem = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{F7B9D5FA-213C-4AD6-8854-ACAD5C177AE0}", AuditStorageUnit);
			MvNavigationTreeUnit.TItemMd p6PlanningsMeetingItem = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{96DB7CD1-B733-4A5C-A12A-F240C2ABB34A}", AuditStorageUnit);
			// All seven items are copied before startPlanningItem is cleared, so each copy
			// survives even when its source is one of the children the loop deletes.
			MvModelUnit.TMd strategyMenu = MvModelUnit.TModelManager.DuplicateByStreaming(Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(AuditStorageUnit.ModelManager) as MvModelUnit.TModelManager.__n00ca5fbdb601a7949bc39aac, strategyMenuItem, "");
			MvModelUnit.TMd p1Business = MvModelUnit.TModelManager.DuplicateByStreaming(Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(AuditStorageUnit.ModelManager) as MvModelUnit.TModelManager.__n00ca5fbdb601a7949bc39aac, p1BusinessItem, "");
			MvModelUnit.TMd p2IndustrialConditions = MvModelUnit.TModelManager.DuplicateByStreaming(Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(AuditStorageUnit.ModelManager) as MvModelUnit.TModelManager.__n00ca5fbdb601a7949bc39aac, p2IndustrialConditionsItem, "");
			MvModelUnit.TMd p3InternalControl = MvModelUnit.TModelManager.DuplicateByStreaming(Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(AuditStorageUnit.ModelManager) as MvModelUnit.TModelManager.__n00ca5fbdb601a7949bc39aac, p3InternalControlItem, "");
			MvModelUnit.TMd p4RiskEvolution = MvModelUnit.TModelManager.DuplicateByStreaming(Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(AuditStorageUnit.ModelManager) as MvModelUnit.TModelManager.__n00ca5fbdb601a7949bc39aac, p4RiskEvolutionItem, "");
			MvModelUnit.TMd p5AssemblingStrategy = MvModelUnit.TModelManager.DuplicateByStreaming(Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(AuditStorageUnit.ModelManager) as MvModelUnit.TModelManager.__n00ca5fbdb601a7949bc39aac, p5AssemblingStrategyItem, "");
			MvModelUnit.TMd p6PlanningsMeeting = MvModelUnit.TModelManager.DuplicateByStreaming(Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(AuditStorageUnit.ModelManager) as MvModelUnit.TModelManager.__n00ca5fbdb601a7949bc39aac, p6PlanningsMeetingItem, "");
			int LoopUntil_0 = startPlanningItem.ModelCount() - 1;
			// The loop runs once per child that startPlanningItem held and deletes whatever is at
			// index 0 each time, so the list ends empty. Example: three children take three
			// passes.
			for (i = 0; i <= LoopUntil_0; i++)
			{
				if (startPlanningItem.GetModel(0) != null)
					startPlanningItem.DeleteModel(0, true);
			}
			// The copies go in at fixed indexes 0 to 6, which gives the order named in the
			// trailing comments.
			startPlanningItem.InsertModel(0, strategyMenu, true); // Overgripande revisionsstrategi
			startPlanningItem.InsertModel(1, p1Business, true); // Verksamheten
			startPlanningItem.InsertModel(2, p2IndustrialConditions, true); // Bransch och omvärldsfaktorer
			startPlanningItem.InsertModel(3, p3InternalControl, true); // Det interna kontrollsystemet
			startPlanningItem.InsertModel(4, p4RiskEvolution, true); // Riskutveckling
			startPlanningItem.InsertModel(5, p5AssemblingStrategy, true); // Sammansatt strategi
			startPlanningItem.InsertModel(6, p6PlanningsMeeting, true); // Planeringsmöte

			//Add modified conclusionmodel to Autitreport
			MvModelUnit.TMd auditreportModel = MvUtilsUnit.TMvUtil.GetModel(AuditStorageUnit, (("/root/years[1]/") + AuditReportSveDocumentUnit.TMvAuditReportSveModel.ld.bsf.GroupString() + "/" + AuditReportSveDocumentUnit.TMvAuditReportSveModel.ld.bsf.HardCodedFormId() + "/" + "qualified-opininion"));
			// Each block m17 to m20 gets a false "use-block" flag and an empty "textblock" string
			// in the qualified-opinion model, whose address is built from the audit report's group
			// string and hard-coded form id.
			if (auditreportModel != null)
			{
				auditreportModel.AddModel(new MvModelUnit.TBoolMd("m17-use-block", false, true), true);
				auditreportModel.AddModel(new MvModelUnit.TStrMd("m17-textblock", ""), true);
				auditreportModel.AddModel(new MvModelUnit.TBoolMd("m18-use-block", false, true), true);
				auditreportModel.AddModel(new MvModelUnit.TStrMd("m18-textblock", ""), true);
				auditreportModel.AddModel(new MvModelUnit.TBoolMd("m19-use-block", false, true), true);
				auditreportModel.AddModel(new MvModelUnit.TStrMd("m19-textblock", ""), true);
				auditreportModel.AddModel(new MvModelUnit.TBoolMd("m20-use-block", false, true), true);
				auditreportModel.AddModel(new MvModelUnit.TStrMd("m20-textblock", ""), true);

			}
		}

		/// <summary>
		/// From2013_4_TO_2013_6
		/// </summary>
		internal void From2013_4_TO_2013_6(VersionUnit.TBuildVersion FileVersion)
		{
			// Reloads the default key ratios and marks the key-ratio engine to recalculate, but
			// only when the term "T51" already exists. FileNeedsConversion calls this step only
			// for file versions above 2013.3 and below 2013.6.
			AuditStorageUnit.TAuditStorageUnit AuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit)this.AppStorageUnit;

			//Recalc keyratios
			if (AuditStorageUnit.KeyRatioManager.GetTermModel("T51") != null)
			{
				AuditStorageUnit.KeyRatioManager.LoadDefaultKeyRatio(true, -1);
				AuditStorageUnit.KeyRatioManager.KeyRatioEngineModel().CalculateOn_UpdateNeeded = true;
			}
		}

		/// <summary>
		/// From2013_6_TO_2014_1
		/// </summary>
		internal void From2013_6_TO_2014_1(VersionUnit.TBuildVersion FileVersion)
		{
			// Inserts a "Pärmetiketter" item, available at all three documentation amounts, at
			// index 6 of one navigation item. It also widens another item to all three amounts and
			// adds an empty "user-input" string to the qualified-opinion model.
			AuditStorageUnit.TAuditStorageUnit AuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit)this.AppStorageUnit;


			//Added new item "Pärmetiketter" in Avslutningshandlingar Item
			MvNavigationTreeUnit.TItemMd Item = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{0DCC9C22-BDC8-414E-A0D3-A23A77A092BC}", AuditStorageUnit);
			if (Item != null)
				Item.InsertModel(6, CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms, new MvNavigationTreeUnit.TItemMd("Pärmetiketter", "{D3E9DD89-A7C4-421D-A916-44356E984158}", true, false, false, MvNavigationTreeUnit.TVisible.vsOn), MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull), true);



			//Make Forstaelse av foretaget sammanfattning Item minimal documentation
			Item = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{1F8D8DDC-75CA-486B-A282-29B9365AAD6F}", AuditStorageUnit);
			if (Item != null)
				Item.AmountOfDocumentation = MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull;



			//added user-input stringmodel to b1 and b2 
			MvModelUnit.TMd auditreportModel = MvUtilsUnit.TMvUtil.GetModel(AuditStorageUnit, (("/root/years[1]/") + AuditReportSveDocumentUnit.TMvAuditReportSveModel.ld.bsf.GroupString() + "/" + AuditReportSveDocumentUnit.TMvAuditReportSveModel.ld.bsf.HardCodedFormId() + "/" + "qualified-opininion"));
			if (auditreportModel != null)
			{
				auditreportModel.AddModel(new MvModelUnit.TStrMd("user-input", ""), true);
			}

		}

		/// <summary>
		/// FromWIN32_2014_1_TO_NET_2015_1
		/// </summary>
		internal void FromWIN32_2014_1_TO_NET_2015_1(VersionUnit.TBuildVersion FileVersion)
		{
			// Replaces three navigation items with command items that keep the same GUID and the
			// same position. It also converts the stored import checksum to the .NET CRC32 form
			// and marks one item as unsignable. For each replacement, the old item's index is
			// found by Id, the old item is deleted there and the new one is inserted at the same
			// index, so the siblings keep their order.
			MvNavigationTreeUnit.TItemMd TreeItemMd;
			AuditStorageUnit.TAuditStorageUnit AuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit)this.AppStorageUnit;

			LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, ("{1846A44C-97AE-44E5-99EE-740F0B3BA7C7}"), LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "FromWIN32_2014_1_TO_NET_2015_1 START");

			//Show Accountbalance View from Menu---add to "Command list": 
			TreeItemMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{0BE86A1B-AD4C-484B-8367-87D37CB92DD9}", AuditStorageUnit);
			if (TreeItemMd != null)
			{
				MvNavigationTreeUnit.TItemMd newItemMd = CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms, new MvNavigationTreeUnit.TCommandItemMd("ShowAccountBalanceView", "Saldobalans", MvNavigationTreeUnit.TItemType.itReport, "{0BE86A1B-AD4C-484B-8367-87D37CB92DD9}", false, false, false), MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull);
				// SwapExtenderList is called while the old item is still in its owner, before
				// DeleteModel removes it.
				TreeItemMd.SwapExtenderList(newItemMd);
				MvNavigationTreeUnit.TItemMd owner = (MvNavigationTreeUnit.TItemMd)TreeItemMd.Owner;
				int AccountBalanceIndex = owner.FindIndex(TreeItemMd.Id);
				owner.DeleteModel(AccountBalanceIndex, true);
				owner.InsertModel(AccountBalanceIndex, newItemMd, true);
			}

			//Show Accountrowmanager view from Menu---add to "Command list":  
			TreeItemMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{C49DA2CE-2719-4155-B19A-8022D9DB08DA}", AuditStorageUnit);
			if (TreeItemMd != null)
			{
				MvNavigationTreeUnit.TItemMd newItemMd = CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms, new MvNavigationTreeUnit.TCommandItemMd("ShowAccountRowManagerView", "Avsnittsindelning", MvNavigationTreeUnit.TItemType.itReport, "{C49DA2CE-2719-4155-B19A-8022D9DB08DA}", false, false, true), MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull);
				TreeItemMd.SwapExtenderList(newItemMd);
				MvNavigationTreeUnit.TItemMd owner = (MvNavigationTreeUnit.TItemMd)TreeItemMd.Owner;
				int AccountRowManagerIndex = owner.FindIndex(TreeItemMd.Id);
				owner.DeleteModel(AccountRowManagerIndex, true);
				owner.InsertModel(AccountRowManagerIndex, newItemMd, true);
			}

			//Show Report view  from Menu---add to "Command list":  
			TreeItemMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{1F8F47EE-4F3B-4762-B8E0-6B08EC3698B9}", AuditStorageUnit); //Report view
			if (TreeItemMd != null)
			{
				MvNavigationTreeUnit.TItemMd newItemMd = CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms, new MvNavigationTreeUnit.TCommandItemMd("ShowAuditReportCommand", "Revisionsberättelse", MvNavigationTreeUnit.TItemType.itRepLink, "{1F8F47EE-4F3B-4762-B8E0-6B08EC3698B9}", false, false, false), MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull);
				TreeItemMd.SwapExtenderList(newItemMd);
				MvNavigationTreeUnit.TItemMd owner = (MvNavigationTreeUnit.TItemMd)TreeItemMd.Owner;
				int ReportIndex = owner.FindIndex(TreeItemMd.Id);
				owner.DeleteModel(ReportIndex, true);
				owner.InsertModel(ReportIndex, newItemMd, true);
			}

			//Convert win32 checksum code to win.net crc32
			string CheckSum = CompDataUnit.TCompData.GetFileImport_CheckSum(AuditStorageUnit);
			// An empty checksum is left unconverted.
			if (!string.IsNullOrEmpty(CheckSum))
				CompDataUnit.TCompData.SetFileImport_CheckSum(AuditStorageUnit, Cyvevia.Security.Crc32.Win32CrcConversion(CheckSum));

			LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, ("{8D679469-3171-4169-AFB0-27B3A2BA2F53}"), LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "FromWIN32_2014_1_TO_NET_2015_1 END");

			// Make the section division item unsignable
			TreeItemMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{C49DA2CE-2719-4155-B19A-8022D9DB08DA}", AuditStorageUnit);
			// This lookup by GUID now returns the command item inserted above, since it kept the
			// old GUID.
			TreeItemMd.Signable = false;

			UpdateOwnReportOption();
		}

		/// <summary>
		/// From2015_2_TO_2015_3
		/// </summary>
		internal void From2015_2_TO_2015_3(VersionUnit.TBuildVersion FileVersion)
		{
			// Builds a nested model chain under the money-laundering form: a label list, one label
			// entry inside it, and caption, link and hint strings inside that entry. After each
			// AddModel the new level is fetched back by its full address, so the ids added and the
			// address segments have to match.
			AuditStorageUnit.TAuditStorageUnit AuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit)this.AppStorageUnit;

			MvModelUnit.TMd moneyLaunderingModel = AuditStorageUnit.ModelManager.GetModelWithAddress("/root/years[1]/money-laundering");
			if (moneyLaunderingModel != null)
			{
				moneyLaunderingModel.AddModel(new MvModelUnit.TMd("jump-http-label-list"), true);
				MvModelUnit.TMd jumpHttpLabelListModel = AuditStorageUnit.ModelManager.GetModelWithAddress("/root/years[1]/money-laundering/jump-http-label-list");
				jumpHttpLabelListModel.AddModel(new MvModelUnit.TMd("jump-http-label"), true);
				MvModelUnit.TMd jumpHttpLabelModel = AuditStorageUnit.ModelManager.GetModelWithAddress("/root/years[1]/money-laundering/jump-http-label-list/jump-http-label");
				jumpHttpLabelModel.AddModel(new MvModelUnit.TStrMd("jump-http-label-caption", "Penningtvätt: EtikU 11 och Checklista för kundkännedom enl penningtvättslagen. (Länk till FAR)"), true);
				jumpHttpLabelModel.AddModel(new MvModelUnit.TStrMd("jump-http-label-linkid", "https://www.far.se/du-i-din-yrkesroll/etiska-regler/"), true);
				jumpHttpLabelModel.AddModel(new MvModelUnit.TStrMd("jump-http-label-hint", "https://www.far.se/du-i-din-yrkesroll/etiska-regler/"), true);
			}
		}

		/// <summary>
		/// From2015_4_TO_2016_1
		/// </summary>
		internal void From2015_4_TO_2016_1(VersionUnit.TBuildVersion FileVersion)
		{
			AuditStorageUnit.TAuditStorageUnit AuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit)this.AppStorageUnit;

			InsertUserControlHandlerModel();
			AddPasswordColumnInAssignmentGrid();
			RemoveBookmarks(AuditStorageUnit);
		}

		/// <summary>
		/// From2016_1_TO_2017_1
		/// </summary>
		internal void From2016_1_TO_2017_1(VersionUnit.TBuildVersion FileVersion)
		{
			// Adds options to the first-year audit report: a boolean computed from the end of the
			// first financial year, the law text "K3", a false "use-other-info" flag and an empty
			// "other-info" text. It then removes duplicated account claims.
			AuditStorageUnit.TAuditStorageUnit AuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit)this.AppStorageUnit;

			// Add options for auditreport.
			MvModelUnit.TMd auditReport = AuditReportSveDocumentUnit.TMvAuditReportSveModel.GetAuditReportModel(AuditReportSveDocumentUnit.TMvAuditReportSveModel.ld.bsf, AuditStorageUnit, CompDataUnit.TCompData.MakeYearsStr(1), AuditReportSveDocumentUnit.TMvAuditReportSveModel.ld.bsf.HardCodedFormId());
			if (auditReport != null)
			{
				// The flag is true when the end-of-year string sorts before the fixed cutoff under
				// ordinal comparison. That order matches date order when both strings use the same
				// zero-padded year-month-day form as the cutoff.
				auditReport.AddModel(new MvModelUnit.TBoolMd("financial-year-end-before_2016_12_31", string.CompareOrdinal(CompDataUnit.TCompData.GetEndFinancialYear(AuditStorageUnit, 1), "2016-12-31") < 0, true), true);
				auditReport.AddModel(new MvModelUnit.TStrMd("law", "K3"), true);
				auditReport.AddModel(new MvModelUnit.TBoolMd("use-other-info", false, true), true);
				auditReport.AddModel(new MvModelUnit.TStrMd("other-info", ""), true);
			}
			this.RemoveDuplicatedAccountClaims();
		}

		/// <summary>
		/// From2017_1_TO_2017_2
		/// </summary>
		internal void From2017_1_TO_2017_2(VersionUnit.TBuildVersion FileVersion)
		{
			// Adds a false "web-reference" flag to the first-year audit report and use-flag and
			// text-block pairs m21 to m26 to its qualified-opinion model, continuing the m17 to
			// m20 pairs that From2013_3_TO_2013_4 adds.
			AuditStorageUnit.TAuditStorageUnit AuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit)this.AppStorageUnit;

			AuditReportSveDocumentUnit.TMvAuditReportSveModel AuditReport = AuditReportSveDocumentUnit.TMvAuditReportSveModel.GetAuditReportModel(AuditReportSveDocumentUnit.TMvAuditReportSveModel.ld.bsf, AuditStorageUnit, CompDataUnit.TCompData.MakeYearsStr(1), AuditReportSveDocumentUnit.TMvAuditReportSveModel.ld.bsf.HardCodedFormId());
			if (AuditReport != null)
				AuditReport.AddModel(new MvModelUnit.TBoolMd("web-reference", false, true), true);

			// The qualified-opinion address is assembled the same way as in From2013_3_TO_2013_4
			// and From2013_6_TO_2014_1.
			MvModelUnit.TMd qualifiedOpinion = MvUtilsUnit.TMvUtil.GetModel(AuditStorageUnit, (("/root/years[1]/") + AuditReportSveDocumentUnit.TMvAuditReportSveModel.ld.bsf.GroupString() + "/" + AuditReportSveDocumentUnit.TMvAuditReportSveModel.ld.bsf.HardCodedFormId() + "/" + "qualified-opininion"));
			if (qualifiedOpinion != null)
			{
				qualifiedOpinion.AddModel(new MvModelUnit.TBoolMd("m21-use-block", false, true), true);
				qualifiedOpinion.AddModel(new MvModelUnit.TStrMd("m21-textblock", ""), true);
				qualifiedOpinion.AddModel(new MvModelUnit.TBoolMd("m22-use-block", false, true), true);
				qualifiedOpinion.AddModel(new MvModelUnit.TStrMd("m22-textblock", ""), true);
				qualifiedOpinion.AddModel(new MvModelUnit.TBoolMd("m23-use-block", false, true), true);
				qualifiedOpinion.AddModel(new MvModelUnit.TStrMd("m23-textblock", ""), true);
				qualifiedOpinion.AddModel(new MvModelUnit.TBoolMd("m24-use-block", false, true), true);
				qualifiedOpinion.AddModel(new MvModelUnit.TStrMd("m24-textblock", ""), true);
				qualifiedOpinion.AddModel(new MvModelUnit.TBoolMd("m25-use-block", false, true), true);
				qualifiedOpinion.AddModel(new MvModelUnit.TStrMd("m25-textblock", ""), true);
				qualifiedOpinion.AddModel(new MvModelUnit.TBoolMd("m26-use-block", false, true), true);
				qualifiedOpinion.AddModel(new MvModelUnit.TStrMd("m26-textblock", ""), true);

			}
		}

		/// <summary>
		/// From2017_2_TO_2017_3
		/// </summary>
		internal void From2017_2_TO_2017_3(VersionUnit.TBuildVersion FileVersion)
		{
			// Adds a special-legal-requirements text with pm and letter flags to the form that
			// BookkeepingPrinciplesSveToCommon reshaped (same GUID), then sets three captions.
			// From2017_4_TO_2017_8 writes the same three captions again wherever they differ.
			MvNavigationTreeUnit.TItemMd TreeItemMd;
			MvModelUnit.TMd newFormModel;

			FindTreeNodeAndFormMd("{E7D3D0EE-29C1-4F19-BF0B-0D88F78507D2}", out TreeItemMd, out newFormModel);

			//Special legal requirements
			if (newFormModel != null)
			{
				newFormModel.AddModel(new MvModelUnit.TStrMd("special-legal-requirements", ""), false);
				newFormModel.AddModel((new MvModelUnit.TBoolMd("add-to-pm-special-legal-requirements", false, true)), false);
				newFormModel.AddModel((new MvModelUnit.TBoolMd("add-to-letter-special-legal-requirements", false, true)), false);
			}

			//Rename Main node Kompletera Planering/Effektivitet i arbetet/Noter
			FindTreeNodeAndFormMd("{CF7EB761-0FE7-4C20-B07E-03087E0F50AF}", out TreeItemMd, out newFormModel);
			if (TreeItemMd != null)
			{
				TreeItemMd.Caption = "Noter";
			}

			//Rename Main node Riskhantering/Effektivitet i arbetet/Ställda säkerheter
			FindTreeNodeAndFormMd("{C5777221-AC6D-4574-8B53-B9F3E10BC049}", out TreeItemMd, out newFormModel);
			if (TreeItemMd != null)
			{
				TreeItemMd.Caption = "Ställda säkerheter och Eventualförpliktelser";
			}

			//Rename Main node Till Resultat/Effektivitet i arbetet/Kassaflödesanalys
			FindTreeNodeAndFormMd("{8A9D47A1-9A1B-4D02-BAF1-022F106304B5}", out TreeItemMd, out newFormModel);
			if (TreeItemMd != null)
			{
				TreeItemMd.Caption = "Kassaflödesanalys";
			}

		}

		/// <summary>
		/// From2017_4_TO_2017_8
		/// </summary>
		internal void From2017_4_TO_2017_8(VersionUnit.TBuildVersion FileVersion)
		{
			// Adds closing-import fields to fundamental data, a multi-checklist to the note form
			// and new key ratios. It also adds the balance-sheet post "13E" with nine audit steps,
			// plus the matching row-manager post after "13D". lDp carries the storage unit into
			// the static helpers. The row-manager post is inserted only if it is absent, so a
			// repeated run does not add it twice.
			ConversionFrame lDp;
			lDp.AuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit)this.AppStorageUnit;

			//avslutning
			MvModelUnit.TMd fund = MvFundamentalDataUnit.TMvFundamentalDataModel.GetFundamentalModel(MvFundamentalDataUnit.TMvFundamentalDataModel.ga.bng, lDp.AuditStorageUnit, "/root/years[1]/");
			if (fund != null)
			{
				fund.AddModel((new MvModelUnit.TBoolMd("closing-acc_rowmanager-file-import-executedbybk", false, true)), true);
				fund.AddModel((new MvModelUnit.TDateMd("closing-acc-rowmanager-date-of-file-import-dateedit", (Borland.Delphi.TDateTime)0)), true);
				fund.AddModel((new MvModelUnit.TDateMd("closing-acc-accmanager-date-of-file-import-dateedit", (Borland.Delphi.TDateTime)0)), true);
				fund.AddModel((new MvModelUnit.TDateMd("closing-acc-fundamentaldata-date-of-file-import-dateedit", (Borland.Delphi.TDateTime)0)), true);
				fund.AddModel(new MvModelUnit.TStrMd("closing-acc-file-name-edit", ""), true);
			}

			//Add multi-checklist to Note model.
			MvModelUnit.TMd noteModel = lDp.AuditStorageUnit.ModelManager.GetModelWithAddress("/root/years[1]/note");
			if (noteModel != null)
			{
				// Both note fields are added only when absent, and an empty file name is set to
				// "Note", so existing note settings survive.
				if (noteModel.FindModel("use-multiple-checklist", false) == null)
					noteModel.AddModel(new MvModelUnit.TBoolMd("use-multiple-checklist", true, true), true);
				if (noteModel.FindModel("multiplechecklistfilename", false) == null)
					noteModel.AddModel(new MvModelUnit.TStrMd("multiplechecklistfilename", ""), true);
				if (string.IsNullOrEmpty(((MvModelUnit.TStrMd)noteModel.FindModel("multiplechecklistfilename", false)).Value))
					((MvModelUnit.TStrMd)noteModel.FindModel("multiplechecklistfilename", false)).Value = "Note";
				noteModel.AddModel(new MvModelUnit.TMd("multichecklist-list"), true);
				MvModelUnit.TMd multiChecklistListModel = lDp.AuditStorageUnit.ModelManager.GetModelWithAddress("/root/years[1]/note/multichecklist-list");
				multiChecklistListModel.AddModel(new MvModelUnit.TMd("checklist-item"), true);
				multiChecklistListModel.AddModel(new MvModelUnit.TMd("checklist-item"), true);
				// GetModel(0) and GetModel(1) are the two "checklist-item" entries just added when
				// the list started empty. The first gets "Note-small" and is selected; the second
				// gets "Note" and is not.
				MvModelUnit.TMd multiChecklistModel = multiChecklistListModel.GetModel(0);
				multiChecklistModel.AddModel(new MvModelUnit.TStrMd("item-caption", "Noter K2-företag"), true);
				multiChecklistModel.AddModel(new MvModelUnit.TStrMd("xcl-name", "Note-small"), true);
				multiChecklistModel.AddModel(new MvModelUnit.TBoolMd("item-selected", true, true), true);
				multiChecklistModel = multiChecklistListModel.GetModel(1);
				multiChecklistModel.AddModel(new MvModelUnit.TStrMd("item-caption", "Tilläggsupplysningar (gamla ÅRL)"), true);
				multiChecklistModel.AddModel(new MvModelUnit.TStrMd("xcl-name", "Note"), true);
				multiChecklistModel.AddModel(new MvModelUnit.TBoolMd("item-selected", false, true), true);
			}

			//Add and update key ratios
			TAuditConversionSve.AddKeyratio(this, ref lDp);

			//Change caption for some items
			MvNavigationTreeUnit.TItemMd TreeItemMd;
			MvModelUnit.TMd m;

			// Each caption is written only when it differs. A file saved at 2017.3 or later but
			// below 2017.8 reaches this step without having run From2017_2_TO_2017_3.
			FindTreeNodeAndFormMd("{CF7EB761-0FE7-4C20-B07E-03087E0F50AF}", out TreeItemMd, out m);
			if (TreeItemMd != null && TreeItemMd.Caption != "Noter")
				TreeItemMd.Caption = "Noter";

			FindTreeNodeAndFormMd("{C5777221-AC6D-4574-8B53-B9F3E10BC049}", out TreeItemMd, out m);
			if (TreeItemMd != null && TreeItemMd.Caption != "Ställda säkerheter och Eventualförpliktelser")
				TreeItemMd.Caption = "Ställda säkerheter och Eventualförpliktelser";

			FindTreeNodeAndFormMd("{8A9D47A1-9A1B-4D02-BAF1-022F106304B5}", out TreeItemMd, out m);
			if (TreeItemMd != null && TreeItemMd.Caption != "Kassaflödesanalys")
				TreeItemMd.Caption = "Kassaflödesanalys";

			FindTreeNodeAndFormMd("{CE1689C6-E175-487F-B1F0-7A2B5F1C297D}", out TreeItemMd, out m);

			MvNavigationTreeUnit.TItemMd ItemMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{6C4973A8-ADAE-4FD8-964C-B96B674229D6}", lDp.AuditStorageUnit);
			// The work-paper item "13E" goes to index 5 of the parent found by GUID. Its GUID is
			// one of those that From2018_1_TO_2018_2 later gives modified-report flags.
			if (ItemMd != null)
				ItemMd.InsertModel(5, CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms, new MvNavigationTreeUnit.TWorkpaperItemMd("13E", ReTypes.TMvWorkPaperKind.wpkNull, -1, "{3EA9D4CC-C321-4D6D-A33E-B263D7C11F45}", false, MvNavigationTreeUnit.TItemType.itReport, true), MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull), true);

			//Wp 13E
			MvModelUnit.TMd thirteenPostListModel;
			MvAuditStepModelsUnit.TPostMd thirteenPostModel;
			// This is the post list for financial year 1. AddPostAtIndex puts the new post at
			// index 5 and prepares its account claims and its step list.
			thirteenPostListModel = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditPostList(lDp.AuditStorageUnit, 1);
			if (thirteenPostListModel != null)
			{
				thirteenPostModel = new MvAuditStepModelsUnit.TPostMd("13E", "", "p1");
				TAuditConversionSve.AddPostAtIndex(ref lDp, 5, thirteenPostListModel, thirteenPostModel);

				MvAuditStepModelsUnit.TStepMd stepModel;
				// Each step gets a GUID, a caption, an instruction text, kaAlways and its codes.
				// AddStepModel attaches it to post "13E" with WRef "w1" or "w2", which becomes a
				// single When entry on the step.
				stepModel = new MvAuditStepModelsUnit.TStepMd("{82095499-8E84-49BB-AEA9-2723F2DDC345}", "", "Stäm av mot specifikation", "Inhämta specifikation av balansposten. Kontrollsummera och stäm av mot huvudbok och belopp i årsredovisningen.", MvAuditStepModelsUnit.TActiveStages.kaAlways, "d1", "t2", "o", false, false, false);
				TAuditConversionSve.AddStepModel(ref lDp, "13E", stepModel, "w2");

				stepModel = new MvAuditStepModelsUnit.TStepMd("{054EA273-E6D7-4C3C-966C-210BF9AD4D4E}", "", "Rimlighetsbedöm mot tidigare år", "Inhämta specifikation av balansposten. Kontrollsummera och stäm av mot huvudbok och belopp i årsredovisningen.", MvAuditStepModelsUnit.TActiveStages.kaAlways, "d1", "t2", "o", false, false, false);
				TAuditConversionSve.AddStepModel(ref lDp, "13E", stepModel, "w2");

				stepModel = new MvAuditStepModelsUnit.TStepMd("{8AB08110-55EC-4D63-8FDF-504489FE8676}", "", "Innehav", "Rimlighetsbedöm posten genom jämförelse mot föregående år. Följ upp och kommentera större avvikelser. Vid ovanliga relationer - bedöm om något tyder på att det föreligger oegentligheter.", MvAuditStepModelsUnit.TActiveStages.kaAlways, "d4", "t2", "o", false, false, false);
				TAuditConversionSve.AddStepModel(ref lDp, "13E", stepModel, "w2");

				stepModel = new MvAuditStepModelsUnit.TStepMd("{B2C054BB-D756-4062-BA0D-BB4258A18FD5}", "", "Analysera årets förändring", "(Löp) Stäm av och kommentera årets förändring av ägarintressen i övriga företag. Följ upp formalia. OBS! Ev förändrad klassificering.", MvAuditStepModelsUnit.TActiveStages.kaAlways, "d1", "t2", "m", false, false, false);
				TAuditConversionSve.AddStepModel(ref lDp, "13E", stepModel, "w1");

				stepModel = new MvAuditStepModelsUnit.TStepMd("{FF18513B-8812-45AD-A5E3-34B2995DE99A}", "", "Aktieinventering", "(Löp) Kontrollinventera aktieinnehavet. Finns fysiska aktiebrev för \"ägarintresseföretag\" och förvaras dessa i så fall på betryggande sätt?", MvAuditStepModelsUnit.TActiveStages.kaAlways, "d1,d2", "t2", "m", false, false, false);
				TAuditConversionSve.AddStepModel(ref lDp, "13E", stepModel, "w1");

				stepModel = new MvAuditStepModelsUnit.TStepMd("{B6F191F8-DEF4-4D95-890A-AA94F0FBD9E4}", "", "Beslutade investeringar", "Finns samtliga beslutade investeringar i aktier med i bokslutet? Läs styrelseprotokoll etc.", MvAuditStepModelsUnit.TActiveStages.kaAlways, "d4", "t2", "o", false, false, false);
				TAuditConversionSve.AddStepModel(ref lDp, "13E", stepModel, "w2");

				stepModel = new MvAuditStepModelsUnit.TStepMd("{B941EF97-CA12-4708-9AAD-B507449B31CD}", "", "Kontrollera bokfört värde. Nedskrivningsbehov?", "Bedöm värdering och eventuellt nedskrivningsbehov (ÅRL 4 kap 5 § 1 st). Kontrollera att värdering och nedskrivningsprövning skett i enlighet med valt K-regelverk. Nedskrivning av finansiella tillgångar får ske även om värdenedgången ej kan antas vara bestående (ÅRL 4 kap 5 § 2 st).", MvAuditStepModelsUnit.TActiveStages.kaAlways, "d5", "t2", "o", false, false, false);
				TAuditConversionSve.AddStepModel(ref lDp, "13E", stepModel, "w2");

				stepModel = new MvAuditStepModelsUnit.TStepMd("{9DECBF18-35A1-4C49-BAB0-9E38BFD58E45}", "", "Återföring av nedskrivning", "Återföring av nedskrivning (ÅRL 4 kap 5 § 3 st). Kontrollera att företaget har bedömt behovet av en eventuell återföring av nedskrivning och att återföring skett i enlighet med valt K-regelverk.", MvAuditStepModelsUnit.TActiveStages.kaAlways, "d5", "t2", "m", false, false, false);
				TAuditConversionSve.AddStepModel(ref lDp, "13E", stepModel, "w2");

				stepModel = new MvAuditStepModelsUnit.TStepMd("{C2AE9772-DC44-48B4-A9CF-4C1CA52A8DDD}", "", "Uppskrivning (endast K3)", "Kontrollera eventuella uppskrivningar samt att uppskrivningsfonder redovisas på ett korrekt sätt (ÅRL 4 kap 6-8 §§). Är uppskrivningen rimlig?", MvAuditStepModelsUnit.TActiveStages.kaAlways, "d5", "t2", "m", false, false, false);
				TAuditConversionSve.AddStepModel(ref lDp, "13E", stepModel, "w2");

				// Once all steps are added, the date of every account claim on post "13E" is reset
				// to zero.
				TAuditConversionSve.Remove_tUntilDateAuditSteps(ref lDp, "13E");
			}

			// The existence check keeps the row-manager post from being duplicated when "13E" is
			// already there.
			if (!ExistPostInRowmanager(lDp.AuditStorageUnit.BalanceSheetDataRowManager, "13E"))
				InsertPostInRowmanager(lDp.AuditStorageUnit, lDp.AuditStorageUnit.BalanceSheetDataRowManager, "13E", "Ägarintressen i övriga företag", "13D");
		}

		/// <summary>
		/// From2018_1_TO_2018_2
		/// </summary>
		internal void From2018_1_TO_2018_2(VersionUnit.TBuildVersion FileVersion)
		{
			// Adds a zero sign date to the audit report and an empty import-form field to
			// fundamental data. It then gives many forms, each found by GUID, boolean flags for
			// the modified audit report. Each AddModelTo_TreeViewAuditReport call adds its listed
			// ids to the form's data model as false booleans. A GUID with no form adds nothing.
			AuditStorageUnit.TAuditStorageUnit AuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit)this.AppStorageUnit;

			AuditReportSveDocumentUnit.TMvAuditReportSveModel AuditReport = AuditReportSveDocumentUnit.TMvAuditReportSveModel.GetAuditReportModel(AuditReportSveDocumentUnit.TMvAuditReportSveModel.ld.bsf, AuditStorageUnit, CompDataUnit.TCompData.MakeYearsStr(1), AuditReportSveDocumentUnit.TMvAuditReportSveModel.ld.bsf.HardCodedFormId());
			// The sign date starts at TDateTime 0; From2018_2_TO_2018_3 later turns that value
			// into an empty string through its year test.
			if (AuditReport != null) //add date in for sign date
				AuditReport.AddModel(new MvModelUnit.TDateMd("sign-date-input", (Borland.Delphi.TDateTime)0), true);

			MvModelUnit.TMd fund = MvFundamentalDataUnit.TMvFundamentalDataModel.GetFundamentalModel(MvFundamentalDataUnit.TMvFundamentalDataModel.ga.bng, AuditStorageUnit, "/root/years[1]/");
			if (fund != null)
				fund.AddModel(new MvModelUnit.TStrMd("importform-of-acc-data", ""), true);

			//Add modified-report options to forms
			AddModelTo_TreeViewAuditReport("{1F8D4DB2-DFA4-46AD-8FBA-E9A1FE939496}", new string[] { "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("", new string[] { "add-to-modified-conclusion" });
			// A call may list several names, and each name becomes its own boolean on that form.
			AddModelTo_TreeViewAuditReport("{BC1CB0A8-9176-4381-8D65-E533C2D0F3BC}", new string[] { "add-description-to-modified", "add-note-to-modified" });
			AddModelTo_TreeViewAuditReport("{CF8BFC09-0844-4994-BEE4-6962B0746F80}", new string[] { "add-to-modified" });
			AddModelTo_TreeViewAuditReport("{84B17F1E-6D0A-4957-BECA-D8B5918C9F29}", new string[] { "add-to-modified-description" });
			AddModelTo_TreeViewAuditReport("{1F8D8DDC-75CA-486B-A282-29B9365AAD6F}", new string[] { "add-to-modified", "add-to-modified2" });
			AddModelTo_TreeViewAuditReport("{B0DA4CEF-39B3-461C-9EF4-00C3BE63ECEA}", new string[] { "add-to-modified" });
			AddModelTo_TreeViewAuditReport("{F7B9D5FA-213C-4AD6-8854-ACAD5C177AE0}", new string[] { "add-to-modified", "add-to-modified2" });
			AddModelTo_TreeViewAuditReport("{96DB7CD1-B733-4A5C-A12A-F240C2ABB34A}", new string[] { "add-to-modified" });
			AddModelTo_TreeViewAuditReport("{9CBDAC89-FCE4-4414-A80B-3D474355CBA6}", new string[] { "add-to-modified-description" });
			AddModelTo_TreeViewAuditReport("{0FB35BC5-4C43-4266-8D42-7551D61B7961}", new string[] { "add-to-modified-description", "add-to-modified-business", "add-to-modified-management" });
			AddModelTo_TreeViewAuditReport("{E1AE7843-CE7F-43B1-B47E-A0FF4DA0B26F}", new string[] { "add-to-modified-special-interest", "add-to-modified-general-condition" });
			AddModelTo_TreeViewAuditReport("{28E899DD-7883-40D9-BA88-32A768CEE3C3}", new string[] { "add-to-modified-description" });
			AddModelTo_TreeViewAuditReport("{04E23631-CF28-4328-890C-38ECE9D30CA4}", new string[] { "add-to-modified-description" });
			AddModelTo_TreeViewAuditReport("{25346112-F9EC-482B-B59F-C930E9C354E4}", new string[] { "add-to-modified-description" });
			AddModelTo_TreeViewAuditReport("{E6869588-7EA3-4416-97E8-48ED8387A099}", new string[] { "add-to-modified-description" });
			AddModelTo_TreeViewAuditReport("{EC73C668-2649-45E2-8843-CB82CF6DF507}", new string[] { "add-to-modified-description" });
			AddModelTo_TreeViewAuditReport("{F3C7C091-140A-4D95-8B42-644F3223C220}", new string[] { "add-to-modified-description" });
			AddModelTo_TreeViewAuditReport("{5ADCA2FA-D9D3-4E04-A1D9-9F2DDF06FDB8}", new string[] { "add-to-modified-description" });
			AddModelTo_TreeViewAuditReport("{E7F93E40-5F3A-48F9-AF17-6E64E0A85DC9}", new string[] { "add-to-modified-description" });
			AddModelTo_TreeViewAuditReport("{4185EC06-4AEC-4B73-AD0F-5A582E73ECBA}", new string[] { "add-to-modified-description" });
			AddModelTo_TreeViewAuditReport("{81956062-7436-4F4B-8B5E-0ADF811FB5A5}", new string[] { "add-to-modified-description" });
			AddModelTo_TreeViewAuditReport("{5675914F-85C4-41E3-98EA-C8CD2D551242}", new string[] { "add-to-modified-description" });
			// This form gets one modified-report flag for each topic field that
			// BookkeepingPrinciplesSveToCommon and From2017_2_TO_2017_3 created, plus one for the
			// conclusion.
			AddModelTo_TreeViewAuditReport("{E7D3D0EE-29C1-4F19-BF0B-0D88F78507D2}", new string[] { "add-to-modified-accounting-and-valuation-principles", "add-to-modified-special-legal-requirements", "add-to-modified-accounting-issues", "add-to-modified-related-parties", "add-to-modified-accounting-estimates", "add-to-modified-unusual-transactions", "add-to-modified-tax-issues", "add-to-modified-charge-issues", "add-to-modified-audit-related-challenges", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{87A46439-2DE1-4F76-A7DD-438A9B53A601}", new string[] { "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{7B18ABB3-4B8F-4DAB-9D04-852F23D11318}", new string[] { "add-to-modified-description" });
			AddModelTo_TreeViewAuditReport("{0FE2733A-CE54-40C3-964C-3049C5222EE2}", new string[] { "add-to-modified-other", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{FA24AD49-1F97-4E86-A67C-C3BA173EB432}", new string[] { "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{0B0012CD-7AA0-4229-BE89-C504D4CC6105}", new string[] { "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{B76488B0-B456-4078-8C72-AB91D6C1C3D6}", new string[] { "add-to-modified-conclusion", "add-to-modified-concl" });
			AddModelTo_TreeViewAuditReport("{B6D95957-1371-4A6E-8EF5-833ADCE33FC9}", new string[] { "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{ACE7BD0C-A098-43BF-AAD9-453706349263}", new string[] { "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{BBFC27C6-7C3E-4AD0-A122-E31A8F46E19B}", new string[] { "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{72A5C5C8-4D98-461C-8309-68E74E373FC5}", new string[] { "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{137232C8-A4FF-431A-81B1-7A25F56015E2}", new string[] { "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{C6AA6E19-E639-490D-B8A4-B64568FAFE9C}", new string[] { "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{97588A67-7A27-4482-BC74-EEBDE72066C9}", new string[] { "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{B06352EC-82C4-46BB-B079-2904C5A9C494}", new string[] { "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{D0773E93-70D1-4AC7-80DC-FE5DE03D49A9}", new string[] { "add-to-modified-description" });
			// Some lists add pm and letter note flags as well as modified-report flags.
			AddModelTo_TreeViewAuditReport("{978FB9BC-9F78-4829-BFC1-62D2ECA26C89}", new string[] { "add-to-pm-note", "add-to-letter-note", "add-to-modified-note", "add-to-modified-description" });
			AddModelTo_TreeViewAuditReport("{12E4A12E-2CDE-4246-BBD9-419040365A55}", new string[] { "add-to-modified-summary", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{5CB79374-9804-43BA-909F-BAE8E87384E9}", new string[] { "add-to-modified-summary", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{3B4EEE73-1C26-43BA-89B2-071FE27FEA2C}", new string[] { "add-to-modified-summary", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{03FA4367-BA01-410C-B166-407BDFBC821F}", new string[] { "add-to-modified-summary", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{47BBF228-B319-4014-9248-A97E3FE09D44}", new string[] { "add-to-modified-summary", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{3EA9D4CC-C321-4D6D-A33E-B263D7C11F45}", new string[] { "add-to-modified-summary", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{7B1E14DA-3B34-4122-87D6-982CEB1192DE}", new string[] { "add-to-modified-summary", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{A2043F28-2415-45ED-9865-8E9BF0DDE70B}", new string[] { "add-to-modified-summary", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{246CA1CB-4489-46C0-B9C5-7603E886D2CA}", new string[] { "add-to-modified-summary", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{67BA9988-ECD7-4243-9291-412A5E962911}", new string[] { "add-to-modified-summary", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{D7316AAC-8590-4A89-927F-31AB2E01392F}", new string[] { "add-to-modified-summary", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{AD6C0C15-99DF-4B5E-8C97-07123C0A04ED}", new string[] { "add-to-modified-summary", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{DEA34D82-12D4-434A-BE24-5493A72125BC}", new string[] { "add-to-modified-summary", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{B09B0F24-2326-429B-9427-91709B628458}", new string[] { "add-to-modified-summary", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{B06620E5-6B5C-41AC-9414-A5573DCA1035}", new string[] { "add-to-modified-summary", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{ED434CF7-BDF3-4217-B351-24160D7520A1}", new string[] { "add-to-modified-summary", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{1A5D3171-63F4-49E9-AFF7-26AF07C77A62}", new string[] { "add-to-modified-summary", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{654D109D-7CF6-4039-9D97-C7E54C434031}", new string[] { "add-to-modified-summary", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{9A8421FA-A492-458E-AA3D-90EB39AC60C7}", new string[] { "add-to-modified-summary", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{D9D72A2B-AF30-4471-BE28-A2A75301AECF}", new string[] { "add-to-modified-summary", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{5E583837-BA57-4037-9D31-A1536B46881A}", new string[] { "add-to-modified-summary", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{46886196-51CA-4715-A38E-1B9C7F22E544}", new string[] { "add-to-modified-summary", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{78AD7585-974A-4FD2-9458-C42E7F82F42D}", new string[] { "add-to-modified-summary", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{027EDBDC-04E1-400F-8489-8773462D9C30}", new string[] { "add-to-modified-summary", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{CB501E8E-EF1B-407A-9352-DBF406DC51B4}", new string[] { "add-to-modified-summary", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{4D76B59E-9C56-458C-AAF9-15FA13C19555}", new string[] { "add-to-modified-summary", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{A8CE38F5-C3BE-4C4A-9CE0-08D685B3E4DC}", new string[] { "add-to-modified-summary", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{8EECD8D1-0209-4AFC-9B0B-3AE4A0CE145F}", new string[] { "add-to-modified-summary", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{6F0B40EF-70D3-4FD7-99B9-F4890EDA3186}", new string[] { "add-to-modified-summary", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{C0D2DCF2-31BE-40DB-A689-B3A55E5CC4D9}", new string[] { "add-to-modified-summary", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{BF5D1892-7CDC-403D-825E-28300A862264}", new string[] { "add-to-modified-summary", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{C47F10A8-0BAC-4069-9727-D35B6F04EE14}", new string[] { "add-to-modified-summary", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{B7E9D8E4-2ED2-4F0D-9FEF-8F71FCD08694}", new string[] { "add-to-modified-summary", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{1072ACFA-D85E-4E3E-8677-E738B2D71FF9}", new string[] { "add-to-modified-summary", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{AC2A9867-1C6C-409A-AC87-C2C31487FCB5}", new string[] { "add-to-modified-summary", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{E0F61766-FBCD-47FD-9E29-C1C0ED62BAE1}", new string[] { "add-to-modified-summary", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{13C6FD23-15DE-4292-A627-625E8C29FC0E}", new string[] { "add-to-modified-summary", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{FF09814C-C886-49AC-B435-A958D0913B31}", new string[] { "add-to-modified-description" });
			AddModelTo_TreeViewAuditReport("{62187BBA-D9D5-470A-A979-4405D263CCBA}", new string[] { "add-to-pm-note", "add-to-letter-note", "add-to-modified-note", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{5CD1BE06-040C-4383-8DAD-689450CB8ABB}", new string[] { "add-to-pm-note", "add-to-letter-note", "add-to-modified-note", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{A8BEE98D-3BFF-4F21-853E-502086E591C3}", new string[] { "add-to-pm-note", "add-to-letter-note", "add-to-modified-note", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{4D3D1AEB-FFE6-4B0B-BDDE-0783E4ED8504}", new string[] { "add-to-pm-note", "add-to-letter-note", "add-to-modified-note", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{27E11E41-4685-43A2-9F18-421870EE882B}", new string[] { "add-to-pm-note", "add-to-letter-note", "add-to-modified-note", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{2AEF1150-8E0B-43DE-BA53-7E99141242DD}", new string[] { "add-to-pm-note", "add-to-letter-note", "add-to-modified-note", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{597CFCA2-3C8C-469B-BE24-29CC16952328}", new string[] { "add-to-pm-note", "add-to-letter-note", "add-to-modified-note", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{439CFDA2-BE9B-4734-BBC3-C550FAC88A70}", new string[] { "add-to-pm-note", "add-to-letter-note", "add-to-modified-note", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{EAF239D4-173E-45AC-8F05-166FBA40150E}", new string[] { "add-to-pm-note", "add-to-letter-note", "add-to-modified-note", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{8F5878DC-382F-45CA-8AB8-82F2EA9B8DAE}", new string[] { "add-to-pm-note", "add-to-letter-note", "add-to-modified-note", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{396D5E57-5C0B-47BD-9D4B-664CCFF2A38B}", new string[] { "add-to-pm-note", "add-to-letter-note", "add-to-modified-note", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{2D32F5B1-1201-499E-853C-95AA837362C5}", new string[] { "add-to-pm-note", "add-to-letter-note", "add-to-modified-note", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{CF7EB761-0FE7-4C20-B07E-03087E0F50AF}", new string[] { "add-to-pm-note", "add-to-letter-note", "add-to-modified-note", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{8A9D47A1-9A1B-4D02-BAF1-022F106304B5}", new string[] { "add-to-pm-note", "add-to-letter-note", "add-to-modified-note", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{30812EDF-4B05-45B5-BE0F-B64EA67DCD80}", new string[] { "add-to-pm-note", "add-to-letter-note", "add-to-modified-note", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{C5777221-AC6D-4574-8B53-B9F3E10BC049}", new string[] { "add-to-pm-note", "add-to-letter-note", "add-to-modified-note", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{CE1689C6-E175-487F-B1F0-7A2B5F1C297D}", new string[] { "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{15414AD5-3CD9-4C64-8AAF-7F7C43726413}", new string[] { "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{4A20083F-2D6D-4C67-9AFA-5D7B8A0C850F}", new string[] { "add-to-modified-description" });
			AddModelTo_TreeViewAuditReport("{E8E97DB5-22E0-43FA-AE92-185C780FE27B}", new string[] { "add-to-modified-summary", "add-to-pm-conclusion2", "add-to-letter-conclusion2", "add-to-modified-conclusion2" });
			AddModelTo_TreeViewAuditReport("{445C7733-B13B-49FC-B6DA-447E7C66E8C3}", new string[] { "add-to-pm-conclusion", "add-to-letter-conclusion", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{B3B862F5-11DE-40A2-90F7-6F36BFF090DF}", new string[] { "add-to-pm-note", "add-to-letter-note", "add-to-modified-note", "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{6115DF3C-361D-4757-8F3D-618AA9BA3209}", new string[] { "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{199A0586-C908-4856-957C-CABD65FBB25F}", new string[] { "add-to-modified-conclusion", "add-to-modified-summary" });
			AddModelTo_TreeViewAuditReport("{EA38B791-BDA0-466B-96BD-2107810E512E}", new string[] { "add-to-modified-conclusion", "add-to-modified-summary" });
			AddModelTo_TreeViewAuditReport("{1456CEB4-EA0F-4E5D-B630-083786CC7B14}", new string[] { "add-to-modified-conclusion", "add-to-modified-summary" });
			AddModelTo_TreeViewAuditReport("{0580AE39-CAE4-43B6-95F3-1881D3869481}", new string[] { "add-to-modified-conclusion", "add-to-modified-summary" });
			AddModelTo_TreeViewAuditReport("{4EBE44A8-E938-433C-9069-1461104F8648}", new string[] { "add-to-modified-conclusion", "add-to-modified-summary" });
			AddModelTo_TreeViewAuditReport("{470771ED-C640-4FB8-A3CE-0DEFDF94D026}", new string[] { "add-to-modified-conclusion" });
			AddModelTo_TreeViewAuditReport("{FF7E1F28-5AB3-44BB-A0E0-EACAD0E5FC0C}", new string[] { "add-to-modified-conclusion", "add-to-modified-summary" });
			AddModelTo_TreeViewAuditReport("{1C24E7D7-43D8-4634-9F1F-4B5F0E0F96AA}", new string[] { "add-to-modified-conclusion", "add-to-modified-summary" });
			AddModelTo_TreeViewAuditReport("{7AFE6CCC-A1F2-42B8-AC1D-B4307DCBFB01}", new string[] { "add-to-modified-conclusion", "add-to-modified-summary" });
			AddModelTo_TreeViewAuditReport("{F85D5605-2E95-47BF-82FE-ED53ACA6E600}", new string[] { "add-to-modified-conclusion", "add-to-modified-summary" });
		}

		/// <summary>
		/// From2018_2_TO_2018_3
		/// </summary>
		internal void From2018_2_TO_2018_3(VersionUnit.TBuildVersion FileVersion)
		{
			// Replaces the date model "sign-date-input" with the string model
			// "sign-date-input-str" and adds a fixed format text. A date whose year is above 1900
			// becomes its masked string. An unset zero date, as From2018_1_TO_2018_2 adds, falls
			// before 1900 and gives an empty string, and with no date model the string is empty as
			// well. The date model is removed at the end.
			AuditReportSveDocumentUnit.TMvAuditReportSveModel AuditReport;
			MvModelUnit.TMd auditReport;
			AuditStorageUnit.TAuditStorageUnit AuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit)this.AppStorageUnit;
			AuditReport = AuditReportSveDocumentUnit.TMvAuditReportSveModel.GetAuditReportModel(AuditReportSveDocumentUnit.TMvAuditReportSveModel.ld.bsf, AuditStorageUnit, CompDataUnit.TCompData.MakeYearsStr(1), AuditReportSveDocumentUnit.TMvAuditReportSveModel.ld.bsf.HardCodedFormId());
			if (AuditReport != null)
			{
				// The old date model is fetched before the new models are added, and it is removed
				// only after its value has been turned into the string.
				auditReport = AuditReport.FindModel("sign-date-input", false);
				AuditReport.AddModel((new MvModelUnit.TStrMd("sign-date-format", "den 1 januari 20xx")), true);
				if (auditReport != null)
				{
					string MaskedString = CYVEVIADateUnit.TDateRules.GetInstance().ConvertDateToMask(((MvModelUnit.TDateMd)auditReport).Value, 2);
					// ConvertDateToMask runs for every date, but its result is used only when the
					// year is past 1900.
					if (((MvModelUnit.TDateMd)auditReport).Value.Year() > 1900)
						AuditReport.AddModel(new MvModelUnit.TStrMd("sign-date-input-str", MaskedString), true);
					else
						AuditReport.AddModel(new MvModelUnit.TStrMd("sign-date-input-str", ""), true);
				}
				else
					AuditReport.AddModel(new MvModelUnit.TStrMd("sign-date-input-str", ""), true);
				AuditReport.RemoveModel(auditReport);
			}
		}

		/// <summary>
		/// From2018_3_TO_2019_1
		/// </summary>
		internal void From2018_3_TO_2019_1(VersionUnit.TBuildVersion FileVersion)
		{
		}

		/// <summary>
		/// From2019_1_TO_2019_3
		/// </summary>
		internal void From2019_1_TO_2019_3(VersionUnit.TBuildVersion FileVersion)
		{
			// Runs CreateNewAnalysisMd, then adds an empty second street-address field to the
			// first-year fundamental data.
			MvModelUnit.TMd fund;
			AuditStorageUnit.TAuditStorageUnit AuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit)this.AppStorageUnit;

			CreateNewAnalysisMd();

			fund = MvFundamentalDataUnit.TMvFundamentalDataModel.GetFundamentalModel(MvFundamentalDataUnit.TMvFundamentalDataModel.ga.bng, AuditStorageUnit, "/root/years[1]/");
			if (fund != null)
				fund.AddModel((new MvModelUnit.TStrMd("address-street-2-edit", "")), true);
		}

		/// <summary>
		/// From2019_3_TO_2019_4
		/// </summary>
		internal void From2019_3_TO_2019_4(VersionUnit.TBuildVersion FileVersion)
		{
			AuditStorageUnit.TAuditStorageUnit AuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit)this.AppStorageUnit;
		}

		/// <summary>
		/// SameVersion
		/// </summary>
		protected internal override void SameVersion(VersionUnit.TBuildVersion AppVersion)
		{
			// Delegates to the base class and adds no Swedish-specific work.
			base.SameVersion(AppVersion);
		}

		/// <summary>
		/// FileNeedsConversion
		/// </summary>
		protected internal override void FileNeedsConversion(VersionUnit.TBuildVersion FileVersion, VersionUnit.TBuildVersion AppVersion)
		{
			// Runs every conversion step the file needs, between start and end log lines that
			// carry both versions and the storage unit. Each guard is LessThan on that step's
			// target version, so a step runs for every file older than its target. The steps are
			// listed in ascending order. Example: a file at 2017.2 runs only the steps for 2017.3,
			// 2017.8, 2018.2, 2018.3, 2019.1, 2019.3 and 2019.4. The key-ratio recalculation is
			// the one step with a lower bound as well, running only above 2013.3 and below 2013.6.
			AuditStorageUnit.TAuditStorageUnit AuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit)this.AppStorageUnit;
			LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, ("{1EBEC9BD-50DB-420C-9D6A-207215478CF9}"), LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, SysUtils.Format(("TAuditConversionSve.FileNeedsConversion START [%S] [%S] ["), new object[] { FileVersion.ToString(), AppVersion.ToString() }) + AuditBasicUnit.TAuditBasic.StorageUnitToString(AuditBasicUnit.TAuditBasic.fd.bmj, AuditStorageUnit) + ("]"));
			// LogMsg stays "Error" unless the last step completes, and the finally block logs
			// whichever value it then holds.
			string LogMsg = "Error";
			try
			{
				// The history entry is recorded before any step runs. Word-processor models below
				// 2015.1 are converted before every From step, so From2011_1_TO_2011_2 and
				// From2011_3_TO_2012_1, which read WpModelManager, see converted models.
				InsertConversionHistory(AuditStorageUnit, FileVersion, AppVersion);

				// Convert word processor models from Win32 to .NET
				if (FileVersion.LessThan("2015.1"))
					ConvertWpModelsFromWin32IntoNET();

				// Rename overall audit plan to overall audit strategy
				if (FileVersion.LessThan("2011.2"))
					From2011_1_TO_2011_2(FileVersion);

				// Remove old evaluation of materiality and risk
				if (FileVersion.LessThan("2011.3"))
					From2011_2_TO_2011_3(FileVersion);

				// Remove old file versions Wp:s not connected to Financial year 1
				if (FileVersion.LessThan("2012.1"))
					From2011_3_TO_2012_1(FileVersion);

				// Add WorkMaterialityModel after Overall-Planning materiality
				if (FileVersion.LessThan("2013.1"))
					From2012_2_TO_2013_1(FileVersion);

				// Restructure start planning and strategy documentation
				if (FileVersion.LessThan("2013.4"))
					From2013_3_TO_2013_4(FileVersion);

				//Recalc keyratios if build version is after 2013.3 and before 2013.6
				if (FileVersion.LessThan("2013.6") && FileVersion.GreaterThan("2013.3"))
					From2013_4_TO_2013_6(FileVersion);

				if (FileVersion.LessThan("2014.1"))
					From2013_6_TO_2014_1(FileVersion);

				// Converted from win32 to win.net
				if (FileVersion.LessThan("2015.1"))
					FromWIN32_2014_1_TO_NET_2015_1(FileVersion);

				if (FileVersion.LessThan("2015.3"))
					From2015_2_TO_2015_3(FileVersion);

				if (FileVersion.LessThan("2016.1"))
					From2015_4_TO_2016_1(FileVersion);

				if (FileVersion.LessThan("2017.1"))
					From2016_1_TO_2017_1(FileVersion);

				if (FileVersion.LessThan("2017.2"))
					From2017_1_TO_2017_2(FileVersion);

				if (FileVersion.LessThan("2017.3"))
					From2017_2_TO_2017_3(FileVersion);

				if (FileVersion.LessThan("2017.8"))
					From2017_4_TO_2017_8(FileVersion);

				if (FileVersion.LessThan("2018.2"))
					From2018_1_TO_2018_2(FileVersion);
				if (FileVersion.LessThan("2018.3"))
					From2018_2_TO_2018_3(FileVersion);

				if (FileVersion.LessThan("2019.1"))
					From2018_3_TO_2019_1(FileVersion);

				if (FileVersion.LessThan("2019.3"))
					From2019_1_TO_2019_3(FileVersion);

				if (FileVersion.LessThan("2019.4"))
					From2019_3_TO_2019_4(FileVersion);

				// Reached only when no step threw.
				LogMsg = "Ok";
			}
			catch (System.Exception ex)
			{
				System.Exception E = ex;
				// Logs the exception's class, message and stack trace at critical level. The bare
				// throw then rethrows the same exception with its stack intact. Steps already
				// applied are not rolled back here.
				LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, ("{5C56B0C1-A4C4-468D-8F29-1C37579C38C7}"), LogNetUnit.TLogLevel.llCritical, LogNetUnit.TLogType.ltError, SysUtils.Format(("FileNeedsConversion Exception [Class=%S] \"%S\" \"%S\""), new object[] { E.GetType().Name, E.Message, E.StackTrace }));
				throw;
			}
			finally
			{
				// Runs on both paths, so every START line gets a matching END line with "Ok" or
				// "Error".
				LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, ("{DD6B4FF5-0C9A-4B90-927E-0220802A5FA5}"), LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, ("TAuditConversionSve.FileNeedsConversion END [") + LogMsg + ("] [") + AuditBasicUnit.TAuditBasic.StorageUnitToString(AuditBasicUnit.TAuditBasic.fd.bmj, AuditStorageUnit) + ("]"));
			}
		}

		/// <summary>
		/// When the financial year rolls, makes a new WP from the WP connected to the current audit
		/// report template, provided the template is compiled. The copy takes the first empty WP
		/// slot, a fresh unique GUID, the category "Dokument", the old WP's template id and
		/// language, and a year connection with index 0. Its title is the template caption plus the
		/// whole financial year for year index 2, and a shared file also gets an access item. An
		/// empty template GUID, no template, or no connected WP ends the method.
		/// </summary>
		protected internal override void YearConvertConnectedWp(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			AuditStorageUnit.TAuditStorageUnit AuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit)AppStorageUnit;

			DocumentGeneratorModelUnit.TDocumentGeneratorModel Template;
			WordProcessorModelUnit.TWordProcessorModel ConnectedWp;
			AuditWpTemplateAttributeUnit.TAuditWpTemplateAttribute TemplateAttribute;
			int i;
			AuditWpAttributeUnit.TAuditWpAttribute WpAttribute;
			AuditWpAttributeUnit.TAuditWpAttribute NewWpAttribute;
			WordProcessorModelUnit.TWordProcessorModel NewConnectedWp;

			string TemplateDocIdGuid;
			TemplateDocIdGuid = AuditStorageUnit.CountrySpecific.GetCurrentAuditReportGuid();
			if (!string.IsNullOrEmpty(TemplateDocIdGuid))
			{
				Template = AuditWpRoutinesUnit.TWpRoutines.GetTemplateFromTemplateDocIdGuid(AuditStorageUnit, TemplateDocIdGuid);
				if (Template != null)
				{
					TemplateAttribute = AuditWpRoutinesUnit.TWpRoutines.GetWpTemplateAttribute(Template);
					ConnectedWp = AuditWpRoutinesUnit.TWpRoutines.FindWpConnectedToTemplate(AuditStorageUnit, Template);
					if (ConnectedWp != null)
					{
						WpAttribute = AuditWpRoutinesUnit.TWpRoutines.GetWpAttribute(ConnectedWp);
						if (Template.DocumentCompiled)
						{
							// A negative slot number skips the copy, but Template.DoNotCompile is
							// still reset to false below.
							i = AuditWpRoutinesUnit.TWpRoutines.FirstEmptyWpId(AuditStorageUnit);
							if (i >= 0)
							{
								NewConnectedWp = AuditStorageUnit.WpModelManager.InsertModel(i);
								// The new WP is filled by Assign from the connected WP before its
								// attributes are overwritten one by one.
								NewConnectedWp.Assign(ConnectedWp);
								if (NewConnectedWp != null)
								{
									NewWpAttribute = AuditWpRoutinesUnit.TWpRoutines.GetWpAttribute(NewConnectedWp);
									NewWpAttribute.UniqueGuid = AuditBasicUnit.TAuditBasic.CreateGUID(false);
									NewWpAttribute.Category = "Dokument";
									NewWpAttribute.TemplateDocIdGuid = WpAttribute.TemplateDocIdGuid;
									NewWpAttribute.LangText = WpAttribute.LangText;
									NewWpAttribute.Lang = WpAttribute.Lang;
									NewWpAttribute.IsConnectedToFinancialYear = true;
									NewWpAttribute.FinancialYearIndex = 0;
									// One attribute, named by a fixed GUID, is removed from the
									// copy after the others are set.
									NewConnectedWp.DeleteAttribute(("{0A30AA8D-7B3A-49BF-977D-266BA1245199}"));

									// Example: a template caption "T" and a financial-year string
									// "Y" give the title "T Y".
									NewConnectedWp.Title = string.Concat(TemplateAttribute.TemplateDocCaption, " ", CompDataUnit.TCompData.GetWholeFinancialYear(AuditStorageUnit, 2));

									// if Shared set access
									if (AuditStorageUnit.AccessManager.FileShared())
										AuditStorageUnit.AddAccessItem(NewConnectedWp.Title, NewWpAttribute.UniqueGuid, null);
								}
							}

							Template.DoNotCompile = false;
						}
					}
				}
			}
		}

		/// <summary>
		/// ConvertFinancialYear
		/// </summary>
		public override void ConvertFinancialYear(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, Borland.Delphi.TDateTime NewStartDate, Borland.Delphi.TDateTime NewEndDate)
		{
			// After the base conversion, a file whose law-type metadata is "RS" is switched to
			// "ISA". The documentation guide is reloaded, two forms are set to small documentation
			// with their manual check reset, and guide texts are refreshed. Later calls see "ISA"
			// and skip that block. Then the print pages and last year's report date in one form
			// are cleared, and the documentation guide gains the risks-on-account-claims option.
			MvDocumentationGuideUnit.TMvDocumentationGuideModel DocumentationGuideModel;

			base.ConvertFinancialYear(AppStorageUnit, NewStartDate, NewEndDate);

			AuditStorageUnit.TAuditStorageUnit AuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit)AppStorageUnit;

			//Make a few changes when From RS to ISA 
			if (AuditStorageUnit.GetMetadataValue(BaseAppStorageUnit.TReMetaData.mdUsedLawType) == "RS")
			{
				UpdateDocumentationGuideFromRsToIsa();
				AuditStorageUnit.SetMetadataValue(BaseAppStorageUnit.TReMetaData.mdUsedLawType, "ISA");
				//Set small documentation on two forms and reset their manual check
				MvNavigationTreeUnit.TMvFormItemMd itemMd = MvNavigationTreeUnit.TMvFormItemMd.FindFormItemMd(MvNavigationTreeUnit.TMvFormItemMd.fk.bmq, MvModelUnit.TMd.ClassName(MvCompanyDescriptionUnit.TInregularityAndErrorsCompanyDescriptionModel.kr.brt), AuditStorageUnit.GetTreeModel(true));
				itemMd.SmallDocumentation = true;
				itemMd.ManuallyChecked = MvNavigationTreeUnit.TVisible.vsNotSet;
				itemMd = MvNavigationTreeUnit.TMvFormItemMd.FindFormItemMd(MvNavigationTreeUnit.TMvFormItemMd.fk.bmq, MvModelUnit.TMd.ClassName(GenericCheckListDocumentUnit.TGenericCheckListModel.kk.brm), "related-party", AuditStorageUnit.GetTreeModel(true));
				itemMd.SmallDocumentation = true;
				itemMd.ManuallyChecked = MvNavigationTreeUnit.TVisible.vsNotSet;
				MvNavigationTreeUnit.TMvFormItemMd.ForceUpdateOfGuideTextInModels(AuditStorageUnit.GetTreeModel(true));
			}

			//Clear last year's audit report print pages and report date
			MvModelUnit.TMd model = null;
			MvNavigationTreeUnit.TMvFormItemMd AuditReportDocumentGuideItemMd = (MvNavigationTreeUnit.TMvFormItemMd)MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{ADC6B2C5-2E49-4834-A0AB-95D39DB235C3}", AuditStorageUnit);
			if (AuditReportDocumentGuideItemMd != null)
			{
				AuditFormMdUnit.TAuditFormMd auditFormMd = (AuditFormMdUnit.TAuditFormMd)AuditReportDocumentGuideItemMd.GetAuditFormMd();
				if (auditFormMd != null)
				{
					// Each field is cleared only if present; FindModel hands the match back
					// through model.
					if (auditFormMd.FindModel("print-pages", ref model, false))
						((MvModelUnit.TStrMd)model).Value = "";
					if (auditFormMd.FindModel("date-of-auditors-report-last-year", ref model, false))
						((MvModelUnit.TStrMd)model).Value = "";

				}
			}

			//Risks are set on account claims in the documentation guide
			DocumentationGuideModel = MvDocumentationGuideUnit.TMvDocumentationGuideModel.GetDocumentationGuideModel(MvDocumentationGuideUnit.TMvDocumentationGuideModel.hu.bpa, AuditStorageUnit, "/root/years[1]/");
			// The option is OR-ed into the existing set, so the options already set are kept, and
			// a second call changes nothing.
			DocumentationGuideModel.DocumentationOptions = DocumentationGuideModel.DocumentationOptions | MvDocumentationGuideUnit.TDocumentationOptionSet.doRisksAreSetOnAccountClaims;

		}

		/// <summary>
		/// GetOldestConvertedVersion
		/// </summary>
		public override VersionUnit.TBuildVersion GetOldestConvertedVersion()
		{
			// Version 2011.1 is the starting version of the earliest step, From2011_1_TO_2011_2.
			VersionUnit.TBuildVersion result = default(VersionUnit.TBuildVersion);
			result.ParseVersion("2011.1");
			return result;
		}

		/// <summary>
		/// TAuditConversionSve
		/// </summary>
		public TAuditConversionSve()
		{
		}

		/// <summary>
		/// Adds one false boolean per name to the form data model of the tree node found by GUID.
		/// The params array is cloned first, so later changes to the caller's array do not reach
		/// the loop. A null array gives a bound of -1 and no passes. A GUID with no form adds
		/// nothing.
		/// </summary>
		private void AddModelTo_TreeViewAuditReport(string GUID, params string[] BoolFielse)
		{
			if (BoolFielse != null) BoolFielse = (string[])BoolFielse.Clone();
			int I;
			MvNavigationTreeUnit.TItemMd TreeItemMd;
			MvModelUnit.TMd DataModel;
			FindTreeNodeAndFormMd(GUID, out TreeItemMd, out DataModel);
			if (DataModel != null)
				for (I = 0; I <= (BoolFielse != null ? BoolFielse.Length : 0) - 1; I++)
					DataModel.AddModel((new MvModelUnit.TBoolMd(BoolFielse[I], false, true)), false);
		}

		/// <summary>
		/// Adds the key ratios R3.1, R3.2 and R5.2 with their captions to the income-statement
		/// manager and renames R5.1. It then runs UpdateKeyratios and finally deletes R3, R5, R6.1
		/// and R21 there and B27 on the balance sheet. The deletions come last because
		/// UpdateKeyratios first moves rows off those terms: R3 to R3.1 or R3.2, R5 to R5.1 with
		/// part split to R5.2, and the other three to an empty term. Self is the instance whose
		/// methods are called.
		/// </summary>
		private static void AddKeyratio([System.Runtime.InteropServices.In]TAuditConversionSve Self, [System.Runtime.InteropServices.In]ref ConversionFrame a)
		{
			AccountRows.TDataRowManager IncomestatementDataRowManager;
			AccountRows.TDataRowManager BalanceSheetDataRowManager;
			IncomestatementDataRowManager = a.AuditStorageUnit.IncomeStatementDataRowManager;
			BalanceSheetDataRowManager = a.AuditStorageUnit.BalanceSheetDataRowManager;
			if (IncomestatementDataRowManager != null)
			{
				// R3.1 is added before R3.2, which names R3.1 as its third argument.
				Self.AddNewKeyRatio(("R3.1"), ("R3.1 Handelsvaror"), ("R3"), IncomestatementDataRowManager);
				Self.AddNewKeyRatio(("R3.2"), ("R3.2 Råvaror"), ("R3.1"), IncomestatementDataRowManager);
				Self.AddNewKeyRatio(("R5.2"), ("R5.2 Övriga personalkostnader"), ("R5.1"), IncomestatementDataRowManager);
				Self.RenameKeyRatio(("R5.1"), ("R5.1 Löner, ers, soc. avg och pensioner"), IncomestatementDataRowManager);
			}

			Self.UpdateKeyratios();

			if (IncomestatementDataRowManager != null) // Delete some unnecessary KR in RM1
				Self.DeleteKeyRatios(new string[] { "R3", "R5", "R6.1", "R21" }, IncomestatementDataRowManager);
			if (BalanceSheetDataRowManager != null) // Delete some unnecessary KR in RM2
				Self.DeleteKeyRatios(new string[] { "B27" }, BalanceSheetDataRowManager);
		}

		private static void AddPostAtIndex([System.Runtime.InteropServices.In]ref ConversionFrame a, int I, MvModelUnit.TMd PostListMd, MvAuditStepModelsUnit.TPostMd PostMd)
		{
			PostListMd.InsertModel(I, PostMd, true);
			PostMd.UpdateAccountClaimList(a.AuditStorageUnit, 1);
			if (PostMd.FindModel("audit-step-list", false) == null)
				PostMd.AddModel(new MvModelUnit.TIndLstMd("audit-step-list"), true);
		}

		private static void AddPostInPostlist([System.Runtime.InteropServices.In]ref ConversionFrame a, MvModelUnit.TMd PostListMd, MvAuditStepModelsUnit.TPostMd PostMd)
		{
			// Works like AddPostAtIndex, except that the post is appended at the end of the post
			// list.
			PostListMd.AddModel(PostMd, true);
			PostMd.UpdateAccountClaimList(a.AuditStorageUnit, 1);
			if (PostMd.FindModel("audit-step-list", false) == null)
				PostMd.AddModel(new MvModelUnit.TIndLstMd("audit-step-list"), true);
		}

		/// <summary>
		/// Appends StepMd to the audit-step list of post Post in year 1, creating the list on the
		/// post when absent. It then gives the step When entries built from WRef. The value "w1w2"
		/// gives two entries, "w1" and "w2"; any other value gives one entry with WRef as written.
		/// Example: "w2" yields one When with reference "w2".
		/// </summary>
		private static void AddStepModel([System.Runtime.InteropServices.In]ref ConversionFrame a, [System.Runtime.InteropServices.In]string Post, MvAuditStepModelsUnit.TStepMd StepMd, string WRef)
		{
			MvModelUnit.TMd AuditStepListModel;
			MvAuditStepModelsUnit.TPostMd audPostMd;
			string sref = WRef;
			AuditStepListModel = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditStepListModelUnderPost(a.AuditStorageUnit, Post, 1);
			if (AuditStepListModel == null)
			{
				audPostMd = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditPostModel(a.AuditStorageUnit, Post, 1);
				if (audPostMd != null)
					AuditStepListModel = audPostMd.AddModel(new MvModelUnit.TIndLstMd("audit-step-list"), true);
			}
			AuditStepListModel.AddModel(StepMd, true);
			if (sref != "w1w2")
				StepMd.AddWhen(new MvAuditStepModelsUnit.TWhen(StepMd, sref, "", "", "", default(ReTypes.TWhenStatusSet), "", false));
			else
			{
				StepMd.AddWhen(new MvAuditStepModelsUnit.TWhen(StepMd, "w1", "", "", "", default(ReTypes.TWhenStatusSet), "", false));
				StepMd.AddWhen(new MvAuditStepModelsUnit.TWhen(StepMd, "w2", "", "", "", default(ReTypes.TWhenStatusSet), "", false));
			}
		}

		/// <summary>
		/// Resets the Date of every account claim on post Post in year 1 to TDateTime 0; an unknown
		/// post changes nothing.
		/// </summary>
		private static void Remove_tUntilDateAuditSteps([System.Runtime.InteropServices.In]ref ConversionFrame a, string Post)
		{
			MvAuditStepModelsUnit.TPostMd postMd;
			MvAuditStepModelsUnit.TAccountClaim accountClaim;
			int LoopUntil_0 = 0;
			int LoopUntil_1 = 0;
			postMd = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditPostModel(a.AuditStorageUnit, Post, 1);
			if (postMd != null)
				for (LoopUntil_1 = postMd.AccountClaimList.Count - 1, LoopUntil_0 = 0; LoopUntil_0 <= LoopUntil_1; LoopUntil_0++)
				{
					accountClaim = postMd.AccountClaimList[LoopUntil_0];
					accountClaim.Date = (Borland.Delphi.TDateTime)0;
				}
		}

		/// <summary>
		/// For each interval whose key-ratio term is R5.1, cuts fixed account ranges out of it and
		/// adds them back to the list as intervals with term R5.2. Which range is cut depends on
		/// the chart-of-accounts metadata: one chart id selects the 760–769 range, and any other
		/// the 580–589 range, each in 3-, 4-, 5- and 6-digit widths. The loop starts from the last
		/// index, taken once, so ranges that ConvertInterval appends are not visited.
		/// </summary>
		private static void ConvertAccountRowIntervals([System.Runtime.InteropServices.In]ref UpdateKeyratiosFrame frame, AccountRowIntervalUnit.TRowAccountIntervalList Intervals)
		{
			IntervalsFrame localDn;
			localDn.Intervals = Intervals;
			AccountRowIntervalUnit.TRowAccountInterval interval;
			RowAttributeUnit.TRowAttributeList newAttributes;
			int LoopUntil_0 = 0;
			for (LoopUntil_0 = localDn.Intervals.Count - 1; LoopUntil_0 >= 0; LoopUntil_0--) // Loop until -1
			{
				interval = localDn.Intervals[LoopUntil_0];
				// The key-ratio attribute is found by the same GUID as in
				// KeyRatioRowAttributeConvertEvent, and an interval without it is left untouched.
				RowAttributeUnit.IRowAttribute keyRatioAttribute = interval.RowAttributes.ContainsId("{14CAAB61-5005-4C5F-BF7D-D72C7C922C58}");
				if (keyRatioAttribute != null && ((KeyRatioRowAttributeUnit.TKeyRatioRowAttribute)keyRatioAttribute.GetInstance()).GetTerm() == "R5.1")
				{
					// Add second Kr Row Attribute with new value R5.2
					newAttributes = interval.RowAttributes.CreateCopy();
					// The term is changed on the copy, so the interval's own attributes keep R5.1.
					keyRatioAttribute = newAttributes.ContainsId("{14CAAB61-5005-4C5F-BF7D-D72C7C922C58}");
					if (keyRatioAttribute != null) ((KeyRatioRowAttributeUnit.TKeyRatioRowAttribute)keyRatioAttribute.GetInstance()).SetValueEx(("R5.2"), false);
					// AnsiSameText compares the chart-of-accounts metadata with the fixed id,
					// ignoring case.
					if (SysUtils.AnsiSameText(("{49CA4231-9E8F-4146-BFDB-3D2636DDB83B}"), frame.AuditStorageUnit.GetMetadataValue(BaseAppStorageUnit.TReMetaData.mdChartOfAccounts)))
					{
						// interval is passed by ref. When Exclude reports it as the last piece,
						// ConvertInterval sets it to null, and the remaining calls for this
						// interval do nothing.
						TAuditConversionSve.ConvertInterval(ref localDn, ("760"), ("769"), ref interval, newAttributes);
						TAuditConversionSve.ConvertInterval(ref localDn, ("7600"), ("7699"), ref interval, newAttributes);
						TAuditConversionSve.ConvertInterval(ref localDn, ("76000"), ("76999"), ref interval, newAttributes);
						TAuditConversionSve.ConvertInterval(ref localDn, ("760000"), ("769999"), ref interval, newAttributes);
					}
					else
					{
						TAuditConversionSve.ConvertInterval(ref localDn, ("580"), ("589"), ref interval, newAttributes);
						TAuditConversionSve.ConvertInterval(ref localDn, ("5800"), ("5899"), ref interval, newAttributes);
						TAuditConversionSve.ConvertInterval(ref localDn, ("58000"), ("58999"), ref interval, newAttributes);
						TAuditConversionSve.ConvertInterval(ref localDn, ("580000"), ("589999"), ref interval, newAttributes);
					}
					// The attribute copy is freed after all four ranges have been handled.
					newAttributes.Free();
				}
			}
		}

		/// <summary>
		/// Cuts the range aStartId to aStopId out of aInterval. Exclude returns a string that, when
		/// non-empty, is added to the list held in frame under aNewAttributes; an empty string adds
		/// nothing. When lastInterval comes back true, aInterval is set to null for the caller. A
		/// null interval does nothing.
		/// </summary>
		private static void ConvertInterval([System.Runtime.InteropServices.In]ref IntervalsFrame frame, [System.Runtime.InteropServices.In]string aStartId, [System.Runtime.InteropServices.In]string aStopId, ref AccountRowIntervalUnit.TRowAccountInterval aInterval, [System.Runtime.InteropServices.In]RowAttributeUnit.TRowAttributeList aNewAttributes)
		{
			string nextInterval;
			bool lastInterval = false;
			if (aInterval != null)
			{
				nextInterval = aInterval.Exclude(aStartId, aStopId, out lastInterval);
				if (lastInterval) aInterval = null;
				if (!string.IsNullOrEmpty(nextInterval))
					frame.Intervals.AddAccounts(nextInterval, aNewAttributes);
			}
		}
	}
}
