/*
 * Builds and reads simple XML records. Add* methods append a child element holding a value written
 * as text. The matching Get* methods find that child by name, parse its text back and return a
 * default when it is missing. Booleans are stored as "t"/"f" and dates as yyyyMMdd, so values
 * written here round-trip through the readers.
 */
using System;
using System.Xml;
using System.Globalization;

namespace WeltaTix.Classes
{
    /// <summary>
    /// Represent class for functions that allows iteration through an XmlTree.
    /// </summary>
    public class XmlHelper
    {
        public static XmlElement AddElement(XmlNode ParentElement, String ElementName)
        {
            // OwnerDocument is null when the parent is an XmlDocument itself, so the parent must
            // be an element, such as the root from CreateXmlDocument.
            XmlElement ResultElement = ParentElement.OwnerDocument.CreateElement(ElementName);
            ParentElement.AppendChild(ResultElement);
            return ResultElement;
        }

        public static void AddTextElement(XmlNode ParentElement, String ElementName, String Text)
        {
            XmlElement ResultElement = ParentElement.OwnerDocument.CreateElement(ElementName);
            ResultElement.InnerText = Text;
            ParentElement.AppendChild(ResultElement);
        }

        public static void AddDecimalElement(XmlNode ParentElement, String ElementName, Decimal Value)
        {
            // XmlConvert writes culture-invariant text; for example, 1234.5m becomes "1234.5"
            // whatever the user's locale.
            AddTextElement(ParentElement, ElementName, XmlConvert.ToString(Value));
        }

        public static void AddDoubleElement(XmlNode ParentElement, String ElementName, Double Value)
        {
            AddTextElement(ParentElement, ElementName, XmlConvert.ToString(Value));
        }

        public static void AddIntegerElement(XmlNode ParentElement, String ElementName, int Value)
        {
            AddTextElement(ParentElement, ElementName, XmlConvert.ToString(Value));
        }

        public static void AddBoolElement(XmlNode ParentElement, String ElementName, Boolean Value)
        {
            // Readers accept "t" or "T" as true; any other text, including a missing element,
            // reads as false.
            AddTextElement(ParentElement, ElementName, (Value == true) ? "t" : "f");
        }

        public static void AddDateTimeElement(XmlNode ParentElement, String ElementName, DateTime Value)
        {
            AddTextElement(ParentElement, ElementName, XmlConvert.ToString(Value, XmlDateTimeSerializationMode.Unspecified));
        }

        public static void AddDateElement(XmlNode ParentElement, String ElementName, DateTime Value)
        {
            // The format is a four-digit year, a two-digit month and a two-digit day with no
            // separators, which is what GetDateElement parses. The time of day is dropped.
            AddTextElement(ParentElement, ElementName, Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
        }

        public static String GetTextElement(XmlNode ParentElement, String ElementName)
        {
            if (ParentElement != null)
            {
                // SelectSingleNode treats ElementName as an XPath expression relative to the
                // parent and returns the first match.
                XmlNode ResultElement = ParentElement.SelectSingleNode(ElementName);
                if (ResultElement != null) return ResultElement.InnerText;
            }
            // A null parent and a missing child both give an empty string, which the numeric
            // readers turn into 0.
            return "";
        }

        public static Decimal GetDecimalElement(XmlNode ParentElement, String ElementName)
        {
            String Value = GetTextElement(ParentElement, ElementName);
            if (String.IsNullOrEmpty(Value)) return 0; else return XmlConvert.ToDecimal(Value);
        }

        public static Double GetDoubleElement(XmlNode ParentElement, String ElementName)
        {
            String Value = GetTextElement(ParentElement, ElementName);
            if (String.IsNullOrEmpty(Value)) return 0; else return XmlConvert.ToDouble(Value);
        }

        public static int GetIntegerElement(XmlNode ParentElement, String ElementName)
        {
            String Value = GetTextElement(ParentElement, ElementName);
            if (String.IsNullOrEmpty(Value)) return 0; else return XmlConvert.ToInt32(Value);
        }

        public static Boolean GetBoolElement(XmlNode ParentElement, String ElementName)
        {
            String Value = GetTextElement(ParentElement, ElementName);
            return (Value == "t") || (Value == "T");
        }

        public static DateTime GetDateTimeElement(XmlNode ParentElement, String ElementName)
        {
            // There is no empty check here, so a missing element passes "" to
            // XmlConvert.ToDateTime, which throws FormatException.
            return XmlConvert.ToDateTime(GetTextElement(ParentElement, ElementName), XmlDateTimeSerializationMode.Unspecified);
        }

        public static DateTime GetDateElement(XmlNode ParentElement, String ElementName)
        {
            String Value = GetTextElement(ParentElement, ElementName);
            // An empty or missing value yields DateTime.MinValue. Other text must match yyyyMMdd
            // exactly, or ParseExact throws FormatException.
            if (string.IsNullOrEmpty(Value)) return DateTime.MinValue; else return DateTime.ParseExact(Value, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None);
        }

        public static XmlDocument CreateXmlDocument(String ElementName)
        {
            XmlDocument NewDoc = new XmlDocument();
            NewDoc.PreserveWhitespace = true;
            XmlDeclaration XDecl = NewDoc.CreateXmlDeclaration("1.0", "ISO-8859-1", null);
            // The new document has no root yet, so Root is null and InsertBefore appends the
            // declaration as the first node. The real root is then appended after it.
            XmlElement Root = NewDoc.DocumentElement;
            NewDoc.InsertBefore(XDecl, Root);

            Root = NewDoc.CreateElement(ElementName, "");
            NewDoc.AppendChild(Root);
            return NewDoc;
        }
    }
}
