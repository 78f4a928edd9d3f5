/*
 * Declares an empty unit class whose only member, Initialization, has an empty body and does
 * nothing.
 */
using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Delphi.Units;
using TiTigerProtoConnectionUnit.Units;
using CYVEVIAMessagesUnit.Units;
using NJServerConnectionStrings.Units;

namespace TiPasswordDlgUnit.Units
{
  public sealed class TiPasswordDlgUnit
  {
    public static void Initialization()
    { }
  }
}
