/*
 * Exposes each field of a TRemFileOptions as a bindable property for the clear-options window.
 * Each setter writes straight into the held options object and raises a change notice. Edits made
 * before a cancel reach that object, but TemplateClearOptionsDlg saves options to metadata only
 * after OK.
 */
using RemFileOptionsUnit;
using WeltaTix.ViewModel;

namespace WeltaTix.Dialogs.TemplateClearOptionsDlg
{
  public class TemplateClearOptionsViewModel : ViewModelBase
  {
    public TemplateClearOptionsViewModel(TRemFileOptions options)
    {
      this.options = options;
    }

    private TRemFileOptions options;

    /// <summary>
    /// These setters raise a notice even when the value is unchanged.
    /// </summary>
    public bool ClearNotesOnAuditSteps
    {
      get { return options.ClearNotesOnAuditSteps; }
      set
      {
        options.ClearNotesOnAuditSteps = value;
        NotifyChanged("ClearNotesOnAuditSteps");
      }
    }
    public bool ClearStatusOnWorkpapers
    {
      get { return options.ClearStatusOnWorkPapers; }
      set
      {
        options.ClearStatusOnWorkPapers = value;
        NotifyChanged("ClearStatusOnWorkPapers");
      }
    }
    public bool ClearAttachments
    {
      get { return options.ClearAttachments; }
      set
      {
        options.ClearAttachments = value;
        NotifyChanged("ClearAttachments");
      }
    }
    public bool ClearNotConnectedWpFiles
    {
      get { return options.ClearNotConnectedWpFiles; }
      set
      {
        options.ClearNotConnectedWpFiles = value;
        NotifyChanged("ClearNotConnectedWpFiles");
      }
    }
    public bool ClearSigning
    {
      get { return options.ClearSigning; }
      set
      {
        options.ClearSigning = value;
        NotifyChanged("ClearSigning");
      }
    }
    public bool ClearToPm
    {
      get { return options.ClearToPm; }
      set
      {
        options.ClearToPm = value;
        NotifyChanged("ClearToPm");
      }
    }
    public bool ClearCheckList
    {
      get { return options.ClearCheckList; }
      set
      {
        options.ClearCheckList = value;
        NotifyChanged("ClearCheckList");
      }
    }

    /// <summary>
    /// Description is the only text option; all the others are flags.
    /// </summary>
    public string Description
    {
      get { return options.Description; }
      set
      {
        options.Description = value;
        NotifyChanged("Description");
      }
    }

    /// <summary>
    /// ClearInherentRisk_IfNotSR and ClearInherentRisk_IfSR are independent flags, so setting one
    /// leaves the other as it was.
    /// </summary>
    public bool ClearInherentRisk_IfNotSR
    {
      get { return options.ClearInherentRisk_IfNotSR; }
      set
      {
        options.ClearInherentRisk_IfNotSR = value;
        NotifyChanged("ClearInherentRisk_IfNotSR");
      }
    }

    public bool ClearInherentRisk_IfSR
    {
      get { return options.ClearInherentRisk_IfSR; }
      set
      {
        options.ClearInherentRisk_IfSR = value;
        NotifyChanged("ClearInherentRisk_IfSR");
      }
    }

    public bool ClearControlRisk
    {
      get { return options.ClearControlRisk; }
      set
      {
        options.ClearControlRisk = value;
        NotifyChanged("ClearControlRisk");
      }
    }
  }
}
