// 068: the class-reference types that RenviMex's class methods take as Self (d, i, MetaTCyveviaImportManager), the
// process classes' references that TProcesses.Add builds an item from, and the form's inherited CreateNew constructor.
using Borland.Delphi;
using Borland.Vcl;
using ProgressDialog;

namespace RenviMex
{
  public partial class EExchangeException
  {
    public class d : __na21253d601aa31a4612b438b { public d() : base(typeof(EExchangeException)) { } }
    public class MetaEExchangeException : d { public static readonly MetaEExchangeException Instance = new MetaEExchangeException(); }
  }
  internal partial class TInteger { public class i : __na21253d601aa31a4612b438b { } }
  public class MetaTCyveviaImportManager : TCyveviaImportManager.__ClassType { }
  public partial class TCyveviaImportForm
  {
    public TCyveviaImportForm(System.ComponentModel.Component AOwner, int Dummy, TCustomForm.__n0be0df517a220723ab663310 CreateMode) : base(AOwner, Dummy, CreateMode) { }
  }
  internal partial class TAddAccountsProcess
  {
    public class MetaTAddAccountsProcess : TProcess.TMetaClass
    { public static new readonly MetaTAddAccountsProcess Instance = new MetaTAddAccountsProcess(); public override object Create(TProcesses Owner) => new TAddAccountsProcess(Owner); }
  }
  internal partial class TUpdateBalancesProcess
  {
    public class MetaTUpdateBalancesProcess : TProcess.TMetaClass
    { public static new readonly MetaTUpdateBalancesProcess Instance = new MetaTUpdateBalancesProcess(); public override object Create(TProcesses Owner) => new TUpdateBalancesProcess(Owner); }
  }
  internal partial class TAddLedgerEntriesProcess
  {
    public class MetaTAddLedgerEntriesProcess : TProcess.TMetaClass
    { public static new readonly MetaTAddLedgerEntriesProcess Instance = new MetaTAddLedgerEntriesProcess(); public override object Create(TProcesses Owner) => new TAddLedgerEntriesProcess(Owner); }
  }
  internal partial class TAddObjectsProcess
  {
    public class MetaTAddObjectsProcess : TProcess.TMetaClass
    { public static new readonly MetaTAddObjectsProcess Instance = new MetaTAddObjectsProcess(); public override object Create(TProcesses Owner) => new TAddObjectsProcess(Owner); }
  }
}
