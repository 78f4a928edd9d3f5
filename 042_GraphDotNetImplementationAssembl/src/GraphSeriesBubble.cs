/*
 * A data series that also stores an array of bubble sizes, which GetBubbleSizeValue reads by
 * index.
 */
namespace GraphDotNetImplementationAssembly
{
	public class GraphSeriesBubble : GraphSeries
	{
		// constructors

		public GraphSeriesBubble(string description, string axisUnit, double[] dataList, double[] bubbleSize)
		 : base(description, axisUnit, dataList)
		{
			BubbleSizeData = bubbleSize;
		}

		// properties

		public double[] BubbleSizeData { get; set; }
	}
}
