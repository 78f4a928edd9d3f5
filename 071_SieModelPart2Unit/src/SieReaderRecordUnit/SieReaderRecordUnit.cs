using Microsoft.Win32;

using Borland.Delphi.Units;
using Cyvevia.System;

using Borland.Delphi;
using Borland.Delphi.Interfaces;

using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Vcl.Classes;

using SieNonSpecificInformationUnit;
using SieReaderLineDataUnit;
using SieModelObjectUnit;
using SieConstantsUnit;
using SieExtendedTypeInfoUnit;
using SieWriterTypesUnit;
using StructureStaticMemoryArraysUnit;
using StructureDynamicMemoryArraysUnit;
using QStringUnit;
using AMUtilitiesUnit;
using SieModelPart1Unit;
using SieModelPart2Unit;
using SieModelPart3Unit;
using Borland.Vcl.ComCtrls;
using SieTypesUnit;
using SpecialStringIdUnit;
using SieModelJournalEntryUnit;
using SieModelObjectSumUnit;
using SieModelDimensionUnit;
using SieModelLedgerEntryUnit;
using SieModelAccountUnit;

namespace SieReaderRecordUnit
{
}
