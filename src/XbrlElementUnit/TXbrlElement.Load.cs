// TXbrlElement's reading of its schema node (Load) and the search-key selectors cp/cq that TXbrlElementList
// passes; written from the element's fields and handlers, which the first commit has without Load.
using Borland.Vcl;
using XbrlUtilsUnit;

namespace XbrlElementUnit
{
	partial class TXbrlElement
	{
		public enum cp : byte { }
		public enum cq : byte { }
		internal TXbrlElement(string aId, cp Tag) : this(aId, TSearchKeyTag.skDefault) { }
		internal TXbrlElement(string aRefName, cq Tag) : this(aRefName, TRefNameSearchKeyTag.rskDefault) { }

		/// <summary>Reads the xs:element attributes; substitution group, balance and period type go through their handlers when given.</summary>
		internal void Load(IXMLNode aNode, string TargetNameSpace)
		{
			FId = TXbrlUtils.GetAttributeStr(aNode, "id");
			FName = TXbrlUtils.GetAttributeStr(aNode, "name");
			FType = TXbrlUtils.GetAttributeStr(aNode, "type");
			FAbstract = TXbrlUtils.GetAttributeStr(aNode, "abstract") == "true";
			FNillable = TXbrlUtils.GetAttributeStr(aNode, "nillable") == "true";
			FTypedDomainRef = TXbrlUtils.GetAttributeStr(aNode, "typedDomainRef");
			string s = TXbrlUtils.GetAttributeStr(aNode, "substitutionGroup");
			if (s != "") FSubstitutionGroup = HandleSubstitutionGroup(s);
			s = TXbrlUtils.GetAttributeStr(aNode, "balance");
			if (s != "") FBalance = HandleBalance(s);
			s = TXbrlUtils.GetAttributeStr(aNode, "periodType");
			if (s != "") FPeriodType = HandlePeriodType(s);
		}
	}
}
