using System.Xml;

namespace Cyvevia.Engines.ReportCompiler
{
	/// <summary>
	/// Interface for the base fields base cyvevia txt and base ms sum sal.
	/// </summary>
	public interface CompilerBaseFieldInterface
	{
		/// <summary>
		/// formatElement carries the format to apply, as with the format methods of
		/// CompilerAddressInterface.
		/// </summary>
		string formatFieldData(XmlElement formatElement);

		/// <summary>
		/// The default xml tag name that should be used in the compiled document.
		/// </summary>
		string defaultXmlTagName();

	}
}
