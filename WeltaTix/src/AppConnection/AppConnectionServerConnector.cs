// Cyvevia.Utils.ApplicationConnection.AppConnectionServerConnector (App.init names it; no part holds it): the link
// to the Application Connection Server (a COM server, stubs/AppConnectionServer). No server is reached here: there
// is no connection, and registering does nothing.
using AppConnectionServerNetToComAPI;

namespace Cyvevia.Utils.ApplicationConnection
{
    public class AppConnectionServerConnector : AppConnectionManagerUnit.IAppConnectionServerConnector
    {
        public IApplicationConnection GetApplicationConnection() => null;
        public void RegisterApplication(string ApplicationId, string ApplicationVersion, string AdminLoginId, IApplicationConnectionEvents ApplicationConnectionEvents) { }
        public void UnregisterApplication(string ApplicationId, string ApplicationVersion) { }
    }
}
