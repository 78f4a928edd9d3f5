// AuditModelManagerUnit (001): the archive read entries' class references as the unit's initialization registers them with
// the storage entry factory (its Type overload).
namespace AuditModelManagerUnit
{
  partial class TAuditModelManagerReadEntry { public static class Meta { public static System.Type Instance => typeof(TAuditModelManagerReadEntry); } }
  partial class TMvXmlFormArchiveReadEntry { public static class Meta { public static System.Type Instance => typeof(TMvXmlFormArchiveReadEntry); } }
  partial class TAccessArchiveReadEntry { public static class Meta { public static System.Type Instance => typeof(TAccessArchiveReadEntry); } }
  partial class TClientInfoArchiveReadEntry { public static class Meta { public static System.Type Instance => typeof(TClientInfoArchiveReadEntry); } }
  partial class TImportHistoryArchiveReadEntry { public static class Meta { public static System.Type Instance => typeof(TImportHistoryArchiveReadEntry); } }
}
