/*
 * Declares the parts of a SIE file a reader can be in. sfpNone is 0, and the six parts follow as 1
 * to 6 in the listed order, so ordinal comparisons follow that order.
 */
using Borland.Delphi.Units;

using Borland.Delphi;
using Borland.Delphi.Interfaces;

using SieReaderMessagesUnit;
using SieExtendedTypeInfoUnit;
using SieReaderTypesUnit;
using SieWriterPart2Unit;
using SieConstantsUnit;
using SieModelPart2Unit;
using SieTypesUnit;
using SieModelDimensionUnit;

namespace SieReaderPart2Unit
{
    [TUnitNameAttribute("SieReaderPart2Unit")]
    public enum TSieFilePart : byte {
        sfpNone, sfpFlagRecord, sfpFirstCheckSumRecord, sfpIdentificationRecords, sfpChartOfAccountsRecords,
        sfpBalanceAndJournalEntryRecords, sfpSecondCheckSumRecord
    }
}
