/*
 * Exposes one static TSharedFileListForm reference for all callers, while the file-list object,
 * resource object and form types are held as fields of a private nested class.
 */
namespace SharedFileListFormUnit.Units
{
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;
    using AuditStorageUnit.Units;
    using HelpSystemUnit.Units;
    using StorageTypes.Units;
    using StorageManagerUnit.Units;
    using ShowPathUnit.Units;
    using AuditUtilsUnit.Units;
    using AuditAppUnit.Units;
    using AuditMessageDlg.Units;
    using ReMultiUser.Units;
  public sealed class SharedFileListFormUnit {
    /// <summary>
    /// As a static reference field, it is null until some code assigns it.
    /// </summary>
    public static TSharedFileListForm SharedFileListForm;
#region Implementation
private class ImplementationTypes {
      private TFileListObj TFileListObj;
      private TSharedFormResObj TSharedFormResObj;
      private TSharedFileListForm TSharedFileListForm;
    }
#endregion
  }
}
