// Tests of part 040's page layers: a graphics layer saved and loaded through its factory and a directory archive.
using System.IO;
using Borland.Vcl;
using FormLayoutUnit;
using PageGraphicsLayerUnit;
using Xunit;

namespace Tests
{
  public class PageLayerTests
  {
    [Fact]
    public void GraphicsLayerSavedThroughItsFactoryLoadsBackFromTheArchive()
    {
      AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
      var dir = Path.Combine(Path.GetTempPath(), "layers_" + System.Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(dir);
      var archive = new DirectoryArchiveUnit.TDirectoryArchive(dir, "", "meta.xml");
      var meta = TFormLayout.MetaTFormLayout.Instance;
      TFormLayout.ClearLayerFactoryItems(meta);
      TFormLayout.RegisterLayerFactory(meta, new TPageGraphicsLayerFactory(archive, archive));
      var layer = new TPageGraphicsLayer { Href = "graphics.xml" };
      layer.AddObject(new TRectPglObject());
      var root = Borland.Vcl.Units.XmlDoc.NewXMLDocument().AddChild("layers");
      TFormLayout.SaveLayer(meta, root, layer);
      Assert.Contains("page-graphics-layer", File.ReadAllText(Path.Combine(dir, "graphics.xml")));
      var loaded = TFormLayout.LoadLayer(meta, "form1", root.GetChildNodes().GetNode(0));
      Assert.IsType<TPageGraphicsLayer>(loaded);
      Assert.Equal("graphics.xml", loaded.Href);
    }
  }
}
