/*
 * Empty unit class; calling its Initialization method has no effect on any state.
 */
using System.Security.Cryptography;

using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Delphi.Units;

namespace TiTigerProtoConnectionUnit.Units
{
  public sealed class TiTigerProtoConnectionUnit
  {
    public static void Initialization()
    { }
  }
}
