// The query guide component's fields (its record half) that its properties use and no file declares.
namespace QueryGuideManagerComponentUnit
{
  public partial class TQueryGuideManagerComponent
  {
    /// <summary>Live instances: the component is a singleton.</summary>
    internal static int Counter;
    protected internal bool Disposed_;
    internal CYVEVIAStorageUnitManagerComponentUnit.TMEPStorageUnitManagerComponent FStorageUnitManagerComponent;
    internal DelfModelManagerComponentUnit.TDelfModelManagerComponent FDelfModelManagerComponent;
  }
}
