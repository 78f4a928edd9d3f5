/*
 * Upgrade steps for a stored Norwegian audit document, each carrying the data from one format
 * version to the next. Every step reaches the document through AppStorageUnit cast to
 * TAuditStorageUnit, finds nodes by address path (such as "/root/years[1]/...") or by GUID in the
 * navigation tree, and acts only when the node is found. Steps add missing field models with
 * default values, clear or swap existing values, and rebuild navigation items in place. Several
 * adds are guarded by a lookup for the same key, so running them on data that already has the
 * field leaves it as it is.
 */
namespace AuditConversionNorUnit {
  using System;
  using Borland.Delphi;
  using Sysutils = Borland.Vcl.SysUtils;
  using Math = System.Math;
  using StrUtils = Borland.Vcl.StrUtils;
  using StdCtrls = Borland.Vcl.StdCtrls;
  using Comctrls = Borland.Vcl.ComCtrls;
  using Extctrls = Borland.Vcl.ExtCtrls;
  using Graphics = Borland.Vcl.Graphics;

  public partial class TAuditConversionNor : AuditConversionUnit.TAuditConversion {
    /// <summary>
    /// Step to 2017.1: removes duplicated account claims first, then adds three materiality
    /// checkboxes, then replaces one navigation item and edits the children of another.
    /// </summary>
    internal void Cnv2016_3_TO_2017_1() {
      MvModelUnit.TMd moveModel;
      // Cast once for the GUID lookups below; the materiality block repeats the same cast inline,
      // so both refer to the same storage object.
      AuditStorageUnit.TAuditStorageUnit AppStorage = (AuditStorageUnit.TAuditStorageUnit) this.AppStorageUnit;
      // Runs before any model changes, so the later steps work on data that has no repeated
      // account claims.
      this.RemoveDuplicatedAccountClaims();
      // --------------------------
      if (((AuditStorageUnit.TAuditStorageUnit) this.AppStorageUnit).ModelManager.GetModelWithAddress("/root/years[1]/company-description/MaterialityNumber") != null) {
        // The three checkboxes are added only when both the MaterialityNumber node and its
        // key-amount-float-edit1 child exist; a document with just the parent node is left
        // unchanged.
        if (((AuditStorageUnit.TAuditStorageUnit) this.AppStorageUnit).ModelManager.GetModelWithAddress("/root/years[1]/company-description/MaterialityNumber/key-amount-float-edit1") != null) {
          // Each checkbox is a string model holding "false", not a boolean model; the adds are not
          // guarded by a lookup, unlike the summary fields further down.
          moveModel = new MvModelUnit.TStrMd("use-limit-balance-sheet-item-onkey-checkbox", "false");
          ((AuditStorageUnit.TAuditStorageUnit) this.AppStorageUnit).ModelManager.GetModelWithAddress("/root/years[1]/company-description/MaterialityNumber").AddModel(moveModel, true);
          moveModel = new MvModelUnit.TStrMd("use-distribution-amount-single-post-onkey-checkbox", "false");
          ((AuditStorageUnit.TAuditStorageUnit) this.AppStorageUnit).ModelManager.GetModelWithAddress("/root/years[1]/company-description/MaterialityNumber").AddModel(moveModel, true);
          moveModel = new MvModelUnit.TStrMd("use-classification-error-onkey-checkbox", "false");
          ((AuditStorageUnit.TAuditStorageUnit) this.AppStorageUnit).ModelManager.GetModelWithAddress("/root/years[1]/company-description/MaterialityNumber").AddModel(moveModel, true);
        }
      }
      // --------------------------
      MvNavigationTreeUnit.TItemMd itemMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{0BE86A1B-AD4C-484B-8367-87D37CB92DD9}", AppStorage);
      // When no item with this GUID exists, the replacement is skipped and the method goes on to
      // the next section.
      if ((itemMd != null)) {
        // Builds a fresh command item of type item; the three false flags are passed through as
        // they stand.
        MvNavigationTreeUnit.TCommandItemMd command = new MvNavigationTreeUnit.TCommandItemMd("ShowAccountBalanceView", "Saldobalanse", MvNavigationTreeUnit.TItemType.item, "{9670A748-99F2-4020-98D3-1C708B217446}", false, false, false);
        // Wraps the command in an item that applies to all seven documentation-amount flags, the
        // three plain levels and the four amFull_ variants, combined with bitwise OR.
        MvNavigationTreeUnit.TItemMd newItemMd = CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms, command,
          MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull
          | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc);
        // Hands the old item's extender list over to the replacement before the old item leaves
        // the tree, so those extenders are not lost with it.
        itemMd.SwapExtenderList(newItemMd);
        // The owner must be a TItemMd, since the explicit cast throws InvalidCastException for any
        // other type.
        MvNavigationTreeUnit.TItemMd itemAsParent = (MvNavigationTreeUnit.TItemMd) itemMd.Owner;
        // The index is read before the delete so the replacement can take the same slot; for
        // example, if the old item sits at index 3, the new one is inserted at 3 after the
        // removal.
        int idx = itemAsParent.FindIndex(itemMd.Id);
        // Delete comes before insert so that idx still points at the old item; inserting first
        // would push the old item to idx + 1.
        itemAsParent.DeleteModel(idx, true);
        itemAsParent.InsertModel(idx, newItemMd, true);
      }
      // --------------------------
      itemMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{EDAD9DAE-64F9-42E6-836F-71A7BA51D226}", AppStorage);
      // Edits the children of a second item, found by its own GUID; nothing happens when it is
      // absent.
      if ((itemMd != null)) {
        // Places the new form item at index 0, ahead of the existing children, and limits it to
        // the minimal, limited and full documentation levels only.
        itemMd.InsertModel(0, WithAmountOfDocumentation(new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(AuditReportNorDocumentUnit.TMvAuditReportNorModel.clsType), "audit-report-data", "Opplysninger til revisjonsberetningen", 1447, "{ADC6B2C5-2E49-4834-A0AB-95D39DB235C3}", false, false, MvNavigationTreeUnit.TItemType.item, true, MvNavigationTreeUnit.TVisible.result), MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull), true);
        // Both removals tolerate a missing child, so a document where either child is already gone
        // still converts.
        itemMd.DeleteModelIfExists("{F588A3E5-17E8-4308-93CD-B6681FC98E00}", true);
        itemMd.DeleteModelIfExists("{3A740150-4B77-43BC-B699-24FCF147979A}", true);
      }
    }

    /// <summary>
    /// Step to 2016.2: adds an APTA test to one item, empties the documentation guide options, and
    /// extends the materiality data with checkboxes and calculated fields.
    /// </summary>
    internal void Cnv2016_1_TO_2016_2() {
      MvModelUnit.TMd  pi;
      MvModelUnit.TFloatMd floatMd;
      AuditStorageUnit.TAuditStorageUnit AppStorage = (AuditStorageUnit.TAuditStorageUnit) this.AppStorageUnit;
      MvNavigationTreeUnit.TItemMd itemMd;
      // The APTA test is added only when the item with this GUID is found.
      itemMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{9CBDAC89-FCE4-4414-A80B-3D474355CBA6}", AppStorage);
      if ((itemMd != null)) CountrySpecificNorUnit.TNorCountrySpecific.AddAptaTestToItemMd(itemMd);
      // Gets the documentation guide model for the first year under "/root/years[1]/".
      MvDocumentationGuideUnit.TMvDocumentationGuideModel documentationGuide = MvDocumentationGuideUnit.TMvDocumentationGuideModel.GetDocumentationGuideModel(MvDocumentationGuideUnit.TMvDocumentationGuideModel.hu.bpa, AppStorage, "/root/years[1]/");
      // default of the set type is the empty set, so every documentation option is switched off.
      documentationGuide.DocumentationOptions = default(MvDocumentationGuideUnit.TDocumentationOptionSet);
      // *****************************************************************************
      // Materialisering
      // *****************************************************************************
      pi = ((AuditStorageUnit.TAuditStorageUnit) this.AppStorageUnit).ModelManager.GetModelWithAddress("/root/years[1]/company-description/MaterialityNumber");
      // pi is the MaterialityNumber node; all adds and clears below go through it directly.
      if ((pi != null)) {
        // As in the 2017.1 step, the new fields are added only when the key-amount-float-edit1
        // child also exists.
        if (((AuditStorageUnit.TAuditStorageUnit) this.AppStorageUnit).ModelManager.GetModelWithAddress("/root/years[1]/company-description/MaterialityNumber/key-amount-float-edit1") != null) {
          // Five row-low and five row-high checkboxes, each a string model holding "false".
          pi.AddModel(new MvModelUnit.TStrMd("rowlow-checkbox1", "false"), true);
          pi.AddModel(new MvModelUnit.TStrMd("rowlow-checkbox2", "false"), true);
          pi.AddModel(new MvModelUnit.TStrMd("rowlow-checkbox3", "false"), true);
          pi.AddModel(new MvModelUnit.TStrMd("rowlow-checkbox4", "false"), true);
          pi.AddModel(new MvModelUnit.TStrMd("rowlow-checkbox5", "false"), true);
          pi.AddModel(new MvModelUnit.TStrMd("rowhigh-checkbox1", "false"), true);
          pi.AddModel(new MvModelUnit.TStrMd("rowhigh-checkbox2", "false"), true);
          pi.AddModel(new MvModelUnit.TStrMd("rowhigh-checkbox3", "false"), true);
          pi.AddModel(new MvModelUnit.TStrMd("rowhigh-checkbox4", "false"), true);
          pi.AddModel(new MvModelUnit.TStrMd("rowhigh-checkbox5", "false"), true);
          // Float fields with start values: the sum and the calculated and on-key amounts start at
          // 0, and the three percent fields start at 60, 10 and 100.
          pi.AddModel(new MvModelUnit.TFloatMd("avarage-sum", 0), true);
          pi.AddModel(new MvModelUnit.TFloatMd("percent-float-edit0", 60), true);
          pi.AddModel(new MvModelUnit.TFloatMd("percent-float-edit2", 10), true);
          pi.AddModel(new MvModelUnit.TFloatMd("percent-float-edit3", 100), true);
          pi.AddModel(new MvModelUnit.TFloatMd("limit-balance-sheet-item-onkey-calc", 0), true);
          pi.AddModel(new MvModelUnit.TFloatMd("classification-error-onkey-calc", 0), true);
          pi.AddModel(new MvModelUnit.TFloatMd("distribution-amount-single-post-onkey-calc", 0), true);
          pi.AddModel(new MvModelUnit.TFloatMd("limit-balance-sheet-item-onkey", 0), true);
          pi.AddModel(new MvModelUnit.TFloatMd("classification-error-onkey", 0), true);
          pi.AddModel(new MvModelUnit.TFloatMd("distribution-amount-single-post-onkey", 0), true);
          // The five amount-float-edit fields are cleared, not removed; each clear is skipped when
          // that field is absent, and the cast expects any field found there to be a TFloatMd.
          floatMd = (MvModelUnit.TFloatMd) pi.GetModelWithAddress("amount-float-edit1");
          if ((floatMd != null)) floatMd.Clear();
          floatMd = (MvModelUnit.TFloatMd) pi.GetModelWithAddress("amount-float-edit2");
          if ((floatMd != null)) floatMd.Clear();
          floatMd = (MvModelUnit.TFloatMd) pi.GetModelWithAddress("amount-float-edit3");
          if ((floatMd != null)) floatMd.Clear();
          floatMd = (MvModelUnit.TFloatMd) pi.GetModelWithAddress("amount-float-edit4");
          if ((floatMd != null)) floatMd.Clear();
          floatMd = (MvModelUnit.TFloatMd) pi.GetModelWithAddress("amount-float-edit5");
          if ((floatMd != null)) floatMd.Clear();
        }
      }
      // --------------------------
      // *****************************************************************************
    }

    /// <summary>
    /// Step to 2016.1: runs four structural updates, then adds two planning flags and a set of
    /// summary text and flag fields that are missing.
    /// </summary>
    internal void Cnv2015_4_TO_2016_1() {
      MvNavigationTreeUnit.TItemMd viewMd;
      MvNavigationTreeUnit.TMvFormItemMd formItemMd;
      MvSummaryReviewUnit.TMvSummaryReviewModel summaryMd;
      AuditStorageUnit.TAuditStorageUnit AppStorage = (AuditStorageUnit.TAuditStorageUnit) this.AppStorageUnit;
      // The user-control handler model is inserted before the grid, bookmark and naming changes
      // that follow.
      this.InsertUserControlHandlerModel();
      // --------------------------
      this.AddPasswordColumnInAssignmentGrid();
      // Unlike the other calls here, this one is given the storage object explicitly.
      this.RemoveBookmarks(AppStorage);
      this.RenameClientResponsible();
      // --------------------------
      // Planlegging
      // --------------------------
      viewMd = MvNavigationTreeUnit.TItemMd.FindProgramOrStageItemFromText(((AuditStorageUnit.TAuditStorageUnit) this.AppStorageUnit).AuditManager.GetTreeModel(true), NavigationViewTypesUnit.TNavigationViewTypesConverter.ConvertToStr(NavigationViewTypesUnit.TActiveStage.asPlane));
      // Narrows the search to the planning stage: first the stage item is found by its text, then
      // the item with the GUID under it.
      viewMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{19F99288-442A-4C57-B34A-FA73E494E9FF}", viewMd);
      // The same GUID is searched again from the item found above, and the result is cast to a
      // form item; a null result skips the whole planning block.
      formItemMd = (MvNavigationTreeUnit.TMvFormItemMd) MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{19F99288-442A-4C57-B34A-FA73E494E9FF}", viewMd);
      if ((formItemMd != null)) {
        // Gets the planning model attached to this form item.
        MvPlanningUnit.TMvPlanningModel localModel = MvPlanningUnit.TMvPlanningModel.GetPlanningModel(MvPlanningUnit.TMvPlanningModel.me.btg, formItemMd);
        if ((localModel != null)) {
          // Each flag is added only when missing, so a second run adds nothing.
          if ((localModel.GetModelWithAddress("hide-posts-without-balance") == null)) localModel.AddModel(new MvModelUnit.TBoolMd("hide-posts-without-balance", ""), true);
          // Uses the three-argument TBoolMd constructor, while the previous line uses the
          // two-argument one with an empty string.
          if ((localModel.GetModelWithAddress("show-only-essential-posts") == null)) localModel.AddModel(new MvModelUnit.TBoolMd("show-only-essential-posts", false, true), true);
        }
      }
      // --------------------------
      // Sammendrag / avsluttning
      // --------------------------
      viewMd = MvNavigationTreeUnit.TItemMd.FindProgramOrStageItemFromText(((AuditStorageUnit.TAuditStorageUnit) this.AppStorageUnit).AuditManager.GetTreeModel(true), NavigationViewTypesUnit.TNavigationViewTypesConverter.ConvertToStr(NavigationViewTypesUnit.TActiveStage.asConclusion));
      // Same two-stage lookup as for planning, this time in the conclusion stage under its own
      // GUID.
      viewMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{8459637E-BFC1-44C1-9B9B-563BDFDA7B59}", viewMd);
      formItemMd = (MvNavigationTreeUnit.TMvFormItemMd) MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{8459637E-BFC1-44C1-9B9B-563BDFDA7B59}", viewMd);
      if ((formItemMd != null)) {
        // Gets the summary model attached to the conclusion form item; a null result skips all the
        // field adds.
        summaryMd = MvSummaryReviewUnit.TMvSummaryReviewModel.GetSummaryModel(MvSummaryReviewUnit.TMvSummaryReviewModel.ll.bsn, formItemMd);
        if ((summaryMd != null)) {
          // Avsluttende revisjonshandlinger:Sammenfatning
          if ((summaryMd.GetModelWithAddress("summation-memo") == null)) summaryMd.AddModel(new MvModelUnit.TStrMd("summation-memo", ""), true);
          // Legg med i Sammendrag av revisjonsprosessen
          if ((summaryMd.GetModelWithAddress("add-to-pm-summary") == null)) summaryMd.AddModel(new MvModelUnit.TBoolMd("add-to-pm-summary", false, true), true);
          // Every summary field is added only when GetModelWithAddress finds no model at that key,
          // so fields that already exist keep their values.
          if ((summaryMd.GetModelWithAddress("add-to-letter-summary") == null)) summaryMd.AddModel(new MvModelUnit.TBoolMd("add-to-letter-summary", false, true), true);
          // Avsluttende revisjonshandlinger: Sammenfatning (foregende r)
          if ((summaryMd.GetModelWithAddress("summation-last-year") == null)) summaryMd.AddModel(new MvModelUnit.TStrMd("summation-last-year", ""), true);
          // Text fields start as empty strings; these match the list in the 2015.4 step, so a
          // document that already went through that step gains nothing here.
          if ((summaryMd.GetModelWithAddress("affirmation-memo") == null)) summaryMd.AddModel(new MvModelUnit.TStrMd("affirmation-memo", ""), true);
          if ((summaryMd.GetModelWithAddress("conclusionofrisk-memo") == null)) summaryMd.AddModel(new MvModelUnit.TStrMd("conclusionofrisk-memo", ""), true);
          if ((summaryMd.GetModelWithAddress("minutes-memo") == null)) summaryMd.AddModel(new MvModelUnit.TStrMd("minutes-memo", ""), true);
          if ((summaryMd.GetModelWithAddress("minutes-last-year") == null)) summaryMd.AddModel(new MvModelUnit.TStrMd("minutes-last-year", ""), true);
          if ((summaryMd.GetModelWithAddress("update-memo") == null)) summaryMd.AddModel(new MvModelUnit.TStrMd("update-memo", ""), true);
          if ((summaryMd.GetModelWithAddress("update-last-year") == null)) summaryMd.AddModel(new MvModelUnit.TStrMd("update-last-year", ""), true);
          if ((summaryMd.GetModelWithAddress("summary-memo") == null)) summaryMd.AddModel(new MvModelUnit.TStrMd("summary-memo", ""), true);
          if ((summaryMd.GetModelWithAddress("conclusion-memo") == null)) summaryMd.AddModel(new MvModelUnit.TStrMd("conclusion-memo", ""), true);
          if ((summaryMd.GetModelWithAddress("conclusion-last-year") == null)) summaryMd.AddModel(new MvModelUnit.TStrMd("conclusion-last-year", ""), true);
          if ((summaryMd.GetModelWithAddress("conclusion-caption") == null)) summaryMd.AddModel(new MvModelUnit.TStrMd("conclusion-caption", ""), true);
          if ((summaryMd.GetModelWithAddress("meeting-notes") == null)) summaryMd.AddModel(new MvModelUnit.TStrMd("meeting-notes", ""), true);
          if ((summaryMd.GetModelWithAddress("changes-memo") == null)) summaryMd.AddModel(new MvModelUnit.TStrMd("changes-memo", ""), true);
          if ((summaryMd.GetModelWithAddress("meeting-notes-last-year") == null)) summaryMd.AddModel(new MvModelUnit.TStrMd("meeting-notes-last-year", ""), true);
          if ((summaryMd.GetModelWithAddress("summary-last-year") == null)) summaryMd.AddModel(new MvModelUnit.TStrMd("summary-last-year", ""), true);
          if ((summaryMd.GetModelWithAddress("conclusionofrisk-memo-last-year") == null)) summaryMd.AddModel(new MvModelUnit.TStrMd("conclusionofrisk-memo-last-year", ""), true);
          if ((summaryMd.GetModelWithAddress("conclusionofrisk-memo-last-year") == null)) summaryMd.AddModel(new MvModelUnit.TStrMd("conclusionofrisk-memo-last-year", ""), true);
          if ((summaryMd.GetModelWithAddress("meeting-notes-last-year") == null)) summaryMd.AddModel(new MvModelUnit.TStrMd("meeting-notes-last-year", ""), true);
        }
      }
      // --------------------------
    }

    /// <summary>
    /// Step to 2015.4: ensures that the conclusion stage's summary model has every summary text and
    /// flag field, adding each one only when it is missing.
    /// </summary>
    internal void Cnv2015_3_TO_2015_4() {
      MvNavigationTreeUnit.TItemMd viewMd;
      MvNavigationTreeUnit.TMvFormItemMd formItemMd;
      MvSummaryReviewUnit.TMvSummaryReviewModel summaryMd;
      // Finds the conclusion stage item by its text, then the summary form item under it by GUID.
      viewMd = MvNavigationTreeUnit.TItemMd.FindProgramOrStageItemFromText(((AuditStorageUnit.TAuditStorageUnit) this.AppStorageUnit).AuditManager.GetTreeModel(true), NavigationViewTypesUnit.TNavigationViewTypesConverter.ConvertToStr(NavigationViewTypesUnit.TActiveStage.asConclusion));
      viewMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{8459637E-BFC1-44C1-9B9B-563BDFDA7B59}", viewMd);
      formItemMd = (MvNavigationTreeUnit.TMvFormItemMd) MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{8459637E-BFC1-44C1-9B9B-563BDFDA7B59}", viewMd);
      if ((formItemMd != null)) {
        summaryMd = MvSummaryReviewUnit.TMvSummaryReviewModel.GetSummaryModel(MvSummaryReviewUnit.TMvSummaryReviewModel.ll.bsn, formItemMd);
        // With no summary model nothing is added; otherwise each key is checked separately, so a
        // document that has only some of the fields gains just the missing ones.
        if ((summaryMd != null)) {
          // Avsluttende revisjonshandlinger:Sammenfatning
          if ((summaryMd.GetModelWithAddress("summation-memo") == null)) summaryMd.AddModel(new MvModelUnit.TStrMd("summation-memo", ""), true);
          // Legg med i Sammendrag av revisjonsprosessen
          if ((summaryMd.GetModelWithAddress("add-to-pm-summary") == null)) summaryMd.AddModel(new MvModelUnit.TBoolMd("add-to-pm-summary", false, true), true);
          if ((summaryMd.GetModelWithAddress("add-to-letter-summary") == null)) summaryMd.AddModel(new MvModelUnit.TBoolMd("add-to-letter-summary", false, true), true);
          // Avsluttende revisjonshandlinger: Sammenfatning (foregende r)
          if ((summaryMd.GetModelWithAddress("summation-last-year") == null)) summaryMd.AddModel(new MvModelUnit.TStrMd("summation-last-year", ""), true);
          if ((summaryMd.GetModelWithAddress("affirmation-memo") == null)) summaryMd.AddModel(new MvModelUnit.TStrMd("affirmation-memo", ""), true);
          if ((summaryMd.GetModelWithAddress("conclusionofrisk-memo") == null)) summaryMd.AddModel(new MvModelUnit.TStrMd("conclusionofrisk-memo", ""), true);
          if ((summaryMd.GetModelWithAddress("minutes-memo") == null)) summaryMd.AddModel(new MvModelUnit.TStrMd("minutes-memo", ""), true);
          if ((summaryMd.GetModelWithAddress("minutes-last-year") == null)) summaryMd.AddModel(new MvModelUnit.TStrMd("minutes-last-year", ""), true);
          if ((summaryMd.GetModelWithAddress("update-memo") == null)) summaryMd.AddModel(new MvModelUnit.TStrMd("update-memo", ""), true);
          if ((summaryMd.GetModelWithAddress("update-last-year") == null)) summaryMd.AddModel(new MvModelUnit.TStrMd("update-last-year", ""), true);
          if ((summaryMd.GetModelWithAddress("summary-memo") == null)) summaryMd.AddModel(new MvModelUnit.TStrMd("summary-memo", ""), true);
          if ((summaryMd.GetModelWithAddress("conclusion-memo") == null)) summaryMd.AddModel(new MvModelUnit.TStrMd("conclusion-memo", ""), true);
          if ((summaryMd.GetModelWithAddress("conclusion-last-year") == null)) summaryMd.AddModel(new MvModelUnit.TStrMd("conclusion-last-year", ""), true);
          if ((summaryMd.GetModelWithAddress("conclusion-caption") == null)) summaryMd.AddModel(new MvModelUnit.TStrMd("conclusion-caption", ""), true);
          if ((summaryMd.GetModelWithAddress("meeting-notes") == null)) summaryMd.AddModel(new MvModelUnit.TStrMd("meeting-notes", ""), true);
          if ((summaryMd.GetModelWithAddress("changes-memo") == null)) summaryMd.AddModel(new MvModelUnit.TStrMd("changes-memo", ""), true);
          if ((summaryMd.GetModelWithAddress("meeting-notes-last-year") == null)) summaryMd.AddModel(new MvModelUnit.TStrMd("meeting-notes-last-year", ""), true);
          if ((summaryMd.GetModelWithAddress("summary-last-year") == null)) summaryMd.AddModel(new MvModelUnit.TStrMd("summary-last-year", ""), true);
          if ((summaryMd.GetModelWithAddress("conclusionofrisk-memo-last-year") == null)) summaryMd.AddModel(new MvModelUnit.TStrMd("conclusionofrisk-memo-last-year", ""), true);
          if ((summaryMd.GetModelWithAddress("conclusionofrisk-memo-last-year") == null)) summaryMd.AddModel(new MvModelUnit.TStrMd("conclusionofrisk-memo-last-year", ""), true);
          if ((summaryMd.GetModelWithAddress("meeting-notes-last-year") == null)) summaryMd.AddModel(new MvModelUnit.TStrMd("meeting-notes-last-year", ""), true);
        }
      }
    }

    /// <summary>
    /// Step to 2015.3: swaps the values of the evaluation and selection fields in the first year's
    /// Summary planning model.
    /// </summary>
    internal void Cnv2015_1_TO_2015_3() {
      MvPlanningUnit.TMvPlanningModel planningMd;
      MvModelUnit.TStrMd GERS_CompleteAssert_strMd;
      MvModelUnit.TStrMd GERS_CompleteControl_strMd;
      // Gets the planning model named "Summary" under "/root/years[1]/"; when it is null the step
      // does nothing.
      planningMd = MvPlanningUnit.TMvPlanningModel.GetPlanningModel(MvPlanningUnit.TMvPlanningModel.me.btg, (AuditStorageUnit.TAuditStorageUnit) this.AppStorageUnit, "/root/years[1]/", "Summary");
      if ((planningMd != null)) {
        // Bytter innholdet i evaluation og selection.
        string swapSelection = "";
        // The evaluation value is held in swapSelection because it will be written into selection;
        // a missing field leaves the held value at "".
        GERS_CompleteAssert_strMd = (MvModelUnit.TStrMd) planningMd.FindModel("evaluation", false);
        if ((GERS_CompleteAssert_strMd != null)) swapSelection = GERS_CompleteAssert_strMd.ValueAsString();
        string swapEvaluation = "";
        // The selection value is held in swapEvaluation for writing back into evaluation.
        GERS_CompleteControl_strMd = (MvModelUnit.TStrMd) planningMd.FindModel("selection", false);
        if ((GERS_CompleteControl_strMd != null)) swapEvaluation = GERS_CompleteControl_strMd.ValueAsString();
        // Both values are read before either is written, which makes this a true swap: evaluation
        // "A" and selection "B" become evaluation "B" and selection "A". When only one field
        // exists, it receives "".
        if ((GERS_CompleteControl_strMd != null)) GERS_CompleteControl_strMd.Value = swapSelection;
        if ((GERS_CompleteAssert_strMd != null)) GERS_CompleteAssert_strMd.Value = swapEvaluation;
      }
    }
  }
}
