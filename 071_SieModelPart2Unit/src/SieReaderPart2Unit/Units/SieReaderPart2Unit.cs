/*
 * Declares a static class whose only member is an empty InitializeUnit. None of the reader form,
 * model, message or string units it imports is used by any code in it.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using SieChartOfAccountsTypeFormUnit.Units;
using SieCodePageConversionFormUnit.Units;
using SieFileInformationUnit.Units;
using SieLastFinancialYearDatesFormUnit.Units;
using SieModelConstantsNotLocalizableUnit.Units;
using SieModelJournalEntryUnit.Units;
using SieModelLedgerEntryUnit.Units;
using SieModelUnit.Units;
using SieModelPart2Unit.Units;
using SieReaderConstantsLocalizableUnit.Units;
using SieReaderConstantsNotLocalizableUnit.Units;
using SieReaderMessagesUnit.Units;
using SieReaderMiscellaneousRoutinesUnit.Units;
using SieReaderTypesUnit.Units;
using SieStringsUnit.Units;
using SieWaitFormUnit.Units;
using SortedObjectListUnit.Units;

namespace SieReaderPart2Unit.Units
{
public static class SieReaderPart2Unit
{
  
  /// <summary>
  /// Does nothing, so its call order among unit setups has no effect.
  /// </summary>
  public static void InitializeUnit ()
  {
  }
} /* unit SieReaderPart2Unit */

} /* namespace SieReaderPart2Unit.Units */
