/*
 * A modal dialog that hosts a selection-queries frame filling its whole client area. ShowDlg
 * creates the form, stores the storage unit, post and template flag in fields, shows it modally
 * and frees it afterwards. FormShow builds the frame and passes those fields to its Init, and
 * FormDestroy calls the frame's Done. The fields must be set before ShowModal because FormShow
 * reads them.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using HelpSystemUnit;
using AuditStepSelectionQueriesFrameUnit;

namespace AuditStepSelectionQueriesFormUnit {
  [TUnitName("AuditStepSelectionQueriesFormUnit")]
  public partial class TAuditStepSelectionQueriesForm : TForm {
    public TPanel ButtonPanel;
    public TButton HelpButton;
    public TButton CloseButton;
    internal TAuditStepSelectionQueriesFrame FFrame;
    internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
    internal string FPost;
    internal bool FTemplateMode;

    public TAuditStepSelectionQueriesForm(System.ComponentModel.Component AOwner) : base(AOwner) {
    }
    
    #region Body
    public void FormShow(object Sender) {
      // The frame is created on every show rather than in FormCreate, so it is built only once the
      // dialog's fields hold their values.
      FFrame = new TAuditStepSelectionQueriesFrame(this);
      FFrame.Parent = this;
      FFrame.Align = TAlign.alClient;
      FFrame.Init(FAppStorageUnit, FPost, FTemplateMode);
    }
    public void FormDestroy(object Sender) {FFrame.Done();}
    public void HelpButtonClick(object Sender) {THelpSystem.ShowHelp("APTAKopplaUrvalTillÅtgärder");}
    #endregion Body
    public void FormCreate(object Sender) {
    }
    
    #region Methods
    public static void ShowDlg(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit,  string Post, [Optional, DefaultParameterValue(false)] bool TemplateMode) {
      TAuditStepSelectionQueriesForm Form = new TAuditStepSelectionQueriesForm(null);
      try
      {
        Form.FAppStorageUnit = AppStorageUnit;
        Form.FPost = Post;
        Form.FTemplateMode = TemplateMode;
        Form.ShowModal();
      }
      finally
      {
        // Free sits in finally so the form is released even if showing it throws.
        Form.Free();
      }
    }
    #endregion Methods
  }
}
