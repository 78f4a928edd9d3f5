// The metaclasses (class references) of unit Options that its classes' static TObject methods name.
using Borland.Delphi;
namespace Options
{
  public partial class TOptions { public class e : __na21253d601aa31a4612b438b { public e() : base(typeof(TOptions)) { } } }
  public partial class TPrgOptions { public class f : __na21253d601aa31a4612b438b { public f() : base(typeof(TPrgOptions)) { } } }
}
