// MainAccountListXml: the class references (metaclasses) of the XML binding classes that the first commit names without declaring
// (RegisterChildNode, GetDocBinding); each creates its class's nodes.
namespace MainAccountListXml
{
  partial class TXMLAccountType { public class MetaClass : Borland.Vcl.TXMLNode.__n17bedd6b75175d1b5022f6ee { public static MetaClass Instance = new MetaClass(); public MetaClass() { FInstanceTypeHandle = typeof(TXMLAccountType).TypeHandle; } } }
  partial class TXMLAccountsType { public class MetaClass : Borland.Vcl.TXMLNode.__n17bedd6b75175d1b5022f6ee { public static MetaClass Instance = new MetaClass(); public MetaClass() { FInstanceTypeHandle = typeof(TXMLAccountsType).TypeHandle; } } }
  partial class TXMLMainAccountListType { public class MetaClass : Borland.Vcl.TXMLNode.__n17bedd6b75175d1b5022f6ee { public static MetaClass Instance = new MetaClass(); public MetaClass() { FInstanceTypeHandle = typeof(TXMLMainAccountListType).TypeHandle; } } }
}
