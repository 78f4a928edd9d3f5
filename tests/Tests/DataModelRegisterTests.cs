// 057: DataModelRegisterComponents.Register puts the storage-unit manager and the view manager on the palette (at run
// time: streamable classes the form reader finds by name).
using Borland.Vcl.Units;
using Xunit;

public class DataModelRegisterTests
{
  [Fact]
  public void RegisterMakesTheComponentsFindableByName()
  {
    DataModelRegisterComponents.Units.DataModelRegisterComponents.Register();
    Assert.Equal(typeof(ValsaRen.TMEPViewManager), Classes.FindClass("TMEPViewManager").InstanceType);
    Assert.Equal(typeof(CYVEVIAStorageUnitManagerComponentUnit.TMEPStorageUnitManagerComponent), Classes.FindClass("TMEPStorageUnitManagerComponent").InstanceType);
  }
}
