/*
 * Declares enums used when selecting SIE files: how a specified OrgRegNo is shown as default, a
 * known wish, and the program that created a file, judged by its extension or by its program
 * record. It also declares a byte flag set of the program-record values.
 */
using System;

using Borland.Delphi;
using Borland.Delphi.Interfaces;


using Borland.Vcl;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;

namespace SieFileSelectionUnit
{
    /// <summary>
    /// Ordinals 0 to 4 match TShowSpecifiedOrgRegNoAsDefaultInForm name for name, so a cast between
    /// the two keeps the meaning.
    /// </summary>
    [TUnitNameAttribute("SieFileSelectionUnit")]
    public enum TShowSpecifiedOrgRegNoAsDefault : byte
    {
        ssornadFalse,
        ssornadTrue,
        ssornadTrueAndDisableCheckBox,
        ssornadIfFilesExist,
        ssornadIfFilesExistAndDisableCheckBoxIfFilesExist
    }

    [TUnitNameAttribute("SieFileSelectionUnit")]
    public enum TSieFileSelectionKnownWish : byte {
        sfskwNoKnownWishChosen,
        sfskwRenbenorAudit,
        sfskwRenbenorBASAnalysis,
        sfskwRenbenorBookBalancing,
        sfskwRenbenorTax,
        sfskwRenbenorTransactionAnalysis
    }

    [TUnitNameAttribute("SieFileSelectionUnit")]
    public enum TSieFileCreationProgramsWhenLookingAtFileExtension : byte {
        sfcpwlafeNoDemandOnSieFileCreationProgram,
        sfcpwlafeRenbenorBookBalancing,
        sfcpwlafeRenbenorBookkeepingAndVismaBookkeeping,
        cfAuditBookClosing = sfcpwlafeRenbenorBookBalancing, cfCompact = sfcpwlafeRenbenorBookkeepingAndVismaBookkeeping // 001's names
    }

    [TUnitNameAttribute("SieFileSelectionUnit")]
    public enum TSieFileCreationProgramWhenLookingAtProgramRecord : byte {
        sfcpwlaprRenbenorAccounting, sfcpwlaprRenbenorBookBalancing, sfcpwlaprRenbenorBookkeeping, sfcpwlaprVismaBookkeeping
    }

    [Serializable]
    [Flags]
    [TSetElementTypeAttribute(typeof(TSieFileCreationProgramWhenLookingAtProgramRecord))]
    [TUnitNameAttribute("SieFileSelectionUnit")]
    public enum TSetOfSieFileCreationProgramsWhenLookingAtProgramRecord : byte {
        /// <summary>
        /// Each flag is 1 shifted left by the member's ordinal, so sfcpwlaprVismaBookkeeping
        /// (ordinal 3) is 8, and all four together make 15.
        /// </summary>
        sfcpwlaprRenbenorAccounting = 1, sfcpwlaprRenbenorBookBalancing = 2, sfcpwlaprRenbenorBookkeeping = 4, sfcpwlaprVismaBookkeeping = 8
    }
}
