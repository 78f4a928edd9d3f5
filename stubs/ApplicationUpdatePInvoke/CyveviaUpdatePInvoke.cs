// Stand-in for Cyvevia.Utils.ApplicationUpdatePInvoke (the native online updater the program calls through P/Invoke;
// not in the repository): it would ask the update host for a newer version. No host is asked here: there is never
// an update, and showing the updates shows nothing.
using System;

namespace Cyvevia.Utils.ApplicationUpdatePInvoke
{
    public static class CyveviaUpdatePInvoke
    {
        public static void ShowApplicationUpdates(string host, string hostPath, string updateId, string xmlIndex, IntPtr owner,
            string companyKey, string applicationKey, string applicationTitle, string internalVersion, string visualVersion) { }
        public static bool UpdateExists(string host, string hostPath, string updateId, string xmlIndex, IntPtr owner,
            string companyKey, string applicationKey, string applicationTitle, string internalVersion, string visualVersion) => false;
        public static bool UpdateVersionExists(string host, string hostPath, string updateId, string xmlIndex, IntPtr owner,
            string companyKey, string applicationKey, string applicationTitle, string internalVersion, string visualVersion) => false;
    }
}
