/*
 * Resolves report field addresses of kind DC against a data source reached through the static
 * DataAPI and the wpDataId given at construction. Each read copies the address XML, fills in
 * instance and row from the address itself, from an enclosing loop of the same form in the
 * environment list, or from the default instance, serialises the copy to a string and hands that
 * string to DataAPI. getListInterface builds the loops that supply those instances, over a form's
 * instances or over endless rows. The format methods read a value and render it with
 * FormatCompilerValues and attributes of the format element.
 */
using System;
using System.Xml;
using System.IO;

namespace Cyvevia.Engines.ReportCompiler
{
	public class DcCompileAddress : CompilerAddressInterface
	{
		// dc fields
		public const int DcUnknownType = 0;
		public const int DcBooleanType = 1;
		public const int DcIntegerType = 2;
		public const int DcFloatType = 3;
		public const int DcStringType = 4;
		public const int DcDateTimeType = 5;
		// the compiler field type of each dc type above
		private static readonly int[] dcToCompilerType = { CompilerFieldType.UNDEFINED, CompilerFieldType.BOOLEAN, CompilerFieldType.NUMBER, CompilerFieldType.NUMBER, CompilerFieldType.STRING, CompilerFieldType.DATE };

		/// <summary>
		/// Static and shared by every instance; it must be assigned before any data method runs, as
		/// each one calls it directly.
		/// </summary>
		public static IDcDataAPI DataAPI = null;

		private long wpDataId;
		private int defRoot;
		private string defForm;
		private int defInstance;
		/// <summary>
		/// Loop positions found by setLoopInstances for the address being resolved; -1 means no
		/// enclosing loop applies. Both are reset on every DC lookup, so they only carry state from
		/// setLoopInstances into the following getAddress step.
		/// </summary>
		private int dcLoopInstance = -1;
		private int dcLoopEndless = -1;

		public DcCompileAddress(int defRoot, string defForm, int defInstance, long wpDataId)
		{
			this.wpDataId = wpDataId;
			this.defRoot = defRoot;
			this.defForm = defForm;
			this.defInstance = defInstance;
		}

		#region public methods
		/// <summary>
		/// Both DC and DC_Long kinds are claimed, but only kind DC gets instance and row filled in
		/// by getAddress; other kinds are passed on as plain copies.
		/// </summary>
		public bool isThisInterfaceAddress(XmlElement fldAddressElement)
		{
			return (fldAddressElement.GetAttribute("kind").Equals("DC") ||
				fldAddressElement.GetAttribute("kind").Equals("DC_Long"));
		}

		/// <summary>
		/// Any failure, including an unknown dc type code, gives Undefined.
		/// </summary>
		public CompilerFieldType getFieldType(CompilerEnvironmentList envlist, XmlElement fldAddressElement)
		{
			try
			{

				// The dc type code indexes dcToCompilerType, so dc types 2 and 3 both become
				// NUMBER, and a code outside 0..5 falls into the catch.
				return new CompilerFieldType(dcToCompilerType[DataAPI.valueTypeDC(wpDataId,
					getAddressAsString(envlist, fldAddressElement))]);
			}
			catch (Exception)
			{
				return CompilerFieldType.typeUndefined();
			}
		}

		public CompilerListInterface getListInterface(CompilerEnvironmentList envlist, XmlElement secLoopAddrElement)
		{
			// Only kind DC can loop: a field attribute of "-1" loops over all instances of the
			// form, any other value over endless rows. Other kinds return null.
			if (secLoopAddrElement.GetAttribute("kind").Equals("DC"))
			{
				if (secLoopAddrElement.GetAttribute("field").Equals("-1"))
				{
					return createAndAddDcInstancesToList(envlist, secLoopAddrElement);
				}
				else
				{
					return createAndAddDcEndlessRowsToList(envlist, secLoopAddrElement);
				}

			}
			return null;
		}

		public double getNumberFieldData(CompilerEnvironmentList envlist, XmlElement fldAddressElement)
		{
			string address = getAddressAsString(envlist, fldAddressElement);
			// Only integer and float dc types are read as numbers; any other type, string
			// included, gives 0.
			int type = DataAPI.valueTypeDC(wpDataId, address);

			if (type == DcFloatType)
			{
				return DataAPI.valueAsFloatDC(wpDataId, address);
			}
			else if (type == DcIntegerType)
			{
				return DataAPI.valueAsIntegerDC(wpDataId, address);
			}
			else
			{
				 return  0;
			}
		}

