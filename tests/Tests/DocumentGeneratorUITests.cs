using System;
using System.IO;
using Borland.Vcl;
using DgdFrameFactoryUnit;
using DGDStreamUnit;
using NjXMLStyleManagerUnit;
using TreeNodeDataUnit;
using WpToolOCXFrameUnit;
using Xunit;

namespace Tests
{
  /// <summary>Part 022: the document generator's node frames around the (stand-in) editor control.</summary>
  public class DocumentGeneratorUITests
  {
    internal const string Dgd = "<dordarex:document xmlns:dordarex=\"http://www.dordarex.se\" xmlns:njab=\"http://www.njab.se\" xmlns:fo=\"http://www.w3.org/1999/XSL/Format\" xmlns:style=\"http://openoffice.org/2000/style\" dordarex:id=\"{R}\" dordarex:name=\"Report\">"
      + "<dordarex:documentdata/><dordarex:group dordarex:id=\"{G}\" dordarex:name=\"Intro\"><dordarex:groupdata/>"
      + "<dordarex:node dordarex:id=\"{T}\" dordarex:name=\"Text\" dordarex:node_kind=\"text\"><dordarex:content/></dordarex:node></dordarex:group></dordarex:document>";

    static DocumentGeneratorUITests() { AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits(); }

    // the text node goes to the editor as XML and the editor's content comes back into the node
    [Fact]
    public void TextNodeFrameHandsTheNodeToTheEditorAndSavesItBack()
    {
      string f = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dgd");
      File.WriteAllText(f, Dgd);
      var s = new TDGDStream("", f, false, false, new TNjXMLStyleManager(true));
      var node = (TreeNodeWpToolDataUnit.TTreeNodeWpToolData)((TTreeNodeData)s.RootTreeNodeData[0])[0];
      var prm = new TFrameParameters(new TStringList(), s.StyleManager, new NjXMLFieldFormatManagerUnit.TNjXMLFieldFormatManager(true), s, DocumentGeneratorTypes.TShowNoPageBreak.nbNo);
      var frame = (TWpToolOCXFrame)TWpToolOCXFrame.GetFrame(new TWpToolOCXFrame.g(), node, null, prm);
      AxDocumentGeneratorOCX.AxWpToolFrameOCX ocx = null;
      for (int i = 0; i < frame.ComponentCount; i++)
        if (frame.get_Components(i) is WpToolNetOCXFrameUnit.TWpToolNetOCXFrame c) ocx = c.OCX;
      Assert.Contains("{T}", ocx.ContentXML);
      ocx.ContentXML = ocx.ContentXML.Replace("dordarex:name=\"Text\"", "dordarex:name=\"Edited\"");
      frame.SaveData();
      Assert.Equal("Edited", ((TTreeNodeData)((TTreeNodeData)s.RootTreeNodeData[0])[0]).Name);
    }
  
    internal class Init : DataModelTypes.IMEPModelManagerInitializator { public void InitModelManager(object s) { } }

    // the view factory (registered by the view unit) makes the document generator view for a model, with its tree
    [Fact]
    public void ViewFactoryMakesTheDocGenViewWithTheTemplateTree()
    {
      var unit = new PelviZo.TMEPStorageUnit(new Init(), false);
      var mgr = (DocumentGeneratorModelManagerUnit.TDocumentGeneratorModelManager)unit.InsertModelManager(typeof(DocumentGeneratorModelManagerUnit.TDocumentGeneratorModelManager));
      var model = mgr.InsertModel(2);
      File.WriteAllText(model.DgdFileName, Dgd);
      var view = DocumentGeneratorViewFactoryUnit.TDocumentGeneratorViewFactory.CreateView(model, null, null, null);
      var docGen = Assert.IsType<DocGenViewUnit.TDocGenView>(view.GetInstance());
      view.SetModel(model, new DocumentGeneratorViewOptionsUnit.TDocumentGeneratorViewOptions());
      view.ViewOpen();
      Assert.True(docGen.TreeView.Items.Count >= 3);
    }

    // an edit-tree command (051's TDocGenViewCommands through the view): a head/foot group is added after the selected group
    [Fact]
    public void AddHeadFootGroupCommandAddsASectionAfterTheSelectedGroup()
    {
      var unit = new PelviZo.TMEPStorageUnit(new Init(), false);
      var mgr = (DocumentGeneratorModelManagerUnit.TDocumentGeneratorModelManager)unit.InsertModelManager(typeof(DocumentGeneratorModelManagerUnit.TDocumentGeneratorModelManager));
      var model = mgr.InsertModel(3);
      File.WriteAllText(model.DgdFileName, Dgd);
      var view = DocumentGeneratorViewFactoryUnit.TDocumentGeneratorViewFactory.CreateView(model, null, null, null);
      view.SetModel(model, new DocumentGeneratorViewOptionsUnit.TDocumentGeneratorViewOptions());
      view.ViewOpen();
      var docGen = (DocGenViewUnit.TDocGenView)view.GetInstance();
      var root = model.DGDStream.RootTreeNodeData;
      docGen.TreeView.Selected = docGen.TreeView.Items[1];
      docGen.Commands.AddHeadFootGroup();
      Assert.Equal(2, root.Count);
      Assert.IsType<TreeNodeHeadFootGroupDataUnit.TTreeNodeHeadFootGroupData>(root[1]);
      docGen.TreeView.Selected = docGen.TreeView.Items[docGen.TreeView.Items.Count - 1]; // its footer's frame reads the footer's content
    }

    // a footer's frame saved with an empty edit is refused and leaves the footer's stored values as they were
    [Fact]
    public void FooterFrameSavedWithAnEmptyEditKeepsTheFootersValues()
    {
      string f = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dgd");
      File.WriteAllText(f, Dgd);
      var s = new TDGDStream("", f, false, false, new TNjXMLStyleManager(true));
      var footer = (TreeNodeFooterGroupDataUnit.TTreeNodeFooterGroupData)TreeNodeHeadFootGroupDataUnit.TTreeNodeHeadFootGroupData.CreateHeaderFooter(s.RootTreeNodeData)[1];
      footer.TopMarginAsCM = 0.5;
      var frame = new FooterGroupFrameUnit.TFooterGroupFrame(null);
      frame.Init(footer);
      frame.FooterMinHeightEdit.Text = "";
      Assert.ThrowsAny<Exception>(() => frame.SaveData());
      Assert.Equal(0.5, footer.TopMarginAsCM);
    }
}
}
