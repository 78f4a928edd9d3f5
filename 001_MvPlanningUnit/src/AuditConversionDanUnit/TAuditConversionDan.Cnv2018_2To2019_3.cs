/*
 * Updates a stored audit file's model tree in three steps by adding fields, grid columns,
 * checklist lists and navigation items, and by removing forms; each step is named for the format
 * it converts from and to. Each step starts from AppStorageUnit cast to TAuditStorageUnit. It
 * reaches nodes by GUID through TItemMd.FindItemMdFromGuid, by hard-coded form id through the
 * audit manager, or by a slash path through the model manager. Most lookups are checked for null,
 * so a file that lacks a node keeps that part unchanged while the rest is still converted. The
 * only state the steps share is the model tree they edit.
 */
namespace AuditConversionDanUnit
{
	using System.Windows.Forms;
	using Borland.Delphi;
	using Borland.Delphi.System;
	using CompDataUnit;
	using BaseAppStorageUnit;
	using AuditConversionUnit;
	using AuditStorageUnit;
	using MvModelUnit;
	using MvNavigationTreeUnit;
	using MvFollowUpCheckListUnit;
	using CountrySpecificBaseUnit;
	using AuditReportDanDocumentUnit;
	using AssetOrDebtRowAttributeUnit;
	using MvFundamentalDataUnit;
	using MvAssignmentEntryUnit;
	using MvSummaryReviewUnit;

