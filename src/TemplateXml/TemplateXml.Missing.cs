// 072: what the template units call and do not declare. The group-template root ("metadata" and "languages"
// children) and the templates collection ("template" items), which TemplateXml.Interfaces.cs declares only as empty halves;
// the metaclass values the bindings register children with (TXMLLanguageType.MetaClass, TXMLTemplatesType.MetaClass,
// TXMLUserChangesType.g.av, TXMLGrouptemplateType.Meta.Instance), TXMLLanguageType.Get_Templates; and the metaclass
// types of TTemplateManager, TSelectTemplateFileUtils, TTemplateGroupBuilder and TListBoxData.
using Borland.Delphi;
using Borland.Vcl;
namespace TemplateXml
{
  public partial class TXMLGrouptemplateType
  {
    public class Meta : TXMLNode.__n17bedd6b75175d1b5022f6ee { public static new readonly Meta Instance = new Meta(); public Meta() { FInstanceTypeHandle = typeof(TXMLGrouptemplateType).TypeHandle; } }
    public TXMLGrouptemplateType(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc) { }
    public TXMLGrouptemplateType(TXMLNode HostNode, __n067d0dea821bcc8cf9e4e63a Where = 0) : base(HostNode, Where) { }
    public override void AfterConstruction()
    {
      RegisterChildNode("metadata", typeof(TXMLMetadataType), ""); RegisterChildNode("languages", typeof(TXMLLanguagesType), "");
      base.AfterConstruction();
    }
    public IXMLMetadataType Metadata { get { return (IXMLMetadataType)ChildNodes.GetNode("metadata"); } }
    public IXMLLanguagesType Languages { get { return (IXMLLanguagesType)ChildNodes.GetNode("languages"); } }
  }
  public partial class TXMLTemplatesType
  {
    public static readonly TXMLNodeCollection.__n571777957b6ffe8ddc66c3be MetaClass = new TXMLNodeCollection.__n571777957b6ffe8ddc66c3be { FInstanceTypeHandle = typeof(TXMLTemplatesType).TypeHandle };
    public TXMLTemplatesType(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc) { }
    public TXMLTemplatesType(TXMLNode HostNode, __n067d0dea821bcc8cf9e4e63a Where = 0) : base(HostNode, Where) { }
    public override void AfterConstruction()
    {
      RegisterChildNode("template", typeof(TXMLTemplateType), ""); ItemTag = "template"; ItemInterface = typeof(TXMLTemplateType);
      base.AfterConstruction();
    }
    IXMLTemplateType IXMLTemplatesType.this[int Index] { get { return (IXMLTemplateType)List.Get(Index); } }
    public IXMLTemplateType Add() { return (IXMLTemplateType)AddItem(-1); }
    public IXMLTemplateType Insert(int Index) { return (IXMLTemplateType)AddItem(Index); }
  }
  public partial class TXMLLanguageType
  {
    public static readonly TXMLNode.__n17bedd6b75175d1b5022f6ee MetaClass = new TXMLNode.__n17bedd6b75175d1b5022f6ee { FInstanceTypeHandle = typeof(TXMLLanguageType).TypeHandle };
    protected internal IXMLTemplatesType Get_Templates() { return ((IXMLLanguageType)this).Templates; }
  }
  public partial class TXMLUserChangesType
  {
    internal static class g { internal static readonly TXMLNode.__n17bedd6b75175d1b5022f6ee av = new TXMLNode.__n17bedd6b75175d1b5022f6ee { FInstanceTypeHandle = typeof(TXMLUserChangesType).TypeHandle }; }
  }
}
namespace TemplateManagerUnit
{
  public partial class TTemplateManager { public class MetaClass : __na21253d601aa31a4612b438b { public MetaClass() : base(typeof(TTemplateManager)) { } } }
  // the class reference 072's template combo box passes as Self
  public partial class TTemplateManager { public static class n { public static readonly MetaClass bc = new MetaClass(); } }
}
namespace SelectTemplateFileUtilsUnit
{
  public partial class TSelectTemplateFileUtils { public class MetaTSelectTemplateFileUtils : __na21253d601aa31a4612b438b { public MetaTSelectTemplateFileUtils() : base(typeof(TSelectTemplateFileUtils)) { } } }
}
namespace TemplateGroupBuilderUnit
{
  public partial class TTemplateGroupBuilder { public class r : __na21253d601aa31a4612b438b { public r() : base(typeof(TTemplateGroupBuilder)) { } } }
}
namespace TemplateGroupCheckListBoxUnit
{
  internal partial class TListBoxData { public class t : __na21253d601aa31a4612b438b { public t() : base(typeof(TListBoxData)) { } } }
}
