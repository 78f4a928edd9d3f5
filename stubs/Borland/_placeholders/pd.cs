// placeholder, replaced at merge (pd): the least of other helpers' stand-ins that 069 needs to compile.
using System;

namespace Borland.Delphi
{
  public struct TMethod
  {
    public Delegate Code;
    public static explicit operator TMethod(Delegate d) => new TMethod { Code = d };
  }
}

namespace Borland.Vcl
{
  public class TMenuItem : TComponent { public TMenuItem(TComponent AOwner) : base(AOwner) { } }
  public class TMenu : TComponent { public TMenu(TComponent AOwner) : base(AOwner) { } }
  public class TPopupMenu : TMenu { public TPopupMenu(TComponent AOwner) : base(AOwner) { } }
  public class TAction : TComponent { public TAction(TComponent AOwner) : base(AOwner) { } }
}
