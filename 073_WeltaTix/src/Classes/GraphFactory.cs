/*
 * Factory whose every NewGraphInstance call returns a new GraphComponent through the IGraphFactory
 * interface.
 */
using GraphComponentAssembly;
using GraphDotNetImplementationAssembly;

namespace WeltaTix.Classes {
	public class GraphFactory : IGraphFactory {
		public IGraphComponent NewGraphInstance() { return new GraphComponent(); }
	}
}
