/*
 * Offers a choice between a full journal-entry statement report and a row-only one, plus a check
 * box for showing debit and credit separately. The form's own code only handles help, through F1
 * and the Help button. No code here reads the radio buttons or the check box, so their state stays
 * in the controls.
 */
namespace JournalEntryStatementReportTypeFormUnit
{
  using System = global::System; // the System unit class that Borland.Delphi.Units brings in would hide the namespace
  using HelpSystemUnit;
  using Borland.Vcl;
  using Borland.Delphi;
  using Borland.Delphi.Units;
  using Borland.Vcl.Units;

  [Borland.Delphi.TUnitNameAttribute("JournalEntryStatementReportTypeFormUnit")]
  public partial class TJournalEntryStatementReportTypeForm : Borland.Vcl.TForm
  {
    public Borland.Vcl.TRadioButton FullReportRadioButton;
    public Borland.Vcl.TRadioButton RowOnlyRadioButton;
    public Borland.Vcl.TLabel ChooseReportTypeLabel;
    public Borland.Vcl.TBevel ButtonSectionSeparationBevel;
    public Borland.Vcl.TButton OKButton;
    public Borland.Vcl.TButton CancelButton;
    public Borland.Vcl.TButton HelpButton;
    public Borland.Vcl.TCheckBox DebitAndCreditSeparatedCheckBox;

    /// <summary>
    /// F1, virtual-key code 112, with no Shift, Ctrl or Alt held, opens the same topic as the Help
    /// button.
    /// </summary>
    public void FormKeyDown(System.Object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
    {
      if (Key == 112 && Shift == 
      0)
        HelpButtonClick(Sender);
    }

    public void HelpButtonClick(System.Object Sender)
    {
      global::HelpSystemUnit.THelpSystem.ShowHelp("Query_JournalEntryStatementReportType");
    }

    /// <summary>
    /// Lets the application handle window messages that are still queued while the form is being
    /// destroyed.
    /// </summary>
    public void FormDestroy(System.Object Sender)
    {
      global::Borland.Vcl.Units.Forms.Application.ProcessMessages();
    }

    /// <summary>
    /// Runs the static constructor of the unit class before the form is first used.
    /// </summary>
    static TJournalEntryStatementReportTypeForm()
    {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::JournalEntryStatementReportTypeFormUnit.Units.JournalEntryStatementReportTypeFormUnit).TypeHandle);
    }

    public TJournalEntryStatementReportTypeForm(System.ComponentModel.Component AOwner) : 
            base(AOwner)
    {
    }

    [Borland.Delphi.TIdentifierAttribute("CreateNew")]
    public TJournalEntryStatementReportTypeForm(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310))] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateMode) : 
            base(AOwner, Dummy, CreateMode)
    {
    }

  }

}
