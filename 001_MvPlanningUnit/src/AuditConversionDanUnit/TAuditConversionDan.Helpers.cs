/*
 * Helpers that rewrite parts of a model tree while an audit file is converted. Three recursive
 * walkers, ApplyDocumentationAmounts, ApplyDocumentationAmountsFullOnly and
 * UpdateDocumentationAmounts, visit an item and all its descendants. For each documentation-amount
 * key, the walker asks its matching visibility predicate whether to set that amount flag on the
 * item. The predicates combine the node's ManuallyChecked state and SmallDocumentation flag with
 * country-specific exclusion rules and the documentation guide settings read through
 * AppStorageUnit. Other helpers retag workpaper items, build lowercase form paths, swap an old
 * form model for one of a new class, add a memo field to a routine description, and insert posts.
 */
using Borland.Vcl.Units;
using AuditConversionUnit;
using AuditStorageUnit;
using CountrySpecificBaseUnit;
using MvAuditStepModelsUnit;
using MvDocumentationGuideUnit;
using MvModelUnit;
using MvNavigationTreeUnit;
using MvRoutineDescriptionUnit;

namespace AuditConversionDanUnit
{

public partial class TAuditConversionDan : TAuditConversion
{
  /// <summary>
  /// Walks the tree and points every workpaper item at the work-paper model class, clearing its
  /// ReDocTypeStr. The walk descends only through non-workpaper nodes, so children below a
  /// workpaper item are not visited.
  /// </summary>
  private static void SetWorkPaperModel(TItemMd TreeNode)
  {
    if (TreeNode != null)
      if (TreeNode is TWorkpaperItemMd)
      {
        ((TWorkpaperItemMd) TreeNode).AuditFormMdStr = "TMvWorkPaperModel";
        ((TWorkpaperItemMd) TreeNode).ReDocTypeStr = "";
      }
      else
      {
        int count = TreeNode.ModelCount();
        for (int i = 0; i < count; i++)
          SetWorkPaperModel((TItemMd) TreeNode.GetModel(i));
      }
  }
  
  private static void AddSpecialRiskMemo(TAuditConversionDan Self, string Page)
  {
    // The lookup is rooted at the first year node. If no routine description model exists for
    // Page, nothing is added.
    TMvRoutineDescriptionModel model = TMvRoutineDescription_Model.GetRoutineDescriptionModel(TMvRoutineDescription_Model.je.bqg, Self.AppStorageUnit, "/root/years[1]/", Page);
    if (model != null)
      model.AddModel(new TStrMd("ctrls-with-special-risk-memo", ""), true);
  }
  
  private static string GetFormPath(ref TFormConversion Conversion)
  {
    // With group "Planning" and FormId "Risk1" this gives "/root/years[1]/planning/risk1". With an
    // empty group it gives "/root/years[1]/risk1".
    if (!string.IsNullOrEmpty(Conversion.NewModelClass.GroupString()))
      return SysUtils.AnsiLowerCase("/root/years[1]/" + Conversion.NewModelClass.GroupString() + "/" + Conversion.FormId);
    else
      return SysUtils.AnsiLowerCase("/root/years[1]/" + Conversion.FormId);
  }
  
  private static void ReplaceOldFormMd(ref TFormConversion Conversion, TMd OldFormMd)
  {
    // The class names are compared case-insensitively. When the new class is the same as the old
    // one, the existing model is left in place untouched.
    if (OldFormMd != null && !SysUtils.SameText(TMd.ClassName(Conversion.OldFormMdClass), TMd.ClassName(Conversion.NewModelClass)))
    {
      TMd owner = OldFormMd.Owner;
      // The old model is detached from its owner before anything else, so the owner holds no
      // reference to it once it is freed below.
      owner.ExtractModel(OldFormMd);
      TMd newFormMd = Conversion.FormItemMd.FormDataNeeded();
      // Exchanging the model lists moves the old form's children onto the freshly created form
      // model, so its content is carried over before the old shell is freed.
      TMd.SwapModelList(OldFormMd, newFormMd);
      OldFormMd.Free();
    }
  }
  
