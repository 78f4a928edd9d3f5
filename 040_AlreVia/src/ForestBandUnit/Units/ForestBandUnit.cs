/*
 * Registers the band component class on the "Forest" component palette page.
 */
using Borland.Delphi;
using Borland.Vcl.Units;

namespace ForestBandUnit.Units
{
public sealed class ForestBandUnit
{
  public static void Register()
  {
    TClass o1 = TForeBand.MetaTForeBand.Instance;
    Classes.RegisterComponents("Forest", new TClass[] { o1 });
  }
}
}