	public partial class TAuditConversionDan : TAuditConversion
	{
		/// <summary>
		/// Renames one navigation item and passes two keys to ModifyGeneralControlAuditManaging for
		/// another. It also adds a text column to the follow-up grid and fills it with one cell per
		/// existing row, so the new column lines up with the grid's rows.
		/// </summary>
		internal void Cnv2018_2_TO_2018_3()
		{
			TAuditStorageUnit _ast;
			TMvFormItemMd formItem;
			TItemMd item;
			TMd model;
			TGridMd grid;
			TColMd col;
			int i;
			int row;
			_ast = ((TAuditStorageUnit)AppStorageUnit);
			ModifyGeneralControlAuditManaging(this, "{B7D49726-9E32-4E57-8D99-6C31BE291DD8}", new string[] {"add-to-modified-special-interest", "add-to-modified-general-condition"});
			// The caption is set only when the navigation item with this GUID exists, so a file
			// without it is left as it is.
			item = TItemMd.FindItemMdFromGuid("{361BE9C5-67E1-426A-BF68-34CD3F6B022E}", _ast);
			if (item != null)
				item.Caption = "Generelle handlinger";
			// The follow-up grid is reached in three guarded steps: form item, checklist model,
			// then grid by address. If any of them is missing, the column is not added at all.
			formItem = _ast.AuditManager.FindTreeItemMd(TMvFollowUpCheckListModel.lk.bsm, TMvFollowUpCheckListModel.lk.bsm.HardCodedFormId());
			if (formItem != null)
			{
				model = TMvFollowUpCheckListModel.GetFollowUpCheckListModel(TMvFollowUpCheckListModel.lk.bsm, formItem);
				if (model != null)
				{
					// Casting a null result to TGridMd is allowed in C#, so a missing grid reaches
					// the null check below instead of throwing.
					grid = ((TGridMd)(model.GetModelWithAddress("followup-endless-modified")));
					if (grid != null)
					{
						// The column is built around a TStrMd with the same placeholder text that
						// each row cell below receives.
						grid.AddModel(new TColMd(
							"col-status2", 
							new TStrMd("[Make a choice]")), true);
						col = ((TColMd)(grid.GetModelWithAddress("caption")));
						if (col != null)
						{
							// The row count comes from the "caption" column. For example, a
							// caption column holding 3 models gives i = 3, the loop runs for row
							// 2, 1 and 0, and three cells are added. With an empty caption column
							// the loop adds nothing.
							i = col.ModelCount();
							col = ((TColMd)(grid.GetModelWithAddress("col-status2")));
							if (col != null)
							{
								// The counter only sets how many cells to add. row is never used
								// as an index, so the cells are added one after another.
								for (row = i - 1; (0 <= row); row--)
								{
									col.AddModel(new TStrMd(
										"col-status2", 
										"[Make a choice]"), true);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Adds fee fields to the assignment entry, yes/no fields to the audit report and a boolean
		/// column to the follow-up grid. It then adds a list of selectable checklist variants to
		/// six forms under the first year and finally removes two forms.
		/// </summary>
		internal void Cnv2018_3_TO_2019_1()
		{
			TAuditStorageUnit _ast;
			TColMd col;
			int i;
			TMd grid;
			int row;
			TMd model;
			TMvFormItemMd formItem;
			TMvAuditReportDanModel reportModel;
			TMd list;
			TMd entry;
			_ast = ((TAuditStorageUnit)AppStorageUnit);
			formItem = _ast.AuditManager.FindTreeItemMd(TMvAssignmentEntryModel.ha.bog, TMvAssignmentEntryModel.ha.bog.HardCodedFormId());
			// GetAssignmentEntryModel receives formItem without a null check of its own; only the
			// returned model is checked before the three fee fields, each starting at 0, are
			// added.
			model = TMvAssignmentEntryModel.GetAssignmentEntryModel(formItem);
			if (model != null)
			{
				model.AddModel(new TFloatMd(
					"audit-fees", 
					0), true);
				model.AddModel(new TFloatMd(
					"fee-for-other-tasks", 
					0), true);
				model.AddModel(new TFloatMd(
					"fee-in-total", 
					0), true);
			}
			// The report model is looked up with the years string from TCompData.MakeYearsStr(1);
			// the five flags added to it all start as false.
			reportModel = TMvAuditReportDanModel.GetAuditReportModel(TMvAuditReportDanModel.mu.btv, _ast, TCompData.MakeYearsStr(1), TMvAuditReportDanModel.mu.btv.HardCodedFormId());
			if (reportModel != null)
			{
				reportModel.AddModel(new TBoolMd(
					"parent-company", 
					false, true), true);
				reportModel.AddModel(new TBoolMd(
					"cash-flow-statement-in-annual-report", 
					false, true), true);
				reportModel.AddModel(new TBoolMd(
					"changes-in-equity", 
					false, true), true);
				reportModel.AddModel(new TBoolMd(
					"opinion-on-management-report", 
					false, true), true);
				reportModel.AddModel(new TBoolMd(
					"CEO", 
					false, true), true);
			}
			formItem = _ast.AuditManager.FindTreeItemMd(TMvFollowUpCheckListModel.lk.bsm, TMvFollowUpCheckListModel.lk.bsm.HardCodedFormId());
			if (formItem != null)
			{
				model = TMvFollowUpCheckListModel.GetFollowUpCheckListModel(TMvFollowUpCheckListModel.lk.bsm, formItem);
				if (model != null)
				{
					grid = ((TGridMd)(model.GetModelWithAddress("followup-endless-modified")));
					if (grid != null)
					{
						// Follows the same pattern as the status column in the previous step: a
						// "col-hasmod" column is added, then one false cell is added per row,
						// counted from the "caption" column.
						grid.AddModel(new TColMd(
							"col-hasmod", 
							new TBoolMd("", false, true)), true);
						col = ((TColMd)(grid.GetModelWithAddress("caption")));
						if (col != null)
						{
							i = col.ModelCount();
							col = ((TColMd)(grid.GetModelWithAddress("col-hasmod")));
							if (col != null)
							{
								for (row = i - 1; (0 <= row); row--)
								{
									col.AddModel(new TBoolMd(
										"col-hasmod", 
										false, true), true);
								}
							}
						}
					}
				}
			}
			// Each of the six blocks from here has the same shape. It makes sure
			// use-multiple-checklist (true) and multiplechecklistfilename exist, and gives an
			// empty file name the form's own name. It then adds a multichecklist-list whose first
			// checklist-item is selected and points at that same name, while the other items point
			// at variant names.
			model = _ast.ModelManager.GetModelWithAddress("/root/years[1]/Incomming balance");
			if (model != null)
			{
				if (model.FindModel("use-multiple-checklist", false) == null)
					model.AddModel(new TBoolMd(
						"use-multiple-checklist", 
						true, true), true);
				if (model.FindModel("multiplechecklistfilename", false) == null)
					model.AddModel(new TStrMd(
						"multiplechecklistfilename", 
						""), true);
				// These FindModel calls run after the adds above, so the name node is found
				// whether it existed before or was just created. An existing non-empty name is
				// kept as it is.
				if (string.IsNullOrEmpty(((TStrMd)(model.FindModel("multiplechecklistfilename", false))).Value))
					((TStrMd)(model.FindModel("multiplechecklistfilename", false))).Value = "Incomming balance";
				// The list is fetched back by its full path after being added. Its entries are
				// then filled by position, so GetModel(0) is the first checklist-item added here.
				model.AddModel(new TMd("multichecklist-list"), true);
				list = _ast.ModelManager.GetModelWithAddress("/root/years[1]/Incomming balance/multichecklist-list");
				// Two entries here; positions 0 and 1 below refer to them in this order.
				list.AddModel(new TMd("checklist-item"), true);
				list.AddModel(new TMd("checklist-item"), true);
				entry = list.GetModel(0);
				entry.AddModel(new TStrMd(
					"item-caption", 
					"Eksisterende kunde"), true);
				entry.AddModel(new TStrMd(
					"xcl-name", 
					"Incomming balance"), true);
				// Only the first entry is selected, and its xcl-name matches the default file name
				// set above; the second entry starts unselected.
				entry.AddModel(new TBoolMd(
					"item-selected", 
					true, true), true);
				entry = list.GetModel(1);
				entry.AddModel(new TStrMd(
					"item-caption", 
					"Ny kunde"), true);
				entry.AddModel(new TStrMd(
					"xcl-name", 
					"Incomming balance new"), true);
				entry.AddModel(new TBoolMd(
					"item-selected", 
					false, true), true);
			}
			// Two variants; the second points at the .small name.
			model = _ast.ModelManager.GetModelWithAddress("/root/years[1]/directors-compliance-with-the-formalities");
			if (model != null)
			{
				if (model.FindModel("use-multiple-checklist", false) == null)
					model.AddModel(new TBoolMd(
						"use-multiple-checklist", 
						true, true), true);
				if (model.FindModel("multiplechecklistfilename", false) == null)
					model.AddModel(new TStrMd(
						"multiplechecklistfilename", 
						""), true);
				if (string.IsNullOrEmpty(((TStrMd)(model.FindModel("multiplechecklistfilename", false))).Value))
					((TStrMd)(model.FindModel("multiplechecklistfilename", false))).Value = "directors-compliance-with-the-formalities";
				model.AddModel(new TMd("multichecklist-list"), true);
				list = _ast.ModelManager.GetModelWithAddress("/root/years[1]/directors-compliance-with-the-formalities/multichecklist-list");
				list.AddModel(new TMd("checklist-item"), true);
				list.AddModel(new TMd("checklist-item"), true);
				entry = list.GetModel(0);
				entry.AddModel(new TStrMd(
					"item-caption", 
					"Selskaber"), true);
				entry.AddModel(new TStrMd(
					"xcl-name", 
					"directors-compliance-with-the-formalities"), true);
				entry.AddModel(new TBoolMd(
					"item-selected", 
					true, true), true);
				entry = list.GetModel(1);
				entry.AddModel(new TStrMd(
					"item-caption", 
					"Regnskabsklasse A"), true);
				entry.AddModel(new TStrMd(
					"xcl-name", 
					"directors-compliance-with-the-formalities.small"), true);
				entry.AddModel(new TBoolMd(
					"item-selected", 
					false, true), true);
			}
			// Three variants: the first again reuses the form name as its xcl-name, and the other
			// two add .medium and .large.
			model = _ast.ModelManager.GetModelWithAddress("/root/years[1]/related-party");
			if (model != null)
			{
				if (model.FindModel("use-multiple-checklist", false) == null)
					model.AddModel(new TBoolMd(
						"use-multiple-checklist", 
						true, true), true);
				if (model.FindModel("multiplechecklistfilename", false) == null)
					model.AddModel(new TStrMd(
						"multiplechecklistfilename", 
						""), true);
				if (string.IsNullOrEmpty(((TStrMd)(model.FindModel("multiplechecklistfilename", false))).Value))
					((TStrMd)(model.FindModel("multiplechecklistfilename", false))).Value = "related-party";
				model.AddModel(new TMd("multichecklist-list"), true);
				list = _ast.ModelManager.GetModelWithAddress("/root/years[1]/related-party/multichecklist-list");
				list.AddModel(new TMd("checklist-item"), true);
				list.AddModel(new TMd("checklist-item"), true);
				list.AddModel(new TMd("checklist-item"), true);
				entry = list.GetModel(0);
				entry.AddModel(new TStrMd(
					"item-caption", 
					"Revision"), true);
				entry.AddModel(new TStrMd(
					"xcl-name", 
					"related-party"), true);
				entry.AddModel(new TBoolMd(
					"item-selected", 
					true, true), true);
				entry = list.GetModel(1);
				entry.AddModel(new TStrMd(
					"item-caption", 
					"Review"), true);
				entry.AddModel(new TStrMd(
					"xcl-name", 
					"related-party.medium"), true);
				entry.AddModel(new TBoolMd(
					"item-selected", 
					false, true), true);
				entry = list.GetModel(2);
				entry.AddModel(new TStrMd(
					"item-caption", 
					"Udvidet gennemgang"), true);
				entry.AddModel(new TStrMd(
					"xcl-name", 
					"related-party.large"), true);
				entry.AddModel(new TBoolMd(
					"item-selected", 
					false, true), true);
			}
			// Four variants; these xcl-names join the suffix with a hyphen where the other blocks
			// use a dot.
			model = _ast.ModelManager.GetModelWithAddress("/root/years[1]/event-after-the-balance-sheet-date");
			if (model != null)
			{
				if (model.FindModel("use-multiple-checklist", false) == null)
					model.AddModel(new TBoolMd(
						"use-multiple-checklist", 
						true, true), true);
				if (model.FindModel("multiplechecklistfilename", false) == null)
					model.AddModel(new TStrMd(
						"multiplechecklistfilename", 
						""), true);
				if (string.IsNullOrEmpty(((TStrMd)(model.FindModel("multiplechecklistfilename", false))).Value))
					((TStrMd)(model.FindModel("multiplechecklistfilename", false))).Value = "event-after-the-balance-sheet-date";
				model.AddModel(new TMd("multichecklist-list"), true);
				list = _ast.ModelManager.GetModelWithAddress("/root/years[1]/event-after-the-balance-sheet-date/multichecklist-list");
				list.AddModel(new TMd("checklist-item"), true);
				list.AddModel(new TMd("checklist-item"), true);
				list.AddModel(new TMd("checklist-item"), true);
				list.AddModel(new TMd("checklist-item"), true);
				entry = list.GetModel(0);
				entry.AddModel(new TStrMd(
					"item-caption", 
					"Revision"), true);
				entry.AddModel(new TStrMd(
					"xcl-name", 
					"event-after-the-balance-sheet-date"), true);
				entry.AddModel(new TBoolMd(
					"item-selected", 
					true, true), true);
				entry = list.GetModel(1);
				entry.AddModel(new TStrMd(
					"item-caption", 
					"Assistance"), true);
				entry.AddModel(new TStrMd(
					"xcl-name", 
					"event-after-the-balance-sheet-date-small"), true);
				entry.AddModel(new TBoolMd(
					"item-selected", 
					false, true), true);
				entry = list.GetModel(2);
				entry.AddModel(new TStrMd(
					"item-caption", 
					"Review"), true);
				entry.AddModel(new TStrMd(
					"xcl-name", 
					"event-after-the-balance-sheet-date-medium"), true);
				entry.AddModel(new TBoolMd(
					"item-selected", 
					false, true), true);
				entry = list.GetModel(3);
				entry.AddModel(new TStrMd(
					"item-caption", 
					"Udvidet gennemgang"), true);
				entry.AddModel(new TStrMd(
					"xcl-name", 
					"event-after-the-balance-sheet-date-large"), true);
				entry.AddModel(new TBoolMd(
					"item-selected", 
					false, true), true);
			}
			// Four variants, with the suffixes .small, .medium and .large on entries 1 to 3 in
			// that order.
			model = _ast.ModelManager.GetModelWithAddress("/root/years[1]/panthers-securities-and-contingent-liabilities");
			if (model != null)
			{
				if (model.FindModel("use-multiple-checklist", false) == null)
					model.AddModel(new TBoolMd(
						"use-multiple-checklist", 
						true, true), true);
				if (model.FindModel("multiplechecklistfilename", false) == null)
					model.AddModel(new TStrMd(
						"multiplechecklistfilename", 
						""), true);
				if (string.IsNullOrEmpty(((TStrMd)(model.FindModel("multiplechecklistfilename", false))).Value))
					((TStrMd)(model.FindModel("multiplechecklistfilename", false))).Value = "panthers-securities-and-contingent-liabilities";
				model.AddModel(new TMd("multichecklist-list"), true);
				list = _ast.ModelManager.GetModelWithAddress("/root/years[1]/panthers-securities-and-contingent-liabilities/multichecklist-list");
				list.AddModel(new TMd("checklist-item"), true);
				list.AddModel(new TMd("checklist-item"), true);
				list.AddModel(new TMd("checklist-item"), true);
				list.AddModel(new TMd("checklist-item"), true);
				entry = list.GetModel(0);
				entry.AddModel(new TStrMd(
					"item-caption", 
					"Revision B"), true);
				entry.AddModel(new TStrMd(
					"xcl-name", 
					"panthers-securities-and-contingent-liabilities"), true);
				entry.AddModel(new TBoolMd(
					"item-selected", 
					true, true), true);
				entry = list.GetModel(1);
				entry.AddModel(new TStrMd(
					"item-caption", 
					"Review"), true);
				entry.AddModel(new TStrMd(
					"xcl-name", 
					"panthers-securities-and-contingent-liabilities.small"), true);
				entry.AddModel(new TBoolMd(
					"item-selected", 
					false, true), true);
				entry = list.GetModel(2);
				entry.AddModel(new TStrMd(
					"item-caption", 
					"Udvidet gennemgang"), true);
				entry.AddModel(new TStrMd(
					"xcl-name", 
					"panthers-securities-and-contingent-liabilities.medium"), true);
				entry.AddModel(new TBoolMd(
					"item-selected", 
					false, true), true);
				entry = list.GetModel(3);
				entry.AddModel(new TStrMd(
					"item-caption", 
					"Revision C"), true);
				entry.AddModel(new TStrMd(
					"xcl-name", 
					"panthers-securities-and-contingent-liabilities.large"), true);
				entry.AddModel(new TBoolMd(
					"item-selected", 
					false, true), true);
			}
			// Four variants, captioned in the same order as the event-after block but with dot
			// suffixes.
			model = _ast.ModelManager.GetModelWithAddress("/root/years[1]/written-statement-from-the-board-of-directors");
			if (model != null)
			{
				if (model.FindModel("use-multiple-checklist", false) == null)
					model.AddModel(new TBoolMd(
						"use-multiple-checklist", 
						true, true), true);
				if (model.FindModel("multiplechecklistfilename", false) == null)
					model.AddModel(new TStrMd(
						"multiplechecklistfilename", 
						""), true);
				if (string.IsNullOrEmpty(((TStrMd)(model.FindModel("multiplechecklistfilename", false))).Value))
					((TStrMd)(model.FindModel("multiplechecklistfilename", false))).Value = "written-statement-from-the-board-of-directors";
				model.AddModel(new TMd("multichecklist-list"), true);
				list = _ast.ModelManager.GetModelWithAddress("/root/years[1]/written-statement-from-the-board-of-directors/multichecklist-list");
				list.AddModel(new TMd("checklist-item"), true);
				list.AddModel(new TMd("checklist-item"), true);
				list.AddModel(new TMd("checklist-item"), true);
				list.AddModel(new TMd("checklist-item"), true);
				entry = list.GetModel(0);
				entry.AddModel(new TStrMd(
					"item-caption", 
					"Revision"), true);
				entry.AddModel(new TStrMd(
					"xcl-name", 
					"written-statement-from-the-board-of-directors"), true);
				entry.AddModel(new TBoolMd(
					"item-selected", 
					true, true), true);
				entry = list.GetModel(1);
				entry.AddModel(new TStrMd(
					"item-caption", 
					"Assistance"), true);
				entry.AddModel(new TStrMd(
					"xcl-name", 
					"written-statement-from-the-board-of-directors.small"), true);
				entry.AddModel(new TBoolMd(
					"item-selected", 
					false, true), true);
				entry = list.GetModel(2);
				entry.AddModel(new TStrMd(
					"item-caption", 
					"Review"), true);
				entry.AddModel(new TStrMd(
					"xcl-name", 
					"written-statement-from-the-board-of-directors.medium"), true);
				entry.AddModel(new TBoolMd(
					"item-selected", 
					false, true), true);
				entry = list.GetModel(3);
				entry.AddModel(new TStrMd(
					"item-caption", 
					"Udvidet gennemgang"), true);
				entry.AddModel(new TStrMd(
					"xcl-name", 
					"written-statement-from-the-board-of-directors.large"), true);
				entry.AddModel(new TBoolMd(
					"item-selected", 
					false, true), true);
			}
			// The two calls share a GUID: the second argument of the first call is the first
			// argument of the second. Both run last, after every addition in this step.
			RemoveForm("{1000E3A4-73F9-4495-A08C-17C121FDD1B7}", "{12CEC183-60E5-428E-BA00-56689AF0EF92}");
			RemoveForm("{12CEC183-60E5-428E-BA00-56689AF0EF92}", "{ABD6BF3C-418B-4213-84BB-05C48B28C8B9}");
		}

		/// <summary>
		/// Moves and renames a page and adds a second street field to the first year's fundamental
		/// data. It then inserts a summary form item into one navigation item and removes that same
		/// form when a second navigation item exists.
		/// </summary>
		internal void Cnv2019_1_TO_2019_3()
		{
			TAuditStorageUnit _ast;
			TMd model;
			TItemMd item;
			_ast = ((TAuditStorageUnit)AppStorageUnit);
			MoveAndRenameTaTestPage();
			model = TMvFundamentalDataModel.GetFundamentalModel(TMvFundamentalDataModel.ga.bng, _ast, "/root/years[1]/");
			// The new street field starts empty.
			if (model != null)
				model.AddModel(new TStrMd(
					"address-street-2-edit", 
					""), true);
			item = TItemMd.FindItemMdFromGuid("{1E3A239F-BB46-4BF3-9F39-CDE6A641B654}", _ast);
			// The new form item is inserted at position 2 of the found item. Before that,
			// SetAmountOfDocumentation gives it the five TAmountOfDocumentationSet flags combined
			// by bitwise or.
			if (item != null)
				item.InsertModel(2, TBaseCountrySpecific.SetAmountOfDocumentation(TBaseCountrySpecific.fm.bms, new TMvFormItemMd(TMd.ClassName(TMvSummaryReviewOneModel.mf.bth), "Sammenfattende memo", 1343, "{8459637E-BFC1-44C1-9B9B-563BDFDA7B59}", false, false, TItemType.itForm, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull | TAmountOfDocumentationSet.amFull_Full | TAmountOfDocumentationSet.amFull_Add), true);
			// RemoveForm receives the GUID of the form inserted just above. It runs only when the
			// item {4D373CD1-260B-4B07-BD17-656FAC55BA32} exists, and always after the insertion.
			item = TItemMd.FindItemMdFromGuid("{4D373CD1-260B-4B07-BD17-656FAC55BA32}", _ast);
			if (item != null)
				RemoveForm("{8459637E-BFC1-44C1-9B9B-563BDFDA7B59}", "{4D373CD1-260B-4B07-BD17-656FAC55BA32}");
		}
	}
}
