// TiTigerBureauConnectionUnit.TTiTigerBureauConnection.InitConnection, which TTigerConnection calls when it opens
// the bureau connection (the first commit lacks its body): asks the bureau server for its version through the
// basic facade, keeps it (the minor number carries the patch level in its thousands, 2003: patch 2, minor 3) and
// checks it with CheckServerVersion. No server: false.
namespace TiTigerBureauConnectionUnit
{
  partial class TTiTigerBureauConnection
  {
    public override bool InitConnection(int MinMajorVersion, int MinMinorVersion)
    {
      int major, minor;
      if (!BureauServerTalkUnit.TBureauBasicFacadeTalk.GetInstance().InitConnection_2(out major, out minor)) return false;
      FServerMajorVersion = major;
      FServerPatchVersion = minor >= 1000 ? minor / 1000 : 0;
      FServerMinorVersion = minor % 1000;
      return CheckServerVersion(MinMajorVersion, MinMinorVersion);
    }
  }
}
