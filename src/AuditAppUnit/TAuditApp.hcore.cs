// AuditAppUnit (001): TAuditApp's flags that the file list and the Goto command read and set: a file list is being built
// (OnCreatingFilelist), an auto-stored backup was opened at start (AutoStoredFileOpen; the next Goto command clears it).
namespace AuditAppUnit
{
  partial class TAuditApp { public bool OnCreatingFilelist; public bool AutoStoredFileOpen; }
}
