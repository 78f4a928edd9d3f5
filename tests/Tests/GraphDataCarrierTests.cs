// Tests of part 066 (GraphDataCarrierBaseUnit): the chart data carrier and its series.
using System.Drawing;
using GraphSeriesBaseUnit;
using Xunit;

namespace Tests
{
  public class GraphSerieTests
  {
    [Fact]
    public void SerieKeepsItsOwnCopyOfTheData()
    {
      var data = new[] { 1.0, 2.0 };
      var s = new TSerie("Sales", "kr", data, Color.Red);
      data[0] = 99;
      var got = s.GetData();
      got[1] = 77;
      Assert.Equal(new[] { 1.0, 2.0 }, s.GetData());
      Assert.True(s.Selected);
    }
  }

  public class GraphDataCarrierTests
  {
    class Carrier : GraphDataCarrierBaseUnit.TDataCarrierForGraph
    {
      public Carrier(int xValues) { FNoOfXValues = xValues; }
      public void Add(params double[] v) => SeriesList.Add(new TSerie("s" + SeriesList.Count, "u", v, Color.Black));
    }

    [Fact]
    public void GraphTitleSplitsAtFirstSemicolonIntoFootTitle()
    {
      var c = new Carrier(0) { GraphTitle = "Sales; Net; 2024" };
      Assert.Equal("Sales", c.GraphTitle);
      Assert.Equal("Net; 2024", c.GraphFootTitle);
    }

    [Fact]
    public void GetValueDividesByDivisorAndZeroDivisorBecomesOne()
    {
      var c = new Carrier(2); c.Add(250, 10);
      c.Divisor = 100;
      Assert.Equal(2.5, c.GetValue(0, 0));
      Assert.Equal(250, c.GetValueWithoutDivisor(0, 0));
      c.Divisor = 0;
      Assert.Equal(10, c.GetValue(0, 1));
      Assert.Equal(0, c.GetValue(3, 0));
      Assert.Equal(0, c.GetValue(0, 5));
    }

    [Fact]
    public void GetValueOfNaNRaisesOverflow()
    {
      var c = new Carrier(1); c.Add(double.NaN);
      c.Divisor = 1;
      Assert.Throws<System.OverflowException>(() => c.GetValue(0, 0));
    }

    [Fact]
    public void SelectionByDescriptionChangesFirstMatchOnly()
    {
      var c = new Carrier(1); c.Add(1); c.Add(2);
      c.SetSelectedFromDesc("s1", false);
      Assert.True(c.GetSelected(0));
      Assert.False(c.GetSelected(1));
      Assert.False(c.GetSelected(7));
      Assert.Null(c.GetSerie(2));
    }

    [Fact]
    public void XAxisYearsCountBackFromLastYear()
    {
      var c = new Carrier(3);
      c.SetXAxisToYears(2020);
      Assert.Equal(new[] { "2020", "2019", "2018" }, c.XAxisValues);
      c.SetXAxisToYears(1900);
      Assert.Equal("2020", c.XAxisValues[0]);
    }

    [Fact]
    public void ValuesInGraphAndStartAreClampedToXValues()
    {
      var c = new Carrier(10) { NoOfValuesInGraph = 15, StartOnValue = 12 };
      Assert.Equal(10, c.NoOfValuesInGraph);
      Assert.Equal(9, c.StartOnValue);
      c.StartOnValue = -4;
      Assert.Equal(0, c.StartOnValue);
    }

    [Fact]
    public void AssignCopiesTitlesLabelsDivisorAndSeries()
    {
      var src = new Carrier(2) { GraphTitle = "T", Divisor = 1000, XAxisValues = new[] { "a", "b" } };
      src.Add(5, 6);
      var dst = new Carrier(0);
      dst.Assign(src);
      Assert.Equal("T", dst.GraphTitle);
      Assert.Equal(1000, dst.Divisor);
      Assert.Equal(new[] { "a", "b" }, dst.XAxisValues);
      Assert.NotSame(src.XAxisValues, dst.XAxisValues);
      Assert.Equal(1, dst.NoOfSeries());
      Assert.Equal(6, dst.GetValueWithoutDivisor(0, 1));
    }

    class Module : GraphModuleBaseUnit.TGraphModuleBase
    {
      public Module(GraphDataCarrierBaseUnit.TDataCarrierForGraph c) { DataCarrier = c; }
      public override object GetGraphFrame(object aOwner) => null;
      public override object GetGraphImage(Color c, double s) => null;
      public override bool GetGraphAsFile(string f) => false;
      public override void ShowGraphAsDlg() { }
    }

    [Fact]
    public void ModuleFreesOnlyTheCarrierItOwns()
    {
      var owned = new Carrier(1); owned.Add(1);
      var lent = new Carrier(1); lent.Add(2);
      var m = new Module(owned);
      m.SetDataCarrier(lent, false);
      m.Dispose();
      Assert.Equal(0, owned.NoOfSeries());
      Assert.Equal(1, lent.NoOfSeries());
      Assert.Same(lent, m.GetDataCarrier(false));
    }
  }
}
