// AuditConversionNorUnit (001): the record that the Delphi compiler made for the nested routines' shared locals and the first
// commit names without declaring (fields as the routines use them).
namespace AuditConversionNorUnit
{
  internal struct AuditStepRecordNorwegian { public AuditStorageUnit.TAuditStorageUnit AuditStorageUnit; public AuditFormMdUnit.TAuditFormMd.gb NewModelClass; public MvModelUnit.TMd.__n79f14a4544ea1e3731fc84c3 OldFormMdClass; public string FormId; public MvNavigationTreeUnit.TMvFormItemMd FormItemMd; }
}
namespace AuditConversionNorUnit
{
  // the class references that GetFormAddress and ReplaceOldFormModel read from the form record
  internal partial struct FormItemRecordNorwegian { public AuditFormMdUnit.TAuditFormMd.gb NewModelClass; public MvModelUnit.TMd.__n79f14a4544ea1e3731fc84c3 OldFormMdClass; }
}
namespace AuditConversionNorUnit
{
  /// <summary>ConvertTree2010_1's shared locals: the audit storage and what its nested routines read from it.</summary>
  internal class TAuditStorageGlobals
  {
    public AuditStorageUnit.TAuditStorageUnit AuditStorage;
    public AccountVisualRows.TVisualRowManager BalanceSheetVisualRowManager => AuditStorage.GetBalanceSheetVisualRowManager();
    public AccountVisualRows.TVisualRowManager IncomeStatementVisualRowManager => AuditStorage.GetIncomeStatementVisualRowManager();
  }
}
