// MvModelUnit: the two class-reference forms of a model class stand for each other (TMd.TMdClass, which 015 declares,
// and TMd.MetaClass, which the model helpers take); 001's callers pass one where the other is declared.
namespace MvModelUnit
{
  public partial class TMd
  {
    // the element's text as TWpItemMd reads it, without the class reference
    public static string ChildTextValue(Borland.Vcl.IXMLNode ParentNode, string ElementName) => ChildTextValue(null, ParentNode, ElementName);
    public partial class TMdClass
    {
      public static implicit operator MetaClass(TMdClass C) => C == null ? null : new MetaClass(C.InstanceType);
      public static explicit operator TMdClass(MetaClass C) => C == null ? null : new TMdClass { FInstanceTypeHandle = C.FInstanceTypeHandle };
    }
  }
}
