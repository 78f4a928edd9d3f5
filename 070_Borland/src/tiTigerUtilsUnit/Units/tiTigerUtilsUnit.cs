/*
 * Empty unit class; Initialization has no body and does nothing.
 */
using Borland.Vcl;

using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Delphi.Units;

namespace tiTigerUtilsUnit.Units
{
  public sealed class tiTigerUtilsUnit
  {
    public static void Initialization()
    { }
  }
}
