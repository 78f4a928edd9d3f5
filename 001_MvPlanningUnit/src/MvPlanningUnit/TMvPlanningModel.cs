/*
 * Holds the planning form model and static helpers that find planning models by a path built from
 * a year prefix, a group string and a form id. PageFactory sets up the form's top panel, and
 * GetHasData and GetHasMatRiskData report whether any planning text or post evaluation has been
 * entered. ConvertYear gathers last year's non-empty summary-review texts through
 * AddToSignificantEventTextBlock and writes them into the "own-text" field of the
 * events-and-observations planning model for the first year. GetDescriptionText and GetSummaryText
 * wrap one stored text with a caption for other forms to use.
 */
namespace MvPlanningUnit {
using System;
using VG_System=System;
using Borland.Delphi;
using Borland.Vcl;
[Borland.Delphi.TUnitNameAttribute("MvPlanningUnit")]
public partial class TMvPlanningModel : AuditFormMdUnit.TAuditFormMd {
  /// <summary>
  /// Loads the guide text chosen by the item's GuideTextNumber, then builds the top panel: caption
  /// and guide text first, then the approved-by, client-responsible and audit-responsible sign
  /// blocks, each started with empty strings, a zero date and, where taken, false.
  /// </summary>
  public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, string FormCaption) {
    string GuideText = CustMsgUnit.TCustomerOverrideMsg.GetMsg(CustMsgUnit.TCustomerOverrideMsg.hh.bon, ItemMd.GuideTextNumber);
    TopPanelFrameUnit.TTopPanel_Frame.EstablishBasicMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, FormCaption, GuideText);
    TopPanelFrameUnit.TTopPanel_Frame.EstablishApprovedByMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", (Borland.Delphi.TDateTime)0);
    TopPanelFrameUnit.TTopPanel_Frame.EstablishClientRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", (Borland.Delphi.TDateTime)0, false);
    TopPanelFrameUnit.TTopPanel_Frame.EstablishAuditRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", (Borland.Delphi.TDateTime)0, false);
  }
  /// <summary>
  /// Returns this instance, so callers holding the model get it back typed as TMvPlanningModel.
  /// </summary>
  public TMvPlanningModel GetPlanningModel() {
    return this;
  }
  /// <summary>
  /// True if any listed sub-model exists and holds more than whitespace; once HasData is true, the
  /// remaining || terms are not evaluated, so later lookups and casts are skipped. A missing
  /// address only makes its own term false.
  /// </summary>
  public override bool GetHasData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit) {
    var ModelWithAddress = GetModelWithAddress("keyratio");
    bool HasData = ((ModelWithAddress != null) && (((MvModelUnit.TStrMd)ModelWithAddress).Value.Trim() != ""));
    ModelWithAddress = GetModelWithAddress("annotations");
    HasData = HasData || ((ModelWithAddress != null) && (((MvModelUnit.TStrMd)ModelWithAddress).Value.Trim() != ""));
    ModelWithAddress = GetModelWithAddress("audit-risk/auditrisk-text");
    HasData = HasData || ((ModelWithAddress != null) && (((MvModelUnit.TStrMd)ModelWithAddress).Value.Trim() != ""));
    ModelWithAddress = GetModelWithAddress("audit-risk/discloserisk-text");
    HasData = HasData || ((ModelWithAddress != null) && (((MvModelUnit.TStrMd)ModelWithAddress).Value.Trim() != ""));
    ModelWithAddress = GetModelWithAddress("significant-event-text");
    HasData = HasData || ((ModelWithAddress != null) && (((MvModelUnit.TStrMd)ModelWithAddress).Value.Trim() != ""));
    ModelWithAddress = GetModelWithAddress("observations-previous-audits-text");
    HasData = HasData || ((ModelWithAddress != null) && (((MvModelUnit.TStrMd)ModelWithAddress).Value.Trim() != ""));
    ModelWithAddress = GetModelWithAddress("own-text");
    HasData = HasData || ((ModelWithAddress != null) && (((MvModelUnit.TStrMd)ModelWithAddress).Value.Trim() != ""));
    ModelWithAddress = GetModelWithAddress("evaluation-emphasis-text");
    HasData = HasData || ((ModelWithAddress != null) && (((MvModelUnit.TStrMd)ModelWithAddress).Value.Trim() != ""));
    ModelWithAddress = GetModelWithAddress("annotations");
    HasData = HasData || ((ModelWithAddress != null) && (((MvModelUnit.TStrMd)ModelWithAddress).Value.Trim() != ""));
    ModelWithAddress = GetModelWithAddress("received");
    HasData = HasData || ((ModelWithAddress != null) && (((MvModelUnit.TStrMd)ModelWithAddress).Value.Trim() != ""));
    ModelWithAddress = GetModelWithAddress("sent");
    HasData = HasData || ((ModelWithAddress != null) && (((MvModelUnit.TStrMd)ModelWithAddress).Value.Trim() != ""));
    ModelWithAddress = GetModelWithAddress("annotations");
    HasData = HasData || ((ModelWithAddress != null) && (((MvModelUnit.TStrMd)ModelWithAddress).Value.Trim() != ""));
    ModelWithAddress = GetModelWithAddress("descript");
    HasData = HasData || ((ModelWithAddress != null) && (((MvModelUnit.TStrMd)ModelWithAddress).Value.Trim() != ""));
    ModelWithAddress = GetModelWithAddress("posts");
    HasData = HasData || ((ModelWithAddress != null) && (((MvModelUnit.TStrMd)ModelWithAddress).Value.Trim() != ""));
    return HasData;
  }
  /// <summary>
  /// Looks up post list 1 and reports true only if at least one post has a non-empty
  /// EvaluationText.
  /// </summary>
  public override bool GetHasMatRiskData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit) {
    MvAuditStepModelsUnit.TPostMd Model = null;
    bool HasData = false;
    var Planning2 = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditPostList(AppStorageUnit, 1);
    if ((Planning2 != null)) {
      for (int I = 0, stop = (Planning2.ModelCount() - 1); I <= stop; I++) {
        Model = (MvAuditStepModelsUnit.TPostMd)Planning2.GetModel(I);
        if (!string.IsNullOrEmpty(Model.EvaluationText)) HasData = true;
      }
    }
    // Model holds the last post read, so a null or empty post list leaves it null and the result
    // false even though HasData was never set.
    HasData = (Model != null) && HasData;
    return HasData;
  }
  /// <summary>
  /// Builds the address from the item's year string, the trimmed group string of the item's form
  /// type and its FormId, all lowercased; with a year string of "/root/years[1]/", group "Planning"
  /// and FormId "X", it looks up "/root/years[1]/planning/x". Returns null when the form type is
  /// not found.
  /// </summary>
  [Borland.Delphi.TMethodAttribute(4U)]
  public static TMvPlanningModel GetPlanningModel(TMvPlanningModel.me Self, MvNavigationTreeUnit.TMvFormItemMd ItemMd) {
    AuditFormMdUnit.TAuditFormMd.gb TheAuditMvView;
    TMvPlanningModel Result = null;
    TheAuditMvView = AuditMvViewUnit.TAuditMvView.GetFormMdType(ItemMd.AuditFormMdStr);
    if ((TheAuditMvView != null)) {
      string GroupName = TheAuditMvView.GroupString().Trim();
      Result = (TMvPlanningModel)((AuditStorageUnit.TAuditStorageUnit)MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd)).ModelManager.GetModelWithAddress(string.Concat(ItemMd.GetYearStr(),GroupName,"/",ItemMd.FormId).ToLower());
    }
    return Result;
  }
  /// <summary>
  /// Looks up the model at aYear + group string + "/" + hard-coded form id, taking both from Self;
  /// unlike the other overloads this address is not lowercased.
  /// </summary>
  [Borland.Delphi.TMethodAttribute(4U)]
  public static TMvPlanningModel GetPlanningModel(TMvPlanningModel.me Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string aYear = "/root/years[1]/") {
    return (TMvPlanningModel)((AppStorageUnit as AuditStorageUnit.TAuditStorageUnit)).ModelManager.GetModelWithAddress(aYear + Self.GroupString() + "/" + Self.HardCodedFormId());
  }
  /// <summary>
  /// Takes the group string from TMvPlanningModel.me.btg instead of Self, and the form id from the
  /// caller; the address is lowercased and resolved through TMvUtil.GetModel.
  /// </summary>
  [Borland.Delphi.TMethodAttribute(4U)]
  public static TMvPlanningModel GetPlanningModel(TMvPlanningModel.me Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string aYear, string FormId) {
    return (TMvPlanningModel)MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, (aYear + TMvPlanningModel.me.btg.GroupString() + "/" + FormId).ToLower());
  }
  /// <summary>
  /// Each of the seven last-year summary-review texts is added in this fixed order, so they appear
  /// in the block in that order.
  /// </summary>
  [Borland.Delphi.TMethodAttribute(4U)]
  public static void ConvertYear(TMvPlanningModel.me Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit) {
    string SignificantEventTextBlock = "";
    AddToSignificantEventTextBlock(ref SignificantEventTextBlock, AppStorageUnit, MvSummaryReviewUnit.TMvSummaryReviewModel.GetSummationLastYear(MvSummaryReviewUnit.TMvSummaryReviewModel.ll.bsn, AppStorageUnit));
    AddToSignificantEventTextBlock(ref SignificantEventTextBlock, AppStorageUnit, MvSummaryReviewUnit.TMvSummaryReviewModel.GetConclusionOfRiskMemoLastYear(MvSummaryReviewUnit.TMvSummaryReviewModel.ll.bsn, AppStorageUnit));
    AddToSignificantEventTextBlock(ref SignificantEventTextBlock, AppStorageUnit, MvSummaryReviewUnit.TMvSummaryReviewModel.GetMinutesLastYear(MvSummaryReviewUnit.TMvSummaryReviewModel.ll.bsn, AppStorageUnit));
    AddToSignificantEventTextBlock(ref SignificantEventTextBlock, AppStorageUnit, MvSummaryReviewUnit.TMvSummaryReviewModel.GetUpdateLastYear(MvSummaryReviewUnit.TMvSummaryReviewModel.ll.bsn, AppStorageUnit));
    AddToSignificantEventTextBlock(ref SignificantEventTextBlock, AppStorageUnit, MvSummaryReviewUnit.TMvSummaryReviewModel.GetMeetingNotesLastYear(MvSummaryReviewUnit.TMvSummaryReviewModel.ll.bsn, AppStorageUnit));
    AddToSignificantEventTextBlock(ref SignificantEventTextBlock, AppStorageUnit, MvSummaryReviewUnit.TMvSummaryReviewModel.GetSummaryMemoLastYear(MvSummaryReviewUnit.TMvSummaryReviewModel.ll.bsn, AppStorageUnit));
    AddToSignificantEventTextBlock(ref SignificantEventTextBlock, AppStorageUnit, MvSummaryReviewUnit.TMvSummaryReviewModel.GetConclusionLastYear(MvSummaryReviewUnit.TMvSummaryReviewModel.ll.bsn, AppStorageUnit));
    // An empty block leaves the target untouched; otherwise the earlier content of "own-text" is
    // replaced, not appended to, and one extra line break is added after the block.
    if ((SignificantEventTextBlock != "")) {
      var EventsAndObservationsPlanning2 = TMvPlanningModel.GetPlanningModel(TMvEventsAndObservationsPlanningModel.mj.btl, AppStorageUnit, "/root/years[1]/");
      if ((EventsAndObservationsPlanning2 != null)) {
        ((MvModelUnit.TStrMd)EventsAndObservationsPlanning2.GetModelWithAddress("own-text")).Value = "";
        ((MvModelUnit.TStrMd)EventsAndObservationsPlanning2.GetModelWithAddress("own-text")).Value = SignificantEventTextBlock + "\r\n";
      }
    }
  }
  /// <summary>
  /// Returns null when the events-and-observations planning model for the first year is not found;
  /// otherwise a box holding its "observations-previous-audits-text" under a fixed caption.
  /// </summary>
  [Borland.Delphi.TMethodAttribute(4U)]
  public static ReTypes.TCaptionValueBox GetDescriptionText(TMvPlanningModel.me Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit) {
    ReTypes.TCaptionValueBox Result = null;
    MvModelUnit.TMd TmpModel;
    ReTypes.TCaptionValueBox ReturnValue = null;
    TmpModel = MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, ("/root/years[1]/" + TMvEventsAndObservationsPlanning2Model.ml.btn.GroupString() + "/" + TMvEventsAndObservationsPlanning2Model.ml.btn.HardCodedFormId()).ToLower());
    if ((TmpModel != null)) {
      string TxtValue = ((MvModelUnit.TStrMd)(TmpModel.GetModelWithAddress("observations-previous-audits-text"))).Value;
      try {
        Result = new ReTypes.TCaptionValueBox();
        Result.StrValue = TxtValue;
        Result.Caption = "Väsentliga händelser";
      }
      finally
      {
        ReturnValue = Result;
      }
    }
    return ReturnValue;
  }
  /// <summary>
  /// Resolves "/root/years[1]/planning/" plus the given address, lowercased, and wraps that model's
  /// "annotations" text with the caller's caption; returns null when no model is found.
  /// </summary>
  [Borland.Delphi.TMethodAttribute(4U)]
  public static ReTypes.TCaptionValueBox GetSummaryText(TMvPlanningModel.me Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string aHardKodedAddr, string aHeadLineCaption) {
    ReTypes.TCaptionValueBox Result = null;
    MvModelUnit.TMd TmpModel;
    ReTypes.TCaptionValueBox ReturnValue = null;
    TmpModel = MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, ("/root/years[1]/planning/" + aHardKodedAddr).ToLower());
    if ((TmpModel != null)) {
      string TxtValue = ((MvModelUnit.TStrMd)(TmpModel.GetModelWithAddress("annotations"))).Value;
      try {
        Result = new ReTypes.TCaptionValueBox();
        Result.StrValue = TxtValue;
        Result.Caption = aHeadLineCaption;
      }
      finally
      {
        ReturnValue = Result;
      }
    }
    return ReturnValue;
  }
  /// <summary>
  /// Year is passed as the year prefix of the path lookup. Nothing is written when the model is not
  /// found or has no approved-by entry, so this only updates existing signatures.
  /// </summary>
  [Borland.Delphi.TMethodAttribute(4U)]
  public static void SetSignAndDate(TMvPlanningModel.me Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string Year, string Sign, string Position, Borland.Delphi.TDateTime Date) {
    var CaliberDescription = GetPlanningModel(Self, AppStorageUnit, Year);
    if ((CaliberDescription != null) && SignatureFrameUnit.TSignatureFrame.ExistsApprovedBy(CaliberDescription)) SignatureFrameUnit.TSignatureFrame.UpdateApprovedBy(CaliberDescription, Sign, Position, Date);
  }
  /// <summary>
  /// Forces the static initialisation of Units.MvPlanningUnit before this class is first used.
  /// </summary>
  static TMvPlanningModel() {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.MvPlanningUnit).TypeHandle);
  }
  public TMvPlanningModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd) : base(ItemMd) {
  }
  /// <summary>
  /// Rebuilds the model from a stored XML node; FileVersion is handed to the base class along with
  /// the node.
  /// </summary>
  [Borland.Delphi.TIdentifierAttribute("CreateXml")]
  public TMvPlanningModel(Borland.Vcl.IXMLNode ModelElement, string FileVersion, MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Dummy = default(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa)) : base(ModelElement, FileVersion, Dummy) {
  }
  /// <summary>
  /// Appends "Caption (year)" followed by the text and a blank line. Null boxes, empty texts or a
  /// missing first-year summary-review model add nothing, and the summary-review model is looked up
  /// again on every call.
  /// </summary>
  private static void AddToSignificantEventTextBlock(ref string SignificantEventTextBlock, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, ReTypes.TCaptionValueBox aCaptionValueBox) {
    var SummaryReviewModel = MvSummaryReviewUnit.TMvSummaryReviewModel.GetSummaryReviewModel(MvSummaryReviewUnit.TMvSummaryReviewOneModel.mf.bth, AppStorageUnit, "/root/years[1]/");
    if ((SummaryReviewModel != null) && (aCaptionValueBox != null) && !string.IsNullOrEmpty(aCaptionValueBox.StrValue))
      SignificantEventTextBlock = SignificantEventTextBlock + aCaptionValueBox.Caption + " (" + CompDataUnit.TCompData.GetEndFinancialYear(AppStorageUnit, 2) + ")" + "\r\n" + aCaptionValueBox.StrValue + "\r\n" + "\r\n";
  }
}
} // End of namespace MvPlanningUnit
