// 044: the loader of the key-ratio default definitions that TKeyRatioModelManager.LoadKeyRatioDefaultFromZip calls
// (Units/KeyRatioXml.cs, a repeat with placeholder nested types, stays out of the build).
using Borland.Vcl;

namespace KeyRatioXml.Units
{
	static partial class KeyRatioXml
	{
		public static global::KeyRatioXml.IXMLKeyRatioDefaultType LoadKeyRatioDefault(TStream Stream)
		{
			IXMLDocument Doc = new TXMLDocument(null);
			Doc.LoadFromStream(Stream, TXMLEncodingType.xetUnknown);
			return (global::KeyRatioXml.IXMLKeyRatioDefaultType)Doc.GetDocBinding("KeyRatioDefault", typeof(global::KeyRatioXml.TXMLKeyRatioDefaultType), "");
		}
	}
}
