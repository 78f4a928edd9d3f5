// AppConnectionUnit (001): the audit program's start of its application connection, which the first commit lacks
// (nothing made the connection manager, gave it the program's id or callbacks, or called AddAppCommands): the manager
// for the revision program (the id its Goto command names), in the version the sibling programs ask it for, with
// this unit's callbacks and commands, registered with the server through the program's connector.
using AppConnectionManagerUnit;

namespace AppConnectionUnit
{
  public partial class TAuditApplicationConnection
  {
    public static void InitAppConnection(IAppConnectionServerConnector Connector)
    {
      string Version, Version2;
      WelveDor.TCyveviaApplications.GetPossibleVersions(SwedishCyveviaApplicationInfoUnit.TSwedishRevision.AppId, "", 0, 0, "", out Version, out Version2);
      TApplicationConnectionManager.CreateInstance(SwedishCyveviaApplicationInfoUnit.TSwedishRevision.AppId, Version, Connector, AddAppCommands,
        () => MultipleInstanceOk(ConnectionSelf.bob), CommandInstance => MatchingCommand(ConnectionSelf.bob, CommandInstance), () => EmptyApplication(ConnectionSelf.bob));
    }
  }
}
