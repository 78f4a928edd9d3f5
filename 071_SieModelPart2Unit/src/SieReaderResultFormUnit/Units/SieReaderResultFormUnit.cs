/*
 * Static class holding only an empty InitializeUnit. The help, wait form, message and sorted list
 * units it imports are not referenced by any code here, so calling it has no effect.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using HelpSystemUnit.Units;
using LabeledLine.Units;
using CyveviaSystemTypes.Units;
using SieModelUnit.Units;
using SieModelPart2Unit.Units;
using SieReaderConstantsNotLocalizableUnit.Units;
using SieReaderMessagesUnit.Units;
using SieReaderMiscellaneousRoutinesUnit.Units;
using SieWaitFormUnit.Units;
using SortedObjectListUnit.Units;

namespace SieReaderResultFormUnit.Units
{
public static class SieReaderResultFormUnit
{
  public static void InitializeUnit ()
  {
  }
} /* unit SieReaderResultFormUnit */

} /* namespace SieReaderResultFormUnit.Units */