  /// <summary>
  /// Decides whether an item counts as visible for one documentation-amount key. The plain keys
  /// full, minimal and limited use the documentation guide. The combined full keys use
  /// country-specific exclusion lists.
  /// </summary>
  private static bool IsVisibleForAmount(TAuditConversionDan Self, TItemMd aNode, string Id, string StrMd)
  {
    bool result;
    TBaseCountrySpecific countrySpecific = ((TAuditStorageUnit) Self.AppStorageUnit).CountrySpecific;
    // A manually switched-off node is never visible for any key.
    if (aNode.ManuallyChecked == TVisible.vsOff)
      result = false;
    else
      if (StrMd != "full" && StrMd != "minimal" && StrMd != "limited")
      {
        // For example, with "fullmin", a vsDefault node with SmallDocumentation starts as true. It
        // then turns false if the minimal, limited or full exclusion rule from the
        // country-specific object matches its Id.
        result = aNode.ManuallyChecked == TVisible.vsOn || (aNode.ManuallyChecked == TVisible.vsDefault && aNode.SmallDocumentation);
        if (!string.IsNullOrEmpty(StrMd) && StrMd == "fullmin" && countrySpecific.SetNotVisibleForAuditorMinimal(Id, StrMd))
          result = false;
        if (StrMd == "fulllim" || StrMd == "fullmin")
          if (countrySpecific.SetNotVisibleForAuditorLimited(Id, StrMd))
            result = false;
        if (StrMd == "fulllim" || StrMd == "fullmin" || StrMd == "fullfull")
          if (countrySpecific.SetNotVisibleForAuditorFull(Id, StrMd))
            result = false;
        if (StrMd == "fulladd" && countrySpecific.SetNotVisibleForAuditorFull(Id, StrMd))
          result = false;
        if (StrMd == "fullacc" && countrySpecific.SetNotVisibleAccountantLess(Id, StrMd))
          result = false;
        // A manual vsOn check overrides every exclusion applied above.
        if (aNode.ManuallyChecked == TVisible.vsOn)
          result = true;
      }
      else
      {
        result = aNode.ManuallyChecked == TVisible.vsOn;
        // Without a manual vsOn, minimal is granted by the country-specific add list. Limited is
        // granted to small-documentation nodes not on the removal list. Every other case,
        // including plain full, is visible only for large documentation or small nodes, and only
        // when the guide is not set to minimal.
        if (!result)
          if (StrMd == "minimal" && countrySpecific.AddVisibleInMinimalDoc(Id))
            result = true;
          else
            if (StrMd == "limited" && aNode.SmallDocumentation && !countrySpecific.RemoveAsVisibleInLimitedDoc(Id))
              result = true;
            else
              if (TMvDocumentationGuideModel.LargeDocumentation(Self.AppStorageUnit) || aNode.SmallDocumentation)
                result = !TMvDocumentationGuideModel.MinimalDocumentation(Self.AppStorageUnit);
              else
                result = false;
      }
    return result;
  }
  
