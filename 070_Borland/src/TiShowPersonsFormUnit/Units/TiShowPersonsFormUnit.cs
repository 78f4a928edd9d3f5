/*
 * Empty unit class whose Initialization method does nothing when called.
 */
using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Delphi.Units;
using tiCustomClientUnit.Units;

namespace TiShowPersonsFormUnit.Units
{
  public sealed class TiShowPersonsFormUnit
  {
    public static void Initialization()
    { }
  }
}
