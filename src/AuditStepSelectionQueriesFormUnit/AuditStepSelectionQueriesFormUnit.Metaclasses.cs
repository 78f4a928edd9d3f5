// AuditStepSelectionQueriesFormUnit (001): the class reference's instance field (set by its class constructor), the CreateNew
// constructor its class reference calls, and ShowDlg in the class-method form (Self first) that the audit step view calls.
namespace AuditStepSelectionQueriesFormUnit
{
  partial class TAuditStepSelectionQueriesForm
  {
    partial class tx { public static tx cav; }
    public TAuditStepSelectionQueriesForm(System.ComponentModel.Component AOwner, int Dummy, Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 Marker) : base(AOwner, Dummy, Marker) { }
    public static void ShowDlg(tx Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string Post, bool TemplateMode) => ShowDlg(AppStorageUnit, Post, TemplateMode);
  }
}
