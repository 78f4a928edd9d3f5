using System;
using System.IO;
using System.Xml;

namespace Cyvevia.Engines.ReportCompiler
{
	/// <description> Implements interface address for CA.
	/// </description>
	public class CaCompilerAddress:CompilerAddressInterface
	{
		/// <summary>
		/// These codes are what the data provider's valueTypeCA returns; getFieldType maps each to
		/// a compiler field type and throws on any other value.
		/// </summary>
		public const int CaUnknownType = 0;
		public const int CaBooleanType = 1;
		public const int CaIntegerType = 2;
		public const int CaFloatType = 3;
		public const int CaStringType = 4;
		public const int CaDateTimeType = 5;
		
		/// <summary> North European word spacing character.</summary>
		internal const char NO_BREAKING_SPACE = (char) (0x00A0);
		
		/// <summary> Data engine relational database address functionality API.</summary>
		public static ICaDataAPI DataAPI;
		
		/// <summary>
		/// Every call to the data provider passes this id, so one instance reads from exactly one
		/// provider.
		/// </summary>
		private long dataProviderId;
		
		/// <summary> Constructor.</summary>
		/// <param name="dataProviderId">Data provider reference.
		/// </param>
		public CaCompilerAddress(long dataProviderId)
		{
			this.dataProviderId = dataProviderId;
		}
		
		/// <summary> States if the address upon the passed field element is for this interface.
		/// 
		/// </summary>
		/// <param name="fldAddressElement">XML-element that specifies the field address for this interface.
		/// </param>
		/// <returns> true if this interface shall handle the passed field 
		/// element address spec.
		/// </returns>
		public bool isThisInterfaceAddress(XmlElement fldAddressElement)
		{
			// Only an exact, case-sensitive "CA" matches; a missing attribute reads as an empty
			// string and so never matches.
			return (fldAddressElement.GetAttribute("kind").Equals("CA"));
		}
		
		/// <summary> Helper function to extract the pure address string from
		/// an XML Element the address is embedded in.
		/// 
		/// </summary>
		/// <param name="fldAddressElement">XML-element that specifies the field address for this interface.
		/// </param>
		/// <returns> String contianing the serialized address
		/// </returns>
		private System.String getAddress(XmlElement fldAddressElement)
		{
			// Only the first "addr" child is used; if there is none, the null is cast and
			// ImportNode then fails, so the result is an error string rather than an exception.
			XmlElement element = (XmlElement) fldAddressElement.GetElementsByTagName("addr").Item(0);

            XmlDocument doc;
            try
            {
                // The element is imported into a new document so that only that element, and not
                // the whole template, is serialized as the address.
                doc = new XmlDocument();
                try
                {
                    element = (XmlElement)doc.ImportNode(element, true);
                    doc.AppendChild(element);
                }
                catch (Exception e)
                {
                    // Failures come back as text, not exceptions, so callers pass this message on
                    // to the data provider as if it were an address.
                    return "Error in CaCompilerAddress.getAddress:" + e.Message;
                }

                // The serialized XML of the addr element is the address string the provider works
                // with.
                StringWriter wr = new StringWriter();
                var writer = new XmlTextWriter(wr);
                doc.WriteTo(writer);
                return wr.ToString();
            }
            catch (Exception e)
            {
                return "Error in CaCompilerAddress.getAddress:" + e.Message;
            }
		}
		
		/// <summary> Addressed field data type.</summary>
		/// <param name="envlist">Active list environment.
		/// </param>
		/// <param name="fldAddressElement">XML-element that specifies the field address for this interface.
		/// </param>
		public CompilerFieldType getFieldType(CompilerEnvironmentList envlist, XmlElement fldAddressElement)
		{
			var address = getAddress(fldAddressElement);

            // Integer and float both map to number below, so an expression cannot tell them apart.
            int v = DataAPI.valueTypeCA(this.dataProviderId, address);
			switch (v)
			{
				
				case CaUnknownType: 
					return CompilerFieldType.typeUndefined();
				
				case CaBooleanType: 
					return CompilerFieldType.typeBoolean();
				
				case CaIntegerType: 
					return CompilerFieldType.typeNumber();
				
				case CaFloatType: 
					return CompilerFieldType.typeNumber();
				
				case CaStringType: 
					return CompilerFieldType.typeString();
				
				case CaDateTimeType: 
					return CompilerFieldType.typeDate();
				
				default:
					// An unknown code stops evaluation here rather than being treated as
					// undefined.
					throw new System.Exception(System.String.Format("Unknown CA type: {0}" , System.Convert.ToString(v)));
				
			}
		}
		
