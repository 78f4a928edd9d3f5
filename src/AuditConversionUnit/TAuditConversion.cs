// AuditConversionUnit (001): shared walk of the countries' nested conversion routines that the first commit calls and does not declare.
using MvNavigationTreeUnit;
namespace AuditConversionUnit
{
  public partial class TAuditConversion
  {
    /// <summary>Creates, for every form item under Item (its sub items too when SubItems), the form model the file lacks (TMvFormItemMd.FormDataNeeded).</summary>
    protected internal static void CreateMissingFormModels(TItemMd Item, bool SubItems)
    {
      if (Item == null) return;
      for (int I = 0; I < Item.ModelCount(); I++)
      {
        TItemMd Sub = Item.GetModel(I) as TItemMd;
        if (Sub is TMvFormItemMd Form && Form.FAuditFormMdStr != "") Form.FormDataNeeded();
        if (SubItems) CreateMissingFormModels(Sub, true);
      }
    }
    /// <summary>Creates the form model of the routine-description form FormId when the file lacks it.</summary>
    protected internal void CreateRoutineFormModel(string FormId)
    {
      TMvFormItemMd Form = TMvFormItemMd.FindMvForm(((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).GetTreeModel(true), FormId);
      if (Form != null && Form.FAuditFormMdStr != "") Form.FormDataNeeded();
    }
  }
}
