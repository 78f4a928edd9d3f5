// Field declarations of TSieReader and TSieReader2 (the decompiled classes lost their field sections).
using Borland.Delphi;
using Borland.Vcl;
namespace SieReaderPart2Unit
{
  using SieModelPart2Unit; using SieModelUnit; using SieModelJournalEntryUnit; using SieModelLedgerEntryUnit;
  partial class TSieReader2
  {
    internal SieModelUnit.TSieModel FSieModel;
  }
}
namespace SieReaderUnit
{
  using SieModelPart2Unit; using SieModelUnit; using SieModelJournalEntryUnit; using SieModelLedgerEntryUnit;
  partial class TSieReader
  {
    internal SieModelUnit.TSieModel FSieModel;
  }
}
