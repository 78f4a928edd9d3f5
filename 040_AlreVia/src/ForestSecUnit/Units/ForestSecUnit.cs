/*
 * Registers the section and line-block component classes together on the "Forest" component
 * palette page.
 */
using Borland.Delphi;
using Borland.Vcl.Units;

namespace ForestSecUnit.Units
{
public sealed class ForestSecUnit
{
  public static void Register()
  {
    TClass o1 = TForeSection.MetaTForeSection.Instance;
    TClass o2 = TForeLineBlock.MetaTForeLineBlock.Instance;
    Classes.RegisterComponents("Forest", new TClass[] { o1, o2 });
  }
}
}
