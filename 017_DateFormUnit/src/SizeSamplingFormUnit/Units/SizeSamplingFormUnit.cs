/*
 * Declares only an empty sealed class, holding no fields, methods or state.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using TaQueryConstantsNotLocalizableUnit.Units;
using TaQueryManagerUnit.Units;

namespace SizeSamplingFormUnit.Units
{
  public sealed class SizeSamplingFormUnit
  {
  }
}
