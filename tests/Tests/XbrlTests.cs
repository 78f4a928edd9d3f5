using System;
using System.IO;
using Borland.Vcl;
using XbrlExportElementSettingUnit;
using XbrlExportSettingsUnit;
using XbrlInstanceUnit;
using XbrlLinkbaseUnit;
using XbrlPresentationTreeUnit;
using XbrlTaxonomyUnit;
using XbrlValueDefinitionUnit;
using Xunit;

namespace Tests
{
  /// <summary>Part 023: the XBRL engine (taxonomy, presentation tree, export settings, instance values).</summary>
  public class XbrlTests
  {
    static XbrlTests() { AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits(); }

    const string Ns = "xmlns:xs=\"http://www.w3.org/2001/XMLSchema\" xmlns:link=\"http://www.xbrl.org/2003/linkbase\" xmlns:xlink=\"http://www.w3.org/1999/xlink\" xmlns:xbrli=\"http://www.xbrl.org/2003/instance\"";

    static string Taxonomy(string Arcs = "<link:presentationArc xlink:type=\"arc\" xlink:arcrole=\"http://www.xbrl.org/2003/arcrole/parent-child\" xlink:from=\"Root\" xlink:to=\"Sales\" order=\"1\"/>")
    {
      string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
      Directory.CreateDirectory(dir);
      File.WriteAllText(Path.Combine(dir, "t.xsd"), "<xs:schema " + Ns + " xmlns:t=\"http://t\" targetNamespace=\"http://t\">" +
        "<xs:annotation><xs:appinfo><link:linkbaseRef xlink:type=\"simple\" xlink:href=\"pre.xml\" xlink:role=\"http://www.xbrl.org/2003/role/presentationLinkbaseRef\"/></xs:appinfo></xs:annotation>" +
        "<xs:element id=\"t_Root\" name=\"Root\" type=\"xbrli:stringItemType\" substitutionGroup=\"xbrli:item\" abstract=\"true\" xbrli:periodType=\"duration\"/>" +
        "<xs:element id=\"t_Sales\" name=\"Sales\" type=\"xbrli:monetaryItemType\" substitutionGroup=\"xbrli:item\" xbrli:balance=\"credit\" xbrli:periodType=\"duration\"/>" +
        "<xs:element id=\"t_Cost\" name=\"Cost\" type=\"xbrli:monetaryItemType\" substitutionGroup=\"xbrli:item\" xbrli:balance=\"debit\" xbrli:periodType=\"duration\"/>" +
        "</xs:schema>");
      File.WriteAllText(Path.Combine(dir, "pre.xml"), "<link:linkbase " + Ns + "><link:presentationLink xlink:type=\"extended\" xlink:role=\"http://www.xbrl.org/2003/role/link\">" +
        "<link:loc xlink:type=\"locator\" xlink:href=\"t.xsd#t_Root\" xlink:label=\"Root\"/><link:loc xlink:type=\"locator\" xlink:href=\"t.xsd#t_Sales\" xlink:label=\"Sales\"/>" +
        "<link:loc xlink:type=\"locator\" xlink:href=\"t.xsd#t_Cost\" xlink:label=\"Cost\"/>" +
        Arcs +
        "</link:presentationLink></link:linkbase>");
      return Path.Combine(dir, "t.xsd");
    }

    [Fact]
    public void PresentationTreeIsBuiltAndAnInstanceValueWritten()
    {
      var tax = new TXbrlTaxonomy();
      tax.Load(Taxonomy());
      var tree = new TXbrlPresentationTree();
      tree.Load(tax, TXbrlLinkbaseKind.lbPresentation);
      var link = (TLinkbaseContentRow)tree.Root.get_Children(0);
      var root = (TPresentationRow)link.get_Children(0);
      Assert.Equal("t:Root", root.Element.GetRefName());
      Assert.Equal("t:Sales", ((TPresentationRow)root.get_Children(0)).Element.GetRefName());

      var settings = new TXbrlExportSettings("t.xsd");
      settings.InitByPresentation(tree);
      string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
      settings.SaveToFile(file);
      var loaded = new TXbrlExportSettings("t.xsd");
      loaded.LoadFromFile(file);
      var sales = (TXbrlExportElementSetting)loaded.ElementSettings.FindByRef("t:Sales")[0];
      Assert.True(sales.IsNumeric);

      var instance = new TXbrlInstance(1, loaded);
      var def = new TXbrlValueDefinition(1, sales);
      instance.AddValue(def.CreateStringInstance("100", instance));
      Assert.Equal("100", instance.InstanceValues[0].Value);
    }