  /// <summary>
  /// For each key whose predicate answers true, adds the matching amount flag to the item. Flags
  /// are only added, never removed, so one item can carry several amounts. Nothing happens when
  /// ParentNode is null.
  /// </summary>
  private static TItemMd ApplyDocumentationAmounts(TAuditConversionDan Self, TItemMd ParentNode, TItemMd Item, bool StartLevel = true)
  {
    if (ParentNode != null)
      {
        if (IsVisibleForAmount(Self, Item, Item.Id, "minimal"))
          TBaseCountrySpecific.SetAmountOfDocumentation(Item, TAmountOfDocumentationSet.amMinimal);
        if (IsVisibleForAmount(Self, Item, Item.Id, "limited"))
          TBaseCountrySpecific.SetAmountOfDocumentation(Item, TAmountOfDocumentationSet.amLimited);
        if (IsVisibleForAmount(Self, Item, Item.Id, "full"))
          TBaseCountrySpecific.SetAmountOfDocumentation(Item, TAmountOfDocumentationSet.amFull);
        if (IsVisibleForAmount(Self, Item, Item.Id, "fullmin"))
          TBaseCountrySpecific.SetAmountOfDocumentation(Item, TAmountOfDocumentationSet.amFull_Min);
        if (IsVisibleForAmount(Self, Item, Item.Id, "fulllim"))
          TBaseCountrySpecific.SetAmountOfDocumentation(Item, TAmountOfDocumentationSet.amFull_Lim);
        if (IsVisibleForAmount(Self, Item, Item.Id, "fullfull"))
          TBaseCountrySpecific.SetAmountOfDocumentation(Item, TAmountOfDocumentationSet.amFull_Full);
        if (IsVisibleForAmount(Self, Item, Item.Id, "fulladd"))
          TBaseCountrySpecific.SetAmountOfDocumentation(Item, TAmountOfDocumentationSet.amFull_Add);
        if (IsVisibleForAmount(Self, Item, Item.Id, "fullacc"))
          TBaseCountrySpecific.SetAmountOfDocumentation(Item, TAmountOfDocumentationSet.amFull_Acc);
        int count = Item.ModelCount();
        // Children are visited with the same ParentNode, so the null check made at the top holds
        // for the whole subtree.
        for (int i = 0; i < count; i++)
          ApplyDocumentationAmounts(Self, ParentNode, (TItemMd) Item.GetModel(i), false);
      }
    return null;
  }
  
  /// <summary>
  /// Matches IsVisibleForAmount except in the last fallback. There only the "full" key can become
  /// visible through the documentation guide, so minimal and limited depend solely on vsOn or the
  /// country-specific lists.
  /// </summary>
  private static bool IsVisibleForAmountFullOnly(TAuditConversionDan Self, TItemMd aNode, string Id, string StrMd)
  {
    bool result;
    TBaseCountrySpecific countrySpecific = ((TAuditStorageUnit) Self.AppStorageUnit).CountrySpecific;
    if (aNode.ManuallyChecked == TVisible.vsOff)
      result = false;
    else
      if (StrMd != "full" && StrMd != "minimal" && StrMd != "limited")
      {
        result = aNode.ManuallyChecked == TVisible.vsOn || (aNode.ManuallyChecked == TVisible.vsDefault && aNode.SmallDocumentation);
        if (!string.IsNullOrEmpty(StrMd) && StrMd == "fullmin" && countrySpecific.SetNotVisibleForAuditorMinimal(Id, StrMd))
          result = false;
        if (StrMd == "fulllim" || StrMd == "fullmin")
          if (countrySpecific.SetNotVisibleForAuditorLimited(Id, StrMd))
            result = false;
        if (StrMd == "fulllim" || StrMd == "fullmin" || StrMd == "fullfull")
          if (countrySpecific.SetNotVisibleForAuditorFull(Id, StrMd))
            result = false;
        if (StrMd == "fulladd" && countrySpecific.SetNotVisibleForAuditorFull(Id, StrMd))
          result = false;
        if (StrMd == "fullacc" && countrySpecific.SetNotVisibleAccountantLess(Id, StrMd))
          result = false;
        if (aNode.ManuallyChecked == TVisible.vsOn)
          result = true;
      }
      else
      {
        result = aNode.ManuallyChecked == TVisible.vsOn;
        // Example: key "minimal", a vsDefault small node, not on the add list, gives false here,
        // where IsVisibleForAmount could give true.
        if (!result)
          if (StrMd == "minimal" && countrySpecific.AddVisibleInMinimalDoc(Id))
            result = true;
          else
            if (StrMd == "limited" && aNode.SmallDocumentation && !countrySpecific.RemoveAsVisibleInLimitedDoc(Id))
              result = true;
            else
              result = StrMd == "full"
                && (TMvDocumentationGuideModel.LargeDocumentation(Self.AppStorageUnit) || aNode.SmallDocumentation)
                && !TMvDocumentationGuideModel.MinimalDocumentation(Self.AppStorageUnit);
      }
    return result;
  }
  
