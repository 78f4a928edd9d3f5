using Xunit;

public class MvDataProviderItemTests
{
  [Fact]
  public void ReportReadsAModelValueThroughAnMvEngineAddress()
  {
    AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
    var Root = new MvModelUnit.TMd("root", "Root");
    Root.AddModel(new MvModelUnit.TStrMd("name", "ACME"), true);
    DataProviderItemInterfaceUnit.IDataProviderItem Item = new MvDataProviderItemUnit.TMvDataProviderItem(new MvModelUnit.TModelManager(null) { Model = Root });
    var Address = new MvNorteRen.TMvCyveviaAddress("root/name");
    Assert.IsType<MvJalreRix.TMvCyveviaAddressFactory>(NorvaTor.TCyveviaAddressManager.GetInstance().GetFactory(Address));
    Assert.Equal("ACME", Item.ValueAsString(new LoopIteratorStackUnit.TLoopIteratorStack(), null, Address));
  }
}
