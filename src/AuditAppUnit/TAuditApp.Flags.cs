// AuditAppUnit (001): TAuditApp's flags that the file list and the Goto command read and set: a file list is being built
// (OnCreatingFilelist), an auto-stored backup was opened at start (AutoStoredFileOpen; the next Goto command clears it);
// the file name passed in by the /IN start parameter (APPINParam_FileName) and the observer message sent when the
// application status set changes (the observers' messages are plain names, as "PostActiveStorageUnitChanged").
namespace AuditAppUnit
{
  partial class TAuditApp
  {
    public bool OnCreatingFilelist; public bool AutoStoredFileOpen; internal string APPINParam_FileName;
    internal const string cNotificationMsg_AppStatusChanged = "AppStatusChanged";
  }
}
