// TigerConnectionUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace TigerConnectionUnit
{
  partial class TCompanyObj
  {
    public class ql : Borland.Delphi.__na21253d601aa31a4612b438b { public ql() { FInstanceTypeHandle = typeof(TCompanyObj).TypeHandle; } }
  }
  partial class TBasInfoObj
  {
    public class qm : Borland.Delphi.__na21253d601aa31a4612b438b { public qm() { FInstanceTypeHandle = typeof(TBasInfoObj).TypeHandle; } }
  }
  partial class TReTigerConnection
  {
    public class gt : Borland.Delphi.__na21253d601aa31a4612b438b { public gt() { FInstanceTypeHandle = typeof(TReTigerConnection).TypeHandle; } public static readonly gt bnz = new gt(); }
  }
}
namespace TigerConnectionUnit
{
  partial class TCurrentClientIDS
  {
    public class gu : Borland.Delphi.__na21253d601aa31a4612b438b { public gu() { FInstanceTypeHandle = typeof(TCurrentClientIDS).TypeHandle; } }
  }
}
