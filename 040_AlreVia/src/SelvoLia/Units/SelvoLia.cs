/*
 * The static constructor runs an empty initialization routine on first use, and a nested holder
 * declares a static field of TCell.
 */
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using FrameTypesUnit.Units;
using System.Runtime.CompilerServices;
using System.Security;

namespace SelvoLia.Units;

public sealed class SelvoLia
{
  static SelvoLia()
  {
    XXinitializationXX();
  }

  public static void XXinitializationXX()
  {
  }

  private static class TypeReferences
  {
    private static TCell TCell;
  }

  
}
