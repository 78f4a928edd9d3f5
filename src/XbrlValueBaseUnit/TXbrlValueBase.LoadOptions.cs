// The load-constructor argument types (default creation functions, load options) that TXbrlValueBase's descendants name; the first commit lacks them.
using Borland.Vcl;
namespace XbrlValueBaseUnit
{
	partial class TXbrlValueBase
	{
		/// <summary>Default creation functions of CreateOnLoad; none are given (null) by the callers.</summary>
		public class TLoadOptions { }
		public class df : TLoadOptions { }
		public TXbrlValueBase(IXMLNode aNode, df DefaultCreationFunctions) : this(aNode, LoadMarker.Default) { }
	}
}
