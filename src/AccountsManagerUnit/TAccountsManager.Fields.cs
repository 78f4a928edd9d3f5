// AccountsManagerUnit: the fields of TAccountsManager (the decompiled class kept its methods and lost its field
// declarations), its class-reference singleton and the MetaClass that the storage entry inserts.
namespace AccountsManagerUnit
{
  public partial class TAccountsManager
  {
    internal AccountsDbUnit.TAccountsDatabase FAccountsDatabase;
    internal AMNotifierUnit.TAMNotifier FAMNotifier;
    internal PelviZo.TMEPStorageUnit FMEPStorageUnit;
    internal DataModelTypes.TModelManagerState FState;
    internal AccountsManagerInterfaceUnit.TConvertAccountsManagerDB FOnConvertAccountsManagerDB;
    internal bool FOpenDatabaseInPostWrite, FAllowNonNumericAccountId, FDeleteDBFileOnDestroy;
    internal static cl li;
    public static class MetaClass { public static cl Instance => li ?? new cl(); }
  }
}
namespace AccountsDbUnit { public partial class TAccountsDatabase { internal bool Disposed_; } }
