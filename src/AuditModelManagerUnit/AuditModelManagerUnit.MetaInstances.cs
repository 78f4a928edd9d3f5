// AuditModelManagerUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace AuditModelManagerUnit
{
  partial class TMvXmlFormArchiveReadEntry { public new class Meta : global::StorageTypes.TStorageReadEntry.__n7c7a6a82ae39d148cbf8c363 { public Meta() { FInstanceTypeHandle = typeof(TMvXmlFormArchiveReadEntry).TypeHandle; } public static readonly new Meta Instance = new Meta(); } }
  partial class TImportHistoryArchiveReadEntry { public new class Meta : global::StorageTypes.TStorageReadEntry.__n7c7a6a82ae39d148cbf8c363 { public Meta() { FInstanceTypeHandle = typeof(TImportHistoryArchiveReadEntry).TypeHandle; } public static readonly new Meta Instance = new Meta(); } }
  partial class TClientInfoArchiveReadEntry { public new class Meta : global::StorageTypes.TStorageReadEntry.__n7c7a6a82ae39d148cbf8c363 { public Meta() { FInstanceTypeHandle = typeof(TClientInfoArchiveReadEntry).TypeHandle; } public static readonly new Meta Instance = new Meta(); } }
  partial class TAuditModelManagerReadEntry { public new class Meta : global::StorageTypes.TStorageReadEntry.__n7c7a6a82ae39d148cbf8c363 { public Meta() { FInstanceTypeHandle = typeof(TAuditModelManagerReadEntry).TypeHandle; } public static readonly new Meta Instance = new Meta(); } }
  partial class TAccessArchiveReadEntry { public new class Meta : global::StorageTypes.TStorageReadEntry.__n7c7a6a82ae39d148cbf8c363 { public Meta() { FInstanceTypeHandle = typeof(TAccessArchiveReadEntry).TypeHandle; } public static readonly new Meta Instance = new Meta(); } }
}
