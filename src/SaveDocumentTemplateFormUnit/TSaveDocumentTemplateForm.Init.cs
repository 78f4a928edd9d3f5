// 051's save-as-template dialog (SaveDocumentTemplateFormUnit): its Init, which Execute calls and the first commit
// lacks, written from Select and from 072's TSelectTemplateFileName.Init: the template utilities for the paths, the
// current template, the help topic; the history panel only with a history group, the reuse box only when asked.
namespace SaveDocumentTemplateFormUnit
{
  public partial class TSaveDocumentTemplateForm
  {
    internal void Init(string OutputPath, string SearchPath, string TemplateExtension, string TemplateType, TemplateMetadataUnit.TTemplateMetadata aCurrentMetaData,
      DgdHistoryUnit.TDgdHistory.TGroup aGroup, ref TReuseHistoryDataState aReuseHistoryData, string aHelpTopicId)
    {
      FUtils = new SelectTemplateFileUtilsUnit.TSelectTemplateFileUtils(OutputPath, SearchPath, TemplateExtension, TemplateType, aCurrentMetaData.Kind);
      FCurrentMetaData = aCurrentMetaData;
      FHelpTopicId = aHelpTopicId;
      HelpButton.Visible = !string.IsNullOrEmpty(aHelpTopicId);
      HistoryPanel.Visible = aGroup != null;
      UseLastChangeInfoCheckBox.Visible = aReuseHistoryData != TReuseHistoryDataState.rhdsNo;
      UseLastChangeInfoCheckBox.Checked = aReuseHistoryData == TReuseHistoryDataState.rhdsChecked;
      if (aGroup != null) { ChangeHeaderEdit.Text = aGroup.DescriptionHeader; ChangeDescriptionMemo.Text = aGroup.Description; }
      UseLastChangeInfoCheckBoxClick(null);
    }
  }
}
