// The metaclasses of 060's structured-info XML binding classes, which its code names (TXMLRowType.MetaClass.Instance,
// TXMLStructuredinfoType.ac.ce...) and the first commit does not declare.
using Borland.Vcl;

namespace StructuredInfoXml
{
  public class XmlBindingMeta<T> : TXMLNode.__n17bedd6b75175d1b5022f6ee
  { public XmlBindingMeta() { FInstanceTypeHandle = typeof(T).TypeHandle; } }
  public partial class TXMLStructuredinfoType { public class ac : XmlBindingMeta<TXMLStructuredinfoType> { public static readonly ac ce = new ac(); } }
  public partial class TXMLRowType { public class MetaClass : XmlBindingMeta<TXMLRowType> { public static new readonly MetaClass Instance = new MetaClass(); } }
  public partial class TXMLColumnType { public class MetaClass : XmlBindingMeta<TXMLColumnType> { public static new readonly MetaClass Instance = new MetaClass(); } }
  public partial class TXMLTabledataType { public class MetaClass : XmlBindingMeta<TXMLTabledataType> { public static new readonly MetaClass Instance = new MetaClass(); } }
  public partial class TXMLColumndefType { public class MetaClass : XmlBindingMeta<TXMLColumndefType> { public static new readonly MetaClass Instance = new MetaClass(); } }
}
