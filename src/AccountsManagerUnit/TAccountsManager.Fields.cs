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
    public static class ClassRef { public static cl Instance => MetaClass.Instance; }
    bool AccountsManagerInterfaceUnit.IAccountsManager.AllowNonNumericAccountId { get => GetAllowNonNumericAccountId(); set => SetAllowNonNumericAccountId(value); }
    AccountsManagerInterfaceUnit.TConvertAccountsManagerDB AccountsManagerInterfaceUnit.IAccountsManager.OnConvertAccountsManagerDB { get => GetConvertAccountsManagerDB(); set => SetConvertAccountsManagerDB(value); }
  }
}
namespace AccountsManagerUnit { partial class TAMStorageReadEntry { public class ClassRef : StorageTypes.TStorageReadEntry.__n7c7a6a82ae39d148cbf8c363 { public static new readonly ClassRef Instance = new ClassRef(); public ClassRef() { FInstanceTypeHandle = typeof(TAMStorageReadEntry).TypeHandle; } } } }
namespace AccountsDbUnit { public partial class TAccountsDatabase { internal bool Disposed_; } }