  /// <summary>
  /// Same subtree walk as ApplyDocumentationAmounts, but it uses the full-only predicate, so fewer
  /// minimal and limited flags are set.
  /// </summary>
  private static TItemMd ApplyDocumentationAmountsFullOnly(TAuditConversionDan Self, TItemMd ParentNode, TItemMd Item, bool StartLevel = true)
  {
    if (ParentNode != null)
      {
        if (IsVisibleForAmountFullOnly(Self, Item, Item.Id, "minimal"))
          TBaseCountrySpecific.SetAmountOfDocumentation(Item, TAmountOfDocumentationSet.amMinimal);
        if (IsVisibleForAmountFullOnly(Self, Item, Item.Id, "limited"))
          TBaseCountrySpecific.SetAmountOfDocumentation(Item, TAmountOfDocumentationSet.amLimited);
        if (IsVisibleForAmountFullOnly(Self, Item, Item.Id, "full"))
          TBaseCountrySpecific.SetAmountOfDocumentation(Item, TAmountOfDocumentationSet.amFull);
        if (IsVisibleForAmountFullOnly(Self, Item, Item.Id, "fullmin"))
          TBaseCountrySpecific.SetAmountOfDocumentation(Item, TAmountOfDocumentationSet.amFull_Min);
        if (IsVisibleForAmountFullOnly(Self, Item, Item.Id, "fulllim"))
          TBaseCountrySpecific.SetAmountOfDocumentation(Item, TAmountOfDocumentationSet.amFull_Lim);
        if (IsVisibleForAmountFullOnly(Self, Item, Item.Id, "fullfull"))
          TBaseCountrySpecific.SetAmountOfDocumentation(Item, TAmountOfDocumentationSet.amFull_Full);
        if (IsVisibleForAmountFullOnly(Self, Item, Item.Id, "fulladd"))
          TBaseCountrySpecific.SetAmountOfDocumentation(Item, TAmountOfDocumentationSet.amFull_Add);
        if (IsVisibleForAmountFullOnly(Self, Item, Item.Id, "fullacc"))
          TBaseCountrySpecific.SetAmountOfDocumentation(Item, TAmountOfDocumentationSet.amFull_Acc);
        int count = Item.ModelCount();
        for (int i = 0; i < count; i++)
          ApplyDocumentationAmountsFullOnly(Self, ParentNode, (TItemMd) Item.GetModel(i), false);
      }
    return null;
  }
  
  private static void InsertPost(TAuditConversionDan Self, int I, TMd PostListMd, TPostMd PostMd)
  {
    TAuditStorageUnit storage = (TAuditStorageUnit) Self.AppStorageUnit;
    PostListMd.InsertModel(I, PostMd, true);
    PostMd.UpdateAccountClaimList(storage, 1);
    if (PostMd.FindModel("audit-step-list", false) == null)
      PostMd.AddModel(new TIndLstMd("audit-step-list"), true);
  }
  
