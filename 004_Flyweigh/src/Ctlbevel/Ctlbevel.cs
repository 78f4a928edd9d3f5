/*
 * Declares the bevel color slots and the bevel drawing styles as byte enumerations of the Ctlbevel
 * unit.
 */
using Borland.Delphi;

namespace Ctlbevel
{
  [TUnitName("Ctlbevel")]
  public enum TBevelColor : byte
  {
    bcColor1,
    bcColor2,
    bcColor3
  }


  [TUnitName("Ctlbevel")]
  public enum TBevelCtrlStyle : byte
  {
    bvlRaised,
    bvlLowered,
    bvlLoweredBlack,
    bvlLowered3D,
    bvlColored,
    bvlInvisible
  }
}
