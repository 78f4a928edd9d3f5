// 004's metaclasses (Delphi class references) that its class methods take as Self and no file declares;
// each stands for its class, as the metaclasses the other parts declare do.
using Borland.Delphi;

namespace BelvaLin
{
  public abstract partial class TVifBaseColorMap
  {
    public new class MetaClass : __na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TVifBaseColorMap).TypeHandle; } public static readonly MetaClass Instance = new MetaClass(); }
  }
}
namespace ControlOwnerUnit
{
  public partial class TControlOwnerCommandQueue
  {
    public new class MetaClass : __na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TControlOwnerCommandQueue).TypeHandle; } public static readonly MetaClass Instance = new MetaClass(); }
  }
  internal partial class TQueueItem
  {
    public new class MetaClass : __na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TQueueItem).TypeHandle; } public static readonly MetaClass Instance = new MetaClass(); }
  }
}
namespace CtlEndl
{
  public partial class TEndlessScrollBar
  {
    public new class MetaClass : __na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TEndlessScrollBar).TypeHandle; } public static readonly MetaClass Instance = new MetaClass(); }
  }
  public partial class TEndlessCtrl
  {
    public new class MetaTEndlessCtrl : __na21253d601aa31a4612b438b { public MetaTEndlessCtrl() { FInstanceTypeHandle = typeof(TEndlessCtrl).TypeHandle; } public static readonly MetaTEndlessCtrl Instance = new MetaTEndlessCtrl(); }
  }
}
namespace CtlLabel
{
  internal partial class TLabelObj
  {
    public new class eb : __na21253d601aa31a4612b438b { public eb() { FInstanceTypeHandle = typeof(TLabelObj).TypeHandle; } public static readonly eb Instance = new eb(); }
  }
  public partial class TLabelCtrl
  {
    public new class MetaTLabelCtrl : __na21253d601aa31a4612b438b { public MetaTLabelCtrl() { FInstanceTypeHandle = typeof(TLabelCtrl).TypeHandle; } public static readonly MetaTLabelCtrl Instance = new MetaTLabelCtrl(); }
  }
}
namespace CtlPanelUnit
{
  public partial class TPanelCtrl
  {
    public new class bp : __na21253d601aa31a4612b438b { public bp() { FInstanceTypeHandle = typeof(TPanelCtrl).TypeHandle; } public static readonly bp jx = new bp(); }
    public new class MetaTPanelCtrl : __na21253d601aa31a4612b438b { public MetaTPanelCtrl() { FInstanceTypeHandle = typeof(TPanelCtrl).TypeHandle; } public static readonly MetaTPanelCtrl Instance = new MetaTPanelCtrl(); }
  }
}
namespace Ctlfield
{
  public partial class TFieldCtrl
  {
    public new class ca : __na21253d601aa31a4612b438b { public ca() { FInstanceTypeHandle = typeof(TFieldCtrl).TypeHandle; } public static readonly ca Value = new ca(); }
    public new class MetaTFieldCtrl : __na21253d601aa31a4612b438b { public MetaTFieldCtrl() { FInstanceTypeHandle = typeof(TFieldCtrl).TypeHandle; } public static readonly MetaTFieldCtrl Instance = new MetaTFieldCtrl(); }
  }
}
namespace DelfControlUnit
{
  public partial class TDelfControlCommandQueue
  {
    public new class MetaClass : __na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TDelfControlCommandQueue).TypeHandle; } public static readonly MetaClass Instance = new MetaClass(); }
  }
  internal partial class TQueueItem
  {
    public new class MetaClass : __na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TQueueItem).TypeHandle; } public static readonly MetaClass Instance = new MetaClass(); }
  }
}
namespace CtlToggl
{
  public partial class TToggleCtrl
  {
    public new class MetaClass : __na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TToggleCtrl).TypeHandle; } public static readonly MetaClass Instance = new MetaClass(); }
    public new class MetaTToggleCtrl : __na21253d601aa31a4612b438b { public MetaTToggleCtrl() { FInstanceTypeHandle = typeof(TToggleCtrl).TypeHandle; } public static readonly MetaTToggleCtrl Instance = new MetaTToggleCtrl(); }
  }
}
namespace DelfModelManagerUtilsUnit
{
  public partial class TDelfModelManagerUtils
  {
    public new class MetaClass : __na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TDelfModelManagerUtils).TypeHandle; } public static readonly MetaClass Instance = new MetaClass(); }
  }
}
namespace Navigate
{
  public partial class TNavigator
  {
    public new class MetaTNavigator : __na21253d601aa31a4612b438b { public MetaTNavigator() { FInstanceTypeHandle = typeof(TNavigator).TypeHandle; } public static readonly MetaTNavigator Instance = new MetaTNavigator(); }
  }
  public partial class TSelectableObj
  {
    public new class MetaTSelectableObj : __na21253d601aa31a4612b438b { public MetaTSelectableObj() { FInstanceTypeHandle = typeof(TSelectableObj).TypeHandle; } public static readonly MetaTSelectableObj Instance = new MetaTSelectableObj(); }
  }
}
namespace DelfViewBridgeUnit
{
  public partial class TFieldData
  {
    public new class du : __na21253d601aa31a4612b438b { public du() { FInstanceTypeHandle = typeof(TFieldData).TypeHandle; } public static readonly du Instance = new du(); }
  }
  public partial class TControlDataHandle
  {
    public new class dr : __na21253d601aa31a4612b438b { public dr() { FInstanceTypeHandle = typeof(TControlDataHandle).TypeHandle; } public static readonly dr Instance = new dr(); }
  }
}
namespace DelfModelUnit
{
  public partial class TdvChangeFieldParam
  {
    public new class dp : __na21253d601aa31a4612b438b { public dp() { FInstanceTypeHandle = typeof(TdvChangeFieldParam).TypeHandle; } public static readonly dp Instance = new dp(); }
  }
}
namespace DelfViewOptionsUnit
{
  public partial class TDelfViewOptions
  {
    public new class am : __na21253d601aa31a4612b438b { public am() { FInstanceTypeHandle = typeof(TDelfViewOptions).TypeHandle; } public static readonly am Instance = new am(); }
  }
}
namespace DelfModelManagerUnit
{
  public partial class TDelfModelManagerCreator
  {
    public new class ds : __na21253d601aa31a4612b438b { public ds() { FInstanceTypeHandle = typeof(TDelfModelManagerCreator).TypeHandle; } public static readonly ds Instance = new ds(); }
  }
}
namespace Ctlbevel
{
  public partial class TBevelCtrl
  {
    public new class MetaTBevelCtrl : __na21253d601aa31a4612b438b { public MetaTBevelCtrl() { FInstanceTypeHandle = typeof(TBevelCtrl).TypeHandle; } public static readonly MetaTBevelCtrl Instance = new MetaTBevelCtrl(); }
  }
}
namespace CtlBtn
{
  public partial class TBitBtnCtrl
  {
    public new class MetaTBitBtnCtrl : __na21253d601aa31a4612b438b { public MetaTBitBtnCtrl() { FInstanceTypeHandle = typeof(TBitBtnCtrl).TypeHandle; } public static readonly MetaTBitBtnCtrl Instance = new MetaTBitBtnCtrl(); }
  }
  public partial class TButtonCtrl
  {
    public new class MetaTButtonCtrl : __na21253d601aa31a4612b438b { public MetaTButtonCtrl() { FInstanceTypeHandle = typeof(TButtonCtrl).TypeHandle; } public static readonly MetaTButtonCtrl Instance = new MetaTButtonCtrl(); }
  }
  public partial class TEndlessHeaderCtrl
  {
    public new class MetaTEndlessHeaderCtrl : __na21253d601aa31a4612b438b { public MetaTEndlessHeaderCtrl() { FInstanceTypeHandle = typeof(TEndlessHeaderCtrl).TypeHandle; } public static readonly MetaTEndlessHeaderCtrl Instance = new MetaTEndlessHeaderCtrl(); }
  }
  public partial class TSpeedCtrl
  {
    public new class MetaTSpeedCtrl : __na21253d601aa31a4612b438b { public MetaTSpeedCtrl() { FInstanceTypeHandle = typeof(TSpeedCtrl).TypeHandle; } public static readonly MetaTSpeedCtrl Instance = new MetaTSpeedCtrl(); }
  }
}
namespace CtlCol
{
  public partial class TColumnCtrl
  {
    public new class MetaTColumnCtrl : __na21253d601aa31a4612b438b { public MetaTColumnCtrl() { FInstanceTypeHandle = typeof(TColumnCtrl).TypeHandle; } public static readonly MetaTColumnCtrl Instance = new MetaTColumnCtrl(); }
  }
}
namespace CtlProxy
{
  public partial class TFormProxy
  {
    public new class MetaTFormProxy : __na21253d601aa31a4612b438b { public MetaTFormProxy() { FInstanceTypeHandle = typeof(TFormProxy).TypeHandle; } public static readonly MetaTFormProxy Instance = new MetaTFormProxy(); }
  }
}
namespace CtlGroup
{
  public partial class TGroupCtrl
  {
    public new class MetaTGroupCtrl : __na21253d601aa31a4612b438b { public MetaTGroupCtrl() { FInstanceTypeHandle = typeof(TGroupCtrl).TypeHandle; } public static readonly MetaTGroupCtrl Instance = new MetaTGroupCtrl(); }
  }
}
namespace CtlMemo
{
  public partial class TMemoCtrl
  {
    public new class MetaTMemoCtrl : __na21253d601aa31a4612b438b { public MetaTMemoCtrl() { FInstanceTypeHandle = typeof(TMemoCtrl).TypeHandle; } public static readonly MetaTMemoCtrl Instance = new MetaTMemoCtrl(); }
  }
}
namespace CtlSpin
{
  public partial class TSpinCtrl
  {
    public new class MetaTSpinCtrl : __na21253d601aa31a4612b438b { public MetaTSpinCtrl() { FInstanceTypeHandle = typeof(TSpinCtrl).TypeHandle; } public static readonly MetaTSpinCtrl Instance = new MetaTSpinCtrl(); }
  }
}
namespace CtlEnum
{
  public partial class TEnumCtrl
  {
    public new class MetaTEnumCtrl : __na21253d601aa31a4612b438b { public MetaTEnumCtrl() { FInstanceTypeHandle = typeof(TEnumCtrl).TypeHandle; } public static readonly MetaTEnumCtrl Instance = new MetaTEnumCtrl(); }
  }
}
