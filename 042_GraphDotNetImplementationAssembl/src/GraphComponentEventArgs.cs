using System;

namespace GraphDotNetImplementationAssembly
{
	/// <summary>
	/// Represents a class to hold data about application wide events that relate to graphs. 
	/// It includes references to the graphs delegate functions wrote by programmers using application events.
	/// </summary>
	public class GraphComponentEventArgs : EventArgs
	{
		/// <summary>
		/// Constructor that takes the graph as parameter and populates the local property.
		/// </summary>
		/// <param name="graph">An initialized graph component.</param>
		public GraphComponentEventArgs(IGraphComponent graph)
		{
			// The reference is stored as given; a null graph is accepted here and only surfaces
			// when a handler reads Graph.
			this.Graph = graph;
		}
		/// <summary>
		/// Gets or sets the graph component.
		/// </summary>
		public IGraphComponent Graph { get; set; }
	}
}
