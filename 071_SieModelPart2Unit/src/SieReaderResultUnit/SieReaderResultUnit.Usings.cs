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
}
