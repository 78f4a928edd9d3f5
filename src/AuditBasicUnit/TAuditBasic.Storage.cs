// AuditBasicUnit (001): TAuditBasic's storage member that the log lines of the core name (its body is not in the first commit):
// an open audit file as "id file name", for the "[...]" part of a log message. Built with 001's files (it names the
// storage core).
namespace AuditBasicUnit
{
  public partial class TAuditBasic
  {
    public static string StorageUnitToString(MetaTAuditBasic Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
    {
      if (AppStorageUnit == null) return "nil";
      var su = AppStorageUnit.StorageUnit;
      var fs = su == null ? null : su.FileStorage;
      return (su == null ? "-" : su.Id.ToString()) + " " + (fs == null ? "" : fs.FileName);
    }
  }
}
