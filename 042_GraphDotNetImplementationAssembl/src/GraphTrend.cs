/*
 * Holds one trend request: source points, a trend type and an integer order, all stored as given
 * without computing any curve.
 */
namespace GraphDotNetImplementationAssembly
{
	public class GraphTrend
	{
		public GraphTrend(string description, double[] xValues, double[] yValues, int order, GraphTrendTypes trendType)
		{
			XValues = xValues;
			YValues = yValues;
			Description = description;
			Order = order;
			TrendType = trendType;
		}

		public string Description { get; set; }

		public int Order { get; set; }

		public double[] XValues { get; set; }

		public double[] YValues { get; set; }

		public GraphTrendTypes TrendType { get; set; }
	}
}
