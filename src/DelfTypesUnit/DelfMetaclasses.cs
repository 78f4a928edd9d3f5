// 007's metaclasses (Delphi class references) that its class methods take as Self and no file declares;
// each stands for its class, as the metaclasses the other parts declare do.
using Borland.Delphi;

namespace DelfAddressUnit
{
  internal partial class TDelfAddress
  {
    public class ai : __na21253d601aa31a4612b438b { public ai() { FInstanceTypeHandle = typeof(TDelfAddress).TypeHandle; } }
  }
}
namespace DelfEncodedUnit
{
  public partial class TEncodedStringBuilder
  {
    public class MetaTEncodedStringBuilder : __na21253d601aa31a4612b438b { public MetaTEncodedStringBuilder() { FInstanceTypeHandle = typeof(TEncodedStringBuilder).TypeHandle; } }
  }
}
namespace DelfEngineNetDirectInterfaceUnit
{
  public partial class TDelfNetDirect
  {
    public class MetaTDelfNetDirect : __na21253d601aa31a4612b438b { public MetaTDelfNetDirect() { FInstanceTypeHandle = typeof(TDelfNetDirect).TypeHandle; } }
  }
}
namespace DelfTypesUnit
{
  public partial class TBinParamList
  {
    public class MetaTBinParamList : __na21253d601aa31a4612b438b { public MetaTBinParamList() { FInstanceTypeHandle = typeof(TBinParamList).TypeHandle; } }
  }
  public partial class TDelfStackObject
  {
    public class MetaTDelfStackObject : __na21253d601aa31a4612b438b { public MetaTDelfStackObject() { FInstanceTypeHandle = typeof(TDelfStackObject).TypeHandle; } }
  }
  public partial class TStrParamList
  {
    public class ax : __na21253d601aa31a4612b438b { public ax() { FInstanceTypeHandle = typeof(TStrParamList).TypeHandle; } }
  }
  public partial class TStrMsgArgObj
  {
    public class ay : __na21253d601aa31a4612b438b { public ay() { FInstanceTypeHandle = typeof(TStrMsgArgObj).TypeHandle; } }
  }
  public partial class TBinMsgArgObj
  {
    public class MetaClass : __na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TBinMsgArgObj).TypeHandle; } }
  }
  public partial class TRequiredFormList
  {
    public class MetaTRequiredFormList : __na21253d601aa31a4612b438b { public MetaTRequiredFormList() { FInstanceTypeHandle = typeof(TRequiredFormList).TypeHandle; } }
  }
}
namespace DelfInterfaceUnit
{
  public partial class TNotifyAppObserverList
  {
    public class MetaTNotifyAppObserverList : __na21253d601aa31a4612b438b { public MetaTNotifyAppObserverList() { FInstanceTypeHandle = typeof(TNotifyAppObserverList).TypeHandle; } }
  }
  public partial class TFormInstanceObjectList
  {
    public class MetaTFormInstanceObjectList : __na21253d601aa31a4612b438b { public MetaTFormInstanceObjectList() { FInstanceTypeHandle = typeof(TFormInstanceObjectList).TypeHandle; } }
  }
  public partial class TFormInstanceObject
  {
    public class MetaTFormInstanceObject : __na21253d601aa31a4612b438b { public MetaTFormInstanceObject() { FInstanceTypeHandle = typeof(TFormInstanceObject).TypeHandle; } }
  }
}
namespace DelfExternalFunctionUnit
{
  public partial class TDelfExternalFunctionManager
  {
    public class MetaClass : __na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TDelfExternalFunctionManager).TypeHandle; } }
  }
  public partial class TDelfExternalFunction
  {
    public class MetaClass : __na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TDelfExternalFunction).TypeHandle; } }
  }
  public partial class TDelfExternalParamAndResult
  {
    public class MetaClass : __na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TDelfExternalParamAndResult).TypeHandle; } }
  }
  public partial class TArrayBuilderFactory
  {
    public class MetaTArrayBuilderFactory : __na21253d601aa31a4612b438b { public MetaTArrayBuilderFactory() { FInstanceTypeHandle = typeof(TArrayBuilderFactory).TypeHandle; } }
  }
}
namespace DelfFieldsUnit
{
  public partial class TDelfFields
  {
    public class az : __na21253d601aa31a4612b438b { public az() { FInstanceTypeHandle = typeof(TDelfFields).TypeHandle; } }
  }
}
namespace DelfFormattingUnit
{
  internal partial class TDelfFormatSettings
  {
    public class MetaClass : __na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TDelfFormatSettings).TypeHandle; } }
  }
}
namespace DelfPackageUnit
{
  public partial class TDelfPackage
  {
    public class MetaTDelfPackage : __na21253d601aa31a4612b438b { public MetaTDelfPackage() { FInstanceTypeHandle = typeof(TDelfPackage).TypeHandle; } }
  }
  public partial class TRootIdManager
  {
    public class MetaTRootIdManager : __na21253d601aa31a4612b438b { public static new readonly MetaTRootIdManager Instance = new MetaTRootIdManager(); public MetaTRootIdManager() { FInstanceTypeHandle = typeof(TRootIdManager).TypeHandle; } }
  }
}
namespace ObteVia
{
  public partial class TCyveviaMath
  {
    public class MetaTCyveviaMath : __na21253d601aa31a4612b438b { public MetaTCyveviaMath() { FInstanceTypeHandle = typeof(TCyveviaMath).TypeHandle; } }
  }
}
namespace DelfTypesUnit.Units
{
  // The tag kinds DelfTypesUnit.Units.DelfTypesUnit names: a TBinTypeTag, a set of the low tags, a set of all tags.
  public enum co : byte { TypetagString = 9 }
  [System.Flags] public enum cp : byte { TypetagInt = 1, TypetagAmount = 8 }
  [System.Flags] public enum cq : ushort { TypetagDouble = 32, TypetagShare = 64, TypetagPercent = 128, TypetagCurrency = 256 }
}
namespace DelfTypesUnit
{
  public abstract partial class TDelfStackObject
  {
    /// <summary>TDelfStackObject's class reference, which the stack objects of the query guide derive theirs from.</summary>
    public class __n40c11c540033d7b245503016 : __na21253d601aa31a4612b438b
    {
      public static new readonly __n40c11c540033d7b245503016 __nb235c1e93c71e7796b98d39c = new __n40c11c540033d7b245503016();
      public __n40c11c540033d7b245503016() { FInstanceTypeHandle = typeof(TDelfStackObject).TypeHandle; }
    }
  }
}
