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
    const string Dgd = "<dordarex:document xmlns:dordarex=\"http://www.dordarex.se\" xmlns:njab=\"http://www.njab.se\" xmlns:fo=\"http://www.w3.org/1999/XSL/Format\" xmlns:style=\"http://openoffice.org/2000/style\" dordarex:id=\"{R}\" dordarex:name=\"Report\">"
      + "<dordarex:documentdata/><dordarex:group dordarex:id=\"{G}\" dordarex:name=\"Intro\"><njab:groupdata/>"
      + "<dordarex:node dordarex:id=\"{T}\" dordarex:name=\"Text\" dordarex:node_kind=\"text\"><njab:content/></dordarex:node></dordarex:group></dordarex:document>";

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
  }
}
