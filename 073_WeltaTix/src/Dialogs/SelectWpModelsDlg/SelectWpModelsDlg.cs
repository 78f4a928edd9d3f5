#region

using DocumentGeneratorModelManagerUnit;
using CYVEVIAMessagesUnit;
using WeltaTix.Dialogs.SelectWpModelsDlg;

#endregion

namespace WeltaTix.Dialogs.SelectWpModelsDlg
{
  /// <summary>
  /// Entry point for choosing which working papers in the template are imported into the engagement
  /// file. Returns false only when the user cancels.
  /// </summary>
  public class SelectWpModelsDlg
  {
    /// <summary>
    ///   Kontrollerar vilka fler som finns i template-diagrammet som ska importeras till uppdragsfilen
    /// </summary>
    /// <param name="templateDgdModelManager">DGD-fil med mallen i</param>
    /// <param name="sameTemplateType">true = Samma mallart finns i styrkortsmallen som i instansmallen som ska importeras</param>
    /// <param name="template">true = mall, false = inte mall</param>
    /// <param name="metadata">Metainformation med filnamn (caption)</param>
    /// <param name="wpSelectionList">Lista med filer som valts att importeras</param>
    public static bool Execute(TDocumentGeneratorModelManager templateDgdModelManager, bool sameTemplateType, bool template,
                               WpMetadataUnit.TWpMetadata metadata, WpSelectionListUnit.TWpSelectionList wpSelectionList)
    {
      // Defaults to importing everything; narrowed below only when the user confirms a partial
      // selection.
      wpSelectionList.AllFiles = true;

      // An empty template has nothing to choose from, so the import goes ahead with all files.
      if (templateDgdModelManager.ModelsCount == 0) return true;
      if (sameTemplateType)
      {
        var m = templateDgdModelManager[0];
        var attr = AuditWpRoutinesUnit.TWpRoutines.GetWpTemplateAttribute(m);
        // Truncates the release part of the template's archive version on the first model only.
        attr.TemplateArchiveVersion.TruncRelease();

        var viewModel = new SelectWpModelsViewModel(templateDgdModelManager, sameTemplateType,
                                                    template, metadata, wpSelectionList);

        var view = new SelectWpModelsWindow
                     {
                       DataContext = viewModel,
                       Owner = System.Windows.Application.Current.MainWindow,
                       WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner,
                     };

        var result = view.ShowDialog();
        // A closed window gives null, which counts as cancel.
        var dialogResult = result.HasValue && result.Value;

        // om inte allt är valt så skapa en ny wpSelectionList med urvalet
        if (dialogResult && !viewModel.AllSelected)
        {
          // Rows in WpModels are built in the same order as metadata.FileList, so index i maps a
          // row back to its file entry.
          wpSelectionList.AllFiles = false;
          for (int i = 0; i < viewModel.WpModels.Count; i++)
            if (viewModel.WpModels[i].IsSelected)
              wpSelectionList.Add(metadata.FileList[i].Duplicate());
        }

        return dialogResult;
      }
      // Different template types cannot be merged; for a template, the user must accept a full
      // rebuild, otherwise the import continues with all files.
      if (template)
        return CYVEVIAMessagesUnit.TMEPMessages.AskMsg(869,
                                                   "Du kan inte blanda mallar av olika slag (ISA/RS). Hela mallen kommer att skapas om. Vill du fortsätta?",
                                                   TAskMsgBtn.OKCancel) == TAskMsgResult.OK;
      else
        return true;
    }
  }
}
