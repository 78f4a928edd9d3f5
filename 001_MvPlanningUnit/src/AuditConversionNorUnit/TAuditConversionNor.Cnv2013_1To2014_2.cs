/*
 * Converts stored audit data from one program version's layout to the next, with one internal
 * method per version step on this part of TAuditConversionNor. Each step works on the navigation
 * tree reached through AppStorageUnit and on the form models under its items. It finds them by
 * GUID, by stage text, by form id or by an address path such as "/root/years[1]/". Most changes
 * add models, grid columns or fields, turn string values into booleans, or replace tree items in
 * place with command items. The item with GUID {0BE86A1B-AD4C-484B-8367-87D37CB92DD9} that the
 * 2014.2 step looks up carries the GUID the 2014.1 step gives to its new account balance command
 * item.
 */
namespace AuditConversionNorUnit {
  #region Imports
  using AuditConversionUnit;
  using AuditStorageUnit;
  using BasicFunctionsUnit;
  using CountrySpecificBaseUnit;
  using LogNetUnit;
  using IxreVo;
  using MvAuditStepModelsUnit;
  using MvCompanyDescriptionUnit;
  using MvModelUnit;
  using MvNavigationTreeUnit;
  using MvPlanningUnit;
  using MvRoutineDescriptionUnit;
  using MvStartPlanningHeadUnit;
  using MvSummaryReviewUnit;
  using NavigationViewTypesUnit;
  using PostKodeRowAttributeUnit;
  using SystemFacadeUnit;
  using System;
  #endregion Imports
  
