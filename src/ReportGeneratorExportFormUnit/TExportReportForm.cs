// ReportGeneratorExportFormUnit: the export dialog that the preview opens when no application handler exports
// (the first commit names it without declaring it). It lists the export methods registered with the report generator
// manager that the caller allows (the others, disabled, where the caller shows non-active methods), shows the chosen
// method's options panel where it has one, and on OK exports the report container through the manager with that method.
using Borland.Vcl;
using ReportGeneratorManagerUnit;
using ReportTypesUnit;

namespace ReportGeneratorExportFormUnit
{
  /// <summary>A listed export method (the list's object for its caption); Active: the caller allows it and it can export the report.</summary>
  public class TExportFilterObj { public IExportFilter Filter; public bool Active; }

  public class TExportReportForm : TForm
  {
    public enum ProcessScope { PROCESS_SCOPE_ALL, PROCESS_SCOPE_SINGLEPAGE }
    public TListBox ExportMethodListBox;
    public TPanel OptionsPanel;
    public TButton OKButton;
    System.Windows.Forms.UserControl FOptionsControl;
    DgdWinFormContainer.TDgdWinFormContainer FOptionsContainer;

    public TExportReportForm(System.ComponentModel.Component AOwner) : base(AOwner) { }

    TExportFilterObj Chosen => ExportMethodListBox.ItemIndex < 0 ? null : (TExportFilterObj)ExportMethodListBox.Items.get_Objects(ExportMethodListBox.ItemIndex);

    /// <summary>Lists the manager's export methods in their order of registration, the first active one chosen. A method is
    /// allowed where ExportMethods is empty or names its id (ids separated by commas, semicolons or spaces).</summary>
    void ListExportMethods(IRendableReportContainer ReportContainer, string ExportMethods, bool ShowNonActiveExportMethods)
    {
      TReportGeneratorManager Manager = TReportGeneratorManager.GetInstance();
      string[] Allowed = (ExportMethods ?? "").Split(new[] { ',', ';', ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
      for (int I = 0; I < Manager.ExportMethodCount; I++)
      {
        IExportFilter Filter = Manager.get_ExportMethod(I);
        bool Active = (Allowed.Length == 0 || System.Array.IndexOf(Allowed, Filter.get_Id()) >= 0) && Filter.ExistsReportThatCanBeHandled(ReportContainer);
        if (!Active && !ShowNonActiveExportMethods) continue;
        ExportMethodListBox.Items.AddObject(((ReportGeneratorExportUnit.TExportMethod)Filter.GetAsObject()).get_Caption(), new TExportFilterObj { Filter = Filter, Active = Active });
        if (Active && ExportMethodListBox.ItemIndex < 0) ExportMethodListBox.ItemIndex = ExportMethodListBox.Items.Count - 1;
      }
      ExportMethodListBoxClick(ExportMethodListBox);
    }

    /// <summary>A method chosen: OK only for an active one; its options panel (where it has one) in place of the last one's.</summary>
    public void ExportMethodListBoxClick(object Sender)
    {
      FOptionsContainer.Free(); FOptionsContainer = null; FOptionsControl = null;
      TExportFilterObj Obj = Chosen;
      OKButton.Enabled = Obj != null && Obj.Active;
      if (OKButton.Enabled && Obj.Filter.HasOptionsPanel())
      {
        FOptionsControl = Obj.Filter.GetOptionsUserControl();
        FOptionsContainer = DgdWinFormContainer.Units.DgdWinFormContainer.AddWinFormsControlAndParent(OptionsPanel, FOptionsControl, 0, 0);
      }
    }

    /// <summary>OK (its mrOk from the .dfm): the method takes its options from its panel, or, without one, sets its own (the PDF
    /// generator: new settings, its file name asked when the export starts; the others keep none). A method that refuses the
    /// options with a message shows it, and the dialog stays open.</summary>
    public void OKButtonClick(object Sender)
    {
      string Msg = "";
      if (!Chosen.Filter.SetFromOptionsUserControl(FOptionsControl, ref Msg) && Msg != "")
      {
        CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.Warning, 0, Msg, "", "");
        ModalResult = TModalResult.mrNone;
      }
    }

    /// <summary>Shows the dialog; on OK exports ReportContainer with the chosen method and its options (the manager opens and
    /// ends the export job). Returns whether it was exported.</summary>
    public static bool ShowDialog(ProcessScope Scope, IRendableReportContainer ReportContainer, string ExportMethods, bool ShowNonActiveExportMethods, bool InPrintJob)
    {
      TExportReportForm Form = new TExportReportForm(null);
      try
      {
        Form.ListExportMethods(ReportContainer, ExportMethods, ShowNonActiveExportMethods);
        bool Result = Form.ShowModal() == Borland.Vcl.Units.Controls.mrOk;
        if (Result)
        {
          IExportFilter Filter = Form.Chosen.Filter;
          Result = TReportGeneratorManager.GetInstance().ExportContainer(ReportContainer, Filter.GetOptions(), Filter.get_Id());
        }
        return Result;
      }
      finally { Form.Free(); }
    }
  }
}
