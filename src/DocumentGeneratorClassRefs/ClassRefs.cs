// 051's class references (Delphi "class of" types) that its units name but no file declares: one metaclass per class,
// with the singleton the callers pass as Self.
using Borland.Delphi;

namespace DgdHistoryUnit
{
  public partial class TDgdHistory
  {
    public class TDgdHistoryClass : __na21253d601aa31a4612b438b { public TDgdHistoryClass() : base(typeof(TDgdHistory)) { } }
    public class TNodeClass : __na21253d601aa31a4612b438b { public TNodeClass() : base(typeof(TNode)) { } }
    public class TGroupClass : __na21253d601aa31a4612b438b { public TGroupClass() : base(typeof(TGroup)) { } }
    public class TVersionClass : __na21253d601aa31a4612b438b { public TVersionClass() : base(typeof(TVersion)) { } }
    public static class cr { public static readonly TDgdHistoryClass kx = new TDgdHistoryClass(); }
  }
}
namespace BookmarkManagerUnit
{
  public partial class TBookmark { public class MetaTBookmark : __na21253d601aa31a4612b438b { public MetaTBookmark() : base(typeof(TBookmark)) { } } }
}
namespace DgdFrameFactoryUnit
{
  public partial class TDgdFrameFactory
  {
    public class MetaTDgdFrameFactory : __na21253d601aa31a4612b438b { public static new readonly MetaTDgdFrameFactory Instance = new MetaTDgdFrameFactory(); public MetaTDgdFrameFactory() : base(typeof(TDgdFrameFactory)) { } }
    internal class MetaTFactory : __na21253d601aa31a4612b438b { public MetaTFactory() : base(typeof(TFactory)) { } }
    public static class bi { public static readonly MetaTDgdFrameFactory jp = new MetaTDgdFrameFactory(); }
  }
  public partial class TFrameParameters { public class MetaTFrameParameters : __na21253d601aa31a4612b438b { public MetaTFrameParameters() : base(typeof(TFrameParameters)) { } } }
}
namespace TreeNodeDataUnit
{
  public partial class TTreeNodeData
  {
    public class MetaTTreeNodeData : __na21253d601aa31a4612b438b { public MetaTTreeNodeData() : base(typeof(TTreeNodeData)) { } public MetaTTreeNodeData(System.Type t) : base(t) { } }
    /// <summary>The node classes' class-reference chain (each node class' __Fields derives from this one).</summary>
    public class __Fields : MetaTTreeNodeData { public static __Fields __Instance = new __Fields(); public __Fields() : base(typeof(TTreeNodeData)) { } }
  }
}
namespace AddGroupFormUnit
{
  public partial class TAddGroupForm
  {
    public class ClassFields : __na21253d601aa31a4612b438b { public ClassFields() : base(typeof(TAddGroupForm)) { } }
    public static class cf { public static readonly ClassFields kl = new ClassFields(); }
  }
}
namespace AddNodeFormUnit
{
  public partial class TAddNodeForm
  {
    public class ClassFields : __na21253d601aa31a4612b438b { public ClassFields() : base(typeof(TAddNodeForm)) { } }
    public static class cg { public static readonly ClassFields km = new ClassFields(); }
  }
}
namespace SelectDGDStyleFormUnit
{
  public partial class TSelectDGDStyleForm { public class TMeta : __na21253d601aa31a4612b438b { public static new readonly TMeta Instance = new TMeta(); public TMeta() : base(typeof(TSelectDGDStyleForm)) { } } }
}
namespace NjXMLPictureManagerUnit
{
  public partial class TNjXMLPictureManager { public static z ie; }
}
namespace NjXMLStyleManagerUnit
{
  /// <summary>The frame of ReadXMLProperties that its nested routine GetStylePropertyFromXML shares.</summary>
  internal struct TXMLParagraphStyle_readxmlproperties_Vars { public Borland.Vcl.IXMLNode StylePropertiesElement; }
}
// fields that the classes' own methods use and no half declares
namespace TreeNodeDataUnit { public partial class TTreeNodeData { protected internal bool Disposed_; } }
namespace DocumentGeneratorModelManagerSettingsComponentUnit
{
  public partial class TDocumentGeneratorModelManagerSettingsComponent { internal DocumentGeneratorModelManagerSettingsUnit.TDocumentGeneratorModelManagerSettings FSettings; protected internal bool Disposed_; }
}
namespace DocumentGeneratorViewOptionsComponentUnit
{
  public partial class TDocumentGeneratorViewOptionsComponent { internal DocumentGeneratorViewOptionsUnit.TDocumentGeneratorViewOptions FOptions; protected internal bool Disposed_; }
}
namespace DocumentGeneratorModelManagerComponentUnit
{
  public partial class TDocumentGeneratorModelManagerComponent
  {
    internal DocumentGeneratorModelManagerSettingsComponentUnit.TDocumentGeneratorModelManagerSettingsComponent FDefaultSettings;
    internal DocumentGeneratorViewOptionsComponentUnit.TDocumentGeneratorViewOptionsComponent FDefaultViewOptions;
  }
}
// the class-reference singletons that the class references' own class constructors set
namespace DocumentGeneratorTypes
{
  public partial class EAbortSaveData { internal static ad ij; }
  public partial class TDgdViewEvent { internal static ae ik; }
}
namespace DocumentGeneratorUtilsUnit
{
  public partial class TTestSettings { internal static w ib; }
  public partial class TDecimalEditField { internal static x ic; }
  public partial class TPageSizes { internal static y id; internal partial class TPageSize { internal static dn lt; } }
}
namespace DocumentGeneratorViewOptionsComponentUnit { public partial class TDocumentGeneratorViewOptionsComponent { internal static dl lr; } }
namespace NjXMLAddressManagerUnit
{
  public partial class TXMLAddress { internal static aa ig; }
  public partial class TNjXMLAddressManager { internal static ab ih; }
  public partial class TNjXmlAddressConverter { internal static ac ii; }
}
namespace NjXMLStyleManagerUnit
{
  public partial class TXMLStyle { internal static af il; }
  public partial class TXMLParagraphStyle { public class MetaTXMLParagraphStyle : af { public static new readonly MetaTXMLParagraphStyle Instance = new MetaTXMLParagraphStyle(); public MetaTXMLParagraphStyle() { FInstanceTypeHandle = typeof(TXMLParagraphStyle).TypeHandle; } } }
}
namespace DgdFrameFactoryUnit
{
  public partial class TDgdFrameFactory { internal partial class TFactory { internal TreeNodeDataUnit.TTreeNodeData.MetaTTreeNodeData NodeClass; } }
}
namespace BookmarkActions
{
  // the actions' class references as the unit registers them: a creator by id and bookmark
  public partial class TInsertPageBreakBookmarkAction { public static class MetaClass { public static readonly BookmarkManagerUnit.TBookmarkAction.TBookmarkActionClass Instance = (aId, aBookmark) => new TInsertPageBreakBookmarkAction(aId, aBookmark); } }
  public partial class TAddEmptyLineBookmarkAction { public static class MetaClass { public static readonly BookmarkManagerUnit.TBookmarkAction.TBookmarkActionClass Instance = (aId, aBookmark) => new TAddEmptyLineBookmarkAction(aId, aBookmark); } }
  public partial class TRemoveLineBookmarkAction { public static class MetaClass { public static readonly BookmarkManagerUnit.TBookmarkAction.TBookmarkActionClass Instance = (aId, aBookmark) => new TRemoveLineBookmarkAction(aId, aBookmark); } }
  public partial class TModifyColumnsBookmarkAction { public static class MetaClass { public static readonly BookmarkManagerUnit.TBookmarkAction.TBookmarkActionClass Instance = (aId, aBookmark) => new TModifyColumnsBookmarkAction(aId, aBookmark); } }
}
namespace DocumentGeneratorModelManagerUnit
{
  public partial class TDocumentGeneratorModelManager
  {
    public partial class dgc : TorvaVio.TMEPModelManager.__ndb0711e7a195ee77ce18eb08 { public dgc() { FInstanceTypeHandle = typeof(TDocumentGeneratorModelManager).TypeHandle; } }
    public static class dg { public static readonly dgc lm = new dgc(); }
  }
}
namespace DGDStyleModelManagerUnit
{
  public partial class TDGDStyleModelManager
  {
    public class MetaClass : TorvaVio.TMEPModelManager.__ndb0711e7a195ee77ce18eb08 { public static new readonly MetaClass Instance = new MetaClass(); public MetaClass() { FInstanceTypeHandle = typeof(TDGDStyleModelManager).TypeHandle; } }
    public static class TMeta { public static readonly MetaClass Instance = MetaClass.Instance; }
  }
}
// the storage read entries' class references, by which the unit initialisers register them
namespace DGDStyleModelManagerUnit
{
  public partial class TDGDStyleModelManager { internal partial class TReader { public class MetaClass : StorageTypes.TStorageReadEntry.__n7c7a6a82ae39d148cbf8c363 { public static new readonly MetaClass Instance = new MetaClass(); public MetaClass() { FInstanceTypeHandle = typeof(TReader).TypeHandle; } } } }
}
namespace DocumentGeneratorModelManagerUnit
{
  public partial class TDocumentGeneratorModelManager { internal partial class TReadEntry { public static class ed { public static readonly StorageTypes.TStorageReadEntry.__n7c7a6a82ae39d148cbf8c363 mi = new StorageTypes.TStorageReadEntry.__n7c7a6a82ae39d148cbf8c363 { FInstanceTypeHandle = typeof(TReadEntry).TypeHandle }; } } }
}
namespace DocumentGeneratorModelUnit
{
  internal partial class TDocumentGeneratorModelReadEntry { public static class di { public static readonly StorageTypes.TStorageReadEntry.__n7c7a6a82ae39d148cbf8c363 lo = new StorageTypes.TStorageReadEntry.__n7c7a6a82ae39d148cbf8c363 { FInstanceTypeHandle = typeof(TDocumentGeneratorModelReadEntry).TypeHandle }; } }
}
namespace BookmarkActionsFactoryUnit
{
  // the registered action's class reference, which CreateAction calls with the id and the bookmark
  public partial class TBookmarkActionsFactory { internal partial class TItem { internal BookmarkManagerUnit.TBookmarkAction.TBookmarkActionClass Action; } }
}
namespace DocumentGeneratorUtilsUnit
{
  // Free, as 022's page settings frame releases the page sizes
  public partial class TPageSizes { public void Free() => Dispose(); }
}
namespace DGDStyleFrameUnit
{
  // the style frame's class reference, which 022's component registration puts on the palette
  public partial class TSelectDGDStyle { public class __ne8bbe8d4d6446632e866b2ac : Borland.Delphi.__na21253d601aa31a4612b438b { public static readonly __ne8bbe8d4d6446632e866b2ac __nb235c1e93c71e7796b98d39c = new __ne8bbe8d4d6446632e866b2ac(); public __ne8bbe8d4d6446632e866b2ac() : base(typeof(TSelectDGDStyle)) { } } }
}
// the node classes' class references, by which 022's view registers and unregisters a frame for each node class
namespace TreeNodeDocumentInfoDataUnit { public partial class TTreeNodeDocumentInfoData { public static class __ncf27b62ebdff56b1db5c7e39 { public static readonly TreeNodeDataUnit.TTreeNodeData.MetaTTreeNodeData __nb235c1e93c71e7796b98d39c = new TreeNodeDataUnit.TTreeNodeData.MetaTTreeNodeData(typeof(TTreeNodeDocumentInfoData)); } } }
namespace TreeNodeGroupDataUnit { public partial class TTreeNodeGroupData { public static class __nf30477d009b19e97c6c4f47c { public static readonly TreeNodeDataUnit.TTreeNodeData.MetaTTreeNodeData __nb235c1e93c71e7796b98d39c = new TreeNodeDataUnit.TTreeNodeData.MetaTTreeNodeData(typeof(TTreeNodeGroupData)); } } }
namespace TreeNodeExternalGroupDataUnit { public partial class TTreeNodeExternalGroupData { public static class __na37d347eba99610e5544b1d0 { public static readonly TreeNodeDataUnit.TTreeNodeData.MetaTTreeNodeData __nb235c1e93c71e7796b98d39c = new TreeNodeDataUnit.TTreeNodeData.MetaTTreeNodeData(typeof(TTreeNodeExternalGroupData)); } } }
namespace TreeNodeFooterGroupDataUnit { public partial class TTreeNodeFooterGroupData { public static class __n39a68439a100c434830bac4e { public static readonly TreeNodeDataUnit.TTreeNodeData.MetaTTreeNodeData __nb235c1e93c71e7796b98d39c = new TreeNodeDataUnit.TTreeNodeData.MetaTTreeNodeData(typeof(TTreeNodeFooterGroupData)); } } }
namespace TreeNodeHeaderGroupDataUnit { public partial class TTreeNodeHeaderGroupData { public static class __n81a3eed1189d6f8381bd99de { public static readonly TreeNodeDataUnit.TTreeNodeData.MetaTTreeNodeData __nb235c1e93c71e7796b98d39c = new TreeNodeDataUnit.TTreeNodeData.MetaTTreeNodeData(typeof(TTreeNodeHeaderGroupData)); } } }
namespace TreeNodeImportGroupDataUnit { public partial class TTreeNodeImportGroupData { public static class __nddcfd70bdbfbe5645d7dea8c { public static readonly TreeNodeDataUnit.TTreeNodeData.MetaTTreeNodeData __nb235c1e93c71e7796b98d39c = new TreeNodeDataUnit.TTreeNodeData.MetaTTreeNodeData(typeof(TTreeNodeImportGroupData)); } } }
namespace TreeNodeXMLTableDataUnit { public partial class TTreeNodeXMLTableData { public static class __n839006b39bf0524375b7683b { public static readonly TreeNodeDataUnit.TTreeNodeData.MetaTTreeNodeData __nb235c1e93c71e7796b98d39c = new TreeNodeDataUnit.TTreeNodeData.MetaTTreeNodeData(typeof(TTreeNodeXMLTableData)); } } }
namespace TreeNodeWpToolDataUnit { public partial class TTreeNodeWpToolData { public static class __nc25c9811455bf24cc202d979 { public static readonly TreeNodeDataUnit.TTreeNodeData.MetaTTreeNodeData __nb235c1e93c71e7796b98d39c = new TreeNodeDataUnit.TTreeNodeData.MetaTTreeNodeData(typeof(TTreeNodeWpToolData)); } } }
namespace TreeNodeHeadFootGroupDataUnit { public partial class TTreeNodeHeadFootGroupData { public static class __n81c248ee3b4c5ebe52207f76 { public static readonly TreeNodeDataUnit.TTreeNodeData.MetaTTreeNodeData __nb235c1e93c71e7796b98d39c = new TreeNodeDataUnit.TTreeNodeData.MetaTTreeNodeData(typeof(TTreeNodeHeadFootGroupData)); } } }
namespace TreeNodeTOCDataUnit { public partial class TTreeNodeTOCData { public static class __n74d2ea34dde33d18e20298fb { public static readonly TreeNodeDataUnit.TTreeNodeData.MetaTTreeNodeData __nb235c1e93c71e7796b98d39c = new TreeNodeDataUnit.TTreeNodeData.MetaTTreeNodeData(typeof(TTreeNodeTOCData)); } } }
namespace DgdFrameFactoryUnit { public partial class TDgdFrameFactory { public static class __n5d0c7fddd604bd3d80ab7767 { public static readonly MetaTDgdFrameFactory __nb235c1e93c71e7796b98d39c = MetaTDgdFrameFactory.Instance; } } }
namespace DocumentGeneratorViewOptionsUnit { public partial class TDocumentGeneratorViewOptions { public void Free() => Borland.Delphi.TObjectHelper.Free(this); } }
// the class-reference bases (__Fields) that 051's class-reference halves (.2.cs) derive from, and the CreateNew
// constructors their form class references call
namespace BookmarkManagerUnit
{
  public abstract partial class TBookmarkAction
  {
    public class __Fields : __na21253d601aa31a4612b438b
    {
      public static __Fields __Instance = new __Fields(typeof(TBookmarkAction));
      public __Fields() { } protected __Fields(System.Type t) : base(t) { }
      public virtual object __Create(string aId, TBookmark aBookmark) => System.Activator.CreateInstance(InstanceType, aId, aBookmark);
    }
  }
}
namespace NjXMLCellStyleFormUnit { public partial class TNjXMLCellStyleForm { public TNjXMLCellStyleForm(System.ComponentModel.Component AOwner, int Dummy, Borland.Vcl.TCustomForm.__CreateNewMarker Dummy1) : base(AOwner, Dummy, Dummy1) { } } }
namespace NjXMLStyleCharacterFormUnit { public partial class TNjXMLStyleCharacterForm { public TNjXMLStyleCharacterForm(System.ComponentModel.Component AOwner, int Dummy, Borland.Vcl.TCustomForm.__CreateNewMarker Dummy1) : base(AOwner, Dummy, Dummy1) { } } }
namespace NjXMLStyleParagraphFormUnit { public partial class TNjXMLStyleParagraphForm { public TNjXMLStyleParagraphForm(System.ComponentModel.Component AOwner, int Dummy, Borland.Vcl.TCustomForm.__CreateNewMarker Dummy1) : base(AOwner, Dummy, Dummy1) { } } }
namespace NjXMLTabFormUnit { public partial class TNjXMLTabForm { public TNjXMLTabForm(System.ComponentModel.Component AOwner, int Dummy, Borland.Vcl.TCustomForm.__CreateNewMarker Dummy1) : base(AOwner, Dummy, Dummy1) { } } }
namespace SelectDGDStyleFormUnit { public partial class TSelectDGDStyleForm { public TSelectDGDStyleForm(System.ComponentModel.Component AOwner, int Dummy, Borland.Vcl.TCustomForm.__CreateNewMarker Dummy1) : base(AOwner, Dummy, Dummy1) { } } }
namespace XMLStyleFormUnit { public partial class TXMLStyleForm { public TXMLStyleForm(System.ComponentModel.Component AOwner, int Dummy, Borland.Vcl.TCustomForm.__CreateNewMarker Dummy1) : base(AOwner, Dummy, Dummy1) { } } }
namespace XMLStyleListFormUnit { public partial class TXMLStyleListForm { public TXMLStyleListForm(System.ComponentModel.Component AOwner, int Dummy, Borland.Vcl.TCustomForm.__CreateNewMarker Dummy1) : base(AOwner, Dummy, Dummy1) { } } }
