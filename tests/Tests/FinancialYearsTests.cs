// 010: financial years saved as XML (<financial-years>) and loaded back through TFinancialYearsManager.
using System;
using System.IO;
using Borland.Vcl;
using FinancialYearsManagerUnit;
using Xunit;

public class FinancialYearsTests
{
  [Fact]
  public void YearsSavedAsXmlLoadBack()
  {
    var m = new TFinancialYearsManager();
    m.AddFinancialYear(new DateTime(2023, 1, 1), new DateTime(2023, 12, 31));
    m.AddFinancialYear(new DateTime(2024, 1, 1), new DateTime(2024, 12, 31));
    var stream = new TMemoryStream();
    m.Write(stream);
    stream.Position = 0;
    Assert.Contains("<financial-years", new StreamReader(new MemoryStream(stream.ToArray())).ReadToEnd());
    var copy = new TFinancialYearsManager();
    copy.Read(stream);
    Assert.Equal(2, copy.Count);
    Assert.Equal(new DateTime(2024, 12, 31), copy[1].EndDate.ToDateTime());
  }

  [Fact]
  public void NewYearDialogProposesTheNextYearAndRefusesAnEndBeforeTheStart()
  {
    var m = new TFinancialYearsManager();
    m.AddFinancialYear(new DateTime(2024, 1, 1), new DateTime(2024, 12, 31));
    TCustomForm.ShowModalHook = f => ((GenerateNewYearDlgUnit.TGenerateNewYearDlg)f).OKButton.Click(); // the dates proposed, OK
    string format = Borland.Vcl.Units.SysUtils.ShortDateFormat, separator = Borland.Vcl.Units.SysUtils.DateSeparator;
    Borland.Vcl.Units.SysUtils.ShortDateFormat = "yyyy/mm/dd"; Borland.Vcl.Units.SysUtils.DateSeparator = "-"; // the Swedish system dates the dialog reads
    try
    {
      Assert.True(GenerateNewYearDlgUnit.TGenerateNewYearDlg.Execute(m, out var start, out var end, out _));
      Assert.Equal(new DateTime(2025, 1, 1), start.ToDateTime());
      Assert.Equal(new DateTime(2025, 12, 31), end.ToDateTime());
      var march = new TFinancialYearsManager(); // a year from March: the next ends on the leap day
      march.AddFinancialYear(new DateTime(2022, 3, 1), new DateTime(2023, 2, 28));
      Assert.True(GenerateNewYearDlgUnit.TGenerateNewYearDlg.Execute(march, out _, out end, out _));
      Assert.Equal(new DateTime(2024, 2, 29), end.ToDateTime());
      TCustomForm.ShowModalHook = f => { var d = (GenerateNewYearDlgUnit.TGenerateNewYearDlg)f; d.EndDateEdit.Text = Borland.Vcl.Units.SysUtils.DateToStr(new DateTime(2024, 6, 1)); d.OKButton.Click(); };
      Assert.False(GenerateNewYearDlgUnit.TGenerateNewYearDlg.Execute(m, out _, out _, out _));
    }
    finally { TCustomForm.ShowModalHook = null; Borland.Vcl.Units.SysUtils.ShortDateFormat = format; Borland.Vcl.Units.SysUtils.DateSeparator = separator; }
  }

  [Fact]
  public void NewYearGuideProposesAYearEndingOnALeapDay()
  {
    var m = new TFinancialYearsManager();
    m.AddFinancialYear(new DateTime(2022, 3, 1), new DateTime(2023, 2, 28));
    TCustomForm.ShowModalHook = f => { var d = (NewPeriodOrFinancialYearGuideDlgUnit.TNewPeriodOrFinancialYearDlg)f; d.NewFinancialYearRadioButton.Checked = true; d.NextButton.Click(); d.OKButton.Click(); }; // a new year, the dates proposed, OK
    try { Assert.True(m.NewFinancialYearOrPeriod()); }
    finally { TCustomForm.ShowModalHook = null; }
    Assert.Equal(new DateTime(2023, 3, 1), m[0].StartDate.ToDateTime());
    Assert.Equal(new DateTime(2024, 2, 29), m[0].EndDate.ToDateTime());
  }

  [Fact]
  public void UpdateFormAddsTheYearBeforeTheEarliest()
  {
    var m = new TFinancialYearsManager();
    m.AddFinancialYear(new DateTime(2024, 1, 1), new DateTime(2024, 12, 31));
    TCustomForm.ShowModalHook = f => { var form = (UpdateFinancialYearFormUnit.TUpdateFinancialYearForm)f; form.AddButtonClick(null); form.SaveButtonClick(null); };
    try { Assert.True(UpdateFinancialYearFormUnit.TUpdateFinancialYearForm.ShowDlg(m, false, false, "")); }
    finally { TCustomForm.ShowModalHook = null; }
    Assert.Equal(2, m.Count);
  }
}
