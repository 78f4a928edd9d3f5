// TemplateGuideFormDanUnit (001): the guide form's routines that its handlers call and the first commit lacks: the word
// processing archives for the template page, the Finish check of the last page and the status panel that tells why
// Finish is disabled (a section layout must be kept or picked once the chart of accounts changes).
using AuditStorageUnit;
using AuditWpTemplateFunctionsUnit;
using SortedObjectListUnit;
using TemplateGuideTypeUnit;
using TemplateMetadataUnit;

namespace TemplateGuideFormDanUnit
{
  partial class TTemplateGuideDanForm
  {
    /// <summary>Lists the archives of the country's word-processing template types, sorted as the template items
    /// order themselves; the list is kept (and refilled) because the template frame holds on to it.</summary>
    internal void ReadWpTemplates() => ReadWpTemplates(_TemplateGuideRec, ref _WpColl);

    /// <summary>The same for any guide on the record (the Swedish guide's frame lists them too).</summary>
    internal static void ReadWpTemplates(TTemplateGuideRec TemplateGuideRec, ref TSortedObjectList WpColl)
    {
      byte[] UsedNumbers = null;
      if (WpColl == null) WpColl = new TSortedObjectList((A, B) => TWpTemplateItem.SelectCompare(TWpTemplateItem.pr.bwp, A, B));
      else WpColl.Clear();
      TWpTemplateFunctions.Instance.AddMallToCollection(WpColl, (TemplateGuideRec.AppStorageUnit as TAuditStorageUnit).CountrySpecific.PossibleWpTemplateTypes(), ref UsedNumbers);
    }

    /// <summary>Stores what the pages show into the record (the picked section layout, the intervals, the
    /// word-processing templates) and is true when the sections are kept or a layout is picked.</summary>
    internal bool OkToQuit()
    {
      _TemplateGuideRec.KeepIntervals = KeepIntervalsCheckBox.Checked;
      TTemplateMetadata Layout = LstAvsn.ItemIndex >= 0 ? FMetaDataList[LstAvsn.ItemIndex] as TTemplateMetadata : null;
      _TemplateGuideRec.NewAccountsManagerFilePath = Layout != null ? Layout.Filename : "";
      _TemplateGuideRec.NewAccountsManagerTemplateName = Layout != null ? Layout.Name : "";
      _TemplateGuideRec.NewAccountsManagerDescription = Layout != null ? Layout.Description : "";
      if (TemplateFileListPanelFrame != null) UpdateWpTemplate();
      return ChkBehallAvsn.Checked || Layout != null;
    }

    /// <summary>The status panel (error image and text) shows while neither the sections are kept nor a layout is picked.</summary>
    internal void CheckForErrMsg()
    {
      PnlStatus.Visible = !ChkBehallAvsn.Checked && LstAvsn.ItemIndex < 0;
    }
  }
}
