/*
 * Declares the three results of checking an account type definition, internal to the assembly: not
 * defined (0, the default), defined but of the wrong type (1), and defined with the correct type
 * (2).
 */
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using Microsoft.Win32;

using SieReaderTypesUnit;
using SieExtendedTypeInfoUnit;
using SieReaderMessagesUnit;
using SieWriterTypesUnit;
using SieConstantsUnit;
using SieReaderRecordUnit;
using SieReaderPart2Unit;
using SieModelPart2Unit;
using SieModelDimensionUnit;
using SieReaderResultUnit;
using SieTypesUnit;
using SieModelLedgerEntryUnit;
using SieModelJournalEntryUnit;

namespace SieReaderMiscellaneousRoutinesUnit.Units
{
    #region CENTRAL TYPE DEFINITIONS

    internal enum TAccountTypeDefinitionCheckResult : byte {
        atdcrAccountTypeIsNotDefined, atdcrAccountTypeIsDefinedAndIsOfWrongType, atdcrAccountTypeIsDefinedAndIsOfCorrectType
    }

    #endregion //CENTRAL TYPE DEFINITIONS

}
