using System.Drawing;

namespace GraphDotNetImplementationAssembly
{
	/// <summary>
	/// Defines a series of data for the graph. Data, including axis unit and descriptions are stored in objects
	/// of this class. 
	/// </summary>
	public class GraphSeries : GraphSeriesBaseUnit.TSerie
	{
		// Constructors

		public GraphSeries(string description, string axisUnit, double[] dataList) : base(description, axisUnit, dataList, Color.Chocolate)
		{
			// The same array is kept both in the base and in YData, so changing one array's
			// elements is seen through both.
			YData = dataList;
		}

		// public properties

		public double[] YData { get; set; }
	}
}
