/*
 * Model for the company-description family of audit forms, which includes the key ratio and
 * materiality number forms as well as the descriptive sub-forms. Instance members set up the form
 * page (top panel and risk models), report whether any text or grid field holds data, and build
 * report data by picking fields and label captions according to the form's Id. Static helpers find
 * models by address in the application storage, mostly under "/root/years[1]/company-description/"
 * with the address lower-cased. They read single fields into strings or caption/value boxes,
 * collect the group's forms from the navigation tree, copy a signature onto child forms and delete
 * legacy materiality fields.
 */
using System;
using System.ComponentModel;
using BorlandSysUtils = Borland.Vcl.Units.SysUtils;
using System.Windows.Forms;
using TopPanelFrameUnit;
using RiskFrameUnit;
using GenericCheckListFrameUnit;
using KeyRatioFrameUnit;
using MvPlanning_KeyRatioViewUnit;
using PostConnectionUnit;
using MvPlanning_MaterialityNumberViewUnit;
using AuditStorageUnit;
using AuditReportGeneratorUnit;
using MvModelUnit;
using MvNavigationTreeUnit;
using MvUtilsUnit;
using CustMsgUnit;
using ReTypes;
namespace MvCompanyDescriptionUnit
{
	[Borland.Delphi.TUnitName("MvCompanyDescriptionUnit")]
	public partial class TMvCompanyDescriptionModel:AuditFormMdUnit.TAuditFormMd
	{
		public MvCheckListUnit.TMvCheckListModel CheckListModel;
		/// <summary>
		/// Builds the page's model parts in a fixed order: the basic top panel, the approved-by
		/// block, the client and auditor sign-and-date blocks, and then all risk models from the
		/// storage. The basic panel gets the form caption and a guide text chosen by
		/// ItemMd.GuideTextNumber. The three sign blocks start with empty strings and zero.
		/// </summary>
		public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, [System.Runtime.InteropServices.In] string FormCaption)
		{
			// The storage is looked up from the navigation item, not from this model, and the risk
			// setup below needs it. If the storage is not an audit storage, the 'as' cast yields
			// null and that null is what the risk setup receives.
			AuditStorageUnit.TAuditStorageUnit AuditStorage = MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd) as AuditStorageUnit.TAuditStorageUnit;
			TopPanelFrameUnit.TTopPanel_Frame.EstablishBasicMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, FormCaption, CustMsgUnit.TCustomerOverrideMsg.GetMsg(CustMsgUnit.TCustomerOverrideMsg.hh.bon, ItemMd.GuideTextNumber));
			// Approved-by starts with empty name and position and a zero value, so the form opens
			// with no approval recorded.
			TopPanelFrameUnit.TTopPanel_Frame.EstablishApprovedByMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", 0);
			TopPanelFrameUnit.TTopPanel_Frame.EstablishClientRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", 0, false);
			TopPanelFrameUnit.TTopPanel_Frame.EstablishAuditRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", 0, false);
			// Runs after the top-panel blocks, so the risk models are added to a model that
			// already has its header parts.
			RiskFrameUnit.TRisk_Frame.EstablishAllRiskMd(AuditStorage, this);
		}
		/// <summary>
		/// Ignores the given Self and passes TMvCompanyDescriptionModel.ie.bpj, then resolves the
		/// form whose id is the key ratio form's fixed id under the given year.
		/// </summary>
		public static MvModelUnit.TMd GetKeyRatioModel(TMvCompanyDescriptionModel.ie Self,BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit,string aYear)
		{
			return GetCompanyDescriptionModel(TMvCompanyDescriptionModel.ie.bpj, AppStorageUnit, aYear, TMvKeyRatioModel.ky.bsa.HardCodedFormId());
		}
		/// <summary>
		/// Same lookup as GetKeyRatioModel, but for the materiality number form's fixed id.
		/// </summary>
		public static MvModelUnit.TMd GetMaterialityNumberModel(TMvCompanyDescriptionModel.ie Self,BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit,string aYear)
		{
			return GetCompanyDescriptionModel(TMvCompanyDescriptionModel.ie.bpj, AppStorageUnit, aYear, TMvMaterialityNumberModel.ls.bsu.HardCodedFormId());
		}
		/// <summary>
		/// Instance form that returns this object unchanged, so callers that already hold the model
		/// can use the same call name as the static lookups.
		/// </summary>
		public TMvCompanyDescriptionModel GetCompanyDescriptionModel()
		{
			return this;
		}
		/// <summary>
		/// Returns true when at least one known field of this form is non-blank. Text fields count
		/// once their trimmed value is not empty. The applications grid counts once it has a
		/// non-empty row. A field missing from this form counts as empty, so one method serves
		/// every sub-form even though each has only some of these addresses.
		/// </summary>
		public override bool GetHasData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			// Starts false, so a form with none of the listed fields reports no data.
			bool Result = false;
			MvModelUnit.TMd aModel = null;
			aModel = GetModelWithAddress("descriptiontext-memo");
			// The conditional has the lowest precedence, so this is (Result || !(missing or
			// blank)) ? true : false. Once Result is true, '||' skips the trim test for every
			// later field, but each address is still looked up. Whitespace-only text trims to ""
			// and counts as empty.
			Result = (Result || !(aModel == null || (BorlandSysUtils.Trim((aModel as MvModelUnit.TStrMd).Value) ?? "") == "")?true:false);
			aModel = GetModelWithAddress("summary-memo");
			Result = (Result || !(aModel == null || (BorlandSysUtils.Trim((aModel as MvModelUnit.TStrMd).Value) ?? "") == "")?true:false);
			aModel = GetModelWithAddress("businessgoal-memo");
			Result = (Result || !(aModel == null || (BorlandSysUtils.Trim((aModel as MvModelUnit.TStrMd).Value) ?? "") == "")?true:false);
			aModel = GetModelWithAddress("managementgoal-memo");
			Result = (Result || !(aModel == null || (BorlandSysUtils.Trim((aModel as MvModelUnit.TStrMd).Value) ?? "") == "")?true:false);
			aModel = GetModelWithAddress("specialinterest-memo");
			Result = (Result || !(aModel == null || (BorlandSysUtils.Trim((aModel as MvModelUnit.TStrMd).Value) ?? "") == "")?true:false);
			aModel = GetModelWithAddress("generalcondition-memo");
			Result = (Result || !(aModel == null || (BorlandSysUtils.Trim((aModel as MvModelUnit.TStrMd).Value) ?? "") == "")?true:false);
			aModel = GetModelWithAddress("auditor-memo");
			Result = (Result || !(aModel == null || (BorlandSysUtils.Trim((aModel as MvModelUnit.TStrMd).Value) ?? "") == "")?true:false);
			aModel = GetModelWithAddress("systemmanager-memo");
			Result = (Result || !(aModel == null || (BorlandSysUtils.Trim((aModel as MvModelUnit.TStrMd).Value) ?? "") == "")?true:false);
			aModel = GetModelWithAddress("hardware-memo");
			Result = (Result || !(aModel == null || (BorlandSysUtils.Trim((aModel as MvModelUnit.TStrMd).Value) ?? "") == "")?true:false);
			aModel = GetModelWithAddress("admission-memo");
			Result = (Result || !(aModel == null || (BorlandSysUtils.Trim((aModel as MvModelUnit.TStrMd).Value) ?? "") == "")?true:false);
			aModel = GetModelWithAddress("backup-memo");
			Result = (Result || !(aModel == null || (BorlandSysUtils.Trim((aModel as MvModelUnit.TStrMd).Value) ?? "") == "")?true:false);
			aModel = GetModelWithAddress("changesandupdates-memo");
			Result = (Result || !(aModel == null || (BorlandSysUtils.Trim((aModel as MvModelUnit.TStrMd).Value) ?? "") == "")?true:false);
			aModel = GetModelWithAddress("operatingsystem-memo");
			Result = (Result || !(aModel == null || (BorlandSysUtils.Trim((aModel as MvModelUnit.TStrMd).Value) ?? "") == "")?true:false);
			// The applications field is a grid, not a text memo, so it is checked row by row
			// instead of by trimmed text.
			aModel = GetModelWithAddress("applications");
			if (aModel != null)
			{
				// With zero rows LastRow is -1 and the loop body never runs. With 3 rows it checks
				// rows 0, 1 and 2.
				int LastRow = (aModel as MvModelUnit.TGridMd).RowCount() - 1;
				for (int RowNum = 0; RowNum <= LastRow; RowNum++)
				{
					// A single non-empty row is enough to make Result true, and it stays true for
					// the remaining rows.
					Result = (Result || !(aModel as MvModelUnit.TGridMd).EmptyRow(RowNum)?true:false);
				}
			}
			// The text checks resume after the grid and use the same blank rule as the fields
			// before it.
			aModel = GetModelWithAddress("result1-memo");
			Result = (Result || !(aModel == null || (BorlandSysUtils.Trim((aModel as MvModelUnit.TStrMd).Value) ?? "") == "")?true:false);
			aModel = GetModelWithAddress("smallcompany-memo");
			Result = (Result || !(aModel == null || (BorlandSysUtils.Trim((aModel as MvModelUnit.TStrMd).Value) ?? "") == "")?true:false);
			aModel = GetModelWithAddress("unexpected-memo");
			Result = (Result || !(aModel == null || (BorlandSysUtils.Trim((aModel as MvModelUnit.TStrMd).Value) ?? "") == "")?true:false);
			aModel = GetModelWithAddress("conclusion-memo");
			Result = (Result || !(aModel == null || (BorlandSysUtils.Trim((aModel as MvModelUnit.TStrMd).Value) ?? "") == "")?true:false);
			aModel = GetModelWithAddress("lastyearevaluation-memo");
			Result = (Result || !(aModel == null || (BorlandSysUtils.Trim((aModel as MvModelUnit.TStrMd).Value) ?? "") == "")?true:false);
			aModel = GetModelWithAddress("evaluation-memo");
			Result = (Result || !(aModel == null || (BorlandSysUtils.Trim((aModel as MvModelUnit.TStrMd).Value) ?? "") == "")?true:false);
			aModel = GetModelWithAddress("observation");
			Result = (Result || !(aModel == null || (BorlandSysUtils.Trim((aModel as MvModelUnit.TStrMd).Value) ?? "") == "")?true:false);
			aModel = GetModelWithAddress("control");
			Result = (Result || !(aModel == null || (BorlandSysUtils.Trim((aModel as MvModelUnit.TStrMd).Value) ?? "") == "")?true:false);
			aModel = GetModelWithAddress("taxlimit");
			Result = (Result || !(aModel == null || (BorlandSysUtils.Trim((aModel as MvModelUnit.TStrMd).Value) ?? "") == "")?true:false);
			aModel = GetModelWithAddress("annotations");
			Result = (Result || !(aModel == null || (BorlandSysUtils.Trim((aModel as MvModelUnit.TStrMd).Value) ?? "") == "")?true:false);
			aModel = GetModelWithAddress("countermeasure-memo");
			Result = (Result || !(aModel == null || (BorlandSysUtils.Trim((aModel as MvModelUnit.TStrMd).Value) ?? "") == "")?true:false);
			aModel = GetModelWithAddress("note-memo");
			Result = (Result || !(aModel == null || (BorlandSysUtils.Trim((aModel as MvModelUnit.TStrMd).Value) ?? "") == "")?true:false);
			// The result is only true or false, not a count of filled fields.
			return Result;
		}
		/// <summary>
		/// Builds report data for this form. Id picks the frame whose label captions become section
		/// headers and the memo fields whose text is offered to the report. Materiality and key
		/// ratio forms use their own frames, and every other id uses the company description frame.
		/// When Settings.SumOfRisksReport is set, the summed risks are added at the end whatever
		/// the branch.
		/// </summary>
		public override AuditReportGeneratorUnit.TReportGeneratorData GenerateReport(AuditReportGeneratorUnit.TReportGeneratorSettings Settings)
		{
			// Starts empty. If Id matches none of the branches and risk summing is off, the caller
			// gets this empty object back.
			AuditReportGeneratorUnit.TReportGeneratorData Result = new AuditReportGeneratorUnit.TReportGeneratorData();
			MvModelUnit.TMd aModel = null;
			string HeaderCaption = "";
			// A null Id is compared as "", so it never matches a fixed form id and falls to the
			// last branch.
			if ((Id ?? "") == TMvMaterialityNumberModel.ls.bsu.HardCodedFormId())
			{
				// The frame is created with no owner only to read a label caption for the header.
				// 'using' disposes it when the block ends.
				using (MvPlanning_MaterialityNumberViewUnit.TMvMaterialityNumberFrame Frame = new MvPlanning_MaterialityNumberViewUnit.TMvMaterialityNumberFrame(null))
				{
					if (Frame != null)
					{
						// The caption comes from the frame's label, so the report header follows
						// the form's on-screen text.
						HeaderCaption = Frame.Label8.Caption;
						// Three targets are tried in order: PM, letter to the board, then
						// modified. Each takes its flag from a bit test on Settings.Statuses. A
						// later target is tried only when the earlier AddComment returns false, so
						// the chain stops at the first call that returns true.
						if (!Result.AddComment(HeaderCaption, this, "annotations", "add-to-pm-conclusion", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0))
						{
							// Reached only when the PM call returned false, with the
							// letter-to-board bit from Settings.Statuses.
							if (!Result.AddComment(HeaderCaption, this, "annotations", "add-to-letter-conclusion", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0))
							{
								Result.AddComment(HeaderCaption, this, "annotations", "add-to-modified-conclusion", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified) != 0);
							}
						}
					}
				}
			}
			else if ((Id ?? "") == TMvKeyRatioModel.ky.bsa.HardCodedFormId())
			{
				// Key ratio form. It works like the materiality branch with the same annotations
				// field, but its letter and modified calls use the "description" tags and its
				// header comes from AnnotationsLabel1.
				using (KeyRatioFrameUnit.TKeyRatio_Frame Frame = new KeyRatioFrameUnit.TKeyRatio_Frame(null))
				{
					if (Frame != null)
					{
						HeaderCaption = Frame.AnnotationsLabel1.Caption;
						if (!Result.AddComment(HeaderCaption, this, "annotations", "add-to-pm-conclusion", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0))
						{
							if (!Result.AddComment(HeaderCaption, this, "annotations", "add-to-letter-description", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0))
							{
								Result.AddComment(HeaderCaption, this, "annotations", "add-to-modified-description", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified) != 0);
							}
						}
					}
				}
			}
			else
			{
				// Every other form id shares the company description frame. The nested branches
				// below choose which labels and memo fields go into the report.
				using (MvCompanyDescriptionViewUnit.TMvCompanyDescriptionFrame Frame = new MvCompanyDescriptionViewUnit.TMvCompanyDescriptionFrame(null))
				{
					if (Frame != null)
					{
						// The summary form and a fixed list of literal sub-form ids (historical
						// development through insurance) all report only descriptiontext-memo,
						// under the Label2 caption. An id that is in neither this list nor any
						// later branch adds nothing here.
						if ((((((((((((((Id ?? "") == TSummaryCompanyDescriptionModel.kt.brv.HardCodedFormId() || (Id ?? "") == "historical-development") || (Id ?? "") == "financial-situation") || (Id ?? "") == "long-term-planning") || (Id ?? "") == "business-situation") || (Id ?? "") == "organization") || (Id ?? "") == "personnel") || (Id ?? "") == "customers-and-sales") || (Id ?? "") == "contractor-and-purchasing") || (Id ?? "") == "production-services") || (Id ?? "") == "financial-control") || (Id ?? "") == "other") || (Id ?? "") == "insurance"))
						{
							HeaderCaption = Frame.Label2.Caption;
							if (!Result.AddComment(HeaderCaption, this, "descriptiontext-memo", "add-to-pm-description", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0))
							{
								if (!Result.AddComment(HeaderCaption, this, "descriptiontext-memo", "add-to-letter-description", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0))
								{
									Result.AddComment(HeaderCaption, this, "descriptiontext-memo", "add-to-modified-description", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified) != 0);
								}
							}
						}
						else if ((Id ?? "") == TBusinessDescriptionModel.kw.bry.HardCodedFormId())
						{
							// Business description reports three sections in turn: description
							// text, business goal and management goal. Each has its own header and
							// its own PM, letter and modified chain, so a false result in one
							// section does not skip the others.
							HeaderCaption = Frame.Label2.Caption;
							if (!Result.AddComment(HeaderCaption, this, "descriptiontext-memo", "add-to-pm-description", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0))
							{
								if (!Result.AddComment(HeaderCaption, this, "descriptiontext-memo", "add-to-letter-description", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0))
								{
									Result.AddComment(HeaderCaption, this, "descriptiontext-memo", "add-to-modified-description", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified) != 0);
								}
							}
							// Header and tag names switch to the business-goal section. The chain
							// restarts at the PM target for this field.
							HeaderCaption = Frame.Label9.Caption;
							if (!Result.AddComment(HeaderCaption, this, "businessgoal-memo", "add-to-pm-business", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0))
							{
								if (!Result.AddComment(HeaderCaption, this, "businessgoal-memo", "add-to-letter-business", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0))
								{
									Result.AddComment(HeaderCaption, this, "businessgoal-memo", "add-to-modified-business", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified) != 0);
								}
							}
							HeaderCaption = Frame.Label20.Caption;
							if (!Result.AddComment(HeaderCaption, this, "managementgoal-memo", "add-to-pm-management", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0))
							{
								if (!Result.AddComment(HeaderCaption, this, "managementgoal-memo", "add-to-letter-management", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0))
								{
									Result.AddComment(HeaderCaption, this, "managementgoal-memo", "add-to-modified-management", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified) != 0);
								}
							}
						}
						else if ((Id ?? "") == TOwnerManagementDescriptionModel.kx.brz.HardCodedFormId())
						{
							// Owner and management description reports the special-interest and
							// general-condition memos, each with its own header and its own
							// fallback chain.
							HeaderCaption = Frame.Label29.Caption;
							if (!Result.AddComment(HeaderCaption, this, "specialinterest-memo", "add-to-pm-special-interest", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0))
							{
								if (!Result.AddComment(HeaderCaption, this, "specialinterest-memo", "add-to-letter-special-interest", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0))
								{
									Result.AddComment(HeaderCaption, this, "specialinterest-memo", "add-to-modified-special-interest", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified) != 0);
								}
							}
							HeaderCaption = Frame.Label30.Caption;
							if (!Result.AddComment(HeaderCaption, this, "generalcondition-memo", "add-to-pm-general-condition", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0))
							{
								if (!Result.AddComment(HeaderCaption, this, "generalcondition-memo", "add-to-letter-general-condition", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0))
								{
									Result.AddComment(HeaderCaption, this, "generalcondition-memo", "add-to-modified-general-condition", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified) != 0);
								}
							}
						}
						else if ((Id ?? "") == TInformationSystemCompanyDescriptionModel.iv.bpx.HardCodedFormId())
						{
							// Information-system description reports summary-memo with the
							// conclusion tags under the Label3 header.
							HeaderCaption = Frame.Label3.Caption;
							if (!Result.AddComment(HeaderCaption, this, "summary-memo", "add-to-pm-conclusion", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0))
							{
								if (!Result.AddComment(HeaderCaption, this, "summary-memo", "add-to-letter-conclusion", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0))
								{
									Result.AddComment(HeaderCaption, this, "summary-memo", "add-to-modified-conclusion", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified) != 0);
								}
							}
						}
						else if ((Id ?? "") == TCustomerKnowledgeDescriptionModel.ja.bqc.HardCodedFormId())
						{
							// Customer knowledge description reports the countermeasure and note
							// memos, each with its own tag set.
							HeaderCaption = Frame.Label33.Caption;
							if (!Result.AddComment(HeaderCaption, this, "countermeasure-memo", "add-to-pm-countermeasure", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0))
							{
								if (!Result.AddComment(HeaderCaption, this, "countermeasure-memo", "add-to-letter-countermeasure", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0))
								{
									Result.AddComment(HeaderCaption, this, "countermeasure-memo", "add-to-modified-countermeasure", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified) != 0);
								}
							}
							HeaderCaption = Frame.Label34.Caption;
							if (!Result.AddComment(HeaderCaption, this, "note-memo", "add-to-pm-note", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0))
							{
								if (!Result.AddComment(HeaderCaption, this, "note-memo", "add-to-letter-note", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0))
								{
									Result.AddComment(HeaderCaption, this, "note-memo", "add-to-modified-note", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified) != 0);
								}
							}
						}
						else if ((Id ?? "") == TItEnvironmentCompanyDescriptionModel.ks.bru.HardCodedFormId())
						{
							// IT environment description first adds both checklists, when they
							// exist, through the generic checklist report. The summary memo
							// follows, so checklist content comes before the conclusion text in
							// Result.
							aModel = FindModel("evaluation-checklist", false);
							if (aModel != null)
							{
								// Passes no frame, the found checklist model, the same settings
								// and the shared Result, so the checklist adds its entries to the
								// same report object.
								GenericCheckListFrameUnit.TGenericCheckListFrame.GenerateReport(GenericCheckListFrameUnit.TGenericCheckListFrame.kj.brl, null, aModel, Settings, Result);
							}
							aModel = FindModel("observation-checklist", false);
							if (aModel != null)
							{
								GenericCheckListFrameUnit.TGenericCheckListFrame.GenerateReport(GenericCheckListFrameUnit.TGenericCheckListFrame.kj.brl, null, aModel, Settings, Result);
							}
							// The IT environment summary uses Label21 as its header, not Label3 as
							// in the information-system branch, and the same conclusion tags.
							HeaderCaption = Frame.Label21.Caption;
							if (!Result.AddComment(HeaderCaption, this, "summary-memo", "add-to-pm-conclusion", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0))
							{
								if (!Result.AddComment(HeaderCaption, this, "summary-memo", "add-to-letter-conclusion", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0))
								{
									Result.AddComment(HeaderCaption, this, "summary-memo", "add-to-modified-conclusion", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified) != 0);
								}
							}
						}
						else if ((Id ?? "") == TInregularityAndErrorsCompanyDescriptionModel.kr.brt.HardCodedFormId())
						{
							// Irregularities and errors description reports conclusion-memo under
							// the ConclusionLabel header.
							HeaderCaption = Frame.ConclusionLabel.Caption;
							if (!Result.AddComment(HeaderCaption, this, "conclusion-memo", "add-to-pm-conclusion", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0))
							{
								if (!Result.AddComment(HeaderCaption, this, "conclusion-memo", "add-to-letter-conclusion", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0))
								{
									Result.AddComment(HeaderCaption, this, "conclusion-memo", "add-to-modified-conclusion", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified) != 0);
								}
							}
						}
					}
				}
			}
			//Riskassessment sum
			if (Settings.SumOfRisksReport)
			{
				// Runs after the form-specific sections, so summed risks come after them in
				// Result.
				RiskFrameUnit.TRisk_Frame.GetAllRisksToReport(this, Result);
			}
			return Result;
		}
		/// <summary>
		/// Returns false for the irregularities, customer knowledge and IT environment form ids and
		/// true for any other id. A null id is compared as "", so it returns true.
		/// </summary>
		public static bool UseRiskPanel(TMvCompanyDescriptionModel.ie Self,string aID)
		{
			// The '?true:false' only turns the negated comparison into the same bool.
			return !((aID ?? "") == TInregularityAndErrorsCompanyDescriptionModel.kr.brt.HardCodedFormId() || (aID ?? "") == TCustomerKnowledgeDescriptionModel.ja.bqc.HardCodedFormId() || (aID ?? "") == TItEnvironmentCompanyDescriptionModel.ks.bru.HardCodedFormId())?true:false;
		}
		/// <summary>
		/// Gathers the company description models that belong to the navigation group holding the
		/// plain company description form. If the group item is itself an active form, its model
		/// goes first, followed by each child form's model in child order. Children that are not
		/// form items, or whose model is not a company description model, are skipped. If no group
		/// is found, the list comes back empty.
		/// </summary>
		public static PostConnectionUnit.ISortedFormMdGroupList GetGroupSortedFormList(TMvCompanyDescriptionModel.ie Self,BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			PostConnectionUnit.TSortedFormMdGroupList Result = new PostConnectionUnit.TSortedFormMdGroupList();
			// Passes the fixed ie.bpj value, not the incoming Self, to the group lookup.
			MvNavigationTreeUnit.TItemMd DescriptionGroupMenu = FindGroupMenu(TMvCompanyDescriptionModel.ie.bpj, AppStorageUnit);
			MvModelUnit.TMd aModel = null;
			MvNavigationTreeUnit.TMvFormItemMd Item = null;
			if (DescriptionGroupMenu != null)
			{
				// A group node can carry its own form, so its model is added before its children.
				if (DescriptionGroupMenu.ItemType == MvNavigationTreeUnit.TItemType.itActiveForms)
				{
					// Resolves the form's model address through the storage's model manager, so
					// the storage must be an audit storage.
					aModel = (AppStorageUnit as AuditStorageUnit.TAuditStorageUnit).ModelManager.GetModelWithAddress((DescriptionGroupMenu as MvNavigationTreeUnit.TMvFormItemMd).GetMvAddress());
					if (aModel != null && aModel is TMvCompanyDescriptionModel)
					{
						Result.Add(aModel as TMvCompanyDescriptionModel);
					}
				}
				// With no children the loop is skipped, and the result holds at most the group's
				// own model.
				if (DescriptionGroupMenu.ModelCount() > 0)
				{
					int LastIndex = DescriptionGroupMenu.ModelCount() - 1;
					// Walks every child index from 0 to ModelCount()-1, so children are added in
					// tree order.
					for (int Count = 0; Count <= LastIndex; Count++)
					{
						// Non-form children such as nested group nodes are passed over; this
						// method does not descend into them.
						if (DescriptionGroupMenu.GetModel(Count) is MvNavigationTreeUnit.TMvFormItemMd)
						{
							Item = DescriptionGroupMenu.GetModel(Count) as MvNavigationTreeUnit.TMvFormItemMd;
							aModel = (AppStorageUnit as AuditStorageUnit.TAuditStorageUnit).ModelManager.GetModelWithAddress(Item.GetMvAddress());
							if (aModel != null && aModel is TMvCompanyDescriptionModel)
							{
								Result.Add(aModel as TMvCompanyDescriptionModel);
							}
						}
					}
				}
			}
			// Returned through the list interface, so callers see only what the interface exposes.
			return Result;
		}
		/// <summary>
		/// Builds the address as aYear followed by the group string of ie.bpj, "/" and FormId,
		/// lower-cases the whole string, and casts the model found there. With aYear "Y", group
		/// string "G" and FormId "Form", the lookup address is "yg/form". The direct cast throws if
		/// the model found is of another type.
		/// </summary>
		public static TMvCompanyDescriptionModel GetCompanyDescriptionModel(TMvCompanyDescriptionModel.ie Self,BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit,[System.Runtime.InteropServices.In] string aYear,[System.Runtime.InteropServices.In] string FormId)
		{
			return (TMvCompanyDescriptionModel)(MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, BorlandSysUtils.AnsiLowerCase(aYear + TMvCompanyDescriptionModel.ie.bpj.GroupString() + "/" + FormId)));
		}
		/// <summary>
		/// Takes the storage, year string and form id from the navigation item and passes them to
		/// the address-based overload.
		/// </summary>
		public static TMvCompanyDescriptionModel GetCompanyDescriptionModel(TMvCompanyDescriptionModel.ie Self,MvNavigationTreeUnit.TMvFormItemMd ItemMd)
		{
			return GetCompanyDescriptionModel(Self, MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd), ItemMd.GetYearStr(), ItemMd.FormId);
		}
		/// <summary>
		/// Returns the summary memo text of the named company description sub-form in the first
		/// year. It returns "" when that sub-form is not found.
		/// </summary>
		public static string GetSummaryText(TMvCompanyDescriptionModel.ie Self,BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string HardKodedAddr)
		{
			MvModelUnit.TMd aModel = null;
			string Result = "";
			// The whole address is lower-cased, so "MaterialityNumber" and "materialitynumber"
			// give the same lookup.
			aModel = MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, BorlandSysUtils.AnsiLowerCase("/root/years[1]/company-description/" + HardKodedAddr));
			if (aModel != null)
			{
				// Reads the stored value as is, without trimming.
				Result = (aModel.GetModelWithAddress("summary-memo") as MvModelUnit.TStrMd).Value;
			}
			return Result;
		}
		/// <summary>
		/// Wraps the conclusion memo of the named sub-form together with the given caption. It
		/// returns null, not an empty box, when the sub-form is not found, so callers must check
		/// for null.
		/// </summary>
		public static ReTypes.TCaptionValueBox GetConclusionText(TMvCompanyDescriptionModel.ie Self,BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit,string aHardKodedAddr,string aHeadLineCaption)
		{
			MvModelUnit.TMd aModel = null;
			ReTypes.TCaptionValueBox Result = null;
			aModel = MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, BorlandSysUtils.AnsiLowerCase("/root/years[1]/company-description/" + aHardKodedAddr));
			if (aModel != null)
			{
				// The memo value goes in untouched; only the caption comes from the caller.
				string aValue = (aModel.GetModelWithAddress("conclusion-memo") as MvModelUnit.TStrMd).Value;
				ReTypes.TCaptionValueBox Container = new ReTypes.TCaptionValueBox();
				Container.StrValue = aValue;
				Container.Caption = aHeadLineCaption;
				Result = Container;
			}
			return Result;
		}
		/// <summary>
		/// Like GetSummaryText, but reads the "control" field and returns "" when the sub-form is
		/// missing.
		/// </summary>
		public static string GetControlText(TMvCompanyDescriptionModel.ie Self,BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string HardKodedAddr)
		{
			MvModelUnit.TMd aModel = null;
			string Result = "";
			aModel = MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, BorlandSysUtils.AnsiLowerCase("/root/years[1]/company-description/" + HardKodedAddr));
			if (aModel != null)
			{
				Result = (aModel.GetModelWithAddress("control") as MvModelUnit.TStrMd).Value;
			}
			return Result;
		}
		/// <summary>
		/// Reads the total-result-error figure from the materiality form as a rounded integer in a
		/// box with a fixed caption. It returns null when the materiality form is not found.
		/// </summary>
		public static ReTypes.TCaptionValueBox GetTotResErrMaterialNum(TMvCompanyDescriptionModel.ie Self,BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			MvModelUnit.TMd aModel = null;
			ReTypes.TCaptionValueBox Result = null;
			// The fixed "MaterialityNumber" segment is lower-cased along with the rest of the
			// address.
			aModel = MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, BorlandSysUtils.AnsiLowerCase("/root/years[1]/company-description/MaterialityNumber"));
			if (aModel != null)
			{
				// Math.Round with no mode rounds halves to the even neighbour: 2.5 gives 2 and 3.5
				// gives 4, while 1234.6 gives 1235. The result is then cast to int.
				int aValue = (int)(System.Math.Round((aModel.GetModelWithAddress("total-result-error-in-qualified-opinion") as MvModelUnit.TFloatMd).Value));
				ReTypes.TCaptionValueBox Container = new ReTypes.TCaptionValueBox();
				Container.IntValue = aValue;
				Container.Caption = "Övergripande väsentlighet";
				Result = Container;
			}
			return Result;
		}
		/// <summary>
		/// Same as GetTotResErrMaterialNum for overall work materiality, with its own caption. It
		/// returns null both when the materiality form is missing and when this field is missing
		/// from it.
		/// </summary>
		public static ReTypes.TCaptionValueBox GetOverallWorkMateriality(TMvCompanyDescriptionModel.ie Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			MvModelUnit.TMd aModel = null;
			ReTypes.TCaptionValueBox Result = null;
			aModel = MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, BorlandSysUtils.AnsiLowerCase("/root/years[1]/company-description/MaterialityNumber"));
			// Checks for the field itself as well as the form, so a form without this field gives
			// null instead of a value.
			if ((aModel != null && (aModel.GetModelWithAddress("overall-work-materiality") != null)))
			{
				int aValue = (int)(System.Math.Round((aModel.GetModelWithAddress("overall-work-materiality") as MvModelUnit.TFloatMd).Value));
				ReTypes.TCaptionValueBox Container = new ReTypes.TCaptionValueBox();
				Container.IntValue = aValue;
				Container.Caption = "Övergripande arbetsväsentlighet";
				Result = Container;
			}
			return Result;
		}
		/// <summary>
		/// Reads the balance-sheet item limit from the materiality form, rounded to an integer,
		/// with a fixed caption. It returns null when the form is not found.
		/// </summary>
		public static ReTypes.TCaptionValueBox GetLimitBalMaterialNum(TMvCompanyDescriptionModel.ie Self,BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			MvModelUnit.TMd aModel = null;
			ReTypes.TCaptionValueBox Result = null;
			aModel = MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, BorlandSysUtils.AnsiLowerCase("/root/years[1]/company-description/MaterialityNumber"));
			if (aModel != null)
			{
				// The same half-to-even rounding as the other float fields: 999.5 gives 1000 and
				// 998.5 gives 998.
				int aValue = (int)(System.Math.Round((aModel.GetModelWithAddress("limit-balance-sheet-item") as MvModelUnit.TFloatMd).Value));
				ReTypes.TCaptionValueBox Container = new ReTypes.TCaptionValueBox();
				Container.IntValue = aValue;
				Container.Caption = "Gräns för väsentlig post";
				Result = Container;
			}
			return Result;
		}
		/// <summary>
		/// Reads the classification error from the materiality form. The field is an integer model,
		/// so no rounding happens. It returns null when the form is not found.
		/// </summary>
		public static ReTypes.TCaptionValueBox GetClassErrMaterialNum(TMvCompanyDescriptionModel.ie Self,BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			MvModelUnit.TMd aModel = null;
			ReTypes.TCaptionValueBox Result = null;
			aModel = MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, BorlandSysUtils.AnsiLowerCase("/root/years[1]/company-description/MaterialityNumber"));
			if (aModel != null)
			{
				// The field is read as an int model directly, unlike the float fields above that
				// are rounded.
				int aValue = (aModel.GetModelWithAddress("classification-error") as MvModelUnit.TIntMd).Value;
				ReTypes.TCaptionValueBox Container = new ReTypes.TCaptionValueBox();
				Container.IntValue = aValue;
				Container.Caption = "Klassificeringsfel";
				Result = Container;
			}
			return Result;
		}
		/// <summary>
		/// Reads the single-post distribution amount as an integer with a fixed caption. It returns
		/// null when the materiality form is not found.
		/// </summary>
		public static ReTypes.TCaptionValueBox GetDistrbAmountMaterialNum(TMvCompanyDescriptionModel.ie Self,BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			MvModelUnit.TMd aModel = null;
			ReTypes.TCaptionValueBox Result = null;
			aModel = MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, BorlandSysUtils.AnsiLowerCase("/root/years[1]/company-description/MaterialityNumber"));
			if (aModel != null)
			{
				int aValue = (aModel.GetModelWithAddress("distribution-amount-single-post") as MvModelUnit.TIntMd).Value;
				ReTypes.TCaptionValueBox Container = new ReTypes.TCaptionValueBox();
				Container.IntValue = aValue;
				Container.Caption = "Gräns för fel som ska noteras";
				Result = Container;
			}
			return Result;
		}
		/// <summary>
		/// Finds the navigation node that groups the company description forms: the owner of the
		/// form item whose model class is that of the plain company description model. It returns
		/// null when that form is not in the tree or its owner is not an item node.
		/// </summary>
		public static MvNavigationTreeUnit.TItemMd FindGroupMenu(TMvCompanyDescriptionModel.ie Self,BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			MvNavigationTreeUnit.TMvFormItemMd CompanyDescriptionMd = null;
			MvNavigationTreeUnit.TItemMd Result = null;
			// Searches the tree given by GetTreeModel(true), matching on the class name produced
			// for TPlainCompanyDescriptionModel.io.bpr.
			CompanyDescriptionMd = MvNavigationTreeUnit.TMvFormItemMd.FindMvForm_FromModelClass((AppStorageUnit as AuditStorageUnit.TAuditStorageUnit).GetTreeModel(true), (MvModelUnit.TMd.ClassName(TPlainCompanyDescriptionModel.io.bpr)));
			if (CompanyDescriptionMd != null)
			{
				// An owner that is null, or that is not an item node, leaves Result null.
				if (((CompanyDescriptionMd.Owner != null) && CompanyDescriptionMd.Owner is MvNavigationTreeUnit.TItemMd))
				{
					Result = CompanyDescriptionMd.Owner as MvNavigationTreeUnit.TItemMd;
				}
			}
			return Result;
		}
		/// <summary>
		/// Applies the same signer, position and date to every direct child of the year's
		/// company-description node that already has an approved-by block. Children without one are
		/// left alone, and nothing happens when the node is not found.
		/// </summary>
		public static void SetSignAndDate(TMvCompanyDescriptionModel.ie Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string aYear, string aSign, string aPosition, Borland.Delphi.TDateTime aDate)
		{
			// aYear is joined to "company-description" with no separator, so any separator must
			// already end aYear. The joined address is lower-cased.
			MvModelUnit.TMd aModel = MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, BorlandSysUtils.AnsiLowerCase(aYear + "company-description"));
			if (aModel != null)
			{
				// Only direct children are visited; forms nested deeper do not get the signature.
				int LastIndex = aModel.ModelCount() - 1;
				for (int i = 0; i <= LastIndex; i++)
				{
					// Approval is only updated where it already exists; this loop never creates an
					// approved-by block.
					if (SignatureFrameUnit.TSignatureFrame.ExistsApprovedBy(aModel.GetModel(i)))
					{
						SignatureFrameUnit.TSignatureFrame.UpdateApprovedBy(aModel.GetModel(i), aSign, aPosition, aDate);
					}
				}
			}
		}
		/// <summary>
		/// Removes legacy fields from the first year's materiality form and then marks one fixed
		/// navigation item for small documentation. Each removal is guarded by a lookup, so running
		/// it again on already converted data deletes nothing more.
		/// </summary>
		public static void ConvertYear(TMvCompanyDescriptionModel.ie Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			AuditStorageUnit.TAuditStorageUnit AStore = AppStorageUnit as AuditStorageUnit.TAuditStorageUnit;
			MvModelUnit.TMd aModel = null;
			MvNavigationTreeUnit.TItemMd Item = null;
			string MaterialityAddr = "/root/years[1]/company-description/MaterialityNumber/";
			// key-amount-float-edit1 marks the old layout. Its presence triggers deletion of the
			// whole block of comparative, key amount, percent, amount, checkbox and transfer
			// fields.
			aModel = AStore.ModelManager.GetModelWithAddress(MaterialityAddr + "key-amount-float-edit1");
			if (aModel != null)
			{
				// All of the block's fields are deleted by address without checking each one. Only
				// the marker field is checked first.
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "comparative-edit1");
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "comparative-edit2");
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "comparative-edit3");
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "comparative-edit4");
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "comparative-edit5");
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "key-amount-float-edit1");
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "key-amount-float-edit2");
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "key-amount-float-edit3");
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "key-amount-float-edit4");
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "key-amount-float-edit5");
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "min-percent-float-edit1");
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "min-percent-float-edit2");
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "min-percent-float-edit3");
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "min-percent-float-edit4");
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "min-percent-float-edit5");
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "max-percent-float-edit1");
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "max-percent-float-edit2");
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "max-percent-float-edit3");
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "max-percent-float-edit4");
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "max-percent-float-edit5");
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "min-key-amount-float-edit1");
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "min-key-amount-float-edit2");
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "min-key-amount-float-edit3");
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "min-key-amount-float-edit4");
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "min-key-amount-float-edit5");
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "max-key-amount-float-edit1");
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "max-key-amount-float-edit2");
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "max-key-amount-float-edit3");
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "max-key-amount-float-edit4");
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "max-key-amount-float-edit5");
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "amount-float-edit1");
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "amount-float-edit2");
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "amount-float-edit3");
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "amount-float-edit4");
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "amount-float-edit5");
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "amount-checkbox1");
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "amount-checkbox2");
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "amount-checkbox3");
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "amount-checkbox4");
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "amount-checkbox5");
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "rbv-checkbox1");
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "transfer-amount-float-edit");
			}
			// These three fields are checked and deleted one at a time, apart from the block
			// above, so each goes even when the block was already removed.
			aModel = AStore.ModelManager.GetModelWithAddress(MaterialityAddr + "apta");
			if (aModel != null)
			{
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "apta");
			}
			aModel = AStore.ModelManager.GetModelWithAddress(MaterialityAddr + "isa-key-on-plan");
			if (aModel != null)
			{
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "isa-key-on-plan");
			}
			aModel = AStore.ModelManager.GetModelWithAddress(MaterialityAddr + "apta-isa");
			if (aModel != null)
			{
				MvUtilsUnit.TMvUtil.DeleteModel(AppStorageUnit, MaterialityAddr + "apta-isa");
			}
			// Looks up the navigation item by its fixed GUID in the tree returned by
			// GetTreeModel(true). Nothing changes if no such item exists.
			Item = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{E7D3D0EE-29C1-4F19-BF0B-0D88F78507D2}", AStore.GetTreeModel(true));
			if (Item != null)
			{
				// Sets the flag on the navigation item, not on the materiality model.
				Item.SmallDocumentation = true;
			}
		}
		/// <summary>
		/// Creates the model for a navigation form item and leaves all setup to the base form
		/// model.
		/// </summary>
		public TMvCompanyDescriptionModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd) : base(ItemMd)
		{
		}
		/// <summary>
		/// Creates the model from a stored XML node and the file's version string, passing both and
		/// the optional last argument to the base constructor unchanged.
		/// </summary>
		public TMvCompanyDescriptionModel(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue((MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa)0)] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a) : base(ModelElement, FileVersion, a)
		{
		}
	}
}
