/*
 * Asks whether a new query should be an account query or a journal-entry query. The OK handler
 * records the choice in FChosenQueryType from the radio buttons. F1 or the Help button opens the
 * help topic for this choice.
 */
namespace ChooseQueryTypeFormUnit
{
  using System = global::System; // the System unit class that Borland.Delphi.Units brings in would hide the namespace
  using HelpSystemUnit;
  using TransactionAnalysisTypes;
  using TaExpressionUnit;
  using Borland.Vcl;
  using Borland.Delphi;
  using Borland.Delphi.Units;
  using Borland.Vcl.Units;

  [Borland.Delphi.TUnitNameAttribute("ChooseQueryTypeFormUnit")]
  public partial class TChooseQueryTypeForm : Borland.Vcl.TForm
  {
    public Borland.Vcl.TRadioButton AccountQueryRadioButton;
    public Borland.Vcl.TRadioButton JournalEntryQueryRadioButton;
    public Borland.Vcl.TButton OKButton;
    public Borland.Vcl.TButton CancelButton;
    public Borland.Vcl.TButton HelpButton;
    public Borland.Vcl.TShape HeaderShape;
    public Borland.Vcl.TLabel HeaderLabel;
    public Borland.Vcl.TLabel InfoTextLabel;
    public Borland.Vcl.TImage QueryTypeImage;
    public Borland.Vcl.TBevel EmbeddedHelpBevel;
    public Borland.Vcl.TLabel QueryTypeLabel;
    public Borland.Vcl.TLabel JournalEntryQueryHelpLabel;
    public Borland.Vcl.TLabel AccountQueryHelpLabel;
    public Borland.Vcl.TBevel ButtonSectionSeparationBevel;
    /// <summary>
    /// Set only by OKButtonClick; until OK is clicked it holds the enum's default value.
    /// </summary>
    internal TransactionAnalysisTypes.TQueryType FChosenQueryType;

    /// <summary>
    /// Any state other than the account radio button being checked, including neither button
    /// checked, counts as a journal-entry query.
    /// </summary>
    public void OKButtonClick(System.Object Sender)
    {
      if (AccountQueryRadioButton.Checked)
        FChosenQueryType = TransactionAnalysisTypes.TQueryType.qtAccount;
      else
        FChosenQueryType = TransactionAnalysisTypes.TQueryType.qtJournalEntry;
    }

    public void HelpButtonClick(System.Object Sender)
    {
      global::HelpSystemUnit.THelpSystem.ShowHelp("Query_ChooseQueryType");
    }

    /// <summary>
    /// Key 112 is F1; with no modifier keys held it does what the Help button does.
    /// </summary>
    public void FormKeyDown(System.Object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
    {
      if (Key == 112 && Shift == 
      0)
        HelpButtonClick(Sender);
    }

    /// <summary>
    /// Forces the static constructor of the unit class to run before the form is used.
    /// </summary>
    static TChooseQueryTypeForm()
    {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ChooseQueryTypeFormUnit.Units.ChooseQueryTypeFormUnit).TypeHandle);
    }

    public TChooseQueryTypeForm(System.ComponentModel.Component AOwner) : 
            base(AOwner)
    {
    }

    [Borland.Delphi.TIdentifierAttribute("CreateNew")]
    public TChooseQueryTypeForm(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310))] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateMode) : 
            base(AOwner, Dummy, CreateMode)
    {
    }

  }

}
