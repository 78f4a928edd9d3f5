// 008/026/037: row-attribute plug-ins, created by 069's TRowAttributeFactory from the ids their unit initialisers
// register, kept on template rows and saved with the row manager's XML.
using System;
using AccountRowManagerTypes;
using CustomDataRows;
using RowAttributeFactoryUnit;
using RowAttributeUnit;
using TemplateAccountRows;
using Xunit;

namespace Tests
{
  public class RowAttributePluginTests
  {
    /// <summary>A template row manager with one row carrying the attribute, saved and read back.</summary>
    static IRowAttribute SavedAndReadBack(IRowAttribute attr)
    {
      var rm = new TTemplateDataRowManager { DefaultSettingsXml = "<default-visual-settings/>" };
      var row = new TTemplateDataRow(rm); rm.Root.AddChild(row);
      row.RowAttributes.Add(attr);
      var stream = new Borland.Vcl.TMemoryStream();
      rm.SaveStream(stream);
      stream.Position = 0;
      var copy = new TTemplateDataRowManager();
      copy.LoadStream(stream);
      return ((TCustomDataRow)copy.Root[0]).RowAttributes.ContainsId(attr.GetId());
    }

    [Fact]
    public void SruCodeIsKeptOnATemplateRow()
    {
      AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
      var sru = TRowAttributeFactory.GetAttribute("{7CDE5A68-D72C-436D-932E-6B98EAF4C06C}", TRowAttributeKind.rakRow);
      sru.SetValue("", null, "7251");
      Assert.Equal("7251", SavedAndReadBack(sru).GetValue("", null));
      var sru2 = TRowAttributeFactory.GetAttribute("{75A9EE8A-8FA7-4792-83F6-2F2EE0DA1E95}", TRowAttributeKind.rakRow);
      sru2.SetValue("", null, "x"); // not a number: no code
      Assert.Equal("", sru2.GetValue("", null));
    }
  }
}
