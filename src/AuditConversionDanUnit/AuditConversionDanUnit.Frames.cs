// AuditConversionDanUnit (001): the records that the Delphi compiler made for the nested routines' shared locals and the first
// commit names without declaring (fields as the routines use them).
namespace AuditConversionDanUnit
{
  internal struct TConversionFrame { public AuditStorageUnit.TAuditStorageUnit AuditStorageUnit; }
  internal struct TFormConversion { public AuditFormMdUnit.TAuditFormMd.gb NewModelClass; public MvModelUnit.TMd.__n79f14a4544ea1e3731fc84c3 OldFormMdClass; public string FormId; public MvNavigationTreeUnit.TMvFormItemMd FormItemMd; }
}
