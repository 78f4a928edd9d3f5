// AuditConversionNorUnit (001): the record that the Delphi compiler made for the nested routines' shared locals and the first
// commit names without declaring (fields as the routines use them).
namespace AuditConversionNorUnit
{
  internal struct AuditStepRecordNorwegian { public AuditStorageUnit.TAuditStorageUnit AuditStorageUnit; public AuditFormMdUnit.TAuditFormMd.gb NewModelClass; public MvModelUnit.TMd.__n79f14a4544ea1e3731fc84c3 OldFormMdClass; public string FormId; public MvNavigationTreeUnit.TMvFormItemMd FormItemMd; }
}
