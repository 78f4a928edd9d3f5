// MvModelUnit (001): the class references under the names that the 001 units use for them (the shared instance of the declared one).
namespace MvModelUnit
{
  partial class TMd { public static class ModelClassRef { public static MetaClass Instance => j.dn; } }
}
namespace MvModelUnit
{
}
namespace MvModelUnit
{
  // the class method as models call it from their own methods, with the instance for Self (Delphi passes its class)
  partial class TMd { public void AppendTextNode(TMd Self, Borland.Vcl.IXMLNode Parent, string TagName, string Value) => AppendTextNode(j.dn, Parent, TagName, Value); }
}