		public string getStringFieldData(CompilerEnvironmentList envlist, XmlElement fldAddressElement)
		{
			string address = getAddressAsString(envlist, fldAddressElement);
			// A null string from DataAPI becomes an empty string.
			string s = DataAPI.valueAsStringDC(wpDataId, address);
			return (s != null)?s:"";
		}

		public bool getBooleanFieldData(CompilerEnvironmentList envlist, XmlElement fldAddressElement)
		{
			string address = getAddressAsString(envlist, fldAddressElement);
			return DataAPI.valueAsBooleanDC(wpDataId, address);
		}

		public DateTime getDateFieldData(CompilerEnvironmentList envlist, XmlElement fldAddressElement)
		{
			string address = getAddressAsString(envlist, fldAddressElement);
			String date = DataAPI.valueAsDateTimeDC(wpDataId, address);
			// An empty or null date gives DateTime.MinValue, which formatDateFieldData prints as
			// an empty string. DateTime.Parse reads the text with the current culture.
			if ((date != null) && !date.Equals(String.Empty))
			{
				return DateTime.Parse(date);
			}
			else
			{
				 return DateTime.MinValue;
			}
		}

		public DateTime getTimeFieldData(CompilerEnvironmentList envlist, XmlElement fldAddressElement)
		{
			throw new System.NotImplementedException("Time field not supported by DC.");
		}

        public CompilerBaseFieldInterface getBaseFieldData(CompilerEnvironmentList envlist, XmlElement fldAddressElement)
        {
            return null;
        }
        
		public string formatStringFieldData(CompilerEnvironmentList envlist, XmlElement fldAddressElement, XmlElement fldFormatElement)
		{
			return getStringFieldData(envlist, fldAddressElement);
		}

		public string formatBooleanFieldData(CompilerEnvironmentList envlist, XmlElement fldAddressElement, XmlElement fldFormatElement)
		{
			bool b = getBooleanFieldData(envlist, fldAddressElement);
			// The text comes straight from the true-text or false-text attribute; a missing
			// attribute gives an empty string.
			return fldFormatElement.GetAttribute(b ? "true-text" : "false-text");
		}

		public string formatNumberFieldData(CompilerEnvironmentList envlist, XmlElement fldAddressElement, XmlElement fldFormatElement,int divider)
		{
			double d = getNumberFieldData(envlist, fldAddressElement);
			// The value is divided only when use-div is on; a divider of 0 then gives infinity or
			// NaN, since double division does not throw.
			if (fldFormatElement.GetAttribute("use-div").Equals("on"))
			{
				d /= divider;
			}
			return FormatCompilerValues.formatDouble(d, fldFormatElement);
		}

		public string formatDateFieldData(CompilerEnvironmentList envlist, XmlElement fldAddressElement, XmlElement fldFormatElement)
		{
			DateTime d = getDateFieldData(envlist, fldAddressElement);
			if (d == DateTime.MinValue)
			{
				return "";
			}
			else
			{
				string format = fldFormatElement.GetAttribute("format");
				return FormatCompilerValues.formatDate(d, format);
			}
		}

		public string formatTimeFieldData(CompilerEnvironmentList envlist, XmlElement fldAddressElement, XmlElement fldFormatElement)
		{
			DateTime d = getDateFieldData(envlist, fldAddressElement);
			string format = fldFormatElement.GetAttribute("format");
			return FormatCompilerValues.formatTime(d, format);
		}
		#endregion

		#region private methods

		// we need to copy, since we need to change instances and the XMl element can be used more than oce
		private string addressToString(XmlElement element)
		{
			// first create copy of element
			XmlDocument doc = new XmlDocument();
			// ImportNode makes a deep copy owned by the new document, so appending it leaves the
			// source element in its own tree. The copy's XML text is the string passed to DataAPI;
			// on failure the error message text is returned in its place.
			try
			{
				element = (XmlElement)doc.ImportNode(element, true);
				doc.AppendChild(element);
			}
			catch (Exception e)
			{
				return "Error in DcCompilerAddress.addressToString:" + e.Message;
			}
			StringWriter sw = new StringWriter();
			XmlTextWriter tw = new XmlTextWriter(sw);
			doc.WriteTo(tw);
			return sw.ToString();
		}

		private string getAddressAsString(CompilerEnvironmentList envlist, XmlElement fldAddressElement)
		{
			XmlElement element = getAddress(envlist, fldAddressElement);
			return addressToString(element);
		}

