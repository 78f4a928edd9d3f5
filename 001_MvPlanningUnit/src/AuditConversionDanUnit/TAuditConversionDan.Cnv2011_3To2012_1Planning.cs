/*
 * Rebuilds the planning part of a stored audit navigation tree into a new layout, all within the
 * one method of this partial TAuditConversionDan class. It first saves one text value from an
 * existing planning model into a static field. It then builds a fresh form item, fills it with
 * streamed duplicates of an existing item's children, removes the old item and places the new one
 * under another parent. Next it inserts extra form items at fixed positions, runs
 * CnvTreeItemAndFormModel over a long list of planning, company description and routine
 * description models, and removes further forms through RemoveForm. It ends by setting new
 * captions on children chosen by index. Every step finds items by GUID in the same storage, so
 * each step sees the tree as earlier steps left it, and the order of the calls matters.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.Units;

namespace AuditConversionDanUnit
{
	public partial class TAuditConversionDan : AuditConversionUnit.TAuditConversion
	{
		
		/// <summary>
		/// Takes no arguments and returns nothing; it works only on the tree reached through
		/// AppStorageUnit and on the static FromOldEngagementLetter field. Apart from the first
		/// lookup, no result of FindItemMdFromGuid or GetModel is checked for null. Each item it
		/// names must therefore exist, or a NullReferenceException stops the run partway, with the
		/// earlier changes already made.
		/// </summary>
		internal void Cnv2011_3_TO_2012_1PlanningDataTree()
		{
		    // Scratch variables reused across steps. hlpItemMd1 first holds the newly built head
		    // item and later serves for plain lookups.
		    MvModelUnit.TMd mdTemp;
		    MvNavigationTreeUnit.TItemMd itemMdTemp, hlpItemMd1;
		    
		    // The cast throws InvalidCastException if AppStorageUnit is some other type. The
		    // result is the storage that every lookup below searches.
		    AuditStorageUnit.TAuditStorageUnit auditStorage = (AuditStorageUnit.TAuditStorageUnit)(this.AppStorageUnit);
		    
		    // The second GUID here is the item whose children are copied further down, so this
		    // removal happens before that copy.
		    RemoveForm("{84789DB1-E35A-4131-9031-1FD05194A2DC}", "{1F8D4DB2-DFA4-46AD-8FBA-E9A1FE939496}");
		    
		    // The text is read before the tree is changed further. Any of three checks skips the
		    // copy quietly: no item with this GUID, no planning model at that address, or no model
		    // at observations-previous-audits-text.
		    MvNavigationTreeUnit.TItemMd oldItemMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{41E3E90E-E9A5-4A26-9D5F-E0CC6F41EA4F}", auditStorage);
		    if (oldItemMd != null)
		    {
		        MvPlanningUnit.TMvPlanningModel planningModel = MvPlanningUnit.TMvPlanningModel.GetPlanningModel(MvPlanningUnit.TMvPlanningModel.me.btg, auditStorage, "/root/years[1]/", "starting-documents/EngagementLetterDoc");
		        if (planningModel != null)
		        {
		            // The cast to TStrMd lets a null through, but it throws if the model at that
		            // address is of another type.
		            MvModelUnit.TStrMd strTemp = (MvModelUnit.TStrMd)planningModel.GetModelWithAddress( "observations-previous-audits-text");
		            if (strTemp != null)
		                AuditBasicUnit.Units.AuditBasicUnit.FromOldEngagementLetter = strTemp.Value;
		        }
		    }

		    // itemMdTemp is the existing item whose children are carried over. It is not checked
		    // for null, so a missing item ends in a NullReferenceException at the loop.
		    itemMdTemp = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{1F8D4DB2-DFA4-46AD-8FBA-E9A1FE939496}", auditStorage);
		    // The replacement item is built with the same GUID as the item just found.
		    // SetSmallDocumentation receives it, and its result is what gets filled and inserted.
		    hlpItemMd1 = CountrySpecificBaseUnit.TBaseCountrySpecific.SetSmallDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms,
		        new MvNavigationTreeUnit.TMvFormItemMd(
		            MvModelUnit.TMd.ClassName(MvStartPlanningHeadUnit.TMvStartPlanningHeadModel.qp.bxn),
		            "head", "Indledende handlinger", 1500, "{1F8D4DB2-DFA4-46AD-8FBA-E9A1FE939496}", true, false,
		            MvNavigationTreeUnit.TItemType.itForm, true, MvNavigationTreeUnit.TVisible.tvDocument), true);
		    // Each child is copied with DuplicateByStreaming, using the storage's model manager
		    // and an empty third argument, and the copy is added to the new item.
		    for (int I = 0; I < itemMdTemp.ModelCount(); I++)
		    {
		        // The cast requires every child to be a TItemMd. Any other model type throws
		        // InvalidCastException and stops the whole conversion.
		        mdTemp = (MvNavigationTreeUnit.TItemMd)itemMdTemp.GetModel(I);
		        hlpItemMd1.AddModel(MvModelUnit.TModelManager.DuplicateByStreaming(
		            Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(auditStorage.ModelManager) as MvModelUnit.TModelManager.__n00ca5fbdb601a7949bc39aac, 
		            mdTemp, ""), true);
		    }
		    // Runs after the copy loop and before the insert below. Its first GUID is the one the
		    // new item was given, so by the time of the insert the new item is meant to be the
		    // holder of that GUID.
		    RemoveForm("{1F8D4DB2-DFA4-46AD-8FBA-E9A1FE939496}", "{1FF71796-09D1-451B-BD3C-BAB93D282621}");
		    
		    itemMdTemp = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{1FF71796-09D1-451B-BD3C-BAB93D282621}", auditStorage);
		    // The new item goes in as the first child of this parent.
		    itemMdTemp.InsertModel(0, hlpItemMd1, true);

		    // From here, the lookups of this GUID are expected to reach the new item, which now
		    // takes more children at fixed positions.
		    itemMdTemp = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{1F8D4DB2-DFA4-46AD-8FBA-E9A1FE939496}", auditStorage);
		    itemMdTemp.InsertModel(0, CountrySpecificBaseUnit.TBaseCountrySpecific.SetSmallDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms,
		        new MvNavigationTreeUnit.TMvFormItemMd(
		            MvModelUnit.TMd.ClassName(MvSummaryJudgeMentListUnit.TMvSummaryJudgementListModel.ry.byw),
		            "summary-judgement", "Uafhængighedsvurdering", 990, "{A4C6D2E6-E26F-443B-A22B-F9BB801AF840}", true, false,
		            MvNavigationTreeUnit.TItemType.itForm, true, MvNavigationTreeUnit.TVisible.tvDocument), true), true);
		    
		    itemMdTemp = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{1F8D4DB2-DFA4-46AD-8FBA-E9A1FE939496}", auditStorage);
		    
		    // Worked positions: the copied children start at index 0. The insert at 0 shifts them
		    // to start at 1, and this insert at 1 puts data-evaluation right after
		    // summary-judgement, so the first copied child now sits at index 2.
		    itemMdTemp.InsertModel(1, CountrySpecificBaseUnit.TBaseCountrySpecific.SetSmallDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms,
		        new MvNavigationTreeUnit.TMvFormItemMd(
		            MvModelUnit.TMd.ClassName(GenericCheckListDocumentUnit.TGenericCheckListModel.kk.brm),
		            "data-evaluation", "Opgavevurdering", 984, "{B676FE9A-B6BA-405B-AE30-208532140E1E}", true, false,
		            MvNavigationTreeUnit.TItemType.itForm, true, MvNavigationTreeUnit.TVisible.tvDocument), true), true);

		    // CnvTreeItemAndFormModel takes the model type, a form id, a document class name and
		    // the type of the parent model. The form id comes from HardCodedFormId or, further
		    // down, a literal address. Here the call runs between the inserts at 1 and 3.
		    CnvTreeItemAndFormModel( MvPlanningUnit.TMvRelationLetterModel.rb.bxz,
		        MvPlanningUnit.TMvRelationLetterModel.rb.bxz.HardCodedFormId(), "TMvRelationLetterDoc",
		        MvPlanningUnit.TMvPlanningModel.me.btg);
		    
		    // The item is looked up again by GUID after CnvTreeItemAndFormModel instead of reusing
		    // hlpItemMd1.
		    itemMdTemp = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid( 
		        "{1F8D4DB2-DFA4-46AD-8FBA-E9A1FE939496}", auditStorage);
		    
		    // Index 3 lands after the first copied child. With summary-judgement at 0,
		    // data-evaluation at 1 and that child at 2, this item takes 3 and the second copied
		    // child moves to 4, provided CnvTreeItemAndFormModel has not changed this item's
		    // children.
		    itemMdTemp.InsertModel(3, 
		        CountrySpecificBaseUnit.TBaseCountrySpecific.SetSmallDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms,
		            new MvNavigationTreeUnit.TMvFormItemMd(
		                MvModelUnit.TMd.ClassName(MvPlanningUnit.TMvEventsAndObservationsPlanningModel.mj.btl),
		                "EventsAndObservations", "Forhold fra tidligere års revision", 1169, "{331D0140-0110-432F-9140-B44B06D00EAC}",
		                true, false, MvNavigationTreeUnit.TItemType.itForm, true, MvNavigationTreeUnit.TVisible.tvDocument), true), true);
		    
		    itemMdTemp = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{1F8D4DB2-DFA4-46AD-8FBA-E9A1FE939496}", auditStorage);
		    
		    // Index 4 places Instructions directly after EventsAndObservations and pushes the
		    // second copied child on to 5.
		    itemMdTemp.InsertModel(4, 
		        CountrySpecificBaseUnit.TBaseCountrySpecific.SetSmallDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms,
		            new MvNavigationTreeUnit.TMvFormItemMd(
		                MvModelUnit.TMd.ClassName(MvPlanningUnit.TMvInstructionsPlanningModel.rf.byd),
		                "Instructions", "Instruktioner til/fra andre revisorer", 1318, "{40BD757D-4BAF-418D-AC65-8F3FBCFE8D67}",
		                true, false, MvNavigationTreeUnit.TItemType.itForm, true, MvNavigationTreeUnit.TVisible.tvDocument), true), true);
		    
		    // These calls for the EventsAndObservations and Instructions models come after the
		    // tree items for them were inserted above.
		    CnvTreeItemAndFormModel( MvPlanningUnit.TMvEventsAndObservationsPlanningModel.mj.btl, 
		        MvPlanningUnit.TMvEventsAndObservationsPlanningModel.mj.btl.HardCodedFormId(), 
		        "TMvEventsAndObservationsPlanningDoc", 
		        MvPlanningUnit.TMvPlanningModel.me.btg);
		    
		    CnvTreeItemAndFormModel( MvPlanningUnit.TMvInstructionsPlanningModel.rf.byd, MvPlanningUnit.TMvInstructionsPlanningModel.rf.byd.HardCodedFormId(),
		        "TMvInstructionsPlanningDoc", MvPlanningUnit.TMvPlanningModel.me.btg);
		    
		    CnvTreeItemAndFormModel( MvPlanningUnit.TMvPreparationMeetingModel.oy.bvw,
		        MvPlanningUnit.TMvPreparationMeetingModel.oy.bvw.HardCodedFormId(), "TMvPreparationMeetingDoc",
		        MvPlanningUnit.TMvPlanningModel.me.btg);
		    
		    CnvTreeItemAndFormModel( MvPlanningUnit.TMvEventsAndObservationsPlanning2Model.ml.btn,
		        MvPlanningUnit.TMvEventsAndObservationsPlanning2Model.ml.btn.HardCodedFormId(),
		        "TMvEventsAndObservationsPlanning2Doc", MvPlanningUnit.TMvPlanningModel.me.btg);
		    
		    // From here the parent model argument switches from the planning model to the company
		    // description model.
		    CnvTreeItemAndFormModel( MvCompanyDescriptionUnit.TSummaryCompanyDescriptionModel.kt.brv,
		        MvCompanyDescriptionUnit.TSummaryCompanyDescriptionModel.kt.brv.HardCodedFormId(), "TSummaryCompanyDescriptionDoc",
		        MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj);
		    
		    // The second GUID is the one looked up at the start to read the engagement letter
		    // text.
		    RemoveForm("{8AA3947B-D782-47B2-8579-21BEDE543CB4}", "{41E3E90E-E9A5-4A26-9D5F-E0CC6F41EA4F}");
		    
		    // Here the form id is a literal address instead of a HardCodedFormId call.
		    CnvTreeItemAndFormModel( MvCompanyDescriptionUnit.TBusinessDescriptionModel.kw.bry, "business", "TBusinessDescriptionDoc",
		        MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj);
		    
		    CnvTreeItemAndFormModel( MvCompanyDescriptionUnit.TOwnerManagementDescriptionModel.kx.brz, "owner-and-management",
		        "TOwnerManagementDescriptionDoc", MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj);
		    
		    CnvTreeItemAndFormModel( MvCompanyDescriptionUnit.TMvKeyRatioModel.ky.bsa, MvCompanyDescriptionUnit.TMvKeyRatioModel.ky.bsa.HardCodedFormId(),
		        "TMvKeyRatioDoc", MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj);
		    
		    // TPlainCompanyDescriptionModel is converted once per address, from
		    // historical-development down to other, and only the address differs between these
		    // calls.
		    CnvTreeItemAndFormModel( MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.io.bpr, "historical-development",
		        "TPlainCompanyDescriptionDoc", MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj);

		    CnvTreeItemAndFormModel( MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.io.bpr, "financial-situation",
		        "TPlainCompanyDescriptionDoc", MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj);

		    CnvTreeItemAndFormModel(MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.io.bpr, "long-term-planning",
		        "TPlainCompanyDescriptionDoc", MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj);

		    CnvTreeItemAndFormModel( MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.io.bpr, "business-situation",
		        "TPlainCompanyDescriptionDoc", MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj);

		    CnvTreeItemAndFormModel( MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.io.bpr, "organization",
		        "TPlainCompanyDescriptionDoc", MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj);

		    CnvTreeItemAndFormModel( MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.io.bpr, "personnel",
		        "TPlainCompanyDescriptionDoc", MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj);

		    CnvTreeItemAndFormModel(MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.io.bpr, "insurance",
		        "TPlainCompanyDescriptionDoc", MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj);

		    CnvTreeItemAndFormModel( MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.io.bpr, "customers-and-sales",
		        "TPlainCompanyDescriptionDoc", MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj);

		    CnvTreeItemAndFormModel(MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.io.bpr, "contractor-and-purchasing",
		        "TPlainCompanyDescriptionDoc", MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj);

		    CnvTreeItemAndFormModel(MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.io.bpr, "production-services",
		        "TPlainCompanyDescriptionDoc", MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj);

		    CnvTreeItemAndFormModel( MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.io.bpr, "financial-control",
		        "TPlainCompanyDescriptionDoc", MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj);
		    
		    CnvTreeItemAndFormModel(MvCompanyDescriptionUnit.TBookkeepingPrinciplesCompanyDescriptionModel.ku.brw,
		        MvCompanyDescriptionUnit.TBookkeepingPrinciplesCompanyDescriptionModel.ku.brw.HardCodedFormId(),
		        "TBookkeepingPrinciplesCompanyDescriptionDoc", MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj);
		    
		    CnvTreeItemAndFormModel( MvCompanyDescriptionUnit.TInformationSystemCompanyDescriptionModel.iv.bpx,
		        MvCompanyDescriptionUnit.TInformationSystemCompanyDescriptionModel.iv.bpx.HardCodedFormId(),
		        "TInformationSystemCompanyDescriptionDoc", MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj);

		    CnvTreeItemAndFormModel( MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.io.bpr, "other",
		        "TPlainCompanyDescriptionDoc", MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj);
		    
		    CnvTreeItemAndFormModel( MvCompanyDescriptionUnit.TMvMaterialityNumberModel.ls.bsu,
		        MvCompanyDescriptionUnit.TMvMaterialityNumberModel.ls.bsu.HardCodedFormId(),
		        "TMvMaterialityNumberDoc", MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj);
		    
		    CnvTreeItemAndFormModel( MvCompanyDescriptionUnit.TItEnvironmentCompanyDescriptionModel.ks.bru,
		        MvCompanyDescriptionUnit.TItEnvironmentCompanyDescriptionModel.ks.bru.HardCodedFormId(),
		        "TItEnvironmentCompanyDescriptionDoc", MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj);
		    
		    CnvTreeItemAndFormModel( MvCompanyDescriptionUnit.TInregularityAndErrorsCompanyDescriptionModel.kr.brt,
		        MvCompanyDescriptionUnit.TInregularityAndErrorsCompanyDescriptionModel.kr.brt.HardCodedFormId(),
		        "TInregularityAndErrorsCompanyDescriptionDoc", MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj);
		    
		    
		    // Routine description forms follow under the routine description model: one head form,
		    // then one call per category address from PURCHASE to IT-PROCESS.
		    CnvTreeItemAndFormModel(MvRoutineDescriptionUnit.TMvRoutineDescriptionHeadModel.rk.byi,
		        "head", "TMvRoutineDescriptionHeadDoc", 
		        MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh);

		    CnvTreeItemAndFormModel( MvRoutineDescriptionUnit.TMvRoutineDescription_Model.je.bqg, "PURCHASE",
		        "TMvRoutineDescriptionDoc", MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh);
		    
		    CnvTreeItemAndFormModel(MvRoutineDescriptionUnit.TMvRoutineDescription_Model.je.bqg, "SALE",
		        "TMvRoutineDescriptionDoc", MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh);
		    
		    CnvTreeItemAndFormModel(MvRoutineDescriptionUnit.TMvRoutineDescription_Model.je.bqg, "SALARY",
		        "TMvRoutineDescriptionDoc", MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh);
		    
		    CnvTreeItemAndFormModel( MvRoutineDescriptionUnit.TMvRoutineDescription_Model.je.bqg, "STOCK",
		        "TMvRoutineDescriptionDoc", MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh);
		    
		    CnvTreeItemAndFormModel( MvRoutineDescriptionUnit.TMvRoutineDescription_Model.je.bqg, "WORK-IN-PROGRESS",
		        "TMvRoutineDescriptionDoc", MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh);
		    
		    CnvTreeItemAndFormModel( MvRoutineDescriptionUnit.TMvRoutineDescription_Model.je.bqg, "PAYMENT",
		        "TMvRoutineDescriptionDoc", MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh);
		    
		    CnvTreeItemAndFormModel( MvRoutineDescriptionUnit.TMvRoutineDescription_Model.je.bqg, "OTHER",
		        "TMvRoutineDescriptionDoc", MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh);
		    
		    CnvTreeItemAndFormModel( MvRoutineDescriptionUnit.TMvRoutineDescription_Model.je.bqg, "ACCOUNTING",
		        "TMvRoutineDescriptionDoc", MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh);
		    
		    CnvTreeItemAndFormModel( MvRoutineDescriptionUnit.TMvRoutineDescription_Model.je.bqg, "IT-PROCESS",
		        "TMvRoutineDescriptionDoc", MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh);
		    
		    // Runs after all the routine description calls. Its second GUID is the parent whose
		    // children are retitled at the end.
		    RemoveForm("{CF166E5D-02C6-4577-A15F-CF9349809451}", "{B76488B0-B456-4078-8C72-AB91D6C1C3D6}");
		    
		    CnvTreeItemAndFormModel( MvPlanningUnit.TMvSummaryPlanningModel.mo.btp,
		        MvPlanningUnit.TMvSummaryPlanningModel.mo.btp.HardCodedFormId(), "TMvSummaryPlanningDoc",
		        MvPlanningUnit.TMvPlanningModel.me.btg);

		    CnvTreeItemAndFormModel( MvPlanningUnit.TMvBudgetPlanningModel.pc.bwa,
		        MvPlanningUnit.TMvBudgetPlanningModel.pc.bwa.HardCodedFormId(), "TMvBudgetPlanningDoc",
		        MvPlanningUnit.TMvPlanningModel.me.btg);
		    
		    // Four forms are removed against the same second GUID. The first GUIDs of the first
		    // and third calls equal those given to the EventsAndObservations and Instructions
		    // items inserted under the head item earlier.
		    RemoveForm("{331D0140-0110-432F-9140-B44B06D00EAC}", "{D0773E93-70D1-4AC7-80DC-FE5DE03D49A9}");
		    RemoveForm("{DEDF4724-56EA-4001-A591-A2C7480A0C1B}", "{D0773E93-70D1-4AC7-80DC-FE5DE03D49A9}");
		    RemoveForm("{40BD757D-4BAF-418D-AC65-8F3FBCFE8D67}", "{D0773E93-70D1-4AC7-80DC-FE5DE03D49A9}");
		    RemoveForm("{18A3716E-38E7-4B91-8024-D34B41293386}", "{D0773E93-70D1-4AC7-80DC-FE5DE03D49A9}");

		    CnvTreeItemAndFormModel( MvPlanningUnit.TMvEvalOfMaterialityAndRiskPlanningModel.rn.byl,
		        MvPlanningUnit.TMvEvalOfMaterialityAndRiskPlanningModel.rn.byl.HardCodedFormId(),
		        "TMvEvalOfMaterialityAndRiskPlanningDoc", MvPlanningUnit.TMvPlanningModel.me.btg);
		    
		    itemMdTemp = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{9CBDAC89-FCE4-4414-A80B-3D474355CBA6}", auditStorage);
		    // Captions are set by child position, so they land on the intended items only if this
		    // item's children are in the expected order when this runs. Positions not listed keep
		    // their caption, and each GetModel result is cast to TItemMd, which throws if a child
		    // is another type.
		    hlpItemMd1 = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{47C89EBB-FB43-4A85-A64D-19DF881451E9}", auditStorage);
		    mdTemp = (MvNavigationTreeUnit.TItemMd)hlpItemMd1.GetModel(1);
		    mdTemp.Caption = "Forståelse af virksomheden og dens omgivelser";
		    mdTemp = (MvNavigationTreeUnit.TItemMd)hlpItemMd1.GetModel(2);
		    mdTemp.Caption = "Procesbeskrivelse med \"hvad kan gå galt";
		    mdTemp = (MvNavigationTreeUnit.TItemMd)hlpItemMd1.GetModel(3);
		    mdTemp.Caption = "Revisionsstrategi/sammenfatning";
		    mdTemp = (MvNavigationTreeUnit.TItemMd)hlpItemMd1.GetModel(4);
		    mdTemp.Caption = "Anslået risiko";

		    // Children 3, 4, 10, 11 and 14 to 16 of this item keep their captions.
		    hlpItemMd1 = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{9CBDAC89-FCE4-4414-A80B-3D474355CBA6}", auditStorage);
		    itemMdTemp = (MvNavigationTreeUnit.TItemMd)hlpItemMd1.GetModel(0);
		    itemMdTemp.Caption = "Virksomhed og forretningsdrift";
		    itemMdTemp = (MvNavigationTreeUnit.TItemMd)hlpItemMd1.GetModel(1);
		    itemMdTemp.Caption = "Interessegrupper og rammevilkår";
		    itemMdTemp = (MvNavigationTreeUnit.TItemMd)hlpItemMd1.GetModel(2);
		    itemMdTemp.Caption = "Nøgletalsanalyse";
		    itemMdTemp = (MvNavigationTreeUnit.TItemMd)hlpItemMd1.GetModel(5);
		    itemMdTemp.Caption = "Langtidsplaner";
		    itemMdTemp = (MvNavigationTreeUnit.TItemMd)hlpItemMd1.GetModel(6);
		    itemMdTemp.Caption = "Markedssituation og kritiske succesfaktorer";
		    itemMdTemp = (MvNavigationTreeUnit.TItemMd)hlpItemMd1.GetModel(7);
		    itemMdTemp.Caption = "Organisation";
		    itemMdTemp = (MvNavigationTreeUnit.TItemMd)hlpItemMd1.GetModel(8);
		    itemMdTemp.Caption = "Personaleforhold";
		    itemMdTemp = (MvNavigationTreeUnit.TItemMd)hlpItemMd1.GetModel(9);
		    itemMdTemp.Caption = "Forsikringer";
		    itemMdTemp = (MvNavigationTreeUnit.TItemMd)hlpItemMd1.GetModel(12);
		    itemMdTemp.Caption = "Produkter/produktion/tjenester";
		    itemMdTemp = (MvNavigationTreeUnit.TItemMd)hlpItemMd1.GetModel(13);
		    itemMdTemp.Caption = "Regnskabsfunktion og økonomistyring";
		    itemMdTemp = (MvNavigationTreeUnit.TItemMd)hlpItemMd1.GetModel(17);
		    itemMdTemp.Caption = "Væsentlighedsniveau";
		    itemMdTemp = (MvNavigationTreeUnit.TItemMd)hlpItemMd1.GetModel(18);
		    itemMdTemp.Caption = "Vurdering af interne kontroller på virksomhedsniveau";
		    itemMdTemp = (MvNavigationTreeUnit.TItemMd)hlpItemMd1.GetModel(19);
		    itemMdTemp.Caption = "Vurdering af risiko for besvigelse";
		    
		    // This removal comes before the lookup below, so indexes 3 and 4 count positions in
		    // the tree as this call leaves it.
		    RemoveForm("{AC42C829-4379-4A02-A60D-6A3FDFDBD806}", "{B76488B0-B456-4078-8C72-AB91D6C1C3D6}");
		    
		    hlpItemMd1 = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{B76488B0-B456-4078-8C72-AB91D6C1C3D6}", auditStorage);
		    itemMdTemp = (MvNavigationTreeUnit.TItemMd)hlpItemMd1.GetModel(3);
		    itemMdTemp.Caption = "Varelager, varer under udførelse";
		    itemMdTemp = (MvNavigationTreeUnit.TItemMd)hlpItemMd1.GetModel(4);
		    itemMdTemp.Caption = "Likvider/ind- og udbetalinger";
		}
		                                        
	}

}
