// Cyvevia.Utils.ApplicationConnection.AppConnectionServerConnector (App.init names it; no part holds it): the link
// to the Application Connection Server (a COM server; its stand-in, stubs/AppConnectionServer, is a server in this
// process): the program's connection to it, and its registration there under its id and version.
using AppConnectionServerNetToComAPI;

namespace Cyvevia.Utils.ApplicationConnection
{
    public class AppConnectionServerConnector : AppConnectionManagerUnit.IAppConnectionServerConnector
    {
        readonly ApplicationConnectionClass Connection = new ApplicationConnectionClass();
        public IApplicationConnection GetApplicationConnection() => Connection;
        public void RegisterApplication(string ApplicationId, string ApplicationVersion, string AdminLoginId, IApplicationConnectionEvents ApplicationConnectionEvents) =>
            Connection.RegisterApplication(ApplicationId, ApplicationVersion, AdminLoginId, ApplicationConnectionEvents);
        public void UnregisterApplication(string ApplicationId, string ApplicationVersion) => Connection.UnregisterApplication(ApplicationId, ApplicationVersion);
    }
}
