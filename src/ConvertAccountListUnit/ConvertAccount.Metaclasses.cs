// 029: the class references that TConvertAccount's and TConvertAccountManager's class methods take as Self
// (TConvertAccount.MetaClass, MetaBt); the first commit lacks them.
namespace ConvertAccountListUnit
{
  public partial class TConvertAccount { public class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TConvertAccount).TypeHandle; } } }
}
namespace ConvertAccountManagerUnit
{
  public partial class TConvertAccountManager { public class MetaBt : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaBt() { FInstanceTypeHandle = typeof(TConvertAccountManager).TypeHandle; } } }
}
