// AuditUtilsUnit: TAuditUtils's class reference under the name TQualifiedOpininionHandler passes to GetDirFile
// (TAuditUtils.TDirFileKind.dfFiles).
namespace AuditUtilsUnit
{
  partial class TAuditUtils { public static class TDirFileKind { public static li dfFiles => li.bsk; } }
}
