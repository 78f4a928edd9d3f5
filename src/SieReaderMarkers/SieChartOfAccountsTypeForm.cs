// The chart of accounts type question (SieChartOfAccountsTypeFormUnit): the form's file holds only the class shell;
// the reader creates it with what the file states and what the accounts suggest and reads the choice back. Its plainest
// body: the two types to choose from (old BAS96, new BAS2000), OK (mrOk, in its .dfm) and Cancel.
using SieChartOfAccountsTypeFormUnit;
namespace SieChartOfAccountsTypeFormUnit
{
  partial class TSieChartOfAccountsTypeForm
  {
    /// <summary>Overload marker: when neither side knows the type, the choice offered first is the other (new) one.</summary>
    public enum cw : byte { muffopimmPreferOtherIfUnknown }
    /// <summary>The type the user chose (preselected: what the accounts suggest, else what the file states, else new).</summary>
    public TChosenChartOfAccountsType ChosenChartOfAccountsType;
    public Borland.Vcl.TRadioButton OldChartOfAccountsRadioButton, NewChartOfAccountsRadioButton;
    public Borland.Vcl.TButton OKButton, CancelButton;
    public TSieChartOfAccountsTypeForm(System.ComponentModel.Component AOwner, TChartOfAccountsTypeAccordingToChartOfAccountsTypeRecord ARecord,
      TChartOfAccountsTypeItSeemsToBe ASeemsToBe, string AHelpTopicId, bool AShowHelpButton, bool AUse16ColorIcons, cw AMarker) : base(AOwner)
    {
      ChosenChartOfAccountsType = ASeemsToBe == TChartOfAccountsTypeItSeemsToBe.coatistbOld || (ASeemsToBe != TChartOfAccountsTypeItSeemsToBe.coatistbNew
        && ARecord == TChartOfAccountsTypeAccordingToChartOfAccountsTypeRecord.coatatcoatrOld) ? TChosenChartOfAccountsType.ccoatOld : TChosenChartOfAccountsType.ccoatNew;
      HelpKeyword = AHelpTopicId;
      OldChartOfAccountsRadioButton.Checked = ChosenChartOfAccountsType == TChosenChartOfAccountsType.ccoatOld;
      NewChartOfAccountsRadioButton.Checked = !OldChartOfAccountsRadioButton.Checked;
    }
    /// <summary>The type the user left chosen.</summary>
    public void OKButtonClick(object Sender)
    {
      ChosenChartOfAccountsType = OldChartOfAccountsRadioButton.Checked ? TChosenChartOfAccountsType.ccoatOld : TChosenChartOfAccountsType.ccoatNew;
    }
  }
}
namespace SieReaderUnit.Units { public static class SieReaderUnit { } }
