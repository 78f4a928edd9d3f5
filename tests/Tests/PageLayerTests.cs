// Tests of part 040's page layers: a report page saved and loaded through the layer factories that the units'
// initialisers register, with the archive handed to them as the program does (TFormLayout.SetInput/OutputArchive).
using System.IO;
using Borland.Vcl;
using FormLayoutUnit;
using PageGraphicsLayerUnit;
using PageLayoutUnit;
using Xunit;

namespace Tests
{
  public class PageLayerTests
  {
    [Fact]
    public void PageSavedThroughTheRegisteredFactoriesLoadsBackFromTheArchive()
    {
      AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
      var dir = Path.Combine(Path.GetTempPath(), "layers_" + System.Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(dir);
      var archive = new DirectoryArchiveUnit.TDirectoryArchive(dir, "", "meta.xml");
      var meta = TFormLayout.MetaTFormLayout.Instance;
      Assert.True(TFormLayout.LayerFactoryCount >= 4);
      TFormLayout.SetInputArchive(meta, archive);
      TFormLayout.SetOutputArchive(meta, archive);
      var page = new TPageLayout(null, "form1", 1) { Id = "form1-1" };
      var layer = new TPageGraphicsLayer { Href = "graphics.xml" };
      layer.AddObject(new TRectPglObject());
      page.AddLayer(layer);
      var root = Borland.Vcl.Units.XmlDoc.NewXMLDocument().AddChild("form");
      page.SaveToMetadata(root);
      Assert.Contains("page-graphics-layer", File.ReadAllText(Path.Combine(dir, "graphics.xml")));
      var loaded = new TPageLayout(null, "form1", 0);
      loaded.LoadFromMetadata(root.GetChildNodes().GetNode(0));
      Assert.Equal(1, loaded.PageNo);
      Assert.IsType<TPageGraphicsLayer>(loaded[0]);
      Assert.Equal("graphics.xml", loaded[0].Href);
    }

    [Fact]
    public void DataFieldKeepsItsSplitCountThroughSaveAndLoad()
    {
      var field = new PageFieldLayerUnit.TDrawFieldDataItem { NoOfCharsToSplitWidthInto = 4 };
      var node = Borland.Vcl.Units.XmlDoc.NewXMLDocument().AddChild("field");
      field.SaveToXml(node);
      var loaded = new PageFieldLayerUnit.TDrawFieldDataItem();
      loaded.LoadFromXml(node);
      Assert.Equal(4, field.NoOfCharsToSplitWidthInto);
      Assert.Equal(4, loaded.NoOfCharsToSplitWidthInto);
    }
  }
}
