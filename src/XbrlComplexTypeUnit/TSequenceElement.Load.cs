// TSequenceElement's reading of its xs:element node in a sequence (Load); the first commit calls it and lacks it.
using Borland.Vcl;
using XbrlUtilsUnit;

namespace XbrlComplexTypeUnit
{
	partial class TSequenceElement
	{
		/// <summary>Reads ref, minOccurs (default 1) and maxOccurs ("unbounded" is -1, default 1); a missing ref throws.</summary>
		public void Load(IXMLNode aNode)
		{
			FRef = TXbrlUtils.GetAttributeStr(aNode, "ref");
			string s = TXbrlUtils.GetAttributeStr(aNode, "minOccurs");
			if (s != "") FMinOccurs = int.Parse(s);
			s = TXbrlUtils.GetAttributeStr(aNode, "maxOccurs");
			FMaxOccurs = s == "" ? 1 : s == "unbounded" ? -1 : int.Parse(s);
			Validate();
		}
	}
}
