// The load-constructor argument types (default creation functions, load options) that TXbrlValueBase's descendants name; the first commit lacks them.
using Borland.Vcl;
namespace XbrlValueBaseUnit
{
	partial class TXbrlValueBase
	{
		/// <summary>Default creation functions of CreateOnLoad; none are given (null) by the callers.</summary>
		public class df { }
		public enum TLoadOptions : byte { }
		public TXbrlValueBase(IXMLNode aNode, df DefaultCreationFunctions) : this(aNode, LoadMarker.Default) { }
	}
}
