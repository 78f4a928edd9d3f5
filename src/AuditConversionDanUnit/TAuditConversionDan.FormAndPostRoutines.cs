// AuditConversionDanUnit (001): the nested routine of Cnv2018_1_TO_2018_2 that the first commit calls and does not declare.
namespace AuditConversionDanUnit
{
  public partial class TAuditConversionDan
  {
    /// <summary>Adds to the form of the tree node Guid one false boolean per key (the "add-to-..." transfer marks).</summary>
    private static void InsertDocTypes(TAuditConversionDan Self, string Guid, string[] Keys)
    {
      MvNavigationTreeUnit.TItemMd ItemMd; MvModelUnit.TMd FormMd;
      Self.FindTreeNodeAndFormMd(Guid, out ItemMd, out FormMd);
      if (FormMd != null) foreach (string Key in Keys) FormMd.AddModel(new MvModelUnit.TBoolMd(Key, false, true), false);
    }
    // CnvTreeItemAndFormModel's names for the form record's routines
    private static string GetFormModelAddress(ref TFormConversion Conversion) => GetFormPath(ref Conversion);
    private static void ConvertFormModel(ref TFormConversion Conversion, MvModelUnit.TMd OldFormMd) => ReplaceOldFormMd(ref Conversion, OldFormMd);
    /// <summary>Adds the step under the post (creating the post's step list when missing), as AddAuditStep does.</summary>
    private static void CreateAndAddNewStep(ref AuditStorageUnit.TAuditStorageUnit Store, string Post, MvAuditStepModelsUnit.TStepMd StepMd, string WRef)
    {
      TConversionFrame Frame = new TConversionFrame { AuditStorageUnit = Store };
      AddAuditStep(ref Frame, Post, StepMd, WRef);
    }
    /// <summary>Puts the new post at position Index of the post list (at its end when the list is shorter).</summary>
    private static void CreateAndInsertNewPost(ref AuditStorageUnit.TAuditStorageUnit Store, int Index, MvModelUnit.TMd PostList, MvAuditStepModelsUnit.TPostMd Post)
    {
      if (Index < PostList.ModelCount()) PostList.InsertModel(Index, Post, true); else PostList.AddModel(Post, true);
    }
  }
}
