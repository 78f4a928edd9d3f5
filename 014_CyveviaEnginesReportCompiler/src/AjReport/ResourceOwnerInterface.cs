/*
 * Lets a resource owner hand out a stream for a file path.
 */
using System.IO;

namespace Cyvevia.Engines.ReportCompiler.AjReport
{
	public interface ResourceOwnerInterface
	{
		Stream getFileStream(string filePath);
	}
}
