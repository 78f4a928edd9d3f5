using System.IO;
using MvConversionUnit;
using MvModelUnit;
using Xunit;

public class ModelConversionTests
{
  [Fact]
  public void ConversionListRunsOnlyTheStepsBetweenTheFileAndTheProgramVersion()
  {
    AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
    var Root = new TMd("root", "Root");
    foreach (string Id in new[] { "a", "b", "c" }) Root.AddModel(new TStrMd(Id, "x"), true);
    var Data = new TModelManager(null) { Model = Root };
    string File = Path.Combine(Path.GetTempPath(), "ModelConversionTests_List.xml");
    System.IO.File.WriteAllText(File, "<conversion-list>" +
      "<step from-version=\"2010.1\" to-version=\"2011.1\"><clear><id>root/a</id></clear></step>" +
      "<step from-version=\"2011.1\" to-version=\"2012.1\"><clear><id>root/b</id></clear></step>" +
      "<step from-version=\"2012.1\" to-version=\"2013.1\"><clear><id>root/c</id></clear></step></conversion-list>");
    new TConversionManager(null).ConvertBetweenVersions(Data, File, "2011.1", "2012.1");
    Assert.Equal("x", ((TStrMd)Data.GetModelWithAddress("root/a")).Value);
    Assert.Equal("", ((TStrMd)Data.GetModelWithAddress("root/b")).Value);
    Assert.Equal("x", ((TStrMd)Data.GetModelWithAddress("root/c")).Value);
  }
}
