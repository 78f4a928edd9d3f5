/*
 * A candlestick series. It passes null as the base values, so YData stays null, and it keeps its
 * own x positions along with high, low, open and close arrays.
 */
namespace GraphDotNetImplementationAssembly
{
	public class GraphSeriesCandle : GraphSeries
	{
		// constructors
		public GraphSeriesCandle(string description, string axisUnit, double[] xValues, double[] hi, double[] low,
								 double[] open, double[] close)
			: base(description, axisUnit, null)
		{
			XValues = xValues;
			CandleHiData = hi;
			CandleLowData = low;
			CandleOpenData = open;
			CandleCloseData = close;
		}

		// properties
		public double[] XValues { get; set; }

		public double[] CandleHiData { get; set; }

		public double[] CandleLowData { get; set; }

		public double[] CandleOpenData { get; set; }

		public double[] CandleCloseData { get; set; }
	}
}
