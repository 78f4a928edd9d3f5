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
}
