/*
 * Creates graph components; GraphModule.Init gets its renderer from one.
 */
namespace GraphDotNetImplementationAssembly
{
	public interface IGraphFactory
	{
		IGraphComponent NewGraphInstance();
	}
}
