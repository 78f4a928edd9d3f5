/*
 * Declares a three-state boolean and two lists of known wishes for showing a reader result. In
 * both wish lists, members come in pairs: a plain wish at an even ordinal, followed by its
 * NotImmediatelyAfterFileReading variant at the next odd ordinal. So ordinal / 2 picks the pair
 * and ordinal % 2 picks the timing.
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
using Borland.Vcl.Dialogs;

using SieTypesUnit;
using SieConstantsUnit;
using SieReaderTypesUnit;
using SieReaderResultFormUnit;
using SieReaderMessagesUnit;
using SieReaderPart2Unit;
using CyveviaSystemUtils;
using SieWriterTypesUnit;
using SieWriterUnit;
using SieExtendedTypeInfoUnit;
using SieModelDimensionUnit;
using SieModelLedgerEntryUnit;
using SieModelJournalEntryUnit;

namespace SieReaderResultUnit
{
    #region CENTRAL TYPE DEFINITIONS

    /// <summary>
    /// sbFalse is ordinal 0, so an unassigned value reads as false, not as sbValueNotGiven (2).
    /// </summary>
    [TUnitNameAttribute("SieReaderResultUnit")]
    public enum TSpecialBoolean : byte { sbFalse, sbTrue, sbValueNotGiven }

    [TUnitNameAttribute("SieReaderResultUnit")]
    public enum TKnownShowResultParameterWish : byte
    {
        ksrpwRenbenorAudit, ksrpwRenbenorAuditNotImmediatelyAfterFileReading,
        ksrpwRenbenorBASAnalysis, ksrpwRenbenorBASAnalysisNotImmediatelyAfterFileReading,
        ksrpwRenbenorBookBalancing, ksrpwRenbenorBookBalancingNotImmediatelyAfterFileReading,
        ksrpwRenbenorTax, ksrpwRenbenorTaxNotImmediatelyAfterFileReading,
        ksrpwRenbenorTransactionAnalysis, ksrpwRenbenorTransactionAnalysisNotImmediatelyAfterFileReading
    };

    /// <summary>
    /// Follows the same pairing (the tax pair is 6 and 7, for example) and then adds
    /// ksrepwValueNotGiven at 10, which belongs to no pair.
    /// </summary>
    [TUnitNameAttribute("SieReaderResultUnit")]
    public enum TKnownShowResultExtendedParameterWish : byte
    {
        ksrepwRenbenorAuditExtendedView, ksrepwRenbenorAuditExtendedViewNotImmediatelyAfterFileReading,
        ksrepwRenbenorBASAnalysisExtendedView, ksrepwRenbenorBASAnalysisExtendedViewNotImmediatelyAfterFileReading,
        ksrepwRenbenorBookBalancingExtendedView, ksrepwRenbenorBookBalancingExtendedViewNotImmediatelyAfterFileReading,
        ksrepwRenbenorTaxExtendedView, ksrepwRenbenorTaxExtendedViewNotImmediatelyAfterFileReading,
        ksrepwRenbenorTransactionAnalysisExtendedView, ksrepwRenbenorTransactionAnalysisExtendedViewNotImmediatelyAfterFileReading,
        ksrepwValueNotGiven
    };

    #endregion //CENTRAL TYPE DEFINITIONS
}
