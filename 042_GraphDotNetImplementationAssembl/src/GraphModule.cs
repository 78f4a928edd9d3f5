/*
 * Drives a graph component from a GraphDataCarrier that it creates. The static factory must be set
 * and Init called before any output method is used. Each output method first pushes the current
 * carrier into the component, then asks for a canvas, an image, a file or a dialog. ColorSet and
 * AddTrend pass straight through to the carrier.
 */
using System.Drawing;

namespace GraphDotNetImplementationAssembly
{
	public class GraphModule : GraphModuleBaseUnit.TGraphModuleBase
	{
		/// <summary>
		/// This field is shared by every GraphModule, and Init throws NullReferenceException if it
		/// is unset.
		/// </summary>
		public static IGraphFactory NewGraphInstance;
		private IGraphComponent graph;
		// constructors

		public GraphModule()
		{
			DataCarrier = new GraphDataCarrier();
			GetDataCarrier().ColorSet = GraphUtilityTypesUnit.TColorSet.csDefault;
		}

		// properties

		public GraphUtilityTypesUnit.TColorSet ColorSet
		{
			get
			{
				return GetDataCarrier().ColorSet;
			}

			set
			{
				GetDataCarrier().ColorSet = value;
			}
		}
		// methods

		public void Init()
		{
			this.graph = NewGraphInstance.NewGraphInstance();
		}

		public override object GetGraphFrame(object aOwner)
		{
			// Data is pushed on every call, so series added since the last render are included.
			graph.SetData(GetDataCarrier());
			return graph.GetChartAsCanvas();
		}

		public override object GetGraphImage(Color aColorOfBackground, double aScale)
		{
			graph.SetData(GetDataCarrier());
			return graph.GetChartAsImageObject();
		}

		public override bool GetGraphAsFile(string aFileName)
		{
			graph.SetData(GetDataCarrier());
			// The chart is always written as PNG, whatever extension aFileName has.
			return graph.GetChartAsFile(aFileName, GraphFileFormat.Png);
		}

		public override void ShowGraphAsDlg()
		{
			graph.SetData(GetDataCarrier());
			graph.ShowGraphAsDlg();
		}

		public void AddDataSerie(string description, string unitStr, double[] serie)
		{
			DataCarrier.SetDataSerie(description, unitStr, serie, GraphStyle);
		}

		public GraphDataCarrier GetDataCarrier()
		{
			return (GraphDataCarrier) DataCarrier;
		}

		public void SetDataCarrier(GraphDataCarrier dataCarrier)
		{
			DataCarrier = null;
			DataCarrier = dataCarrier;
		}

		public void AddTrend(string description, double[] xValues, double[] yValues, int order, GraphTrendTypes trendType)
		{
			GetDataCarrier().AddTrend(description, xValues, yValues, order, trendType);
		}
	}
}
