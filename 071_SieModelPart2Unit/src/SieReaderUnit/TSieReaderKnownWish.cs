using System.Windows.Forms;
using Microsoft.VisualBasic.Compatibility.VB6;
using Microsoft.Win32;

using Borland.Delphi.Units;
using Cyvevia.System;

using Borland.Delphi;
using Borland.Delphi.Interfaces;

using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Vcl.Classes;
using Borland.Vcl.Forms;

using SieConstantsUnit;
using OSUtilityUnit;
using SekreterareEtcUnit;
using SieMessageQueueUnit;
using GlobalResourcesUnit;
using SieFileGenerationSignaturesUnit;
using SieTypesUnit;
using SieUtilsUnit;
using SieExtendedTypeInfoUnit;
using EndianReadingUnit;
using SieModelUnit;
using SieFileCacheUnit;
using SieModelJournalEntryUnit;
using SieModelPart2Unit;
using SieModelLedgerEntryUnit;
using SieSpecialProgramBehaviourUnit;
using QStringUnit;
using StructureDynamicMemoryArraysUnit;
using DocTypePDSMessageUnit;
using SieChartOfAccountsTypeFormUnit;
using AMUtilitiesUnit;
using SieReaderTypesUnit;
using SieReaderResultUnit;
using SieReaderPart2Unit;
using SieReaderResultFormUnit;
using SieReaderMiscellaneousRoutinesUnit;
using CyveviaSystemUtils;
using SieEnums;
using GuiUnit;
using DelphiTypes;
using DelphiStaticUnit;
using SieModelAccountUnit;
using SieInParametersClassUnit;
using SieModelDimensionUnit;
using SieModelObjectSumUnit;
using SieReaderRecordUnit;
using SieReaderLineDataUnit;
using SieFileSelectionUnit;
using SpecialStringIdUnit;
using SieWriterTypesUnit;

namespace SieReaderUnit
{
    #region CENTRAL TYPE DEFINITIONS

    /// <summary>
    /// Same order as TSieFileSelectionKnownWish; the first value is the default meaning no wish.
    /// </summary>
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
