using System;
using System.Xml;

namespace Cyvevia.Engines.ReportCompiler
{
	/// <summary>
	/// CompilerAddressInterface is an interface. It takes over the xml job and the 
	/// way that the information of each field is decided while the report is beeing 
	/// compiled. Several of these interface could be used at the same time. 
	///
	/// The compiler will always check the <cfm:format and the address element for 
	/// an address. If the address is available in the cfm:format element - this 
	/// address will be used. 
	///
	/// Then it will use the methode isThisInterfaceAddress for the cfm:format and
	/// the address element to determine which interface to use.
	/// It will never check any address from a cfm:format element from another
	/// CompilerAddressInterface that the isThisInterfaceAddress can reconize.
	///
	/// </summary>
	public interface CompilerAddressInterface
	{
		/// <summary>
		/// Decides whether this interface owns the address, which selects the interface used for
		/// the field.
		/// </summary>
		bool isThisInterfaceAddress(XmlElement fldAddressElement) ;

		CompilerFieldType getFieldType(CompilerEnvironmentList envlist,XmlElement fldAddressElement);
		CompilerListInterface getListInterface(CompilerEnvironmentList envlist,XmlElement secLoopAddrElement);
		// Bad design. The fldAddressElement should point to the value.
		// And we will not check any conversion thow we can beorder to get number from a string.

		double getNumberFieldData(CompilerEnvironmentList envlist, XmlElement fldAddressElement);
		string getStringFieldData(CompilerEnvironmentList envlist, XmlElement fldAddressElement);
		bool getBooleanFieldData(CompilerEnvironmentList envlist, XmlElement fldAddressElement);
		DateTime  getDateFieldData(CompilerEnvironmentList envlist, XmlElement fldAddressElement);
		DateTime getTimeFieldData(CompilerEnvironmentList envlist, XmlElement fldAddressElement);
		CompilerBaseFieldInterface getBaseFieldData(CompilerEnvironmentList envlist, XmlElement fldAddressElement);

		string formatStringFieldData(CompilerEnvironmentList envlist, XmlElement fldAddressElement,
			XmlElement fldFormatElement);

		string formatBooleanFieldData(CompilerEnvironmentList envlist, XmlElement fldAddressElement,
			XmlElement fldFormatElement);

		/// <summary>
		/// divider is used for "N" and "P" formats; the compiler supplies its default divider when
		/// the template gives none.
		/// </summary>
		string formatNumberFieldData(CompilerEnvironmentList envlist, XmlElement fldAddressElement,
				XmlElement fldFormatElement, int divider);

		string formatDateFieldData(CompilerEnvironmentList envlist, XmlElement fldAddressElement,
			XmlElement fldFormatElement);

		string formatTimeFieldData(CompilerEnvironmentList envlist, XmlElement fldAddressElement,
			XmlElement fldFormatElement);
	}
}