  #region Type Declarations
  public partial class TAuditConversionNor : TAuditConversion {
    /// <summary>
    /// Converts the 2014.1 layout to 2014.2 in six braced blocks, each its own scope so local names
    /// such as conclusionProgramItemMd and addressType can be declared again.
    /// routineDescriptionModel and model sit at method level because the eight routine areas of the
    /// action list block reuse them one after another.
    /// </summary>
    internal void CnvNET_2014_1_TO_NET_2014_2() {
      TMvRoutineDescriptionModel routineDescriptionModel;
      TMd model;
      TAuditStorageUnit appStorage = ((TAuditStorageUnit)(this.AppStorageUnit));
      {/* 7106: Legge til mulighet for å flytte forhåndsvurderingspunkter til muligheter og svakheter i sjekkliste 1. */
           // Add documentation limited, limited and full to the elements added in the update process
        TItemMd myActionListItemMd = TItemMd.FindItemMdFromGuid("{A513B4E4-772A-4178-BF3E-31FC484D5EA8}", appStorage);
        // This GUID is the one CnvWIN32_2013_1_TO_NET_2014_1 gives the "Saldobalanse" command
        // item. It is searched for only under the item found on the line above, not in the whole
        // storage.
        TItemMd itemMd = TItemMd.FindItemMdFromGuid("{0BE86A1B-AD4C-484B-8367-87D37CB92DD9}", myActionListItemMd);
        if(itemMd != null) {
          // OR-ing the seven flags gives the item all seven listed documentation levels at once,
          // not just one of them.
          itemMd.AmountOfDocumentation = TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull | TAmountOfDocumentationSet.amFull_Min | TAmountOfDocumentationSet.amFull_Lim | TAmountOfDocumentationSet.amFull_Full | TAmountOfDocumentationSet.amFull_Acc;
        }
        // Finds the company description form through the audit manager by its hard-coded form id.
        // When the form or its model is not found, nothing in this block changes.
        TMvFormItemMd environmentCompanyDescriptionPagePaths = ((TAuditStorageUnit)(this.AppStorageUnit)).AuditManager.FindTreeItemMd(TItEnvironmentCompanyDescriptionModel.ks.bru, TItEnvironmentCompanyDescriptionModel.ks.bru.HardCodedFormId());
        if (environmentCompanyDescriptionPagePaths != null) {
          TMvCompanyDescriptionModel companyDescriptionModel = TMvCompanyDescriptionModel.GetCompanyDescriptionModel(TMvCompanyDescriptionModel.ie.bpj, environmentCompanyDescriptionPagePaths);
          if(companyDescriptionModel != null) {
            // The address chain walks from the company description model to
            // "evaluation-checklist", then to its "checklist" grid, then to that grid's
            // "add-to-pm" column.
            TMd evaluationChecklist = companyDescriptionModel.GetModelWithAddress("evaluation-checklist");
            TMd checklist = evaluationChecklist.GetModelWithAddress("checklist");
            TMd addToPMList = checklist.GetModelWithAddress("add-to-pm");
            // The missing column acts as the marker. When "add-to-pm" already exists the grid is
            // left alone, so running the step again adds no second column and no extra rows.
            if (addToPMList == null) {
              checklist.AddModel(new TColMd("add-to-pm", new TBoolMd("", false, true)));
              addToPMList = checklist.GetModelWithAddress("add-to-pm");
              // Adds one false value per row of the checklist. The grid's children are its
              // columns, so the rows are counted in its first column, not in the new one.
              for (int i = 0; i < ((TGridMd)checklist).RowCount(); i++) {
                addToPMList.AddModel(new TBoolMd("", false, true));
              }
            }
            // The same column is added to the observation checklist grid, reusing the checklist
            // and addToPMList variables from the evaluation checklist above.
            TMd observationsChecklist = companyDescriptionModel.GetModelWithAddress("observation-checklist");
            checklist = observationsChecklist.GetModelWithAddress("checklist");
            addToPMList = checklist.GetModelWithAddress("add-to-pm");
            if (addToPMList == null) {
              checklist.AddModel(new TColMd("add-to-pm", new TBoolMd("", false, true)));
              addToPMList = checklist.GetModelWithAddress("add-to-pm");
              // Here the grid's rows are not counted. i runs from 0 to 18 inclusive, so the new
              // column always gets 19 false entries, whatever the grid holds.
              for (int i = 0; i <= 18; i++) {
                addToPMList.AddModel(new TBoolMd("", false, true));
              }
            }
          }
        }
      }
      {/* 7113: New check lists: Founding of corporation, Capital changes, Transactions, Own checklists */ 
        // Four generic checklist forms are added under the item with this GUID, searched for in
        // the whole storage. Each form is passed through SetSmallDocumentation before AddModel and
        // has its own GUID and Norwegian caption.
        TItemMd conclusionProgramItemMd = TItemMd.FindItemMdFromGuid("{9EE18505-25D9-4A46-97FF-C3BEDAFB84DA}", appStorage);
        conclusionProgramItemMd.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetSmallDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms, new TMvFormItemMd(TMd.ClassName(typeof(GenericCheckListDocumentUnit.TGenericCheckListModel)), "founding-of-corporation", "Stiftelse av aksjeselskap", 0, "{DBA34E81-7A03-48D9-A7ED-A6DABC2E16F8}", false, false, TItemType.itFile, true, TVisible.Default)));
        conclusionProgramItemMd.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetSmallDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms, new TMvFormItemMd(TMd.ClassName(typeof(GenericCheckListDocumentUnit.TGenericCheckListModel)), "changes-capital", "Kapitalendringer", 0, "{E831954C-F6D7-4EA1-B1B8-AB11DD8E5569}", false, false, TItemType.itFile, true, TVisible.Default)));
        conclusionProgramItemMd.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetSmallDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms, new TMvFormItemMd(TMd.ClassName(typeof(GenericCheckListDocumentUnit.TGenericCheckListModel)), "transactions", "Transaksjoner mellom selskapet og aksjeeiere", 0, "{81A8E968-957D-4368-B346-D4514FCE79E7}", false, false, TItemType.itFile, true, TVisible.Default)));
        conclusionProgramItemMd.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetSmallDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms, new TMvFormItemMd(TMd.ClassName(typeof(GenericCheckListDocumentUnit.TGenericCheckListModel)), "own-checklist", "Annen egentilpasset sjekkliste", 0, "{764FCC4E-4C50-4783-A2EB-A9A63D9072A4}", false, false, TItemType.itFile, true, TVisible.Default)));
      }
      {/* 7159: Move the evaluation from the audit strategy to the audit plan for all years */ 
        TMvPlanningModel auditPlanningModel = TMvPlanningModel.GetPlanningModel(TMvSummaryPlanningModel.mo.btp, appStorage, "/root/years[1]/", "Summary");
        TMvPlanningModel auditStrategyPlanningModel = TMvPlanningModel.GetPlanningModel(TMvSummaryPlanningModel.mo.btp, appStorage, "/root/years[1]/", "Summary");
        // Only the strategy model is null-checked. The fields are then taken by address:
        // "evaluation" from the strategy model and "selection" from the plan model.
        if (auditStrategyPlanningModel != null) {
          TStrMd evaluationAsModel = (TStrMd)auditStrategyPlanningModel.GetModelWithAddress("evaluation");
          TStrMd selectionAsModel = (TStrMd)auditPlanningModel.GetModelWithAddress("selection");
          // The old selection text is held here so the two values trade places. For example,
          // selection "A" and evaluation "B" become selection "B" and evaluation "A". When there
          // is no "evaluation" field, neither value changes.
          string evaluation = selectionAsModel.Value;
          if (evaluationAsModel != null) {
            selectionAsModel.Value = evaluationAsModel.Value;
            evaluationAsModel.Value = evaluation;
          }
        }
      }
      {// 9790: Action list coding changes  
        // Each of the eight routine areas (PURCHASE, SALE, SALARY, STOCK, PAYMENT, OTHER,
        // ACCOUNTING, IT-PROCESS) goes through the same steps for year one. They find
        // "wcgw-use-action-list", read its string value, remove it and add a TBoolMd of the same
        // name. An area whose routine description model is not found is skipped.
        routineDescriptionModel = TMvRoutineDescriptionModel.GetRoutineDescriptionModel(TMvRoutineDescriptionModel.jf.bqh, appStorage, "/root/years[1]/", "PURCHASE");
        if(routineDescriptionModel != null) {
          model = routineDescriptionModel.FindModel("wcgw-use-action-list", false);
          TAddressType addressType = model.GetAddressType();
          // The string is turned into a bool only when the field's address type is known.
          if (addressType != TAddressType.atUnknown) {
            string p1 = ((TStrMd)model).Value;
            // Only the string "true", in any case, becomes true. An empty value or any other text
            // becomes false.
            bool required = (System.String.Compare(p1, "true", System.StringComparison.OrdinalIgnoreCase) == 0 ? true : false);
            // Worked example: a stored value of "TRUE" gives required = true, while "yes" or ""
            // gives false. The string field is then removed and the bool added under the same
            // name, so later reads of that name get a bool.
            routineDescriptionModel.RemoveModel(model);
            routineDescriptionModel.AddModel(new TBoolMd("wcgw-use-action-list", required, true), true);
          }
        }
        // The SALE routine gets the same string-to-bool replacement as PURCHASE above.
        routineDescriptionModel = TMvRoutineDescriptionModel.GetRoutineDescriptionModel(TMvRoutineDescriptionModel.jf.bqh, appStorage, "/root/years[1]/", "SALE");
        if(routineDescriptionModel != null) {
          model = routineDescriptionModel.FindModel("wcgw-use-action-list", false);
          TAddressType addressType = model.GetAddressType();
          if (addressType != TAddressType.atUnknown) {
            string p1 = ((TStrMd)model).Value;
            bool required = (System.String.Compare(p1, "true", System.StringComparison.OrdinalIgnoreCase) == 0 ? true : false);
            routineDescriptionModel.RemoveModel(model);
            routineDescriptionModel.AddModel(new TBoolMd("wcgw-use-action-list", required, true), true);
          }
        }
        routineDescriptionModel = TMvRoutineDescriptionModel.GetRoutineDescriptionModel(TMvRoutineDescriptionModel.jf.bqh, appStorage, "/root/years[1]/", "SALARY");
        if(routineDescriptionModel != null) {
          model = routineDescriptionModel.FindModel("wcgw-use-action-list", false);
          TAddressType addressType = model.GetAddressType();
          if (addressType != TAddressType.atUnknown) {
            string p1 = ((TStrMd)model).Value;
            bool required = (System.String.Compare(p1, "true", System.StringComparison.OrdinalIgnoreCase) == 0 ? true : false);
            routineDescriptionModel.RemoveModel(model);
            routineDescriptionModel.AddModel(new TBoolMd("wcgw-use-action-list", required, true), true);
          }
        }
        routineDescriptionModel = TMvRoutineDescriptionModel.GetRoutineDescriptionModel(TMvRoutineDescriptionModel.jf.bqh, appStorage, "/root/years[1]/", "STOCK");
        if(routineDescriptionModel != null) {
          model = routineDescriptionModel.FindModel("wcgw-use-action-list", false);
          TAddressType addressType = model.GetAddressType();
          if (addressType != TAddressType.atUnknown) {
            string p1 = ((TStrMd)model).Value;
            bool required = (System.String.Compare(p1, "true", System.StringComparison.OrdinalIgnoreCase) == 0 ? true : false);
            routineDescriptionModel.RemoveModel(model);
            routineDescriptionModel.AddModel(new TBoolMd("wcgw-use-action-list", required, true), true);
          }
        }
        routineDescriptionModel = TMvRoutineDescriptionModel.GetRoutineDescriptionModel(TMvRoutineDescriptionModel.jf.bqh, appStorage, "/root/years[1]/", "PAYMENT");
        if(routineDescriptionModel != null) {
          model = routineDescriptionModel.FindModel("wcgw-use-action-list", false);
          TAddressType addressType = model.GetAddressType();
          if (addressType != TAddressType.atUnknown) {
            string p1 = ((TStrMd)model).Value;
            bool required = (System.String.Compare(p1, "true", System.StringComparison.OrdinalIgnoreCase) == 0 ? true : false);
            routineDescriptionModel.RemoveModel(model);
            routineDescriptionModel.AddModel(new TBoolMd("wcgw-use-action-list", required, true), true);
          }
        }
        // The OTHER routine repeats the same replacement. The parsing follows the same rule as
        // PURCHASE: only a case-insensitive "true" gives true.
        routineDescriptionModel = TMvRoutineDescriptionModel.GetRoutineDescriptionModel(TMvRoutineDescriptionModel.jf.bqh, appStorage, "/root/years[1]/", "OTHER");
        if(routineDescriptionModel != null) {
          model = routineDescriptionModel.FindModel("wcgw-use-action-list", false);
          TAddressType addressType = model.GetAddressType();
          if (addressType != TAddressType.atUnknown) {
            string p1 = ((TStrMd)model).Value;
            bool required = (System.String.Compare(p1, "true", System.StringComparison.OrdinalIgnoreCase) == 0 ? true : false);
            routineDescriptionModel.RemoveModel(model);
            routineDescriptionModel.AddModel(new TBoolMd("wcgw-use-action-list", required, true), true);
          }
        }
        routineDescriptionModel = TMvRoutineDescriptionModel.GetRoutineDescriptionModel(TMvRoutineDescriptionModel.jf.bqh, appStorage, "/root/years[1]/", "ACCOUNTING");
        if(routineDescriptionModel != null) {
          model = routineDescriptionModel.FindModel("wcgw-use-action-list", false);
          TAddressType addressType = model.GetAddressType();
          if (addressType != TAddressType.atUnknown) {
            string p1 = ((TStrMd)model).Value;
            bool required = (System.String.Compare(p1, "true", System.StringComparison.OrdinalIgnoreCase) == 0 ? true : false);
            routineDescriptionModel.RemoveModel(model);
            routineDescriptionModel.AddModel(new TBoolMd("wcgw-use-action-list", required, true), true);
          }
        }
        // IT-PROCESS is the last of the eight areas handled in this block.
        routineDescriptionModel = TMvRoutineDescriptionModel.GetRoutineDescriptionModel(TMvRoutineDescriptionModel.jf.bqh, appStorage, "/root/years[1]/", "IT-PROCESS");
        if(routineDescriptionModel != null) {
          model = routineDescriptionModel.FindModel("wcgw-use-action-list", false);
          TAddressType addressType = model.GetAddressType();
          if (addressType != TAddressType.atUnknown) {
            string p1 = ((TStrMd)model).Value;
            bool required = (System.String.Compare(p1, "true", System.StringComparison.OrdinalIgnoreCase) == 0 ? true : false);
            routineDescriptionModel.RemoveModel(model);
            routineDescriptionModel.AddModel(new TBoolMd("wcgw-use-action-list", required, true), true);
          }
        }
      }
      {//12032: New fields for attachments to the audit summary 
        // Finds the conclusion stage by its stage text in the tree from GetTreeModel(true). The
        // summary of review folder and the general form item are then looked up by GUID, each
        // under the item found before it.
        TItemMd conclusionProgramItemMd = TItemMd.FindProgramOrStageItemFromText(((TAuditStorageUnit)(this.AppStorageUnit)).AuditManager.GetTreeModel(true), TNavigationViewTypesConverter.ConvertToStr(TActiveStage.asConclusion));
        TItemMd summaryOfReviewFolderItemMd = TItemMd.FindItemMdFromGuid("{8459637E-BFC1-44C1-9B9B-563BDFDA7B59}", conclusionProgramItemMd);
        TMvFormItemMd generalItemMd = (TMvFormItemMd)TItemMd.FindItemMdFromGuid("{8459637E-BFC1-44C1-9B9B-563BDFDA7B59}", summaryOfReviewFolderItemMd);
        if (generalItemMd != null) {
          // The summary review model is fetched from the general form item. No field is added when
          // either that item or its model is not found.
          TMvSummaryReviewModel generalModel = TMvSummaryReviewModel.GetSummaryModel(TMvSummaryReviewModel.ll.bsn, generalItemMd);
          if (generalModel != null) {
            TMd extendedStructModel = generalModel.GetModelWithAddress("summation-memo");
            // "summation-memo" is the marker for the whole group. When it exists, none of the
            // sixteen fields below are added. When it is missing, all sixteen are added in this
            // order: fourteen strings set to "" and two flags, "add-to-pm-summary" and
            // "add-to-letter-summary", set to false.
            if (extendedStructModel == null) {
              generalModel.AddModel(new TStrMd("summation-memo", ""));
              generalModel.AddModel(new TBoolMd("add-to-pm-summary", false, true));
              generalModel.AddModel(new TBoolMd("add-to-letter-summary", false, true));
              generalModel.AddModel(new TStrMd("summation-last-year", ""));
              generalModel.AddModel(new TStrMd("affirmation-memo", ""));
              generalModel.AddModel(new TStrMd("conclusionofrisk-memo", ""));
              generalModel.AddModel(new TStrMd("minutes-memo", ""));
              generalModel.AddModel(new TStrMd("minutes-last-year", ""));
              generalModel.AddModel(new TStrMd("update-memo", ""));
              generalModel.AddModel(new TStrMd("update-last-year", ""));
              generalModel.AddModel(new TStrMd("summary-memo", ""));
              generalModel.AddModel(new TStrMd("conclusion-memo", ""));
              generalModel.AddModel(new TStrMd("conclusion-last-year", ""));
              generalModel.AddModel(new TStrMd("conclusion-caption", ""));
              generalModel.AddModel(new TStrMd("meeting-notes", ""));
              generalModel.AddModel(new TStrMd("changes-memo", ""));
            }
          }
        }
      }
      {/* 13826: De ulike revisjonshandlingene (info) (Refresh the note) */ 
        // Takes the audit post list at index 1. The work pages are refreshed only when that list
        // exists and its first post has Id "10". The && check stops GetModel(0) from being called
        // when the list is null.
        TMd postListMd = TAuditStepHandler.FindAuditPostList(appStorage, 1);
        if(postListMd != null && ((TPostMd)postListMd.GetModel(0)).Id == "10") BasicFunctionsUnit.TBasicFunction.UpdateWorkPages(false, true);
      }
    }

    /// <summary>
    /// Converts the Win32 2013.1 layout to .NET 2014.1. It logs the start, then sets documentation
    /// levels on the whole tree and replaces two tree items with command items in place. It also
    /// sets a guide text number, removes report nodes, adds missing documents for seven parts of
    /// the tree and sets eleven items to not signable.
    /// </summary>
    internal void CnvWIN32_2013_1_TO_NET_2014_1() {
      TAuditStorageUnit appStorage = ((TAuditStorageUnit)(this.AppStorageUnit));
       // Writes an info message at normal level marking the start of this step.
       TLog.Msg(TLog.ev.bmb, "{6B6429B9-02EC-4664-9A5D-C190FED07635}", TLogLevel.llNormal, TLogType.ltInfo, "CnvWIN32_2013_1_TO_NET_2014_1 START");
          // Gives the tree from GetTreeModel(false) the seven listed documentation levels.
          CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms, appStorage.GetTreeModel(false),
        TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull | TAmountOfDocumentationSet.amFull_Min |
          TAmountOfDocumentationSet.amFull_Lim | TAmountOfDocumentationSet.amFull_Full | TAmountOfDocumentationSet.amFull_Acc);
      TItemMd itemMd = TItemMd.FindItemMdFromGuid("{9670A748-99F2-4020-98D3-1C708B217446}", appStorage);
      if (itemMd != null) {
        // Builds the "Saldobalanse" command item with GUID {0BE86A1B-...}, which differs from the
        // GUID of the item it replaces. The item gets the same seven documentation levels.
        TItemMd extModel = CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms, new TCommandItemMd("ShowAccountBalanceView", "Saldobalanse", TItemType.itFile, "{0BE86A1B-AD4C-484B-8367-87D37CB92DD9}", false, false, false), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull | TAmountOfDocumentationSet.amFull_Min | TAmountOfDocumentationSet.amFull_Lim | TAmountOfDocumentationSet.amFull_Full | TAmountOfDocumentationSet.amFull_Acc);
        // The replacement keeps the old item's place. The extender list is swapped onto the new
        // item first. The old item's index is read from its owner before deletion, and the new
        // item is inserted at that same index. For example, an old item at index 3 is deleted and
        // the new item goes in at 3, so its siblings keep their order.
        itemMd.SwapExtenderList(extModel);
        TItemMd owner = (TItemMd)(object)itemMd.Owner;
        int index = owner.FindIndex(itemMd.Id);
        owner.DeleteModel(index, true);
        owner.InsertModel(index, extModel, true);
      }
      itemMd = TItemMd.FindItemMdFromGuid("{85DBA5E1-1BE3-44C4-9C74-0EC6F951ACA1}", appStorage);
      if (itemMd != null) {
        // The mapping command item reuses the GUID of the item it replaces. It is then swapped in
        // by the same index-preserving steps as the account balance item.
        TItemMd extModel = CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms, new TCommandItemMd("ShowAccountRowManagerView", "Linjeinndeling(mapping)", TItemType.itFile, "{85DBA5E1-1BE3-44C4-9C74-0EC6F951ACA1}", false, false, true),
          TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull | TAmountOfDocumentationSet.amFull_Min | TAmountOfDocumentationSet.amFull_Lim | TAmountOfDocumentationSet.amFull_Full | TAmountOfDocumentationSet.amFull_Acc);
        itemMd.SwapExtenderList(extModel);
        TItemMd owner = (TItemMd)(object)itemMd.Owner;
        int index = owner.FindIndex(itemMd.Id);
        owner.DeleteModel(index, true);
        owner.InsertModel(index, extModel, true);
      }
      TItemMd specialConsiderationStage = TItemMd.FindProgramOrStageItemFromText(((TAuditStorageUnit)(this.AppStorageUnit)).AuditManager.GetTreeModel(true), TNavigationViewTypesConverter.ConvertToStr(TActiveStage.asExamening));
      TItemMd workPlanningItemMd = (TItemMd)(object)specialConsiderationStage.FindModel("{9EE18505-25D9-4A46-97FF-C3BEDAFB84DA}", false);
      TItemMd parentItemMd = (TItemMd)(object)workPlanningItemMd.FindModel("{7C79DB26-3639-4379-960C-B079E13F0D17}", false);
      // Finds the start planning head form by its model's class name. Its guide text number is
      // changed only when the form is found.
      TMvFormItemMd startPlanningInfoItemMd = TMvFormItemMd.FindFormItemMd(TMvFormItemMd.fk.bmq, TMd.ClassName(typeof(TMvStartPlanningHeadModel)), appStorage.GetTreeModel(true));
      if (startPlanningInfoItemMd != null) {
        startPlanningInfoItemMd.GuideTextNumber = 1463;
      }
      // Removes tree nodes matching the report ids OR-ed together here, searching the tree from
      // GetTreeModel(false).
      TReportToWp.RemoveNodesWithIds(appStorage.GetTreeModel(false), TReportIds.riOverallAuditStrategy | TReportIds.riOverallAuditPlan | TReportIds.riTotalAuditPlan | TReportIds.riNone);

      {
        TItemMd treeModel = ((TAuditStorageUnit)(this.AppStorageUnit)).GetTreeModel(true);
        // Adds missing documents to seven parts of the tree, in this order: the fundamental data
        // stage, an item found by GUID, the planning, examening and conclusion stages, another
        // GUID item, and the reporting stage. Stage items are found by their text in the tree from
        // GetTreeModel(true).
        AddExistingMissingDocuments(treeModel, TItemMd.FindProgramOrStageItemFromText(appStorage.GetTreeModel(true), TNavigationViewTypesConverter.ConvertToStr(TActiveStage.asFundamentalData)), true);
        AddExistingMissingDocuments(treeModel, TItemMd.FindItemMdFromGuid("{4D8CC417-29AC-43FD-A005-B2AA25338708}", treeModel), true);
        AddExistingMissingDocuments(treeModel, TItemMd.FindProgramOrStageItemFromText(appStorage.GetTreeModel(true), "planning"), true);
        AddExistingMissingDocuments(treeModel, TItemMd.FindProgramOrStageItemFromText(appStorage.GetTreeModel(true), "examening"), true);
        AddExistingMissingDocuments(treeModel, TItemMd.FindProgramOrStageItemFromText(appStorage.GetTreeModel(true), "conclusion"), true);
        AddExistingMissingDocuments(treeModel, TItemMd.FindItemMdFromGuid("{1E3A239F-BB46-4BF3-9F39-CDE6A641B654}", treeModel), true);
        AddExistingMissingDocuments(treeModel, TItemMd.FindProgramOrStageItemFromText(appStorage.GetTreeModel(true), TNavigationViewTypesConverter.ConvertToStr(TActiveStage.asReporting)), true);
        // Cnv2013_1_TO_2013_2 also calls this, after ConvertRegnskapspastander.
        SetAmountOfDocOnWorkPagesIfEmpty();
      }
      // Eleven items, each named by its GUID, are all set to not signable.
      ChangeSignable("{C83351E8-03D9-4809-BB60-B80803644A98}", false);
      ChangeSignable("{A44FFE38-192F-4B74-B779-380571C73445}", false);
      ChangeSignable("{9EAE06F8-6BB6-48EA-B50D-C6B900049B64}", false);
      ChangeSignable("{7F728A28-2932-4ECA-9660-F71CFFA3A29E}", false);
      ChangeSignable("{4704DFF7-6B71-402F-939B-75BAA886EF20}", false);
      ChangeSignable("{9A89005E-F117-4BAE-88F1-ED0AF7F1B484}", false);
      ChangeSignable("{98CEEAE5-BA02-475E-A448-11B20D772FB2}", false);
      ChangeSignable("{3F86D237-FA1E-4A17-8380-71DE018E12AA}", false);
      ChangeSignable("{12CEC183-60E5-428E-BA00-56689AF0EF92}", false);
      ChangeSignable("{3DDF1725-B7D6-4597-8F5F-404C61FA6CD1}", false);
      ChangeSignable("{62D17BF8-2098-4AE6-86B4-0A2629E8E626}", false);
    }

    /// <summary>
    /// Runs ConvertRegnskapspastander before SetAmountOfDocOnWorkPagesIfEmpty.
    /// </summary>
    internal void Cnv2013_1_TO_2013_2() {
      ConvertRegnskapspastander();
      SetAmountOfDocOnWorkPagesIfEmpty();
    }

    /// <summary>
    /// This same-version step runs only ConvertRegnskapspastander, the conversion the 2013.2 step
    /// also starts with, and does not set any documentation amounts.
    /// </summary>
    internal void Cnv2013_1_TO_2013_1() => ConvertRegnskapspastander();
  }
  #endregion Type Declarations
}
