/*
 * Collects the series, trend curves and display settings that a graph component renders. The
 * Set...Serie methods wrap the caller's arrays in series objects and append them to the inherited
 * series list. AddTrend keeps trends in a separate private list, read back by count and index.
 * Assign copies the base state, then every display setting, then rebuilds the trend list from the
 * source.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace GraphDotNetImplementationAssembly
{
	/// <summary>
	/// Carries data between the graph and the user. The class contain collections of different classes,
	/// Grapseries, GraphseriesBubble, GraphSeriesCandle and GraphSeriesGantt. The list can not use generic List syntax
	/// because of later compability with Delphi wrappers.
	/// </summary>
	public class GraphDataCarrier : GraphDataCarrierBaseUnit.TDataCarrierForGraph
	{
		/// <summary>
		/// Trend curves are kept apart from the inherited series list and are stored as object, so
		/// readers of GetSpecialCurve must cast.
		/// </summary>
		private List<object> specialCurves = new List<object>();
		// constructors

		public GraphDataCarrier()
		{
			// Defaults are the default colour set, no gradient, bubbles sized 5 to 40, a centred
			// subtitle on top, and 96 dpi.
			ColorSet = GraphUtilityTypesUnit.TColorSet.csDefault;
			UseGradient = false;
			BubbleSizeMin = 5;
			BubbleSizeMax = 40;
			SubTitlePosition = GraphUtilityTypesUnit.TTitlePos.tpTop;
			SubTitleAlignment = GraphUtilityTypesUnit.TGraphAlignment.gaCenter;
			Dpi = 96;
		}

		//// Properties
		public GraphUtilityTypesUnit.TColorSet ColorSet { get; set; }

		public bool UseGradient { get; set; }

		public double BubbleSizeMin { get; set; }

		public double BubbleSizeMax { get; set; }

		public GraphUtilityTypesUnit.TGraphAlignment SubTitleAlignment { get; set; }

		public GraphUtilityTypesUnit.TTitlePos SubTitlePosition { get; set; }

		public GraphUtilityTypesUnit.TGradientDirection SubTitleGradientDirection { get; set; }

		public Color SubTitleColor { get; set; }

		public Color SubTitleColorTo { get; set; }

		public double Dpi { get; set; }
		// Methods

		// public methods

		public void SetDataSerie(string description, string unitString, double[] yValues)
		{
			SeriesList.Add(new GraphSeries(description, unitString, yValues));
		}

		public void SetBubbleSerie(string description, string unitString, double[] yValues, double[] bubbleSizes)
		{
			SeriesList.Add(new GraphSeriesBubble(description, unitString, yValues, bubbleSizes));
		}

		public void SetCandleSerie(string description, string unitString, double[] x, double[] hi, double[] low, double[] open, double[] close)
		{
			SeriesList.Add(new GraphSeriesCandle(description, unitString, x, hi, low, open, close));
		}

		public void SetGanttSerie(string description, string unitString, DateTime[] hi, DateTime[] low)
		{
			// The arguments are passed low first, which matches the constructor's (low, hi)
			// parameter order.
			SeriesList.Add(new GraphSeriesGantt(description, unitString, low, hi));
		}

		public double GetBubbleSizeValue(int serie, int index)
		{
			// The cast throws InvalidCastException if the series at that position is not a bubble
			// series, and an index past the end of BubbleSizeData throws IndexOutOfRangeException.
			GraphSeriesBubble ser = (GraphSeriesBubble) GetSerie(serie);
			return ser.BubbleSizeData[index];
		}

		public void AddTrend(string description, double[] xValues, double[] yValues, int order, GraphTrendTypes trendType)
		{
			GraphTrend trend = new GraphTrend(description, xValues, yValues, order, trendType);
			this.specialCurves.Add(trend);
		}

		public int GetNumberOfSpecialCurves()
		{
			return this.specialCurves.Count;
		}

		public object GetSpecialCurve(int index)
		{
			// Out-of-range indexes such as -1 or Count return null instead of throwing.
			if (index < this.specialCurves.Count && index > -1) return this.specialCurves[index];
			return null;
		}

		public override void Assign(GraphDataCarrierBaseUnit.TDataCarrierForGraph source)
		{
			base.Assign(source);
			// Throws InvalidCastException when source is a plain base carrier rather than a
			// GraphDataCarrier.
			GraphDataCarrier v = (GraphDataCarrier) source;
			this.ColorSet = v.ColorSet;
			this.UseGradient = v.UseGradient;
			this.BubbleSizeMin = v.BubbleSizeMin;
			this.BubbleSizeMax = v.BubbleSizeMax;
			this.SubTitlePosition = v.SubTitlePosition;
			this.SubTitleAlignment = v.SubTitleAlignment;
			this.SubTitleGradientDirection = v.SubTitleGradientDirection;
			this.SubTitleColor = v.SubTitleColor;
			this.SubTitleColorTo = v.SubTitleColorTo;
			this.Dpi = v.Dpi;
			// Clearing first stops repeated Assign calls from piling up trends. The loop adds the
			// source's own GraphTrend references, so a change to a trend shows in both carriers.
			this.specialCurves.Clear();
			for (int i = 0; i < v.GetNumberOfSpecialCurves(); i++) this.specialCurves.Add(v.GetSpecialCurve(i));
		}
	}
}
