/*
 * Lets the user edit the RemFileOptions stored in a storage unit's metadata. It loads them into a
 * TRemFileOptions, binds the window to a view model over that object, and on OK writes the options
 * back as a string.
 */
#region

using RemFileOptionsUnit;

#endregion

namespace WeltaTix.Dialogs.TemplateClearOptionsDlg
{
  public class TemplateClearOptionsDlg
  {
    public static bool Execute(AuditStorageUnit.TAuditStorageUnit storageUnit)
    {
      var options = new TRemFileOptions();
      // Without a stored value, the dialog starts from a fresh TRemFileOptions.
      if (storageUnit.GetMetadataVariable(BaseAppStorageUnit.TReMetaData.RemFileOptions) != null)
        options.LoadFromString(storageUnit.GetMetadataValue(BaseAppStorageUnit.TReMetaData.RemFileOptions));

      var viewModel = new TemplateClearOptionsViewModel(options);
      var view = new TemplateClearOptionsWindow
                   {
                     DataContext = viewModel,
                     Owner = System.Windows.Application.Current.MainWindow,
                     WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner,
                   };

      var result = view.ShowDialog();
      var dialogResult = result.HasValue && result.Value;

      // On cancel nothing is written, so the metadata keeps its earlier value.
      if (dialogResult)
      {
        storageUnit.SetMetadataValue(BaseAppStorageUnit.TReMetaData.RemFileOptions, options.GetAsStringValue());
        return true;
      }
      return false;
    }
  }
}
