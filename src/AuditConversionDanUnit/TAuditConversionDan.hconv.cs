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
  }
}
