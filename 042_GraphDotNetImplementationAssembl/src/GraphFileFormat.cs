/*
 * Image formats a graph component can use when saving a chart to a file.
 */
namespace GraphDotNetImplementationAssembly
{
	public enum GraphFileFormat
	{
		Bmp,
		Png
	}
}
