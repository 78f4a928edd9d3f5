// AccountUnit: TAccountManager.GetPostAccountType called without its class reference (001's work paper and routine
// description models call it so).
namespace AccountUnit
{
  partial class TAccountManager
  {
    public static ReTypes.TPostAccountType GetPostAccountType(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string Post) => GetPostAccountType(hp.bov, AppStorageUnit, Post);
  }
}
