/*
 * Registers the body, footer and header section classes, in that order, on the "Forest" component
 * palette page.
 */
using Borland.Delphi;
using Borland.Vcl.Units;

namespace ForestSecsUnit.Units
{
public sealed class ForestSecsUnit
{
  public static void Register()
  {
    TClass o1 = TForeBody.MetaTForeBody.Instance;
    TClass o2 = TForeFooter.MetaTForeFooter.Instance;
    TClass o3 = TForeHeader.MetaTForeHeader.Instance;
    Classes.RegisterComponents("Forest", new TClass[] { o1, o2, o3 });
  }
}
}
