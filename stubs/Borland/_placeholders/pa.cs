// placeholder, replaced at merge: the least of the vcl helper's names that part 016 (pa) needs.
using System.ComponentModel;
namespace Borland.Vcl
{
  public class TBasicAction : TComponent { public TBasicAction(Component AOwner) : base(AOwner) { } }
  public class TMenuItem : TComponent { public TMenuItem(Component AOwner) : base(AOwner) { } }
}
namespace Borland.Vcl.Units
{
  public static partial class Windows { public static ushort HiWord(uint L) => (ushort)(L >> 16); }
  public static class StdCtrls { }
}
