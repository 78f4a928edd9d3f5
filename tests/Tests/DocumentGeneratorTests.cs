using System;
using System.IO;
using Borland.Vcl;
using BookmarkManagerUnit;
using DataModelTypes;
using DgdHistoryUnit;
using DGDStreamUnit;
using DocumentGeneratorModelManagerUnit;
using NjXMLStyleManagerUnit;
using PelviZo;
using TreeNodeDataUnit;
using Xunit;

namespace Tests
{
  /// <summary>Part 051: the document generator (DGD templates, styles, bookmarks, history).</summary>
  public class DocumentGeneratorTests
  {
    class Init : IMEPModelManagerInitializator { public void InitModelManager(object s) { } }
    const string Dgd = "<dordarex:document xmlns:dordarex=\"http://www.dordarex.se\" xmlns:njab=\"http://www.njab.se\" dordarex:id=\"{R}\" dordarex:name=\"Report\">"
      + "<dordarex:documentdata/><dordarex:group dordarex:id=\"{G}\" dordarex:name=\"Intro\"><dordarex:groupdata/>"
      + "<dordarex:node dordarex:id=\"{T}\" dordarex:name=\"Text\" dordarex:node_kind=\"text\"><dordarex:content/></dordarex:node></dordarex:group></dordarex:document>";

    static DocumentGeneratorTests() { AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits(); }

    static TDGDStream NewStream()
    {
      string f = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dgd");
      File.WriteAllText(f, Dgd);
      return new TDGDStream("", f, false, false, new TNjXMLStyleManager(true));
    }

    [Fact]
    public void ModelManagerIsStoredThroughItsEntriesAndReadBack()
    {
      var unit = new TMEPStorageUnit(new Init(), false);
      var mgr = (TDocumentGeneratorModelManager)unit.InsertModelManager(typeof(TDocumentGeneratorModelManager));
      File.WriteAllText(mgr.InsertModel(5).DgdFileName, Dgd);
      string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".cyv");
      var writers = new TInterfaceList();
      writers.Add(unit);
      StorageManagerUnit.TStorageManager.SaveFile(writers, new StorageTypes.TStorageMetaData(), file, null, null);

      var loaded = new TMEPStorageUnit(new Init(), false);
      StorageManagerUnit.TStorageManager.LoadFile(file, null, loaded);
      var back = ((TDocumentGeneratorModelManager)loaded.FindModelManager(typeof(TDocumentGeneratorModelManager))).FindModel(5);
      Assert.Equal("Intro", ((TTreeNodeData)back.DGDStream.RootTreeNodeData[0]).Name);
    }