    const string Arc = "<link:presentationArc xlink:type=\"arc\" xlink:arcrole=\"http://www.xbrl.org/2003/arcrole/parent-child\" xlink:from=\"Root\" ";

    static TPresentationRow LoadedRoot(string Arcs)
    {
      var tax = new TXbrlTaxonomy();
      tax.Load(Taxonomy(Arcs));
      var tree = new TXbrlPresentationTree();
      tree.Load(tax, TXbrlLinkbaseKind.lbPresentation);
      return (TPresentationRow)((TLinkbaseContentRow)tree.Root.get_Children(0)).get_Children(0);
    }

    [Fact]
    public void PresentationLinkWithACommentLoads()
    {
      var root = LoadedRoot("<!-- sales first -->" + Arc + "xlink:to=\"Sales\" order=\"1\"/>");
      Assert.Equal("t:Sales", ((TPresentationRow)root.get_Children(0)).Element.GetRefName());
    }

    [Fact]
    public void SiblingsFollowTheirDecimalOrder()
    {
      var root = LoadedRoot(Arc + "xlink:to=\"Sales\" order=\"1.4\"/>" + Arc + "xlink:to=\"Cost\" order=\"1.0\"/>");
      Assert.Equal("t:Cost", ((TPresentationRow)root.get_Children(0)).Element.GetRefName());
      Assert.Equal("t:Sales", ((TPresentationRow)root.get_Children(1)).Element.GetRefName());
    }

    /// <summary>The definition dialog on a document's list of definitions (none yet): the user looks at both of the project's
    /// taxonomies and cancels; the document's list is left as it was.</summary>
    [Fact]
    public void DefinitionDialog_Cancelled_LeavesTheCallersDefinitions()
    {
      var tax = new TXbrlTaxonomy();
      tax.Load(Taxonomy());
      var archive = new XbrlProjectUnit.TXbrlProject.TProjectArchive("Archive");
      archive.Add(new XbrlProjectUnit.TXbrlProject.TProjectTaxonomy(1, "One", tax, new TXbrlExportSettings("t.xsd")));
      archive.Add(new XbrlProjectUnit.TXbrlProject.TProjectTaxonomy(2, "Two", tax, new TXbrlExportSettings("t.xsd")));
      var project = new XbrlProjectUnit.TXbrlProject();
      project.Add(archive);
      var defs = new TXbrlValueDefinitionList();
      TCustomForm.ShowModalHook = f =>
      {
        var d = (XbrlDefinitionEditFormUnit.TXbrlDefinitionEditForm)f;
        d.TaxonomyComboBox.ItemIndex = 0; d.TaxonomyComboBox.OnChange(d.TaxonomyComboBox);
        d.TaxonomyComboBox.ItemIndex = 1; d.TaxonomyComboBox.OnChange(d.TaxonomyComboBox);
        d.CancelButton.Click();
      };
      try { Assert.False(XbrlDefinitionEditFormUnit.TXbrlDefinitionEditForm.Execute(project, ref defs, default(XbrlPackageTypes.TXbrlValueHideOptions))); }
      finally { TCustomForm.ShowModalHook = null; }
      Assert.Equal(0, defs.Count);
    }

    /// <summary>The definition dialog opens on a document's definition of an ordinary element and shows its value editor; OK keeps it.</summary>
    [Fact]
    public void DefinitionDialog_OpensOnAStandardElementsDefinition()
    {
      var tax = new TXbrlTaxonomy();
      tax.Load(Taxonomy());
      var tree = new TXbrlPresentationTree();
      tree.Load(tax, TXbrlLinkbaseKind.lbPresentation);
      var settings = new TXbrlExportSettings("t.xsd");
      settings.InitByPresentation(tree);
      var archive = new XbrlProjectUnit.TXbrlProject.TProjectArchive("Archive");
      archive.Add(new XbrlProjectUnit.TXbrlProject.TProjectTaxonomy(1, "One", tax, settings));
      var project = new XbrlProjectUnit.TXbrlProject();
      project.Add(archive);
      var defs = new TXbrlValueDefinitionList();
      defs.Add(new TXbrlValueDefinition(1, (TXbrlExportElementSetting)settings.ElementSettings.FindByRef("t:Sales")[0]));
      TCustomForm.ShowModalHook = f => ((XbrlDefinitionEditFormUnit.TXbrlDefinitionEditForm)f).OkButton.Click();
      try { Assert.True(XbrlDefinitionEditFormUnit.TXbrlDefinitionEditForm.Execute(project, ref defs, default(XbrlPackageTypes.TXbrlValueHideOptions))); }
      finally { TCustomForm.ShowModalHook = null; }
      Assert.Equal("t:Sales", defs[0].ExportElementSetting.RefName);
    }
  }
}
