/*
 * Declares the field size styles and the visual style choices, from classic to custom, as byte
 * enumerations of EvdeVel.
 */
using Borland.Vcl;
using Borland.Delphi;


namespace EvdeVel
{
  [TUnitName("EvdeVel")]
  public enum TVIFFieldStyle : byte
  {
    vfsNormal,
    vfsSmall
  }
  [TUnitName("EvdeVel")]
  public enum TVIFVisualStyle : byte
  {
    vvsClassic,
    vvsModern,
    vvsWindowsTheme,
    vvsCustom
  }
}
