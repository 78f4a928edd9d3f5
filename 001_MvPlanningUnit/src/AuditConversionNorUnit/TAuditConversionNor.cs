/*
 * Rewrites a stored audit navigation tree and its form models in place, working through the
 * TAuditStorageUnit that AppStorageUnit is cast to in every method. The two Cnv2011_6_TO_2012_1
 * methods drive the work. They call CnvTreeItemAndFormModel to point single tree items at a new
 * model class and pass on the model found at the form's address, and RemoveForm to delete children
 * from groups located by GUID. Between those calls they add, copy, rename and insert tree items
 * directly. Steps in the planning method depend on their order, because later lookups by GUID
 * either find items created by earlier steps or read items that later steps delete.
 */
#pragma warning disable 109
namespace AuditConversionNorUnit {
  //////////////////////////////////////////////////////////
  //
  // Class TAuditConversionNor
  //
  //////////////////////////////////////////////////////////

  [global::Borland.Delphi.TUnitName("AuditConversionNorUnit")]
  public partial class TAuditConversionNor : global::AuditConversionUnit.TAuditConversion {
    /// <summary>
    /// Converts one form. It finds the tree item by new class, form id, old document name and old
    /// class, points that item at the new class, then hands the model stored at the form's address
    /// to CnvFoundFormModel. The same new class may be converted several times with different
    /// FormId values, as the planning method does for the plain company description and routine
    /// description forms.
    /// </summary>
    internal void CnvTreeItemAndFormModel(global::AuditFormMdUnit.TAuditFormMd.gb NewModelClass, string FormId, string OldDocName, global::MvModelUnit.TMd.__n79f14a4544ea1e3731fc84c3 OldFormMdClass) {
      // The frame is passed by reference into FormModelAddress and CnvFoundFormModel, so its
      // fields must be filled before either call.
      FormItemRecordNorwegian frame = default(FormItemRecordNorwegian);
      frame.OldFormMdClass = OldFormMdClass;
      frame.FormId = FormId;
      frame.NewModelClass = NewModelClass;
      global::AuditStorageUnit.TAuditStorageUnit storage = global::Borland.Delphi.Runtime.BorlandHelpers.As<global::AuditStorageUnit.TAuditStorageUnit >(AppStorageUnit);
      // The search runs over the tree model from GetTreeModel(true) with item kind fk.bmq; a null
      // result means no matching item was found in this tree.
      frame.FormItemMd = global::MvNavigationTreeUnit.TMvFormItemMd.FindFormItemMd_Cnv(global::MvNavigationTreeUnit.TMvFormItemMd.fk.bmq, frame.NewModelClass, frame.FormId, OldDocName, frame.OldFormMdClass, ((global::AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).GetTreeModel(true));
      if (null != frame.FormItemMd) {
        // The found item now names the new model class and the given form id, and its ReDocTypeStr
        // is set to the empty string.
        frame.FormItemMd.AuditFormMdStr = global::MvModelUnit.TMd.ClassName(frame.NewModelClass);
        frame.FormItemMd.FormId = frame.FormId;
        frame.FormItemMd.ReDocTypeStr = "";
      } 
      // This runs whether or not a tree item was found, so the model is still handed on when
      // frame.FormItemMd is null. The model is looked up through the storage's ModelManager at the
      // address FormModelAddress derives from the frame.
      CnvFoundFormModel(ref frame, storage.ModelManager.GetModelWithAddress(FormModelAddress(ref frame)));
    }
    /// <summary>
    /// Deletes every child of the group with GUID Group whose Id matches Id; if the group is not
    /// found, nothing happens. Two ids are guarded by caption: a child with one of them is kept
    /// when its caption equals the caption paired with that id below.
    /// </summary>
    internal void RemoveForm(string Id, string Group) {
      int i;
      global::MvNavigationTreeUnit.TItemMd item, planningMemo;
      global::AuditStorageUnit.TAuditStorageUnit storage = global::Borland.Delphi.Runtime.BorlandHelpers.As<global::AuditStorageUnit.TAuditStorageUnit >(AppStorageUnit);
      planningMemo = global::MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid(Group, storage);
      if (null != planningMemo) {
        // Walks from the last child down to index 0, so deleting index i only shifts children
        // already visited. For example, with three children and a match at index 1, the loop still
        // sees index 0 next. Each child is cast directly to TItemMd, which throws if a child is of
        // another type.
        for (i = planningMemo.ModelCount() - 1; i >= 0; i--) {
          item = (global::MvNavigationTreeUnit.TItemMd)planningMemo.GetModel(i);
          // The comparison returns 0 when the two strings match. Every matching child is removed,
          // because the loop does not stop at the first match.
          if (0 == global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(item.Id, Id)) {
            if ((0 == global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(item.Id, "{FCC36502-C53E-4803-9DBE-66D441892874}"))) {
              // Deletes only when the caption differs, so an item with this id and exactly this
              // caption survives.
              if (0 != global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(item.Caption, "Vurdering av misligheter og feil")) {
                planningMemo.DeleteModel(i, true);
              } 
            }
            else if ((0 == global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(item.Id, "{BB1ADF6A-966D-4D4D-B69D-6BCEFD7F73B4}"))) {
              if (0 != global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(item.Caption, "Hvitvaskingsforskriften")) {
                planningMemo.DeleteModel(i, true);
              } 
            }
            else {
              // Any other matching id is deleted without a caption check.
              planningMemo.DeleteModel(i, true);
            } 
          } 
        }
      } 
    }
    /// <summary>
    /// Converts three forms whose old and new model class are the same value, each using the form
    /// id that class returns from HardCodedFormId. It then appends an "Arkivindeks" item under
    /// group {A513B4E4-772A-4178-BF3E-31FC484D5EA8}.
    /// </summary>
    internal void Cnv2011_6_TO_2012_1FundamentalDataTree() {
      global::MvNavigationTreeUnit.TItemMd mvListItem;
      global::AuditStorageUnit.TAuditStorageUnit storage = global::Borland.Delphi.Runtime.BorlandHelpers.As<global::AuditStorageUnit.TAuditStorageUnit >(AppStorageUnit);
      CnvTreeItemAndFormModel(global::MvDocumentationGuideUnit.TMvDocumentationGuideModel.hu.bpa, global::MvDocumentationGuideUnit.TMvDocumentationGuideModel.hu.bpa.HardCodedFormId(), "TMvDocumentationGuideDoc", global::MvDocumentationGuideUnit.TMvDocumentationGuideModel.hu.bpa);
      CnvTreeItemAndFormModel(global::MvFundamentalDataUnit.TMvFundamentalDataModel.ga.bng, global::MvFundamentalDataUnit.TMvFundamentalDataModel.ga.bng.HardCodedFormId(), "TMvFundamentalDataDoc", global::MvFundamentalDataUnit.TMvFundamentalDataModel.ga.bng);
      CnvTreeItemAndFormModel(global::MvAssignmentEntryUnit.TMvAssignmentEntryModel.ha.bog, global::MvAssignmentEntryUnit.TMvAssignmentEntryModel.ha.bog.HardCodedFormId(), "TMvAssignmentEntryDoc", global::MvAssignmentEntryUnit.TMvAssignmentEntryModel.ha.bog);
      mvListItem = global::MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{A513B4E4-772A-4178-BF3E-31FC484D5EA8}", storage);
      // The new item is added only when this list group exists, and it passes through
      // SetSmallDocumentation with fm.bms before AddModel.
      if(null != mvListItem) {
        mvListItem.AddModel(global::CountrySpecificBaseUnit.TBaseCountrySpecific.SetSmallDocumentation(global::CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms, new global::MvNavigationTreeUnit.TItemMd("Arkivindeks", "{4D8CC417-29AC-43FD-A005-B2AA25338708}", true, false, false, default(global::MvNavigationTreeUnit.TVisible)), true), true);
      }
    }
    /// <summary>
    /// Reshapes the planning part of the tree in a fixed order. It removes obsolete forms, saves
    /// the old observations text and empties the old engagement letter. It then converts the
    /// planning, company description and routine description forms. Finally it builds a new
    /// initial-actions item from copies of the starting documents and inserts it and further forms
    /// at fixed positions.
    /// </summary>
    internal void Cnv2011_6_TO_2012_1PlanningDataTree() {
      global::MvNavigationTreeUnit.TItemMd reportSignPlace;
      global::AuditStorageUnit.TAuditStorageUnit storage = global::Borland.Delphi.Runtime.BorlandHelpers.As<global::AuditStorageUnit.TAuditStorageUnit >(AppStorageUnit);
      // Each RemoveForm call acts only if FindItemMdFromGuid still locates its group at that
      // moment.
      RemoveForm("{41E3E90E-E9A5-4A26-9D5F-E0CC6F41EA4F}", "{1FF71796-09D1-451B-BD3C-BAB93D282621}");
      RemoveForm("{8AA3947B-D782-47B2-8579-21BEDE543CB4}", "{D063F93A-20EF-4BBD-BE74-4982F179BDB0}");
      global::MvModelUnit.TMd item;
      int index;
      int count;
      global::MvNavigationTreeUnit.TItemMd oldEngagementLetter;
      global::MvNavigationTreeUnit.TItemMd startingDocs = global::MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{D063F93A-20EF-4BBD-BE74-4982F179BDB0}", storage);
      if(null != startingDocs) {
        // Reads the text at observations-previous-audits-text from the engagement letter model
        // under the first year. It stores that text in the static
        // AuditBasicUnit.FromOldEngagementLetter, where it outlives this method. A null group,
        // model or observations value leaves the static field untouched.
        global::MvPlanningUnit.TMvPlanningModel model0 = global::MvPlanningUnit.TMvPlanningModel.GetPlanningModel(global::MvPlanningUnit.TMvPlanningModel.me.btg, storage, "/root/years[1]/", "starting-documents/EngagementLetterDoc");
        if(null != model0) {
          global::MvModelUnit.TStrMd observations = global::Borland.Delphi.Runtime.BorlandHelpers.As<global::MvModelUnit.TStrMd >(model0.GetModelWithAddress("observations-previous-audits-text"));
          if(null != observations) {
            global::AuditBasicUnit.Units.AuditBasicUnit.FromOldEngagementLetter = observations.Value;
          } 
        } 
      } 
      // The remaining removals clear forms from the starting documents group and several other
      // groups, all before any form conversion below.
      RemoveForm("{84789DB1-E35A-4131-9031-1FD05194A2DC}", "{D063F93A-20EF-4BBD-BE74-4982F179BDB0}");
      RemoveForm("{90913752-3B03-422B-AFA0-1E92513E9BC8}", "{8AA3947B-D782-47B2-8579-21BEDE543CB4}");
      RemoveForm("{6E350200-18FF-4DFB-8841-03B4A6238734}", "{8AA3947B-D782-47B2-8579-21BEDE543CB4}");
      RemoveForm("{4BECAB22-9351-4C06-891A-BB60F45CCC01}", "{8AA3947B-D782-47B2-8579-21BEDE543CB4}");
      RemoveForm("{81C27A73-81CB-4981-8528-6F12D9F5A0F4}", "{8AA3947B-D782-47B2-8579-21BEDE543CB4}");
      RemoveForm("{BC9E1CE3-2FA7-4AEF-AD72-08A6F82551EE}", "{8AA3947B-D782-47B2-8579-21BEDE543CB4}");
      RemoveForm("{36573930-A31D-4C2E-A0A5-E5CB823F0981}", "{8AA3947B-D782-47B2-8579-21BEDE543CB4}");
      RemoveForm("{5A0E9668-AE56-41F3-8070-0574FFE12754}", "{8AA3947B-D782-47B2-8579-21BEDE543CB4}");
      RemoveForm("{017AD900-9158-43D7-9371-B792E206F1ED}", "{8AA3947B-D782-47B2-8579-21BEDE543CB4}");
      RemoveForm("{CF166E5D-02C6-4577-A15F-CF9349809451}", "{B76488B0-B456-4078-8C72-AB91D6C1C3D6}");
      RemoveForm("{EFE0AB8C-1B9D-498F-8B50-0584BC05942C}", "{D0773E93-70D1-4AC7-80DC-FE5DE03D49A9}");
      RemoveForm("{331D0140-0110-432F-9140-B44B06D00EAC}", "{D0773E93-70D1-4AC7-80DC-FE5DE03D49A9}");
      RemoveForm("{DEDF4724-56EA-4001-A591-A2C7480A0C1B}", "{D0773E93-70D1-4AC7-80DC-FE5DE03D49A9}");
      RemoveForm("{40BD757D-4BAF-418D-AC65-8F3FBCFE8D67}", "{D0773E93-70D1-4AC7-80DC-FE5DE03D49A9}");
      RemoveForm("{18A3716E-38E7-4B91-8024-D34B41293386}", "{D0773E93-70D1-4AC7-80DC-FE5DE03D49A9}");
      RemoveForm("{AC42C829-4379-4A02-A60D-6A3FDFDBD806}", "{B76488B0-B456-4078-8C72-AB91D6C1C3D6}");
      RemoveForm("{F041CBAF-0562-4B44-A833-99707A6D053A}", "{47C89EBB-FB43-4A85-A64D-19DF881451E9}");
      oldEngagementLetter = global::MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{69AF2BA9-F6DD-408F-85A4-E263D430262B}", storage);
      // Removes all children of the old engagement letter item, from last to first. The caption is
      // set inside the loop, so it changes only when the item had at least one child; with zero
      // children the loop body never runs and the caption stays as it was.
      if (null != oldEngagementLetter) {
        count = oldEngagementLetter.ModelCount();
        for (index = count - 1; index >= 0; index--) {
          // Children are removed here with RemoveModel by reference, not with DeleteModel by index
          // as in RemoveForm.
          item = (global::MvNavigationTreeUnit.TItemMd)oldEngagementLetter.GetModel(index);
          oldEngagementLetter.RemoveModel(item);
          oldEngagementLetter.Caption = "Engasjementbrev";
        }
      } 
      // Planning forms: each new class is converted with TMvPlanningModel.me.btg as the old class
      // and its old document name given as a string.
      CnvTreeItemAndFormModel(global::MvPlanningUnit.TMvRelationLetterModel.rb.bxz, global::MvPlanningUnit.TMvRelationLetterModel.rb.bxz.HardCodedFormId(), "TMvRelationLetterDoc", global::MvPlanningUnit.TMvPlanningModel.me.btg);
      CnvTreeItemAndFormModel(global::MvPlanningUnit.TMvEventsAndObservationsPlanningModel.mj.btl, global::MvPlanningUnit.TMvEventsAndObservationsPlanningModel.mj.btl.HardCodedFormId(), "TMvEventsAndObservationsPlanningDoc", global::MvPlanningUnit.TMvPlanningModel.me.btg);
      CnvTreeItemAndFormModel(global::MvPlanningUnit.TMvInstructionsPlanningModel.rf.byd, global::MvPlanningUnit.TMvInstructionsPlanningModel.rf.byd.HardCodedFormId(), "TMvInstructionsPlanningDoc", global::MvPlanningUnit.TMvPlanningModel.me.btg);
      CnvTreeItemAndFormModel(global::MvPlanningUnit.TMvPreparationMeetingModel.oy.bvw, global::MvPlanningUnit.TMvPreparationMeetingModel.oy.bvw.HardCodedFormId(), "TMvPreparationMeetingDoc", global::MvPlanningUnit.TMvPlanningModel.me.btg);
      CnvTreeItemAndFormModel(global::MvPlanningUnit.TMvEventsAndObservationsPlanning2Model.ml.btn, global::MvPlanningUnit.TMvEventsAndObservationsPlanning2Model.ml.btn.HardCodedFormId(), "TMvEventsAndObservationsPlanning2Doc", global::MvPlanningUnit.TMvPlanningModel.me.btg);
      // Company description forms use TMvCompanyDescriptionModel.ie.bpj as the old class; some
      // pass a literal form id instead of HardCodedFormId.
      CnvTreeItemAndFormModel(global::MvCompanyDescriptionUnit.TSummaryCompanyDescriptionModel.kt.brv, global::MvCompanyDescriptionUnit.TSummaryCompanyDescriptionModel.kt.brv.HardCodedFormId(), "TSummaryCompanyDescriptionDoc", global::MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj);
      CnvTreeItemAndFormModel(global::MvCompanyDescriptionUnit.TBusinessDescriptionModel.kw.bry, "business", "TBusinessDescriptionDoc", global::MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj);
      CnvTreeItemAndFormModel(global::MvCompanyDescriptionUnit.TOwnerManagementDescriptionModel.kx.brz, "owner-and-management", "TOwnerManagementDescriptionDoc", global::MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj);
      CnvTreeItemAndFormModel(global::MvCompanyDescriptionUnit.TMvKeyRatioModel.ky.bsa, global::MvCompanyDescriptionUnit.TMvKeyRatioModel.ky.bsa.HardCodedFormId(), "TMvKeyRatioDoc", global::MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj);
      // TPlainCompanyDescriptionModel serves many sections, so each of these calls is told apart
      // only by its literal form id, such as historical-development or personnel.
      CnvTreeItemAndFormModel(global::MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.io.bpr, "historical-development", "TPlainCompanyDescriptionDoc", global::MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj);
      CnvTreeItemAndFormModel(global::MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.io.bpr, "financial-situation", "TPlainCompanyDescriptionDoc", global::MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj);
      CnvTreeItemAndFormModel(global::MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.io.bpr, "long-term-planning", "TPlainCompanyDescriptionDoc", global::MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj);
      CnvTreeItemAndFormModel(global::MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.io.bpr, "business-situation", "TPlainCompanyDescriptionDoc", global::MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj);
      CnvTreeItemAndFormModel(global::MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.io.bpr, "organization", "TPlainCompanyDescriptionDoc", global::MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj);
      CnvTreeItemAndFormModel(global::MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.io.bpr, "personnel", "TPlainCompanyDescriptionDoc", global::MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj);
      CnvTreeItemAndFormModel(global::MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.io.bpr, "customers-and-sales", "TPlainCompanyDescriptionDoc", global::MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj);
      CnvTreeItemAndFormModel(global::MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.io.bpr, "contractor-and-purchasing", "TPlainCompanyDescriptionDoc", global::MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj);
      CnvTreeItemAndFormModel(global::MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.io.bpr, "production-services", "TPlainCompanyDescriptionDoc", global::MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj);
      CnvTreeItemAndFormModel(global::MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.io.bpr, "financial-control", "TPlainCompanyDescriptionDoc", global::MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj);
      CnvTreeItemAndFormModel(global::MvCompanyDescriptionUnit.TBookkeepingPrinciplesCompanyDescriptionModel.ku.brw, global::MvCompanyDescriptionUnit.TBookkeepingPrinciplesCompanyDescriptionModel.ku.brw.HardCodedFormId(), "TBookkeepingPrinciplesCompanyDescriptionDoc", global::MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj);
      CnvTreeItemAndFormModel(global::MvCompanyDescriptionUnit.TInformationSystemCompanyDescriptionModel.iv.bpx, global::MvCompanyDescriptionUnit.TInformationSystemCompanyDescriptionModel.iv.bpx.HardCodedFormId(), "TInformationSystemCompanyDescriptionDoc", global::MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj);
      CnvTreeItemAndFormModel(global::MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.io.bpr, "other", "TPlainCompanyDescriptionDoc", global::MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj);
      CnvTreeItemAndFormModel(global::MvCompanyDescriptionUnit.TMvMaterialityNumberModel.ls.bsu, global::MvCompanyDescriptionUnit.TMvMaterialityNumberModel.ls.bsu.HardCodedFormId(), "TMvMaterialityNumberDoc", global::MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj);
      CnvTreeItemAndFormModel(global::MvCompanyDescriptionUnit.TItEnvironmentCompanyDescriptionModel.ks.bru, global::MvCompanyDescriptionUnit.TItEnvironmentCompanyDescriptionModel.ks.bru.HardCodedFormId(), "TItEnvironmentCompanyDescriptionDoc", global::MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj);
      CnvTreeItemAndFormModel(global::MvCompanyDescriptionUnit.TInregularityAndErrorsCompanyDescriptionModel.kr.brt, global::MvCompanyDescriptionUnit.TInregularityAndErrorsCompanyDescriptionModel.kr.brt.HardCodedFormId(), "TInregularityAndErrorsCompanyDescriptionDoc", global::MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj);
      // Routine description forms share one old class; TMvRoutineDescription_Model is converted
      // once per routine id, from PURCHASE through IT-PROCESS.
      CnvTreeItemAndFormModel(global::MvRoutineDescriptionUnit.TMvRoutineDescriptionHeadModel.rk.byi, "head", "TMvRoutineDescriptionHeadDoc", global::MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh);
      CnvTreeItemAndFormModel(global::MvRoutineDescriptionUnit.TMvRoutineDescription_Model.je.bqg, "PURCHASE", "TMvRoutineDescriptionDoc", global::MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh);
      CnvTreeItemAndFormModel(global::MvRoutineDescriptionUnit.TMvRoutineDescription_Model.je.bqg, "SALE", "TMvRoutineDescriptionDoc", global::MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh);
      CnvTreeItemAndFormModel(global::MvRoutineDescriptionUnit.TMvRoutineDescription_Model.je.bqg, "SALARY", "TMvRoutineDescriptionDoc", global::MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh);
      CnvTreeItemAndFormModel(global::MvRoutineDescriptionUnit.TMvRoutineDescription_Model.je.bqg, "STOCK", "TMvRoutineDescriptionDoc", global::MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh);
      CnvTreeItemAndFormModel(global::MvRoutineDescriptionUnit.TMvRoutineDescription_Model.je.bqg, "WORK-IN-PROGRESS", "TMvRoutineDescriptionDoc", global::MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh);
      CnvTreeItemAndFormModel(global::MvRoutineDescriptionUnit.TMvRoutineDescription_Model.je.bqg, "PAYMENT", "TMvRoutineDescriptionDoc", global::MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh);
      CnvTreeItemAndFormModel(global::MvRoutineDescriptionUnit.TMvRoutineDescription_Model.je.bqg, "OTHER", "TMvRoutineDescriptionDoc", global::MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh);
      CnvTreeItemAndFormModel(global::MvRoutineDescriptionUnit.TMvRoutineDescription_Model.je.bqg, "ACCOUNTING", "TMvRoutineDescriptionDoc", global::MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh);
      CnvTreeItemAndFormModel(global::MvRoutineDescriptionUnit.TMvRoutineDescription_Model.je.bqg, "IT-PROCESS", "TMvRoutineDescriptionDoc", global::MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh);
      // The last three planning forms follow the same pattern as the earlier planning calls.
      CnvTreeItemAndFormModel(global::MvPlanningUnit.TMvSummaryPlanningModel.mo.btp, global::MvPlanningUnit.TMvSummaryPlanningModel.mo.btp.HardCodedFormId(), "TMvSummaryPlanningDoc", global::MvPlanningUnit.TMvPlanningModel.me.btg);
      CnvTreeItemAndFormModel(global::MvPlanningUnit.TMvBudgetPlanningModel.pc.bwa, global::MvPlanningUnit.TMvBudgetPlanningModel.pc.bwa.HardCodedFormId(), "TMvBudgetPlanningDoc", global::MvPlanningUnit.TMvPlanningModel.me.btg);
      CnvTreeItemAndFormModel(global::MvPlanningUnit.TMvEvalOfMaterialityAndRiskPlanningModel.rn.byl, global::MvPlanningUnit.TMvEvalOfMaterialityAndRiskPlanningModel.rn.byl.HardCodedFormId(), "TMvEvalOfMaterialityAndRiskPlanningDoc", global::MvPlanningUnit.TMvPlanningModel.me.btg);
      // The starting documents group is looked up again after all conversions; its children are
      // copied into the new item before the group is deleted.
      startingDocs = global::MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{D063F93A-20EF-4BBD-BE74-4982F179BDB0}", storage);
      // Builds a new form item for the start planning head, with form id head and GUID
      // {1F8D4DB2-DFA4-46AD-8FBA-E9A1FE939496}. Later lookups of that GUID find this item once it
      // is in the tree.
      reportSignPlace = global::CountrySpecificBaseUnit.TBaseCountrySpecific.SetSmallDocumentation(global::CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms, new global::MvNavigationTreeUnit.TMvFormItemMd(global::MvModelUnit.TMd.ClassName(global::MvStartPlanningHeadUnit.TMvStartPlanningHeadModel.qp.bxn), "head", "Innledende handlinger", 1500, "{1F8D4DB2-DFA4-46AD-8FBA-E9A1FE939496}", true, false, global::MvNavigationTreeUnit.TItemType.bmq, true, default(global::MvNavigationTreeUnit.TVisible)), true);
      if(null != startingDocs) {
        for(index = 0; index < startingDocs.ModelCount(); index++) {
          item = (global::MvNavigationTreeUnit.TItemMd)startingDocs.GetModel(index);
          // Each child is duplicated by streaming through the storage's model manager rather than
          // moved, so the copies stay in the new item after the original group is deleted below.
          reportSignPlace.AddModel(global::MvModelUnit.TModelManager.DuplicateByStreaming(global::Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(storage.ModelManager) as global::MvModelUnit.TModelManager.__n00ca5fbdb601a7949bc39aac, item, ""), true);
        }
      } 
      // Deletes the starting documents group from the planning memo; this must come after the
      // copying loop, which reads that group's children.
      RemoveForm("{D063F93A-20EF-4BBD-BE74-4982F179BDB0}", "{1FF71796-09D1-451B-BD3C-BAB93D282621}");
      global::MvNavigationTreeUnit.TItemMd newPlanningMemo = global::MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{1FF71796-09D1-451B-BD3C-BAB93D282621}", storage);
      // The planning memo lookup is used without a null test, so the group must exist here; the
      // new item becomes its first child.
      newPlanningMemo.InsertModel(0, reportSignPlace, true);
      startingDocs = global::MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{1F8D4DB2-DFA4-46AD-8FBA-E9A1FE939496}", storage);
      // Inserts a summary judgement form at position 0 of the new item, ahead of the copied
      // starting documents.
      startingDocs.InsertModel(0, global::CountrySpecificBaseUnit.TBaseCountrySpecific.SetSmallDocumentation(global::CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms, new global::MvNavigationTreeUnit.TMvFormItemMd(global::MvModelUnit.TMd.ClassName(global::MvSummaryJudgeMentListUnit.TMvSummaryJudgementListModel.ry.byw), "summary-judgement", "Uavhengighetssvurdering", 990, "{A4C6D2E6-E26F-443B-A22B-F9BB801AF840}", true, false, global::MvNavigationTreeUnit.TItemType.bmq, true, default(global::MvNavigationTreeUnit.TVisible)), true), true);
      startingDocs = global::MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{1F8D4DB2-DFA4-46AD-8FBA-E9A1FE939496}", storage);
      // A generic checklist form with form id data-evaluation goes at position 1. After both
      // inserts the order is summary-judgement, data-evaluation, then the copies.
      startingDocs.InsertModel(1, global::CountrySpecificBaseUnit.TBaseCountrySpecific.SetSmallDocumentation(global::CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms, new global::MvNavigationTreeUnit.TMvFormItemMd(global::MvModelUnit.TMd.ClassName(global::GenericCheckListDocumentUnit.TGenericCheckListModel.kk.brm), "data-evaluation", "Oppdragsvurdering", 984, "{B676FE9A-B6BA-405B-AE30-208532140E1E}", true, false, global::MvNavigationTreeUnit.TItemType.bmq, true, default(global::MvNavigationTreeUnit.TVisible)), true), true);
      startingDocs = global::MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{9CBDAC89-FCE4-4414-A80B-3D474355CBA6}", storage);
      // Adds an insurance section at position 7 of group {9CBDAC89-FCE4-4414-A80B-3D474355CBA6}.
      // Unlike the other inserted items, it is not wrapped in SetSmallDocumentation and is built
      // with false flags and the default item type.
      startingDocs.InsertModel(7, new global::MvNavigationTreeUnit.TMvFormItemMd(global::MvModelUnit.TMd.ClassName(global::MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.io.bpr), "insurance", "Forsikringsforhold", 1462, "{5E07BE01-426E-4C2C-8C72-B5F29E7FA7D2}", false, false, default(global::MvNavigationTreeUnit.TItemType), true, default(global::MvNavigationTreeUnit.TVisible)), true);
      global::MvNavigationTreeUnit.TItemMd initialActions = global::MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{1F8D4DB2-DFA4-46AD-8FBA-E9A1FE939496}", storage);
      // Index 1 of the initial-actions item is the data-evaluation form inserted at position 1
      // above, because nothing is inserted into that item in between. Its caption is then set
      // explicitly.
      item = (global::MvNavigationTreeUnit.TItemMd)initialActions.GetModel(1);
      item.Caption = "Oppdragsvurdering";
    }
  }
}