		/// <summary>
		/// Returns a copy of the address with instance, and row where one is involved, set to
		/// concrete values; the original element is not changed. A failure while reading attributes
		/// or numbers inside the try gives null.
		/// </summary>
		private XmlElement getAddress(CompilerEnvironmentList envlist, XmlElement fldAddressElement)
		{
			setLoopInstances(envlist, fldAddressElement);

			// work on a copy, so the original element can be used more than once
			XmlElement copyElement = (XmlElement)fldAddressElement.CloneNode(true);

			try
			{
				// Non-DC kinds skip the substitution and return the plain copy.
				if (fldAddressElement.Attributes["kind"].Value.Equals("DC"))
				{

					// first set default instance to correct value
					int instance = defInstance;

					// use the given instance, else the loop instance if there is one
					string instanceAttr = fldAddressElement.Attributes["instance"].Value;
					// Instance is chosen in this order: an explicit instance attribute, then the
					// enclosing instance loop, then defInstance.
					if (!instanceAttr.Equals("-1"))
					{

						instance = System.Convert.ToInt32(instanceAttr);
					}
					else if (dcLoopInstance != -1)
					{
						instance = dcLoopInstance;
					}

					// no look for row
					string row = fldAddressElement.Attributes["row"].Value;

					// With no explicit row and no endless loop only instance is written. Otherwise
					// row becomes the endless loop position when it is -1, or the stored row minus
					// one, so row "3" gives 2, matching the 0 to count - 1 positions of an endless
					// loop.
					if (row.Equals("-1") && dcLoopEndless == -1)
					{
						copyElement.Attributes["instance"].Value = instance.ToString();
					}
					else
					{
						copyElement.Attributes["instance"].Value = instance.ToString();
						copyElement.Attributes["row"].Value = System.Convert.ToString(row.Equals("-1") ? dcLoopEndless : System.Convert.ToInt32(row) - 1);
					}
				}
				return copyElement;
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Every list in the environment is scanned, so when several loops of the same type match
		/// the address's form the last one wins. A loop only applies when the address leaves the
		/// matching row or instance attribute at -1.
		/// </summary>
		private void  setLoopInstances(CompilerEnvironmentList envlist, XmlElement fldAddressElement)
		{
			if (fldAddressElement.GetAttribute("kind").Equals("DC"))
			{
				dcLoopInstance = -1;
				dcLoopEndless = -1;
				CompilerListInterface o;
				for (int i = 0; i < envlist.size(); i++)
				{
					o = envlist.get_Renamed(i);
					if (o is CompilerInstanceList)
					{
						CompilerInstanceList list = (CompilerInstanceList) o;
						if (list.Form.Equals(getForm(fldAddressElement)))
						{
							if (list.TypeOfLoop == CompilerInstanceList.ENDLESS_LOOP)
							{
								if (fldAddressElement.GetAttribute("row").Equals("-1"))
								{
									dcLoopEndless = list.CurrentInstance;
								}
							}
							else if (list.TypeOfLoop == CompilerInstanceList.INSTANCE_LOOP)
							{
								if (fldAddressElement.GetAttribute("instance").Equals("-1"))
								{
									dcLoopInstance = list.CurrentInstance;
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// An empty form attribute falls back to the default form given at construction.
		/// </summary>
		private string getForm(XmlElement fldAddressElement)
		{
			string form = fldAddressElement.Attributes["form"].Value;
			if (form.Equals(""))
			{
				form = defForm;
			}
			return form;
		}

		private CompilerListInterface createAndAddDcInstancesToList(CompilerEnvironmentList envlist, XmlElement secLoopAddrElement)
		{
			string form = getForm(secLoopAddrElement);
			// The loop gets one entry per form instance returned by DataAPI, in the order
			// returned.
			CompilerInstanceList clist = new CompilerInstanceList(CompilerInstanceList.INSTANCE_LOOP, defRoot, form, -1);

            int[] flist = DataAPI.getFormInstancesDC(wpDataId, form);

            foreach (int i in flist)
            {
                clist.addInstance(i);
            }
			return clist;
		}

		private CompilerListInterface createAndAddDcEndlessRowsToList(CompilerEnvironmentList envlist, XmlElement secLoopAddrElement)
		{
			// The address is resolved first so an enclosing instance loop decides whose rows are
			// counted; the loop then runs from 0 to the row count minus one, so a count of 3 gives
			// rows 0, 1 and 2.
			XmlElement copyElement = getAddress(envlist, secLoopAddrElement);
			string form = getForm(secLoopAddrElement);
			return new CompilerInstanceList(CompilerInstanceList.ENDLESS_LOOP, defRoot, form, System.Convert.ToInt32(copyElement.Attributes["instance"].Value), 0, DataAPI.getNumberOfEndlessRowsDC(wpDataId, addressToString(copyElement)) - 1);
		}
		#endregion
	}
}
