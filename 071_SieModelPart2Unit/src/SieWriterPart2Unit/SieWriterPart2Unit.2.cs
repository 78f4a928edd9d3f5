using Borland.Delphi.Units;
using Cyvevia.System;

using Borland.Delphi;
using Borland.Delphi.Interfaces;
using Borland.Vcl;

using Borland.Vcl.Units;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using SieModelUnit;
using SieModelPart2Unit;
using SieWriterMessagesUnit;
using SieNonSpecificInformationUnit;
using SieWriterTypesUnit;
using SieConstantsUnit;
using SieWriterMiscellaneousRoutinesUnit;
using StructureTwoItemCachedContainerUnit;
using GlobalResourcesUnit;
using SieExtendedTypeInfoUnit;
using StructureStaticMemoryArraysUnit;
using StructureDynamicMemoryArraysUnit;
using QStringUnit;
using AMUtilitiesUnit;
using SystemConsoleUtilsUnit;
using SpecialStringIdUnit;
using SieModelJournalEntryUnit;
using SieModelObjectSumUnit;
using SieModelDimensionUnit;
using SieModelLedgerEntryUnit;

namespace SieWriterPart2Unit
{
}
