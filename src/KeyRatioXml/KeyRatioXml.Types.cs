// 044: the ratio definition XML's node classes that no file declares (a <lang id="..">text</lang> entry and the
// Definitions list of them) and the class references the binding registers its child nodes with.
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using KeyRatioUtilityClassesUnit;

namespace KeyRatioXml
{
	public class TXMLLangType : TXMLNode, IXMLLangType
	{
		public TXMLLangType(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc) { }
		public TXMLLangType(TXMLNode HostNode, TXMLNode.__n067d0dea821bcc8cf9e4e63a b) : base(HostNode, b) { }
		string IXMLLangType.Id { get => System.Convert.ToString(GetAttribute("id")); set => SetAttribute("id", value); }
		string IXMLLangType.Value { get => GetText(); set => SetText(value); }
		public class ClassRef : __na21253d601aa31a4612b438b { public ClassRef() { FInstanceTypeHandle = typeof(TXMLLangType).TypeHandle; } }
		public static class o { public static readonly ClassRef ei = new ClassRef(); }
	}
	public class TXMLDefinitionsType : TXMLNodeCollection, IXMLDefinitionsType
	{
		public TXMLDefinitionsType(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc) { }
		public TXMLDefinitionsType(TXMLNode HostNode, TXMLNode.__n067d0dea821bcc8cf9e4e63a b) : base(HostNode, b) { }
		IXMLLangType IXMLDefinitionsType.this[int Index] => (IXMLLangType)List.GetNode(OleVariantHelper.op_Implicit(Index));
		IXMLLangType IXMLDefinitionsType.Add() => (IXMLLangType)AddItem(-1);
		IXMLLangType IXMLDefinitionsType.Insert(int Index) => (IXMLLangType)AddItem(Index);
		public override void AfterConstruction() { RegisterChildNode("lang", TXMLLangType.o.ei, ""); ItemTag = "lang"; ItemInterface = typeof(IXMLLangType); base.AfterConstruction(); }
		public class MetaTXMLDefinitionsType : __na21253d601aa31a4612b438b { public static readonly MetaTXMLDefinitionsType Instance = new MetaTXMLDefinitionsType(); public MetaTXMLDefinitionsType() { FInstanceTypeHandle = typeof(TXMLDefinitionsType).TypeHandle; } }
	}
	public partial class TXMLNamesType
	{
		public class MetaTXMLNamesType : __na21253d601aa31a4612b438b { public static readonly MetaTXMLNamesType Instance = new MetaTXMLNamesType(); public MetaTXMLNamesType() { FInstanceTypeHandle = typeof(TXMLNamesType).TypeHandle; } }
	}
	public partial class TXMLKeyRatioType
	{
		public class ClassRef : __na21253d601aa31a4612b438b { public static readonly ClassRef Instance = new ClassRef(); public ClassRef() { FInstanceTypeHandle = typeof(TXMLKeyRatioType).TypeHandle; } }
	}
}
