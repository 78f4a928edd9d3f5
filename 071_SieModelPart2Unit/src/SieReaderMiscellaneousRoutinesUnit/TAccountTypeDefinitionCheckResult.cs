using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using Microsoft.Win32;

using ApplicationUtils;
using GlobalResourcesUnit;
using SieMessageQueueUnit;
using SieNonSpecificInformationUnit;
using SieReaderTypesUnit;
using SieExtendedTypeInfoUnit;
using SieReaderMessagesUnit;
using SieReaderLineDataUnit;
using SieWriterTypesUnit;
using SieConstantsUnit;
using SieReaderRecordUnit;
using StructureDynamicMemoryArraysUnit;
using StructureStaticMemoryArraysUnit;
using QStringUnit;
using SieReaderPart2Unit;
using AMUtilitiesUnit;
using SieModelPart2Unit;
using SieSpecialProgramBehaviourUnit;
using SieModelAccountUnit;
using SieModelPart3Unit;
using SieReaderMicrocomputerBehaviourStorageUnit;
using SieModelDimensionUnit;
using SieReaderResultUnit;
using StructureMoreSophisticatedMemoryArraysUnit;
using SieTypesUnit;
using SieReaderReceiveCoaButUseInAllCurrentOption;
using SieModelLedgerEntryUnit;
using SieUtilsUnit;
using SieModelObjectSumUnit;
using AccountsManagerInterfaceUnit;
using SpecialStringIdUnit;
using SieModelJournalEntryUnit;
using SieModelObjectUnit;

namespace SieReaderMiscellaneousRoutinesUnit
{
    #region CENTRAL TYPE DEFINITIONS

    /// <summary>
    /// Three outcomes so a missing definition is kept apart from one of the wrong type.
    /// </summary>
    internal enum TAccountTypeDefinitionCheckResult : byte {
        atdcrAccountTypeIsNotDefined, atdcrAccountTypeIsDefinedAndIsOfWrongType, atdcrAccountTypeIsDefinedAndIsOfCorrectType
    }

    #endregion //CENTRAL TYPE DEFINITIONS

}
