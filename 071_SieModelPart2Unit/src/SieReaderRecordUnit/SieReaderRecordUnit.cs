using Microsoft.Win32;

using Borland.Delphi.Units;

using Borland.Delphi;
using Borland.Delphi.Interfaces;

using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Vcl.Classes;

using SieConstantsUnit;
using SieExtendedTypeInfoUnit;
using SieWriterTypesUnit;
using SieModelPart2Unit;
using Borland.Vcl.ComCtrls;
using SieTypesUnit;
using SieModelJournalEntryUnit;
using SieModelDimensionUnit;
using SieModelLedgerEntryUnit;

namespace SieReaderRecordUnit
{
}