		/// <summary> Returns the array handle by name or address.
		/// 
		/// </summary>
		/// <param name="envlist">Active list environment.
		/// </param>
		/// <param name="secLoopAddrElement">XML-element that specifies the list address for this interface.
		/// </param>
		public CompilerListInterface getListInterface(CompilerEnvironmentList envlist, XmlElement secLoopAddrElement)
		{
			var address = getAddress(secLoopAddrElement);

            // Creating the list starts a section in the provider straight away, so each call opens
            // a new iteration.
            return new CaInstanceList(dataProviderId,address);
		}
		
		/// <summary> Returns the current array data value.
		/// 
		/// </summary>
		/// <param name="envlist">Active list environment.
		/// </param>
		/// <param name="fldAddressElement">XML-element that specifies the list address for this interface.
		/// </param>
		public virtual double getNumberFieldData(CompilerEnvironmentList envlist, XmlElement fldAddressElement)
		{
			String addresss = getAddress(fldAddressElement);

            int v = DataAPI.valueTypeCA(this.dataProviderId, addresss);
			// Any type other than float or integer reads as 0, including unknown and string
			// values.
			if (v == CaFloatType)
				return DataAPI.valueAsFloatCA(this.dataProviderId,addresss);
			else if (v == CaIntegerType)
                return DataAPI.valueAsIntegerCA(this.dataProviderId, addresss);
			else
				return 0;
		}
		
		public String getStringFieldData(CompilerEnvironmentList envlist, XmlElement fldAddressElement)
		{
			String addresss = getAddress(fldAddressElement);

            String val = DataAPI.valueAsStringCA(this.dataProviderId,addresss);
			// A null from the provider is turned into an empty string, so callers never see null.
			return (val==null)?"":val;
		}
		
		public bool getBooleanFieldData(CompilerEnvironmentList envlist, XmlElement fldAddressElement)
		{
			String addresss = getAddress(fldAddressElement);

            return DataAPI.valueAsBooleanCA(this.dataProviderId,addresss);
		}
		
		public System.DateTime getDateFieldData(CompilerEnvironmentList envlist, XmlElement fldAddressElement)
		{
			String addresss = getAddress(fldAddressElement);
            System.String val = DataAPI.valueAsDateTimeCA(this.dataProviderId, addresss);

            // An empty string means no date; DateTime with zero ticks marks that, and
            // formatDateFieldData and empty() both test for it.
            if (val.Equals(""))
            {
                return new System.DateTime(0);
            }
            // Expects the form year-month-day with an optional 'T' and time part; for example
            // "2020-03-07T10:00" gives 2020, 3 and 7, and the time is dropped.
            int pos = val.IndexOf('-');
            int year = Int32.Parse(val.Substring(0, (pos) - (0)));
            val = val.Substring(pos + 1);
            pos = val.IndexOf('-');
            int month = Int32.Parse(val.Substring(0, (pos) - (0)));
            val = val.Substring(pos + 1);
            // Only the date part is kept, so the time of day is lost.
            pos = val.IndexOf('T');
            if (pos != -1)
                val = val.Substring(0, pos);
            int day = Int32.Parse(val);
            return new System.DateTime(year, month, day);
		}
		
		/// <summary> Time values are not supported for CA.</summary>
		/// <seealso cref="CompilerAddressInterface.getTimeFieldData">
		/// </seealso>
		public System.DateTime getTimeFieldData(CompilerEnvironmentList envlist, XmlElement fldAddressElement)
		{
			// Throws, so a time field cannot be read through this interface.
			throw new System.Exception("Time not supported by CA");
		}
		
		
		/// <summary> Returns the base field data (not yet implemented for CA).</summary>
		/// <seealso cref="CompilerAddressInterface.getBaseFieldData">
		/// </seealso>
		public CompilerBaseFieldInterface getBaseFieldData(CompilerEnvironmentList envlist, XmlElement fldAddressElement)
		{
			return null;
		}
		
		/// <summary> Formats a string according to its design-time format rule.
		/// 
		/// </summary>
		/// <param name="envlist">Active list environment.
		/// </param>
		/// <param name="fldAddressElement">XML-element that specifies the field address for this datatype.
		/// </param>
		/// <param name="fldFormatElement">XML-element for formatting string.
		/// </param>
		/// <returns> Formatted value as string.
		/// </returns>
		public System.String formatStringFieldData(CompilerEnvironmentList envlist, XmlElement fldAddressElement, XmlElement fldFormatElement)
		{
			return getStringFieldData(envlist, fldAddressElement);
		}
		
		/// <summary> Formats a boolean according to its design-time format rule.
		/// 
		/// </summary>
		/// <param name="envlist">Active list environment.
		/// </param>
		/// <param name="fldAddressElement">XML-element that specifies the field address for this datatype.
		/// </param>
		/// <param name="fldFormatElement">XML-element for formatting boolean.
		/// </param>
		/// <returns> Formatted value as string.
		/// </returns>
		public System.String formatBooleanFieldData(CompilerEnvironmentList envlist, XmlElement fldAddressElement, XmlElement fldFormatElement)
		{
			bool boolval = getBooleanFieldData(envlist, fldAddressElement);
			return fldFormatElement.GetAttribute((boolval)?"true-text":"false-text");
		}
		
