/*
 * Declares the known wishes a SIE reader can be given. Its six members, with ordinals 0 to 5,
 * follow TSieFileSelectionKnownWish name for name, so a cast between the two keeps the meaning.
 * srkwNoKnownWishChosen (0) is the value an unassigned field holds.
 */
using System.Windows.Forms;
using Microsoft.Win32;

using Borland.Delphi.Units;

using Borland.Delphi;
using Borland.Delphi.Interfaces;

using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Vcl.Classes;
using Borland.Vcl.Forms;

using SieConstantsUnit;
using SieTypesUnit;
using SieExtendedTypeInfoUnit;
using SieModelUnit;
using SieModelJournalEntryUnit;
using SieModelPart2Unit;
using SieModelLedgerEntryUnit;
using SieChartOfAccountsTypeFormUnit;
using SieReaderTypesUnit;
using SieReaderResultUnit;
using SieReaderPart2Unit;
using SieReaderResultFormUnit;
using SieReaderMiscellaneousRoutinesUnit;
using CyveviaSystemUtils;
using SieModelDimensionUnit;
using SieReaderRecordUnit;
using SieFileSelectionUnit;
using SieWriterTypesUnit;

namespace SieReaderUnit
{
    #region CENTRAL TYPE DEFINITIONS

    [TUnitNameAttribute("SieReaderUnit")]
    public enum TSieReaderKnownWish : byte {
        srkwNoKnownWishChosen,
        srkwRenbenorAudit,
        srkwRenbenorBASAnalysis,
        srkwRenbenorBookBalancing,
        srkwRenbenorTax,
        srkwRenbenorTransactionAnalysis
    }

    #endregion //CENTRAL TYPE DEFINITIONS

}
