using System.Windows.Forms;

using Microsoft.Win32;

using Borland.Delphi.Units;
using Cyvevia.System;

using Borland.Delphi;
using Borland.Delphi.Interfaces;

using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Vcl.Classes;
using Borland.Vcl.Forms;
using Borland.Vcl.Dialogs;

using SieMessageQueueUnit;
using SekreterareEtcUnit;
using SieTypesUnit;
using SieConstantsUnit;
using SieReaderTypesUnit;
using SieFileCacheUnit;
using DocTypePDSMessageUnit;
using QStringUnit;
using SystemUtils;
using SieReaderResultFormUnit;
using GlobalResourcesUnit;
using StructureStaticMemoryArraysUnit;
using SieReaderMessagesUnit;
using SieReaderPart2Unit;
using AMUtilitiesUnit;
using ApplicationUtils;
using CyveviaSystemUtils;
using GuiUnit;
using DelphiStaticUnit;
using SieSpecialProgramBehaviourUnit;
using SieWriterTypesUnit;
using SieWriterUnit;
using TicksTestUnit;
using DelphiTypes;
using URIUtils;
using SieExtendedTypeInfoUnit;
using SieUtilsUnit;
using SieModelDimensionUnit;
using SieModelLedgerEntryUnit;
using SieModelJournalEntryUnit;
using AssemblyInformationUnit;

namespace SieReaderResultUnit
{
}
