/*
 * Upgrades a stored audit file's model tree through a series of format-version steps. Each
 * internal method is one step, named for the version span it bridges. Every step reaches the data
 * through AppStorageUnit cast to TAuditStorageUnit. Each step finds nodes by storage path, GUID,
 * node text or hard-coded form id, then adds, removes, renames, retypes or re-flags them. Most
 * edits sit behind null checks, so a node the file lacks is skipped rather than created.
 */
namespace AuditConversionDanUnit {
using Borland.Delphi;
using System;
using System.Windows.Forms;
using Borland.Delphi.System;
using Borland.Delphi.Units;
using MvModelUnit;
using Borland.Vcl.Samples.Spin;
using AuditConversionUnit;
using MvPlanningUnit;
using BaseAppStorageUnit;
using MvUtilsUnit;
using AuditStorageUnit;
using MvRoutineDescriptionUnit;
using VersionUnit;
using MvNavigationTreeUnit;
using MvAuditStepModelsUnit;
using MvSummaryReviewUnit;
using MvErrorNotationSummaryDocumentUnit;
using MvCompanyDescriptionUnit;
using MvDocumentationGuideUnit;
using GenericCheckListFrameUnit;
using GenericCheckListDocumentUnit;
using CountrySpecificBaseUnit;
using NavigationViewTypesUnit;
[Borland.Delphi.TUnitNameAttribute("AuditConversionDanUnit")]
public partial class TAuditConversionDan : TAuditConversion {
/// <summary>
/// Largest step. It runs the shared helper conversions first and then makes targeted edits:
/// documentation options, budget text, routine flags, summary, planning and error-notation fields.
/// It finishes by calling InsertItemAfter along the stage anchors of the navigation tree.
/// </summary>
internal void From2012_1_TO_2013_1(TBuildVersion FileVersion) {
  TMvRoutineDescriptionModel RoutineSummary;
  TAuditStorageUnit LocAppStorage;
  // The step needs TAuditStorageUnit members such as AuditManager and GetTreeModel, so it casts
  // the shared storage once and reuses the result.
  LocAppStorage = ((TAuditStorageUnit) (this.AppStorageUnit));
  // These two removals run before any of the model edits below.
  this.Remove_doUseSpecialRisk();
  this.Remove_doTestOfInternalControls();
  TMd DocumentationGuide;
  TMd AnalysticsModel;
  TItemMd auditItem;
  TMvFormItemMd SummaryReviewOneItem;
  TMd ModelWithAddress;
  string TestStr;
  TMvPlanningModel APreparationMeetingModel;
  TMd SummaryModel;
  TMvErrorNotationSummaryModel ErrorNotationSummaryModel;
  TMvFormItemMd ErrorCodeSummaryItem;
  TStrMd RefAnalyticsNote, RefAccountNote;
  TMvSummaryReviewModel SummaryReviewModel;
  TMvDocumentationGuideModel MvDocumentationGuideModel;
  // Every path-based lookup in this class is rooted at "/root/years[1]/", the first year node of
  // the storage.
  MvDocumentationGuideModel = TMvDocumentationGuideModel.GetDocumentationGuideModel(TMvDocumentationGuideModel.Meta.Instance, LocAppStorage, "/root/years[1]/");
  DocumentationGuide = MvDocumentationGuideModel.GetModelWithAddress("documentation-options");
  // The empty "documentation-options" string is added only when absent, so an existing value is
  // kept.
  if (DocumentationGuide == null) {
    MvDocumentationGuideModel.AddModel(new TStrMd("documentation-options", "" ), true);
  }
  // GetModel reads the amount-of-doc node by full path. The cast to TStrMd means the node is
  // handled as a string model.
  TStrMd model = ((TStrMd) (MvUtilsUnit.TMvUtil.GetModel(LocAppStorage, "/root/years[1]/fundamentaldata/documentation-guide/amount-of-doc")));
  // The comparison is case-sensitive. Only the exact stored value "limeted" is rewritten; any
  // other value, or a missing node, is left alone.
  if ((model != null) && (string.Compare(model.Value, "limeted") == 0)) {
    model.Value =  "limited";
  }
  // The two GUID arguments are passed through to the helper unchanged.
  this.MoveBudgetIntoAssignment("{90094DD6-9662-4001-9204-72CE19DDF97D}", "{9956C756-CCA8-4919-BB28-84FCE9020905}");
  this.AccountClaimHandle();
  this.BookkeepingPrinciplesDanToCommon();
  this.AddAccountClaimInInherentRiskList_2_03();
  // Unlike the parameterless helpers above, this conversion receives the storage unit explicitly.
  this.ConvertSmallDocToAmountDoc(this.AppStorageUnit);
  // FindTreeNodeAndFormMd returns both the tree item and its form model through out parameters.
  // Only the form model is used below.
  this.FindTreeNodeAndFormMd("{D0773E93-70D1-4AC7-80DC-FE5DE03D49A9}", out auditItem, out AnalysticsModel);
  if (AnalysticsModel != null) {
    // The budget text is merged into "annotations". If annotations is non-empty, two CRLF pairs
    // separate the texts: annotations "x" and budget "y" become "x\r\n\r\ny". If annotations is
    // empty, it simply takes the budget text.
    if (string.Compare(((TStrMd) (AnalysticsModel.FindModel("annotations", false))).Value, "") != 0) {
      ((TStrMd) (AnalysticsModel.FindModel("annotations", false))).Value =  ((TStrMd) (AnalysticsModel.FindModel("annotations", false))).Value + "\r\n" + "\r\n" + ((TStrMd) (AnalysticsModel.FindModel("budget", false))).Value;
    }
    else {
      ((TStrMd) (AnalysticsModel.FindModel("annotations", false))).Value = ((TStrMd) (AnalysticsModel.FindModel("budget", false))).Value;
    }
    // The budget node is removed only after its value has been copied, because removing it first
    // would lose the text.
    AnalysticsModel.RemoveModel(AnalysticsModel.FindModel("budget", false));
  }
  // Starts eight identical blocks, one for each routine key: PURCHASE, SALE, SALARY, STOCK,
  // PAYMENT, OTHER, ACCOUNTING and IT-PROCESS. Each block turns the "show-details" string node
  // into a boolean node. A missing routine or a missing field leaves that routine untouched.
  RoutineSummary = TMvRoutineDescriptionModel.GetRoutineDescriptionModel(TMvRoutineDescriptionModel.Meta.Instance, LocAppStorage, "/root/years[1]/", "PURCHASE");
  if (RoutineSummary != null) {
    ModelWithAddress = RoutineSummary.GetModelWithAddress("show-details");
    if (ModelWithAddress != null) {
      TestStr = ModelWithAddress.ValueAsString();
      bool b ;
      // The mapping is inverted relative to the text. An empty string gives true, and any
      // non-empty string, such as "x", gives false.
      if (string.Compare(TestStr, "") == 0) {
        b = true;
      }
      else {
        b = false;
      }
      // The string node is removed and a TBoolMd with the same name takes its place, so the field
      // changes type while keeping its address.
      RoutineSummary.RemoveModel(ModelWithAddress);
      RoutineSummary.AddModel(new TBoolMd("show-details", b, true), true);
    }
  }
  // Same string-to-boolean retype as above, for the SALE routine.
  RoutineSummary = TMvRoutineDescriptionModel.GetRoutineDescriptionModel(TMvRoutineDescriptionModel.Meta.Instance, LocAppStorage, "/root/years[1]/", "SALE");
  if (RoutineSummary != null) {
    ModelWithAddress = RoutineSummary.GetModelWithAddress("show-details");
    if (ModelWithAddress != null) {
      TestStr = ModelWithAddress.ValueAsString();
      bool b ;
      if (string.Compare(TestStr, "") == 0) {
        b = true;
      }
      else {
        b = false;
      }
      RoutineSummary.RemoveModel(ModelWithAddress);
      RoutineSummary.AddModel(new TBoolMd("show-details", b, true), true);
    }
  }
  RoutineSummary = TMvRoutineDescriptionModel.GetRoutineDescriptionModel(TMvRoutineDescriptionModel.Meta.Instance, LocAppStorage, "/root/years[1]/", "SALARY");
  if (RoutineSummary != null) {
    ModelWithAddress = RoutineSummary.GetModelWithAddress("show-details");
    if (ModelWithAddress != null) {
      TestStr = ModelWithAddress.ValueAsString();
      bool b ;
      if (string.Compare(TestStr, "") == 0) {
        b = true;
      }
      else {
        b = false;
      }
      RoutineSummary.RemoveModel(ModelWithAddress);
      RoutineSummary.AddModel(new TBoolMd("show-details", b, true), true);
    }
  }
  // Same retype for STOCK; the three blocks that follow cover PAYMENT, OTHER and ACCOUNTING.
  RoutineSummary = TMvRoutineDescriptionModel.GetRoutineDescriptionModel(TMvRoutineDescriptionModel.Meta.Instance, LocAppStorage, "/root/years[1]/", "STOCK");
  if (RoutineSummary != null) {
    ModelWithAddress = RoutineSummary.GetModelWithAddress("show-details");
    if (ModelWithAddress != null) {
      TestStr = ModelWithAddress.ValueAsString();
      bool b ;
      if (string.Compare(TestStr, "") == 0) {
        b = true;
      }
      else {
        b = false;
      }
      RoutineSummary.RemoveModel(ModelWithAddress);
      RoutineSummary.AddModel(new TBoolMd("show-details", b, true), true);
    }
  }
  RoutineSummary = TMvRoutineDescriptionModel.GetRoutineDescriptionModel(TMvRoutineDescriptionModel.Meta.Instance, LocAppStorage, "/root/years[1]/", "PAYMENT");
  if (RoutineSummary != null) {
    ModelWithAddress = RoutineSummary.GetModelWithAddress("show-details");
    if (ModelWithAddress != null) {
      TestStr = ModelWithAddress.ValueAsString();
      bool b ;
      if (string.Compare(TestStr, "") == 0) {
        b = true;
      }
      else {
        b = false;
      }
      RoutineSummary.RemoveModel(ModelWithAddress);
      RoutineSummary.AddModel(new TBoolMd("show-details", b, true), true);
    }
  }
  RoutineSummary = TMvRoutineDescriptionModel.GetRoutineDescriptionModel(TMvRoutineDescriptionModel.Meta.Instance, LocAppStorage, "/root/years[1]/", "OTHER");
  if (RoutineSummary != null) {
    ModelWithAddress = RoutineSummary.GetModelWithAddress("show-details");
    if (ModelWithAddress != null) {
      TestStr = ModelWithAddress.ValueAsString();
      bool b ;
      if (string.Compare(TestStr, "") == 0) {
        b = true;
      }
      else {
        b = false;
      }
      RoutineSummary.RemoveModel(ModelWithAddress);
      RoutineSummary.AddModel(new TBoolMd("show-details", b, true), true);
    }
  }
  RoutineSummary = TMvRoutineDescriptionModel.GetRoutineDescriptionModel(TMvRoutineDescriptionModel.Meta.Instance, LocAppStorage, "/root/years[1]/", "ACCOUNTING");
  if (RoutineSummary != null) {
    ModelWithAddress = RoutineSummary.GetModelWithAddress("show-details");
    if (ModelWithAddress != null) {
      TestStr = ModelWithAddress.ValueAsString();
      bool b ;
      if (string.Compare(TestStr, "") == 0) {
        b = true;
      }
      else {
        b = false;
      }
      RoutineSummary.RemoveModel(ModelWithAddress);
      RoutineSummary.AddModel(new TBoolMd("show-details", b, true), true);
    }
  }
  // Last of the eight blocks, for the IT-PROCESS routine.
  RoutineSummary = TMvRoutineDescriptionModel.GetRoutineDescriptionModel(TMvRoutineDescriptionModel.Meta.Instance, LocAppStorage, "/root/years[1]/", "IT-PROCESS");
  if (RoutineSummary != null) {
    ModelWithAddress = RoutineSummary.GetModelWithAddress("show-details");
    if (ModelWithAddress != null) {
      TestStr = ModelWithAddress.ValueAsString();
      bool b ;
      if (string.Compare(TestStr, "") == 0) {
        b = true;
      }
      else {
        b = false;
      }
      RoutineSummary.RemoveModel(ModelWithAddress);
      RoutineSummary.AddModel(new TBoolMd("show-details", b, true), true);
    }
  }
  // The summary-review item is located in the audit manager's tree by its meta instance and
  // hard-coded form id, not by storage path.
  SummaryReviewOneItem = ((TAuditStorageUnit) (AppStorageUnit)).AuditManager.FindTreeItemMd(TMvSummaryReviewOneModel.Meta.Instance, TMvSummaryReviewOneModel.Meta.Instance.HardCodedFormId());
  if (SummaryReviewOneItem != null) {
    // The summary model is fetched from the found tree item, so "changes-memo" is added only when
    // both the item and its model exist.
    SummaryModel = TMvSummaryReviewModel.GetSummaryModel(TMvSummaryReviewModel.Meta.Instance, SummaryReviewOneItem);
    if (SummaryModel != null) {
      SummaryModel.AddModel(new TStrMd("changes-memo" ,""), true);
    }
  }
  this.ConvertRegnskapspaastander();
  APreparationMeetingModel = MvPlanningUnit.TMvPlanningModel.GetPlanningModel(MvPlanningUnit.TMvPlanningModel.Meta.Instance, LocAppStorage, "/root/years[1]/", "PreparationMeeting");
  if (APreparationMeetingModel != null) {
    TMd InternalContrModel;
    // The new boolean field starts as false.
    APreparationMeetingModel.AddModel(new TBoolMd("use-significant-checklist", false, true), true);
    // The value returned by AddModel is the container node that EstablishModels then fills with
    // checklist models. The form id passed in is the preparation-meeting one.
    InternalContrModel = APreparationMeetingModel.AddModel(new TMd("significant-checklist" ,""), true);
    TGenericCheckListFrame.EstablishModels(TGenericCheckListFrame.Meta.Instance, InternalContrModel, MvPlanningUnit.TMvPreparationMeetingModel.Meta.Instance.HardCodedFormId(), true);
  }
  TMvPlanningModel LocalOwnTextModel;
  LocalOwnTextModel = MvPlanningUnit.TMvPlanningModel.GetPlanningModel(MvPlanningUnit.TMvEventsAndObservationsPlanningModel.Meta.Instance, LocAppStorage, "/root/years[1]/", MvPlanningUnit.TMvEventsAndObservationsPlanningModel.Meta.Instance.HardCodedFormId());
  // The guard makes this block run only once. A file that already has "own-text" is not touched
  // again, so reruns do not overwrite it.
  if ((LocalOwnTextModel != null) && (LocalOwnTextModel.GetModelWithAddress("own-text") == null)) {
    string std = "";
    // The text is read before the source field is removed. Without "significant-event-text"
    // "own-text" starts empty.
    if (LocalOwnTextModel.GetModelWithAddress("significant-event-text") != null) {
      std = LocalOwnTextModel.GetModelWithAddress("significant-event-text").ValueAsString();
      LocalOwnTextModel.RemoveModel(LocalOwnTextModel.GetModelWithAddress("significant-event-text"));
    }
    LocalOwnTextModel.AddModel(new TStrMd("own-text", std), true);
    // "editnotes" is added together with "own-text" and starts as false.
    LocalOwnTextModel.AddModel(new TBoolMd("editnotes", false, true), true);
  }
  // The error-notation tree item is only an existence check. The model itself is fetched from
  // storage on the next line.
  ErrorCodeSummaryItem = ((TAuditStorageUnit) (AppStorageUnit)).AuditManager.FindTreeItemMd(TMvErrorNotationSummaryModel.Meta.Instance, TMvErrorNotationSummaryModel.Meta.Instance.HardCodedFormId());
  if (ErrorCodeSummaryItem != null) {
    ErrorNotationSummaryModel = TMvErrorNotationSummaryModel.GetErrorNotationSummaryModel(TMvErrorNotationSummaryModel.Meta.Instance, this.AppStorageUnit);
    if (ErrorNotationSummaryModel != null) {
      RefAnalyticsNote = ((TStrMd) (ErrorNotationSummaryModel.GetModelWithAddress("add-to-pm-Summaryconclusion")));
      RefAccountNote = ((TStrMd) (ErrorNotationSummaryModel.GetModelWithAddress("add-to-letter-Summaryconclusion")));
      // Both string values are rewritten only when both nodes exist. If just one is present,
      // neither is changed.
      if ((RefAnalyticsNote != null) && (RefAccountNote != null)) {
        RefAnalyticsNote.Value =  "add-to-pm-conclusion";
        RefAccountNote.Value =  "add-to-letter-conclusion";
      }
    }
  }
  // The three "last-year" fields are added as empty strings to the "Summary Review" model.
  SummaryReviewModel = TMvSummaryReviewModel.GetSummaryModel(TMvSummaryReviewModel.Meta.Instance, LocAppStorage, "/root/years[1]/", "Summary Review");
  if (SummaryReviewModel != null) {
    SummaryReviewModel.AddModel(new TStrMd("meeting-notes-last-year" ,""), true);
    SummaryReviewModel.AddModel(new TStrMd("summary-last-year" ,""), true);
    SummaryReviewModel.AddModel(new TStrMd("conclusionofrisk-memo-last-year" ,""), true);
  }
  TItemMd MvFundamentaldataItem;
  // GetTreeModel(true) returns the navigation tree root. Every InsertItemAfter call below works
  // against that same root.
  MvFundamentaldataItem = ((TAuditStorageUnit) (this.AppStorageUnit)).GetTreeModel(true);
  // The anchors are processed in a fixed sequence: fundamental-data stage, a GUID item,
  // "planning", "examening", "conclusion", a second GUID item, and the reporting stage. Stage
  // anchors are found by text from the stage converter or by literal names; the two GUID anchors
  // are searched under the same root.
  InsertItemAfter(this, MvFundamentaldataItem, MvNavigationTreeUnit.TItemMd.FindProgramOrStageItemFromText(LocAppStorage.GetTreeModel(true), NavigationViewTypesUnit.TNavigationViewTypesConverter.ConvertToStr(NavigationViewTypesUnit.TActiveStage.asFundamentalData)), true);
  InsertItemAfter(this, MvFundamentaldataItem, MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{4D8CC417-29AC-43FD-A005-B2AA25338708}", MvFundamentaldataItem), true);
  InsertItemAfter(this, MvFundamentaldataItem, MvNavigationTreeUnit.TItemMd.FindProgramOrStageItemFromText(LocAppStorage.GetTreeModel(true), "planning"), true);
  InsertItemAfter(this, MvFundamentaldataItem, MvNavigationTreeUnit.TItemMd.FindProgramOrStageItemFromText(LocAppStorage.GetTreeModel(true), "examening"), true);
  InsertItemAfter(this, MvFundamentaldataItem, MvNavigationTreeUnit.TItemMd.FindProgramOrStageItemFromText(LocAppStorage.GetTreeModel(true), "conclusion"), true);
  InsertItemAfter(this, MvFundamentaldataItem, MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{1E3A239F-BB46-4BF3-9F39-CDE6A641B654}", MvFundamentaldataItem), true);
  InsertItemAfter(this, MvFundamentaldataItem, MvNavigationTreeUnit.TItemMd.FindProgramOrStageItemFromText(LocAppStorage.GetTreeModel(true), NavigationViewTypesUnit.TNavigationViewTypesConverter.ConvertToStr(NavigationViewTypesUnit.TActiveStage.asReporting)), true);
}
/// <summary>
/// This step only reruns the Regnskapspaastander conversion. Each of the steps from 2012_1 to
/// 2013_3 calls it.
/// </summary>
internal void Cnv2013_1_TO_2013_1() {
  this.ConvertRegnskapspaastander();
}
internal void Cnv2013_1_TO_2013_2() {
  TAuditStorageUnit LocAppStorage;
  LocAppStorage = ((TAuditStorageUnit) (this.AppStorageUnit));
  this.ConvertRegnskapspaastander();
  // Every listed amount-of-documentation flag is applied to the tree from GetTreeModel(false). The
  // same set is then applied to the GUID item below, when found.
  TBaseCountrySpecific.SetAmountOfDocumentation(TBaseCountrySpecific.Meta.Instance, LocAppStorage.GetTreeModel(false), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull |  TAmountOfDocumentationSet.amFull_Min | TAmountOfDocumentationSet.amFull_Lim | TAmountOfDocumentationSet.amFull_Full | TAmountOfDocumentationSet.amFull_Add |  TAmountOfDocumentationSet.amFull_Acc);
  TItemMd Item;
  Item = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{D8A7461C-FBF4-40BC-A841-24EAB6E67BB5}", LocAppStorage.GetTreeModel(false));
  if (Item != null) {
    TBaseCountrySpecific.SetAmountOfDocumentation(TBaseCountrySpecific.Meta.Instance, Item, TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull | TAmountOfDocumentationSet.amFull_Min |  TAmountOfDocumentationSet.amFull_Lim | TAmountOfDocumentationSet.amFull_Full | TAmountOfDocumentationSet.amFull_Add | TAmountOfDocumentationSet.amFull_Acc);
  }
  TItemMd FundametaldataItemMd;
  // InsertModel below runs only when {1E3A239F...} is present in the
  // file.
  FundametaldataItemMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{1E3A239F-BB46-4BF3-9F39-CDE6A641B654}", LocAppStorage);
  // The conversion of "reviewing-audit-summery" to the generic checklist document runs after the
  // lookup above and before the new item is inserted.
  this.CnvTreeItemAndFormModel(GenericCheckListDocumentUnit.TGenericCheckListModel.Meta.Instance, "reviewing-audit-summery", "TGenericCheckListDoc", GenericCheckListDocumentUnit.TGenericCheckListModel.Meta.Instance);
  // The new form item is passed through SetSmallDocumentation and inserted at index 6 of the found
  // item's children. It is always visible and uses item type itUnDefined.
  if (FundametaldataItemMd != null)
  FundametaldataItemMd.InsertModel(6, TBaseCountrySpecific.SetSmallDocumentation(TBaseCountrySpecific.Meta.Instance, new TMvFormItemMd(TMd.ClassName(GenericCheckListDocumentUnit.TGenericCheckListModel.Meta.Instance), "reviewing-extendedreview-summery", "Kvalitetssikring af udført udvidet gennemgang (Erklæringsbekendtgørelsen)", 0, "{FE1D0256-C9BC-4D03-B4AB-6D5CAA678919}", false, false, MvNavigationTreeUnit.TItemType.itUnDefined, true, TVisible.visAlways), true), true);
  TStrMd Model;
  Model = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditStepTemplateLawMd(LocAppStorage);
  // The comparison ignores case, so both "RV" and "rv" are replaced.
  if ((Model != null) && (string.Compare(Model.Value, "RV", StringComparison.OrdinalIgnoreCase) == 0)) {
    Model.Value =  "ÅRL-RS";
  }
}
/// <summary>
/// Same documentation-flag updates as the 2013_2 step. The stage-anchored inserts use
/// InsertAuditItemAfter instead of InsertItemAfter.
/// </summary>
internal void Cnv2013_2_TO_2013_3() {
  TAuditStorageUnit LocAppStorage;
  LocAppStorage = ((TAuditStorageUnit) (this.AppStorageUnit));
  this.ConvertRegnskapspaastander();
  TBaseCountrySpecific.SetAmountOfDocumentation(TBaseCountrySpecific.Meta.Instance, LocAppStorage.GetTreeModel(false), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull | TAmountOfDocumentationSet.amFull_Min |  TAmountOfDocumentationSet.amFull_Lim | TAmountOfDocumentationSet.amFull_Full | TAmountOfDocumentationSet.amFull_Add |  TAmountOfDocumentationSet.amFull_Acc);
  TItemMd Item;
  Item = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{D8A7461C-FBF4-40BC-A841-24EAB6E67BB5}", LocAppStorage.GetTreeModel(false));
  if (Item != null) {
    TBaseCountrySpecific.SetAmountOfDocumentation(TBaseCountrySpecific.Meta.Instance, Item, TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull | TAmountOfDocumentationSet.amFull_Min |  TAmountOfDocumentationSet.amFull_Lim | TAmountOfDocumentationSet.amFull_Full | TAmountOfDocumentationSet.amFull_Add | TAmountOfDocumentationSet.amFull_Acc);
  }
  TItemMd MvAuditItem;
  MvAuditItem = ((TAuditStorageUnit) (this.AppStorageUnit)).GetTreeModel(true);
  // Same anchor sequence as the earlier InsertItemAfter calls: fundamental-data stage, the first
  // GUID item, planning, "examening", conclusion, the second GUID item, and the reporting stage.
  InsertAuditItemAfter(this, MvAuditItem, MvNavigationTreeUnit.TItemMd.FindProgramOrStageItemFromText(LocAppStorage.GetTreeModel(true), NavigationViewTypesUnit.TNavigationViewTypesConverter.ConvertToStr(NavigationViewTypesUnit.TActiveStage.asFundamentalData)), true);
  InsertAuditItemAfter(this, MvAuditItem, MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{4D8CC417-29AC-43FD-A005-B2AA25338708}", MvAuditItem), true);
  InsertAuditItemAfter(this, MvAuditItem, MvNavigationTreeUnit.TItemMd.FindProgramOrStageItemFromText(LocAppStorage.GetTreeModel(true), "planning"), true);
  InsertAuditItemAfter(this, MvAuditItem, MvNavigationTreeUnit.TItemMd.FindProgramOrStageItemFromText(LocAppStorage.GetTreeModel(true), "examening"), true);
  InsertAuditItemAfter(this, MvAuditItem, MvNavigationTreeUnit.TItemMd.FindProgramOrStageItemFromText(LocAppStorage.GetTreeModel(true), "conclusion"), true);
  InsertAuditItemAfter(this, MvAuditItem, MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{1E3A239F-BB46-4BF3-9F39-CDE6A641B654}", MvAuditItem), true);
  InsertAuditItemAfter(this, MvAuditItem, MvNavigationTreeUnit.TItemMd.FindProgramOrStageItemFromText(LocAppStorage.GetTreeModel(true), NavigationViewTypesUnit.TNavigationViewTypesConverter.ConvertToStr(NavigationViewTypesUnit.TActiveStage.asReporting)), true);
}
/// <summary>
/// This step delegates entirely to FromWIN32_TO_NET.
/// </summary>
internal void Cnv2013_3_TO_2014_1() {
  TAuditStorageUnit LocAppStorage;
  LocAppStorage = ((TAuditStorageUnit) (this.AppStorageUnit));
  FromWIN32_TO_NET();
}
internal void Cnv2014_1_TO_2014_3() {
  TItemMd FundamentalDataItem;
  TAuditStorageUnit LocAppStorage;
  LocAppStorage = ((TAuditStorageUnit) (this.AppStorageUnit));
  // The GUID is searched across the whole storage unit. If no item has it, nothing changes.
  FundamentalDataItem = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{027EDBDC-04E1-400F-8489-8773462D9C30}", LocAppStorage);
  if (FundamentalDataItem != null) {
    // The item gets the full set of eight flags, the same combination used in the 2013_2 and
    // 2013_3 steps.
    FundamentalDataItem.AmountOfDocumentation = TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull | TAmountOfDocumentationSet.amFull_Min | TAmountOfDocumentationSet.amFull_Lim | TAmountOfDocumentationSet.amFull_Full | TAmountOfDocumentationSet.amFull_Add | TAmountOfDocumentationSet.amFull_Acc;
  }
}
internal void Cnv2014_4_TO_2015_1() {
  TItemMd DocumentItem;
  TAuditStorageUnit LocAppStorage;
  LocAppStorage = ((TAuditStorageUnit) (this.AppStorageUnit));
  // Here the node is found by its text "Protokollater" rather than by GUID. The first match found
  // is the one that receives the full flag set.
  DocumentItem = MvNavigationTreeUnit.TItemMd.FindNodeItem("Protokollater", LocAppStorage);
  if (DocumentItem != null) {
    DocumentItem.AmountOfDocumentation = TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull | TAmountOfDocumentationSet.amFull_Min | TAmountOfDocumentationSet.amFull_Lim | TAmountOfDocumentationSet.amFull_Full | TAmountOfDocumentationSet.amFull_Add | TAmountOfDocumentationSet.amFull_Acc;
  }
}
internal void Cnv2015_1_TO_2015_3() {
  TItemMd Item;
  TAuditStorageUnit LocAppStorage;
  LocAppStorage = ((TAuditStorageUnit) (this.AppStorageUnit));
  TMd LocalModel;
  LocalModel = MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetMaterialityNumberModel(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.Meta.Instance, LocAppStorage, "/root/years[1]/");
  if (LocalModel != null) {
    TMd TaxModel;
    TaxModel = LocalModel.GetModelWithAddress("taxlimit");
    // "taxlimit" is added only when missing, so an existing value survives a rerun.
    if (TaxModel == null) {
  LocalModel.AddModel(new TStrMd("taxlimit" ), true);
    }
  }
  Item = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{8B4F301B-8736-4BB4-A505-897B71739BE5}", LocAppStorage);
  if (Item != null) {
    // Unlike the combined sets elsewhere, these two items each receive exactly one flag.
    Item.AmountOfDocumentation = TAmountOfDocumentationSet.amFull_Full;
  }
  Item = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{FE1D0256-C9BC-4D03-B4AB-6D5CAA678919}", LocAppStorage);
  if (Item != null) {
    Item.AmountOfDocumentation = TAmountOfDocumentationSet.amFull_Add;
  }
  Item = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{DB7DD3CB-CDE9-48ED-BDBD-C81F3B163E62}", LocAppStorage);
  if (Item != null) {
    // default(TAmountOfDocumentationSet) is the zero value of the set type. The same value is
    // given to six GUID items in a row.
    Item.AmountOfDocumentation = default(TAmountOfDocumentationSet);
  }
  Item = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{DBA34E81-7A03-48D9-A7ED-A6DABC2E16F8}", LocAppStorage);
  if (Item != null) {
    Item.AmountOfDocumentation = default(TAmountOfDocumentationSet);
  }
  Item = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{E831954C-F6D7-4EA1-B1B8-AB11DD8E5569}", LocAppStorage);
  if (Item != null) {
    Item.AmountOfDocumentation = default(TAmountOfDocumentationSet);
  }
  Item = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{764FCC4E-4C50-4783-A2EB-A9A63D9072A4}", LocAppStorage);
  if (Item != null) {
    Item.AmountOfDocumentation = default(TAmountOfDocumentationSet);
  }
  Item = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{156E615D-8DF3-4C68-A6F0-437A6A2D7490}", LocAppStorage);
  if (Item != null) {
    Item.AmountOfDocumentation = default(TAmountOfDocumentationSet);
  }
  Item = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{5EAD21C7-93C0-483A-990A-9F41AFC70FCB}", LocAppStorage);
  if (Item != null) {
    Item.AmountOfDocumentation = default(TAmountOfDocumentationSet);
  }
  TMvPlanningModel PlanningModel;
  // The "Summary" planning model has its "evaluation" and "selection" texts swapped.
  PlanningModel = TMvPlanningModel.GetPlanningModel(TMvPlanningModel.Meta.Instance, LocAppStorage, "/root/years[1]/", "Summary");
  if (PlanningModel != null) {
    TStrMd Model;
    TStrMd Model2;
    string EvaluationText;
    // Both texts start as string.Empty, so a missing node reads as empty instead of null.
    EvaluationText = string.Empty;
    Model = ((TStrMd) (PlanningModel.FindModel("evaluation", false)));
    if (Model != null) {
      EvaluationText = Model.ValueAsString();
    }
    string SelectText;
    SelectText = string.Empty;
    Model2 = ((TStrMd) (PlanningModel.FindModel("selection", false)));
    if (Model2 != null) {
      SelectText = Model2.ValueAsString();
    }
    // The swap needs both nodes. Evaluation "A" and selection "B" become evaluation "B" and
    // selection "A". Both texts were captured before either assignment, which is what makes the
    // swap work. If either node is missing, neither value changes.
    if ((Model != null) && (Model2 != null)) {
      Model2.Value =  EvaluationText;
      Model.Value =  SelectText;
    }
  }
}
/// <summary>
/// This step runs three helper edits in a fixed order: the user-control handler model, the password
/// column in the assignment grid, and bookmark removal on the storage unit.
/// </summary>
internal void Cnv2015_4_TO_2016_1() {
  TAuditStorageUnit LocAppStorage;
  LocAppStorage = ((TAuditStorageUnit) (this.AppStorageUnit));
  this.InsertUserControlHandlerModel();
  this.AddPasswordColumnInAssignmentGrid();
  this.RemoveBookmarks(LocAppStorage);
}
}
}
