// Stand-in for VCL.NET's InterBase Express components (Borland.Vcl.IBDatabase, IBQuery): the local client register's
// InterBase database that 070's transfer wizard reads. No InterBase client is installed here: connecting fails as it
// does on a machine without one (plain stand-in, no server).
using System.ComponentModel;

namespace Borland.Vcl
{
  public class TIBDatabase : TCustomConnection
  {
    public TIBDatabase(Component AOwner) : base(AOwner) { }
    public string DatabaseName;
    protected internal override void SetConnected(bool Value) { if (Value) throw new EDatabaseError("Unavailable database: " + DatabaseName); }
  }
  public class TIBTransaction : TComponent { public TIBTransaction(Component AOwner) : base(AOwner) { } }
  public class TIBQuery : TDataSet { public TIBQuery(Component AOwner) : base(AOwner) { } }
}
