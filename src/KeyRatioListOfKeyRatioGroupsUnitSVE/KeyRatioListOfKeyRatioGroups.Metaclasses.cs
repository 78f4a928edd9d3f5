// 044: the class references (metaclasses) of the Swedish and Norwegian tax-rate lookups that their class methods name
// without declaring (KeyRatioListOfKeyRatioGroupsUnitSVE/Nor).
using Borland.Delphi;
namespace KeyRatioListOfKeyRatioGroupsUnitSVE { partial class TLSKeyRatioValueSVE { public class bh : __na21253d601aa31a4612b438b { public bh() { FInstanceTypeHandle = typeof(TLSKeyRatioValueSVE).TypeHandle; } } } }
namespace KeyRatioListOfKeyRatioGroupsUnitNor { partial class TLSKeyRatioValueNor { public class bg : __na21253d601aa31a4612b438b { public bg() { FInstanceTypeHandle = typeof(TLSKeyRatioValueNor).TypeHandle; } } } }
