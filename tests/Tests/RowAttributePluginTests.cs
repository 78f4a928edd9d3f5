// 008/026/037/041: row-attribute plug-ins, created by 069's TRowAttributeFactory from the ids their unit initialisers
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

    [Fact]
    public void AssetRowWithANegativeAccountGetsAWarning()
    {
      AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
      var list = new MainAccountListUnit.TMainAccountList(AccountRowManagerJobTests.Book(), 1);
      var rm = new AccountRows.TDataRowManager(list, null);
      var cash = new AccountRows.TDataRow(rm); rm.Root.AddChild(cash); rm.AddAccounts("1900-1999", cash);
      var attr = TRowAttributeFactory.GetAttribute(AssetOrDebtRowAttributeUnit.TAssetOrDebtRowAttribute.Id, TRowAttributeKind.rakRow);
      ((AssetOrDebtRowAttributeUnit.TAssetOrDebtRowAttribute)attr.GetInstance()).ADKind = AssetOrDebtRowAttributeUnit.TAssetOrDebtKind.adkAsset;
      rm.AddRowAttribute(attr);
      cash.RowAttributes.Add(attr);
      var vrm = new AccountVisualRows.TVisualRowManager(rm, null);
      var row = vrm.FindVisualRow(cash, true);
      attr.SeekErrors(row, TARMTimePoint.rtpEndEdit);
      Assert.Equal(1, vrm.AttributeErrors.Count);
      ((AssetOrDebtRowAttributeUnit.TAssetOrDebtRowAttribute)attr.GetInstance()).ADKind = AssetOrDebtRowAttributeUnit.TAssetOrDebtKind.adkDebt;
      attr.SeekErrors(row, TARMTimePoint.rtpDoEdit);
      attr.SeekErrors(row, TARMTimePoint.rtpEndEdit);
      attr.SeekErrors(row, TARMTimePoint.rtpValueChanged); // a debt at -60 is right: the warning goes
      Assert.Equal(0, vrm.AttributeErrors.Count);
    }

    [Fact]
    public void PostCodesAreKeptPerFileOnATemplateRow()
    {
      AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
      var attr = TRowAttributeFactory.GetAttribute("{C760D13F-783B-4AAE-84F9-DFE3ACF63F8A}", TRowAttributeKind.rakRow);
      var pk = (PostKodeRowAttributeUnit.TPostKodeRowAttribute)attr.GetInstance();
      pk.SetPostKode("0110", "postkode2023a.xml");
      pk.SetPostKode("0120", "postkode2024a.xml");
      var back = (PostKodeRowAttributeUnit.TPostKodeRowAttribute)SavedAndReadBack(attr).GetInstance();
      Assert.Equal("0120", back.GetPostKode("postkode2024a.xml"));
      Assert.Equal("0110", back.GetPostKode("postkode2023a.xml"));
      Assert.False(back.UseParentPostKode);
    }

    [Fact]
    public void ProcessesAreKeptOnATemplateRow()
    {
      AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
      var selected = new Borland.Vcl.TStringList(); selected.Add("P1"); selected.Add("P2");
      var back = (ProcessRowAttributeUnit.TProcessRowAttribute)SavedAndReadBack(new ProcessRowAttributeUnit.TProcessRowAttribute(TRowAttributeKind.rakRow, selected, false)).GetInstance();
      Assert.True(back.ProcessSelected("P2"));
      Assert.False(back.ProcessSelected("P3"));
      Assert.Equal("$P1P2", back.GetEqualString());
    }
  }
}
