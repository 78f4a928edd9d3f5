// 044: the Swedish key-ratio group lists (report type -> settings section and groups), the Swedish/Norwegian
// tax-rate term LS that the ratio engine asks of them, and the detailed print settings dialog.
using System;
using FinancialYearsManagerUnit;
using KeyRatioListOfKeyRatioGroupsUnitNor;
using KeyRatioListOfKeyRatioGroupsUnitSVE;
using KeyRatioPrintSettingsDetailedDlgUnit;
using Xunit;
using Sve = KeyRatioListOfKeyRatioGroupsUnitSVE.Units.KeyRatioListOfKeyRatioGroupsUnitSVE;

public class KeyRatioGroupListTests
{
  [Fact]
  public void CashFlowReportListsItsGroupsUnderItsOwnSection()
  {
    var groups = Sve.FactoryListOfKeyRatioGroupsSVE(TKeyRatioGroupsTypeSVE.krgCashFlow, out var name);
    Assert.False(string.IsNullOrEmpty(name));
    Assert.Equal("CashFlowReport", Sve.GetSectionInRegistrySVE(TKeyRatioGroupsTypeSVE.krgCashFlow));
    Assert.Equal("Kassaflöde från den löpande verksamheten", ((KeyRatioUtilityClassesUnit.TKeyRatioGroup)groups[3]).Caption);
  }

  [Fact]
  public void TaxRateFollowsTheYearEnd()
  {
    var years = new TFinancialYearsManager();
    years.AddFinancialYear(new DateTime(2008, 1, 1), new DateTime(2008, 12, 31));
    years.AddFinancialYear(new DateTime(2013, 1, 1), new DateTime(2013, 12, 31));
    var sve = new TLSKeyRatioValueSVE(years);
    double Rate(int year) { var v = new SimpleObjects.TDoubleObject(0); var r = new SimpleObjects.TBooleanObject(false); sve.LSFuncExtCalc("LS", year, v, r); Assert.True(r.Value); return v.Value; }
    Assert.Equal(26.3, Rate(0));
    Assert.Equal(22, Rate(1));
    Assert.Equal(28, Rate(5));
    double nor = 0;
    Assert.False(new TLSKeyRatioValueNor(years).LSFuncExtCalc("K1", 0, ref nor));
  }

  [Fact]
  public void DetailedPrintSettingsAreTakenOnlyOnOk()
  {
    var options = new KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions(null, "");
    options.NumberOfDecimalsMoney = 2;
    try
    {
      Borland.Vcl.TCustomForm.ShowModalHook = f => { var d = (TKeyRatioPrintSettingsDetailed)f; d.DecimalsCurrencySpinEdit.Value = 0; d.CancelButton.Click(); };
      Assert.False(TKeyRatioPrintSettingsDetailed.Excecute(null, options));
      Assert.Equal(2, options.NumberOfDecimalsMoney);
      Borland.Vcl.TCustomForm.ShowModalHook = f => { var d = (TKeyRatioPrintSettingsDetailed)f; d.DecimalsCurrencySpinEdit.Value = 0; d.OKButton.Click(); };
      Assert.True(TKeyRatioPrintSettingsDetailed.Excecute(null, options));
      Assert.Equal(0, options.NumberOfDecimalsMoney);
    }
    finally { Borland.Vcl.TCustomForm.ShowModalHook = null; }
  }
}