		/// <summary> Formats a number according to its design-time format rule.
		/// 
		/// </summary>
		/// <param name="envlist">Active list environment.
		/// </param>
		/// <param name="fldAddressElement">XML-element that specifies the field address for this datatype.
		/// </param>
		/// <param name="fldFormatElement">XML-element for formatting number.
		/// </param>
		/// <param name="divider">Number divider.
		/// </param>
		/// <returns> Formatted value as string.
		/// </returns>
		public System.String formatNumberFieldData(CompilerEnvironmentList envlist, XmlElement fldAddressElement, XmlElement fldFormatElement, int divider)
		{
			String addresss = getAddress(fldAddressElement);
            
			// If the provider reports nothing at the address, the field prints blank instead of as
			// 0.
			if (!DataAPI.anythingInCA(dataProviderId,addresss,true))
			{
                return "";
			}
			
			double valf = getNumberFieldData(envlist, fldAddressElement);
			// With use-div on, the value is divided by the caller's divider before the zero test,
			// so a value that becomes small enough here is also hidden.
			if (fldFormatElement.GetAttribute("use-div").Equals("on"))
				valf /= divider;
			
			// show-zero off hides values whose magnitude is below 0.0001, not only exact zeros.
			if (fldFormatElement.GetAttribute("show-zero").Equals("off") &&System.Math.Abs(valf) < 0.0001)
			{
				return "";
			}
			
			System.String thousandsep = fldFormatElement.GetAttribute("show-thousands");
			// A plain space separator is swapped for a no-break space so the number is not split
			// across lines.
			if (thousandsep.Equals(" "))
				thousandsep = System.Convert.ToString(NO_BREAKING_SPACE);
			
			System.String decimalsep = fldFormatElement.GetAttribute("dec-separator");
			// The decimal separator defaults to a comma when the attribute is missing.
			if (decimalsep.Length == 0)
				decimalsep = ",";
			
			// Missing min-dec and max-dec default to 0; a value that is not an integer makes
			// Int32.Parse throw.
			System.String mindec = (fldFormatElement.GetAttribute("min-dec") == System.String.Empty)?"0":fldFormatElement.GetAttribute("min-dec");
			System.String maxdec = (fldFormatElement.GetAttribute("max-dec") == System.String.Empty)?"0":fldFormatElement.GetAttribute("max-dec");
			bool changesign = fldFormatElement.GetAttribute("change-sign").Equals("on");
			bool maxifany = fldFormatElement.GetAttribute("max-dec-if-any").Equals("on");
			return (FormatCompilerValues.formatDouble(valf, thousandsep, decimalsep, System.Int32.Parse(mindec), System.Int32.Parse(maxdec), changesign, maxifany));
		}
		
		/// <summary> Formats a date according to its design-time format rule.
		/// 
		/// </summary>
		/// <param name="envlist">Active list environment.
		/// </param>
		/// <param name="fldAddressElement">XML-element that specifies the field address for this datatype.
		/// </param>
		/// <param name="fldFormatElement">XML-element for formatting date.
		/// 
		/// </param>
		/// <returns> Formatted value as string.
		/// </returns>
		public virtual System.String formatDateFieldData(CompilerEnvironmentList envlist, XmlElement fldAddressElement, XmlElement fldFormatElement)
		{
			System.DateTime date = getDateFieldData(envlist, fldAddressElement);
            // Zero ticks is the no-date marker from getDateFieldData, and it prints as blank.
            if (date.Ticks == 0)
                return "";
			System.String formatstring = fldFormatElement.GetAttribute("format");
			return FormatCompilerValues.formatDate(date, formatstring);
		}
		
		/// <summary> Formats a time according to its design-time format rule.
		/// 
		/// </summary>
		/// <param name="envlist">Active list environment.
		/// </param>
		/// <param name="fldAddressElement">XML-element that specifies the field address for this datatype.
		/// </param>
		/// <param name="fldFormatElement">XML-element for formatting time.
		/// </param>
		/// <returns> Formatted value as string.
		/// </returns>
		public virtual String formatTimeFieldData(CompilerEnvironmentList envlist, XmlElement fldAddressElement, XmlElement fldFormatElement)
		{
			// No zero-tick check is made here, unlike formatDateFieldData, so an empty date
			// reaches formatTime.
			System.DateTime date = getDateFieldData(envlist, fldAddressElement);
			System.String formatstring = fldFormatElement.GetAttribute("format");
			return FormatCompilerValues.formatTime(date, formatstring);
		}
	} // End class: CaCompilerAddress
}
