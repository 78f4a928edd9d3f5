using Borland.Delphi.Units;

using Borland.Delphi;
using Borland.Delphi.Interfaces;
using Borland.Vcl;

using Borland.Vcl.Units;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using SieModelUnit;
using SieModelPart2Unit;
using SieWriterTypesUnit;
using SieConstantsUnit;
using SieWriterMiscellaneousRoutinesUnit;
using SieExtendedTypeInfoUnit;
using SieModelJournalEntryUnit;
using SieModelDimensionUnit;
using SieModelLedgerEntryUnit;

namespace SieWriterPart2Unit
{
}
