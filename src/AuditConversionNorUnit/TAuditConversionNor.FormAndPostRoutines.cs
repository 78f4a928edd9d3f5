// AuditConversionNorUnit (001): the nested routine of Cnv2018_1_TO_2018_2 that the first commit calls and does not declare.
namespace AuditConversionNorUnit
{
  public partial class TAuditConversionNor
  {
    /// <summary>Adds to the form of the tree node Guid one false boolean per key (the "add-to-..." transfer marks).</summary>
    private void AddModelStr(string Guid, string[] Keys)
    {
      MvNavigationTreeUnit.TItemMd ItemMd; MvModelUnit.TMd FormMd;
      FindTreeNodeAndFormMd(Guid, out ItemMd, out FormMd);
      if (FormMd != null) foreach (string Key in Keys) FormMd.AddModel(new MvModelUnit.TBoolMd(Key, false, true), false);
    }
    /// <summary>The second call of a pair on one work paper: adds its planning-memo and letter marks to the same form (as AddModelStr).</summary>
    private void AddDocumentModelStr(string Guid, string[] Keys) => AddModelStr(Guid, Keys);
    /// <summary>The applications grid (id "applications-fillin") that a routine description form holds, with its empty row.</summary>
    private static MvModelUnit.TGridMd bkk(string Id) => MvRoutineDescriptionUnit.TMvRoutineDescription_Model.ApplicationGridFactory(MvRoutineDescriptionUnit.TMvRoutineDescription_Model.Meta.Instance, true);
    // CnvTreeItemAndFormModel's names for the form record's routines
    private static string FormModelAddress(ref FormItemRecordNorwegian a) => GetFormAddress(ref a);
    private static void CnvFoundFormModel(ref FormItemRecordNorwegian a, MvModelUnit.TMd OldFormMd) => ReplaceOldFormModel(ref a, OldFormMd);
    /// <summary>Adds the step under the post (creating the post's step list when missing) unless a step with its guid is there.</summary>
    private static void AddAssertionIfNotExistsCus(ref TAuditStorageGlobals Globals, string Post, MvAuditStepModelsUnit.TStepMd StepMd, string WRef)
    {
      MvModelUnit.TMd List = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditStepListModelUnderPost(Globals.AuditStorage, Post, 1);
      if (List == null)
      {
        MvAuditStepModelsUnit.TPostMd PostMd = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditPostModel(Globals.AuditStorage, Post, 1);
        if (PostMd == null) return;
        List = PostMd.AddModel(new MvModelUnit.TIndLstMd("audit-step-list"), true);
      }
      for (int I = 0; I < List.ModelCount(); I++)
        if (List.GetModel(I) is MvAuditStepModelsUnit.TStepMd Step && Step.Guid == StepMd.Guid) return;
      List.AddModel(StepMd, true);
      StepMd.AddWhen(new MvAuditStepModelsUnit.TWhen(StepMd, WRef, "", "", "", default(ReTypes.TWhenStatusSet), "", false));
    }
    /// <summary>The transfer marks of one work paper (the 2018 conversions' AddModelStr).</summary>
    private static void bjt(TAuditConversionNor Self, string Guid, string[] Keys) => Self.AddModelStr(Guid, Keys);
    /// <summary>The tree item with the documentation amounts it shows in (TBaseCountrySpecific.SetAmountOfDocumentation).</summary>
    private static MvNavigationTreeUnit.TItemMd WithAmountOfDocumentation(MvNavigationTreeUnit.TItemMd Item, MvNavigationTreeUnit.TAmountOfDocumentationSet DocAmountSetList) => CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(Item, DocAmountSetList);
  }
}
