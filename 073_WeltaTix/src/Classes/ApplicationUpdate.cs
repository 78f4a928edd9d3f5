/*
 * Wraps a native update component. The fields below are built once from the running application's
 * update settings and version. Each public method hands the same ten values to
 * CyveviaUpdatePInvoke, either to show the update UI or to ask whether an update or a newer
 * version is available.
 */
using System;
using WeltaTix.Classes;
using System.Diagnostics;
using Cyvevia.Utils.ApplicationUpdatePInvoke;

namespace WeltaTix.Classes
{
    public static class ApplicationUpdate
    {
        /// <summary>
        /// Static initializers run on the first use of the class, so App.auditApp and its AppUtils
        /// must already be set up by then. A failure here surfaces as a
        /// TypeInitializationException, and the class then stays unusable.
        /// </summary>
        private static string _host = App.auditApp.AppUtils.UpdateHost();
        private static string _hostPath = App.auditApp.AppUtils.UpdateHostPath();
        private static string _updateId = App.auditApp.AppUtils.UpdateAppId();
        /// <summary>
        /// The index file name is the configured index prefix, then the part supplied by
        /// TAuditBasic, then ".xml".
        /// </summary>
        private static string _xmlIndex = App.auditApp.AppUtils.UpdateXmlIndex() + AuditBasicUnit.TAuditBasic.GetPartOfXMLFileName() + ".xml";
        private static string _companyKey = "Renbenor Juridik";
        private static string _applicationKey = "WkAudit";
        private static string _applicationTitle = "WkAudit";
        private static string _internalVersion = App.auditApp.Version.Internal.ToString();
        private static string _visualVersion = App.auditApp.Version.Visual;


        public static void ShowApplicationUpdates()
        {

            // The main window handle is read on every call and is IntPtr.Zero when the process has
            // no main window.
            CyveviaUpdatePInvoke.ShowApplicationUpdates(
                _host,
                _hostPath,
                _updateId,
                _xmlIndex,
                Process.GetCurrentProcess().MainWindowHandle,
                _companyKey,
                _applicationKey,
                _applicationTitle,
                _internalVersion,
                _visualVersion);
        }

        public static bool UpdateExists()
        {

            return CyveviaUpdatePInvoke.UpdateExists(
                _host,
                _hostPath,
                _updateId,
                _xmlIndex,
                Process.GetCurrentProcess().MainWindowHandle,
                _companyKey,
                _applicationKey,
                _applicationTitle,
                _internalVersion,
                _visualVersion);
        }

        public static bool UpdatedVersionExists()
        {
            return CyveviaUpdatePInvoke.UpdateVersionExists(
                _host,
                _hostPath,
                _updateId,
                _xmlIndex,
                Process.GetCurrentProcess().MainWindowHandle,
                _companyKey,
                _applicationKey,
                _applicationTitle,
                _internalVersion,
                _visualVersion);
        }
    }
}
