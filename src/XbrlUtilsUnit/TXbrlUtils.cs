// The product's XBRL helper routines (unit XbrlUtilsUnit), written from their callers in 023.
using System;
using System.IO;
using Borland.Vcl;
using XbrlPackageTypes;
using XbrlUnitUnit;

namespace XbrlUtilsUnit
{
	public class TXbrlUtils
	{
		static readonly string[] NumericItemTypes = { "decimalItemType", "floatItemType", "doubleItemType", "integerItemType",
			"nonPositiveIntegerItemType", "negativeIntegerItemType", "longItemType", "intItemType", "shortItemType", "byteItemType",
			"nonNegativeIntegerItemType", "unsignedLongItemType", "unsignedIntItemType", "unsignedShortItemType",
			"unsignedByteItemType", "positiveIntegerItemType", "monetaryItemType", "sharesItemType", "pureItemType", "fractionItemType" };

		/// <summary>The attribute of that name, else the first whose local name it is (xlink:href for "href"); "" when none.</summary>
		public static string GetAttributeStr(IXMLNode Node, string Name)
		{
			if (Node == null) return "";
			if (Node.HasAttribute(Name)) return Convert.ToString(Node.GetAttribute(Name));
			IXMLNodeList attrs = Node.GetAttributeNodes();
			for (int i = 0; attrs != null && i < attrs.GetCount(); i++)
				if (attrs.Get(i).GetLocalName() == Name) return Convert.ToString(attrs.Get(i).GetNodeValue());
			return "";
		}

		/// <summary>"file.xsd#id" -> file and id; without '#' all is the file.</summary>
		public static void SplitXPath(string XPath, out string FileName, out string Path)
		{
			int p = (XPath ?? "").IndexOf('#');
			FileName = p < 0 ? (XPath ?? "") : XPath.Substring(0, p);
			Path = p < 0 ? "" : XPath.Substring(p + 1);
		}

		/// <summary>"prefix:name" -> prefix and name; without ':' the prefix is empty.</summary>
		public static void SplitReference(string Reference, out string Prefix, out string Ref)
		{
			int p = (Reference ?? "").IndexOf(':');
			Prefix = p < 0 ? "" : Reference.Substring(0, p);
			Ref = p < 0 ? (Reference ?? "") : Reference.Substring(p + 1);
		}

		/// <summary>A relative file name is taken from BasePath; URLs and rooted names stay.</summary>
		public static string ValidateFilename(string FileName, string BasePath)
		{
			if (string.IsNullOrEmpty(FileName) || FileName.Contains("://") || System.IO.Path.IsPathRooted(FileName)) return FileName;
			return System.IO.Path.GetFullPath(System.IO.Path.Combine(BasePath ?? "", FileName.Replace('\\', System.IO.Path.DirectorySeparatorChar)));
		}

		public static bool EqualFilenames(string A, string B)
		{
			return string.Equals(ValidateFilename(A, ""), ValidateFilename(B, ""), StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>A type is numeric when it is one of the XBRL numeric item types or a taxonomy type derived from one.</summary>
		public static bool IsTypeNumericItem(string TypeName, IXbrlTaxonomy Taxonomy)
		{
			string prefix, name;
			SplitReference(TypeName, out prefix, out name);
			if (Array.IndexOf(NumericItemTypes, name) >= 0) return true;
			IXbrlComplexType t = Taxonomy == null || string.IsNullOrEmpty(TypeName) ? null : Taxonomy.FindType(TypeName);
			return t != null && t.IsNumericItem();
		}

		public static string PeriodToStr(TXbrlPeriod Period) { return Units.XbrlUtilsUnit.XbrlPeriodStrArr[(int)Period]; }
		public static TXbrlPeriod StrToPeriod(string S) { return (TXbrlPeriod)Math.Max(0, Array.IndexOf(Units.XbrlUtilsUnit.XbrlPeriodStrArr, S)); }
		public static string DecimalsToStr(TXbrlDecimals Decimals) { return Units.XbrlUtilsUnit.XbrlDecimalsStrArr[(int)Decimals]; }
		public static TXbrlDecimals StrToDecimals(string S) { return (TXbrlDecimals)Math.Max(0, Array.IndexOf(Units.XbrlUtilsUnit.XbrlDecimalsStrArr, S)); }

		public static void InitPeriodsComboBox(TComboBox ComboBox) { InitComboBox(ComboBox, Units.XbrlUtilsUnit.XbrlPeriodStrArr); }
		public static void InitDecimalsComboBox(TComboBox ComboBox) { InitComboBox(ComboBox, Units.XbrlUtilsUnit.XbrlDecimalsStrArr); }
		static void InitComboBox(TComboBox ComboBox, string[] Items)
		{
			ComboBox.Items.Clear();
			foreach (string s in Items) ComboBox.Items.Add(s);
		}

		/// <summary>Lists the ids of the units meant for the given type.</summary>
		public static void InitUnitsComboBox(TComboBox ComboBox, TXbrlUnitList UnitList, string aType)
		{
			ComboBox.Items.Clear();
			for (int i = 0; i < UnitList.Count; i++)
				if (UnitList[i].ForType(aType)) ComboBox.Items.Add(UnitList[i].Id);
		}
	}
}
