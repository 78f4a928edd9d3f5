/*
 * Callback signature for handlers that receive a graph component through GraphComponentEventArgs.
 */
namespace GraphDotNetImplementationAssembly
{
	public delegate void GraphComponentEventHandler(object sender, GraphComponentEventArgs e);
}