  /// <summary>
  /// Variant used when updating amounts. It has no "fulladd" exclusion, and its switched-off gate
  /// is relaxed.
  /// </summary>
  private static bool IsVisibleForAmountOrFull(TAuditConversionDan Self, TItemMd aNode, string Id, string StrMd)
  {
    bool result;
    TBaseCountrySpecific countrySpecific = ((TAuditStorageUnit) Self.AppStorageUnit).CountrySpecific;
    // A vsOff node is rejected outright only for keys other than full, and only when large
    // documentation is not active. Otherwise it still goes through the rules below.
    if (aNode.ManuallyChecked == TVisible.vsOff && StrMd != "full" && !TMvDocumentationGuideModel.LargeDocumentation(Self.AppStorageUnit))
      result = false;
    else
      if (StrMd != "full" && StrMd != "minimal" && StrMd != "limited")
      {
        result = aNode.ManuallyChecked == TVisible.vsOn || (aNode.ManuallyChecked == TVisible.vsDefault && aNode.SmallDocumentation);
        if (!string.IsNullOrEmpty(StrMd) && StrMd == "fullmin" && countrySpecific.SetNotVisibleForAuditorMinimal(Id, StrMd))
          result = false;
        if (StrMd == "fulllim" || StrMd == "fullmin")
          if (countrySpecific.SetNotVisibleForAuditorLimited(Id, StrMd))
            result = false;
        if (StrMd == "fulllim" || StrMd == "fullmin" || StrMd == "fullfull")
          if (countrySpecific.SetNotVisibleForAuditorFull(Id, StrMd))
            result = false;
        if (StrMd == "fullacc" && countrySpecific.SetNotVisibleAccountantLess(Id, StrMd))
          result = false;
        if (aNode.ManuallyChecked == TVisible.vsOn)
          result = true;
      }
      else
      {
        result = aNode.ManuallyChecked == TVisible.vsOn;
        // Plain "full" always ends true, since even a vsOff node falls through to the last
        // assignment. Minimal and limited follow the same list rules as the other predicates.
        if (!result)
          if (StrMd == "minimal" && countrySpecific.AddVisibleInMinimalDoc(Id))
            result = true;
          else
            if (StrMd == "limited" && aNode.SmallDocumentation && !countrySpecific.RemoveAsVisibleInLimitedDoc(Id))
              result = true;
            else
              result = StrMd == "full";
      }
    return result;
  }
  
  /// <summary>
  /// Recomputes amounts over the subtree. Unlike the Apply walkers, it clears the minimal flag when
  /// the item is not visible for minimal. The other flags are only ever added.
  /// </summary>
  private static void UpdateDocumentationAmounts(TAuditConversionDan Self, TItemMd ParentNode, TItemMd Item, bool StartLevel = true)
  {
    if (ParentNode != null)
      {
        if (IsVisibleForAmountOrFull(Self, Item, Item.Id, "minimal"))
          TBaseCountrySpecific.SetAmountOfDocumentation(Item, TAmountOfDocumentationSet.amMinimal);
        else
          TBaseCountrySpecific.RemoveAmountOfDocumentation(Item, TAmountOfDocumentationSet.amMinimal);
        if (IsVisibleForAmountOrFull(Self, Item, Item.Id, "limited"))
          TBaseCountrySpecific.SetAmountOfDocumentation(Item, TAmountOfDocumentationSet.amLimited);
        // IsVisibleForAmountOrFull always answers true for "full", so every visited item receives
        // amFull.
        if (IsVisibleForAmountOrFull(Self, Item, Item.Id, "full"))
          TBaseCountrySpecific.SetAmountOfDocumentation(Item, TAmountOfDocumentationSet.amFull);
        if (IsVisibleForAmountOrFull(Self, Item, Item.Id, "fullmin"))
          TBaseCountrySpecific.SetAmountOfDocumentation(Item, TAmountOfDocumentationSet.amFull_Min);
        if (IsVisibleForAmountOrFull(Self, Item, Item.Id, "fulllim"))
          TBaseCountrySpecific.SetAmountOfDocumentation(Item, TAmountOfDocumentationSet.amFull_Lim);
        if (IsVisibleForAmountOrFull(Self, Item, Item.Id, "fullfull"))
          TBaseCountrySpecific.SetAmountOfDocumentation(Item, TAmountOfDocumentationSet.amFull_Full);
        if (IsVisibleForAmountOrFull(Self, Item, Item.Id, "fullacc"))
          TBaseCountrySpecific.SetAmountOfDocumentation(Item, TAmountOfDocumentationSet.amFull_Acc);
        if (IsVisibleForAmountOrFull(Self, Item, Item.Id, "fulladd"))
          TBaseCountrySpecific.SetAmountOfDocumentation(Item, TAmountOfDocumentationSet.amFull_Add);
        int count = Item.ModelCount();
        // Recursion passes the same ParentNode down, so every descendant is updated by the same
        // rules.
        for (int i = 0; i < count; i++)
          UpdateDocumentationAmounts(Self, ParentNode, (TItemMd) Item.GetModel(i), false);
      }
  }
}}
