// Stand-in for VCL's DdeMan unit (DDE conversations): a DDE client that reaches no server (there is no DDE under Mono),
// so OpenLink fails and callers take their no-link path.
using System.ComponentModel;

namespace Borland.Vcl
{
  public enum TDataMode { ddeAutomatic, ddeManual }

  public class TDdeClientConv : TComponent
  {
    public TDataMode ConnectMode;
    public string DdeService = "", DdeTopic = "";
    public TDdeClientConv(Component AOwner) : base(AOwner) { }
    public bool SetLink(string Service, string Topic) { DdeService = Service; DdeTopic = Topic; return true; }
    public bool OpenLink() => false;
    public void CloseLink() { }
    public bool ExecuteMacroLines(TStrings Cmd, bool WaitFlg) => false;
  }
}

namespace Borland.Vcl.Units
{
  /// <summary>The DdeMan unit class (units name it for their initialisation order).</summary>
  public static class DdeMan { }
}
