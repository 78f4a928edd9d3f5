// MvModelUnit: TMd's class reference (TMd.j.dn) under the names that 001's step models pass as Self to AppendTextNode, and
// AppendTextNode as the step models call it from their XML writers, with the model itself as Self (Self is not used).
namespace MvModelUnit
{
  partial class TMd
  {
    public static MetaClass svcq => j.dn;
    public static MetaClass ModelXmlDocVersions => j.dn;
    public static void AppendTextNode(object Self, Borland.Vcl.IXMLNode Parent, string TagName, string Value) => AppendTextNode(null, Parent, TagName, Value);
  }
}