    [Fact]
    public void SumFieldAddressSettingIsStoredAndReadBack()
    {
      var unit = new TMEPStorageUnit(new Init(), false);
      ((TDocumentGeneratorModelManager)unit.InsertModelManager(typeof(TDocumentGeneratorModelManager))).Settings.UseSumFieldAddress = true;
      string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".cyv");
      var writers = new TInterfaceList();
      writers.Add(unit);
      StorageManagerUnit.TStorageManager.SaveFile(writers, new StorageTypes.TStorageMetaData(), file, null, null);
      var loaded = new TMEPStorageUnit(new Init(), false);
      StorageManagerUnit.TStorageManager.LoadFile(file, null, loaded);
      Assert.True(((TDocumentGeneratorModelManager)loaded.FindModelManager(typeof(TDocumentGeneratorModelManager))).Settings.UseSumFieldAddress);
    }

    [Fact]
    public void TemplateIsPreCompiledIntoTheCompilersZip()
    {
      TDGDStream s = NewStream();
      string zip = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".zip");
      s.PreCompileXML(zip, null, new TBookmarkManager(""), 0);
      var z = CYVEVIAZipFileUnit.TZipFileFactory.GetZipFile(zip);
      Assert.True(z.EntryExists("njab.xml") && z.EntryExists("content.xml") && z.EntryExists("styles.xml"));
      z.Close();
    }

    [Fact]
    public void HeadFootGroupIsAddedWithItsHeaderAndFooter()
    {
      TDGDStream s = NewStream();
      var hf = TreeNodeHeadFootGroupDataUnit.TTreeNodeHeadFootGroupData.CreateHeaderFooter(s.RootTreeNodeData);
      Assert.Same(hf, s.RootTreeNodeData[s.RootTreeNodeData.Count - 1]);
      Assert.True(hf.UseHeader && hf.UseFooter);
      Assert.IsType<TreeNodeHeaderGroupDataUnit.TTreeNodeHeaderGroupData>(hf[0]);
      Assert.IsType<TreeNodeFooterGroupDataUnit.TTreeNodeFooterGroupData>(hf[1]);
    }

    [Fact]
    public void SectionDataIsStoredOnTheNode()
    {
      TTreeNodeData g = (TTreeNodeData)NewStream().RootTreeNodeData[0];
      Assert.False(g.HasNodeSectionData());
      g.SetSectionData(true, "", "", new NjXMLAddressManagerUnit.TNjXMLAddressManager());
      Assert.True(g.HasNodeSectionData());
    }

    [Fact]
    public void ParagraphTabStopsAreReadFromStyleXml()
    {
      const string xml = "<dordarex:styles xmlns:dordarex=\"http://www.docstyles.example\" xmlns:style=\"http://openoffice.org/2000/style\" xmlns:fo=\"http://www.w3.org/1999/XSL/Format\">"
        + "<style:style style:name=\"Tabs\" style:family=\"paragraph\" style:parent-style-name=\"Normal\"><style:properties><style:tab-stops>"
        + "<style:tab-stop style:position=\"2.5cm\" style:type=\"right\"/><style:tab-stop style:position=\"4cm\"/></style:tab-stops></style:properties></style:style></dordarex:styles>";
      var m = new TNjXMLStyleManager(true);
      m.ReadXMLFromStream(new TStringStream(xml));
      var p = (TXMLParagraphStyle)m.FindStyle("Tabs");
      Assert.Equal(2, p.NrOfTabs);
      Assert.Equal(25, p.get_TabPos(0));
      Assert.Equal(TTabType.ttRight, p[0]);
      Assert.Equal(TTabType.ttLeft, p[1]);
    }

    [Fact]
    public void StylesAreWrittenAndReadBack()
    {
      var m = new TNjXMLStyleManager(true);
      var f = new TXMLFontStyle("", "Normal");
      f.FontName = "Arial"; f.FontBold = 1;
      m.AddNewStyle("Strong", f);
      var p = new TXMLParagraphStyle("", "Normal");
      p.StyleAlignment = 2; p.IndentLeft = 5; p.NrOfTabs = 1; p.set_TabPos(0, 30); p[0] = TTabType.ttRight;
      p.ParagraphStylesUsed |= TXMLParagraphStylesUsed.xpTabs;
      m.AddNewStyle("Centred", p);
      var s = new TMemoryStream();
      m.WriteXMLToStream(s);
      s.Position = 0;
      var back = new TNjXMLStyleManager(false);
      back.ReadXMLFromStream(s);
      var r = (TXMLFontStyle)back.FindStyle("Strong");
      Assert.Equal("Arial", r.FontName);
      Assert.Equal(1, r.FontBold);
      var q = (TXMLParagraphStyle)back.FindStyle("Centred");
      Assert.Equal(2, q.StyleAlignment);
      Assert.Equal(5, q.IndentLeft);
      Assert.Equal(30, q.get_TabPos(0));
      Assert.Equal(TTabType.ttRight, q[0]);
      Assert.NotNull(back.FindStyle("Normal"));
    }

    [Fact]
    public void BookmarkActionsAreWrittenAndReadBack()
    {
      var doc = Borland.Vcl.Units.XmlDoc.NewXMLDocument("1.0");
      doc.SetDocumentElement(doc.CreateElement("bms", ""));
      var b = new TBookmark("B1", "", null);
      b.AddAction(BookmarkActionsFactoryUnit.TBookmarkActionsFactory.CreateAction("AEL", b));
      var node = doc.GetDocumentElement().AddChild("bm", -1);
      b.Write(node);
      var back = new TBookmark(node);
      back.ReadActions(node);
      Assert.Equal("B1", back.Id);
      Assert.IsType<BookmarkActions.TAddEmptyLineBookmarkAction>(back[0]);
    }

    [Fact]
    public void HistoryKeepsNodesAndVersionsAndDropsNodesLeftTheTree()
    {
      var h = new TDgdHistory();
      h.AddNode("{T}", false); h.AddNode("{X}", false);
      h.AddVersion(new TDgdHistory.TVersion("{T}", "1.1", false));
      h.AddVersion(new TDgdHistory.TVersion("{X}", "1.0", false));
      DgdMergeFileDataUnit.TDgdMergeFileData.RemoveDeletedNodesFromHistory(h, (TreeNodeDocumentInfoDataUnit.TTreeNodeDocumentInfoData)NewStream().RootTreeNodeData, null);
      var s = new TMemoryStream();
      h.WriteData(s);
      s.Position = 0;
      var back = new TDgdHistory();
      back.ReadData(s);
      Assert.Equal(1, back.NodeCount);
      Assert.Equal("{T}", back[0].Id);
      int i;
      Assert.Equal("1.1", back.GetHighestVersion("{T}", out i).Version);
    }

    /// <summary>Saving a template with its history reused (TDocumentGeneratorModel.SaveTemplate) moves the new group's
    /// versions into the latest group and then deletes the new group; a node the latest group has no version of keeps its version.</summary>
    [Fact]
    public void ReusedHistoryGroupKeepsTheVersionsOfEveryNode()
    {
      var h = new TDgdHistory();
      TDgdHistory.TGroup latest = h.AddGroup(), merged = h.AddGroup();
      h.AddNode("{T}", false); h.AddNode("{X}", false);
      h.AddVersion(new TDgdHistory.TVersion("{T}", "1.0", false) { GroupId = latest.Id });
      h.AddVersion(new TDgdHistory.TVersion("{T}", "1.1", false) { GroupId = merged.Id });
      h.AddVersion(new TDgdHistory.TVersion("{X}", "1.0", false) { GroupId = merged.Id });
      h.ChangeGroupId(merged.Id, latest.Id);
      h.DeleteGroup(merged.Id);
      int i;
      Assert.Equal(2, h.NodeCount);
      Assert.Equal(latest.Id, h.GetHighestVersion("{X}", out i).GroupId);
    }

    /// <summary>The section settings' clear button (Button3) empties the condition that OK then hands back, whether
    /// the condition was an expression or empty.</summary>
    [Fact]
    public void SectionSettingsClearButtonClearsTheCondition()
    {
      bool any = true; string desc = "Intro", cond = "1 = 1", loop = "";
      TCustomForm.ShowModalHook = f => { var d = (SectionSettingFormUnit.TSectionSettingForm)f; d.Button3.Click(); d.OkButton.Click(); };
      try
      {
        Assert.True(SectionSettingFormUnit.TSectionSettingForm.Execute(ref any, ref desc, ref cond, ref loop, true));
        Assert.Equal("", cond);
        Assert.True(SectionSettingFormUnit.TSectionSettingForm.Execute(ref any, ref desc, ref cond, ref loop, true));
        Assert.Equal("", cond);
      }
      finally { TCustomForm.ShowModalHook = null; }
    }

    /// <summary>CA addresses whose provider is not installed keep their XML: they load side by side, a condition
    /// naming one expands to its text form and compresses back to it, and saving writes both back.</summary>
    [Fact]
    public void UnresolvedCaAddressesAreLoadedExpandedAndSavedBack()
    {
      const string xml = "<root><addr-field name=\"a\" kind=\"CA\"><addr><k>Missing1</k></addr></addr-field>"
        + "<addr-field name=\"b\" kind=\"CA\"><addr><k>Missing2</k></addr></addr-field></root>";
      var m = new NjXMLAddressManagerUnit.TNjXMLAddressManager();
      m.Load(new TStringStream(xml));
      Assert.Equal("{CA,<addr><k>Missing1</k></addr>} = 1", m.ExpandCondition("[a] = 1"));
      Assert.Equal("[a] = 1", m.CompressCondition(m.ExpandCondition("[a] = 1")));
      var s = new TStringStream("");
      m.Save(s);
      Assert.Contains("Missing1", s.DataString);
      Assert.Contains("Missing2", s.DataString);
    }

    /// <summary>A CA address whose factory is not registered opens in the field settings and OK keeps it.</summary>
    [Fact]
    public void FieldSettingsKeepACaAddressOfAnUnregisteredFactory()
    {
      var a = new NjXMLAddressManagerUnit.TXMLAddress { Kind = NjXMLAddressManagerUnit.TXMLAddressKind.akCA, CaAddress = new JournalEntriesAddressUnit.TJournalEntriesAddress("XX") };
      var form = new SectionFieldFormUnit.TSectionFieldForm(null);
      form.FieldSettingFrame.AddressKindComboBox.Items.CommaText = "FE,DC,DCLong,Q,CA"; // the kinds its form lists
      form.FieldSettingFrame.InitFrame(a);
      form.FieldSettingFrame.GetData(ref a);
      Assert.Equal("XX", a.CaAddress.FactoryId);
      a = new NjXMLAddressManagerUnit.TXMLAddress("{CA,<addr><k>Missing1</k></addr>}"); // no provider reads it: kept as XML
      form.FieldSettingFrame.InitFrame(a);
      form.FieldSettingFrame.GetData(ref a);
      Assert.Contains("Missing1", a.ToString());
    }

    /// <summary>The compile's copy of the style manager (TDGDStream.PreCompileXML) goes on numbering automatic styles
    /// after the document's own, so a new automatic style is added under a new name.</summary>
    [Fact]
    public void StyleManagerCopyNumbersNewAutomaticStylesAfterTheCopiedOnes()
    {
      var m = new TNjXMLStyleManager(true);
      var bold = new TXMLFontStyle("", "Normal"); bold.FontBold = 1;
      string first = m.AddNewStyle("", bold);
      var copy = m.CreateCopy();
      var italic = new TXMLFontStyle("", "Normal"); italic.FontItalic = 1;
      string second = copy.AddNewStyle("", italic);
      Assert.NotEqual(first, second);
      Assert.Equal(1, ((TXMLFontStyle)copy.FindStyle(second)).FontItalic);
    }

    /// <summary>The style form's base style (TXMLStyle.SetBaseStyle) refuses a base that already inherits from the
    /// style, also when the style is at the top of its chain.</summary>
    [Fact]
    public void BaseStyleThatInheritsFromTheStyleIsRefused()
    {
      var m = new TNjXMLStyleManager(true);
      m.AddNewStyle("Strong", new TXMLFontStyle("", "Normal"));
      Assert.False(m.FindStyle("Normal").SetBaseStyle("Strong", m));
      Assert.Equal("", m.FindStyle("Normal").BaseStyle);
    }

    /// <summary>A deleted style (TNjXMLStyleManager.DeleteStyle) detaches every style based on it.</summary>
    [Fact]
    public void DeletedStyleDetachesEachStyleBasedOnIt()
    {
      var m = new TNjXMLStyleManager(true);
      m.AddNewStyle("Strong", new TXMLFontStyle("", "Normal"));
      m.AddNewStyle("Quote", new TXMLFontStyle("", "Normal"));
      m.FindStyle("Strong").SetBaseStyle("Normal", m);
      m.FindStyle("Quote").SetBaseStyle("Normal", m);
      m.DeleteStyle("Normal");
      Assert.Equal("", m.FindStyle("Strong").BaseStyle);
      Assert.Equal("", m.FindStyle("Quote").BaseStyle);
    }

    /// <summary>A format name the field format manager does not hold expands to no format, as an empty name does.</summary>
    [Fact]
    public void UnknownFieldFormatNameExpandsToNoFormat()
    {
      Assert.Equal("", new NjXMLFieldFormatManagerUnit.TNjXMLFieldFormatManager(true).ExpandFormat("F7"));
    }
  }
}
