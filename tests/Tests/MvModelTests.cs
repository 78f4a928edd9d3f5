using Borland.Vcl;
using MvModelUnit;
using Xunit;

public class MvModelTests
{
  [Fact]
  public void ModelSavedAsXmlLoadsBackThroughTheModelManager()
  {
    AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
    var Root = new TMd("root", "Root");
    Root.AddModel(new TStrMd("name", "ACME"), true);
    Root.AddModel(new TIntMd("count", 3), true);
    Root.AddModel(new TFloatMd("rate", 12.75), true);
    Root.AddModel(new TBoolMd("done", "", true, true), true);
    var Grid = new TGridMd("lines");
    Grid.AddModel(new TColMd("text", new TStrMd("text", "")), true);
    Grid.AddModel(new TColMd("amount", new TFloatMd("amount", 0.0)), true);
    Root.AddModel(Grid, true);
    Grid.AddRow(); Grid.AddRow();
    ((TStrMd)Grid.GetModel(0).GetModel(1)).Value = "second";
    ((TFloatMd)Grid.GetModel(1).GetModel(1)).Value = 42.5;
    var Manager = new TModelManager(null) { Model = Root };
    var S = new TMemoryStream();
    Manager.SaveToStream("1.0", S, null);

    S.Position = 0;
    var Loaded = new TModelManager(null);
    Loaded.LoadFromStream("1.0", S);
    TMd M = Loaded.Model;
    Assert.Equal("Root", M.Caption);
    Assert.Equal("ACME", ((TStrMd)M.GetModelWithAddress("name")).Value);
    Assert.Equal(3, ((TIntMd)M.GetModelWithAddress("count")).Value);
    Assert.Equal(12.75, ((TFloatMd)M.GetModelWithAddress("rate")).Value);
    Assert.True(((TBoolMd)M.GetModelWithAddress("done")).Value);
    var G = (TGridMd)M.GetModelWithAddress("lines");
    Assert.Equal(2, G.RowCount());
    Assert.Equal("second", ((TStrMd)G.GetModel(0).GetModel(1)).Value);
    Assert.Equal(42.5, ((TFloatMd)G.GetModel(1).GetModel(1)).Value);
  }

  /// <summary>An index segment of its own ("list/[2]/a", as a view's base address joined with a row's relative address gives)
  /// selects the row and goes on with the next segment.</summary>
  [Fact]
  public void RowOfAnIndexedListIsFoundByAnIndexSegment()
  {
    var Root = new TMd("root", "Root");
    var List = new TIndLstMd("list");
    Root.AddModel(List, true);
    foreach (string V in new[] { "one", "two" })
    {
      var Row = new TMd("row");
      Row.AddModel(new TStrMd("a", V), true);
      List.AddModel(Row, true);
    }
    Assert.Equal("two", ((TStrMd)Root.GetModelWithAddress("list/[2]/a")).Value);
  }
}
