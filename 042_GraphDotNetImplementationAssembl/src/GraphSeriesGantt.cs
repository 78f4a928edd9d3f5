/*
 * A series that holds paired low and high DateTime arrays instead of numeric values, leaving YData
 * null.
 */
using System;

namespace GraphDotNetImplementationAssembly
{
	public class GraphSeriesGantt : GraphSeries
	{
		// constructors

		public GraphSeriesGantt(string description, string axisUnit, DateTime[] low, DateTime[] hi)
			: base(description, axisUnit, null)
		{
			GanttHiData = hi;
			GanttLowData = low;
		}

		// properties

		public DateTime[] GanttHiData { get; set; }

		public DateTime[] GanttLowData { get; set; }
	}
}
