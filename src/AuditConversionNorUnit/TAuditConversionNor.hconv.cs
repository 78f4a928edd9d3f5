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
  }
}
