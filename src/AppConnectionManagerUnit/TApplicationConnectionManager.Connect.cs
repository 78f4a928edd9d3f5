// AppConnectionManagerUnit (019): the start of the program's link to the application connection server, which the
// first commit lacks (nothing set the manager's instance, id and version, callbacks or server connection): the
// program's own shared manager, its commands, and its registration with the server through the program's connector.
using AppConnectionServerNetToComAPI;

namespace AppConnectionManagerUnit
{
  public partial class TApplicationConnectionManager
  {
    /// <summary>
    /// Makes the program's manager (GetInstance) for its id and version, lets the program add its commands, and
    /// registers it with the server through the connector (the administrator login the bureau started it with). The
    /// server connection is ok once the connector gives a connection.
    /// </summary>
    public static TApplicationConnectionManager CreateInstance(string ApplicationId, string ApplicationVersion, IAppConnectionServerConnector Connector,
      TAddCommandsEvent AddCommands, TMultipleInstanceApplicationCallback MultipleInstanceCallback, TMatchingCommandCallback MatchingCommandCallback,
      TEmptyApplicationInstanceCallback EmptyApplicationInstanceCallback)
    {
      FInstance = new TApplicationConnectionManager();
      FInstance.FApplicationId = ApplicationId;
      FInstance.FApplicationVersion = ApplicationVersion;
      FInstance.FMultipleInstanceApplicationCallback = MultipleInstanceCallback;
      FInstance.FMatchingCommandCallback = MatchingCommandCallback;
      FInstance.FEmptyApplicationInstanceCallback = EmptyApplicationInstanceCallback;
      AddCommands();
      if (Connector != null)
      {
        FInstance.FAppConnectionServerConnector = Connector;
        FInstance.FApplicationConnection = (ApplicationConnection)Connector.GetApplicationConnection();
        FInstance.FServerConnectionOk = FInstance.FApplicationConnection != null;
        if (FInstance.FServerConnectionOk)
          Connector.RegisterApplication(ApplicationId, ApplicationVersion, TigerCommandLineParametersUnit.TTigerCommandLineParameters.GetInstance().UserName, FInstance);
      }
      return FInstance;
    }
  }
}
