/*
 * Shows a modal dialog for editing a journal entry id expression. ShowJournalEntryIdForm creates
 * the form without an owner and calls Init, which stores the query manager and builds a
 * TJournalEntryIdUiHandler over the dialog's label, operator combo and two edits, loading them
 * from the expression. After ShowModal it copies the edited values back only on OK, then frees the
 * form. Init must run before the dialog is shown, because the OK handler and FormDestroy both use
 * the handler it creates.
 */
namespace JournalEntryIdFormUnit {
  using Borland.Delphi;
  using Borland.Vcl;
  using JournalEntryIdExpressionUnit;
  using System.ComponentModel;
  using System.Runtime;
  using System.Runtime.CompilerServices;
  using TaExpressionUnit;
  using TaQueryManagerUnit;
  using SysUtilsUnit = Borland.Vcl.Units.SysUtils;

  [TUnitName("JournalEntryIdFormUnit")]
  public class TJournalEntryIdForm : TForm {
    private const ushort VK_F1 = 112;

    public TLabel JournalEntryIdLabel;
    public TComboBox OperatorComboBox;
    public TEdit JournalEntryIdEdit1;
    public TLabel ToLabel;
    public TEdit JournalEntryIdEdit2;
    public TButton OKButton;
    public TButton CancelButton;
    public TButton HelpButton;
    internal TTaQueryManager FTaQueryManager;
    internal TJournalEntryIdUiHandler FUiHandler;

    public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift) {
      // Help opens only for a bare F1 (key code 112); with Shift, Ctrl or Alt held, the comparison
      // against an empty shift state fails.
      if (VK_F1 == Key && Shift == new TShiftState( )) {
        this.HelpButtonClick(Sender);
      }
    }

    public void HelpButtonClick(object Sender) {
      HelpSystemUnit.THelpSystem.ShowHelp("Query_EditJournalEntryIdExpression");
    }

    public void OKButtonClick(object Sender) {
      this.OKButton.SetFocus();
      if ( ! this.FUiHandler.OkPressedValidate()) {
        // Clearing ModalResult keeps the modal dialog open when the handler rejects the input, so
        // the user can correct it.
        this.ModalResult = TModalResult.mrNone;
      }
    }

    public void FormDestroy(object Sender) {
      {
        // FreeAndNil takes its argument by reference as an object, so the field is copied into a
        // temporary, freed and set to nil there, and the nil is written back.
        object tempref_FUiHandler = this.FUiHandler;
        SysUtilsUnit.FreeAndNil(ref tempref_FUiHandler);
        this.FUiHandler = tempref_FUiHandler as TJournalEntryIdUiHandler;
      }
    }

    internal void Init(TTaQueryManager TaQueryManager, TJournalEntryIdExpression AExpression) {
      this.FTaQueryManager = TaQueryManager;
      this.FUiHandler = new TJournalEntryIdUiHandler(true, this.JournalEntryIdLabel, this.OperatorComboBox, this.JournalEntryIdEdit1, this.ToLabel, this.JournalEntryIdEdit2);
      this.FUiHandler.Init(AExpression);
    }

    internal void GetData(TJournalEntryIdExpression AExpression) {
      this.FUiHandler.GetData(AExpression);
    }

    public static int ShowJournalEntryIdForm(TTaQueryManager TaQueryManager, TJournalEntryIdExpression AExpression) {
      var Result = default(int);
      TJournalEntryIdForm FormJournalEntryIdForm = default(TJournalEntryIdForm);

      FormJournalEntryIdForm = new TJournalEntryIdForm(null);
      try {
        FormJournalEntryIdForm.Init(TaQueryManager, AExpression);
        Result = FormJournalEntryIdForm.ShowModal();
        // On Cancel or any other result AExpression is left as passed in; the modal result is
        // returned either way.
        if ((int)TModalResult.mrOk == Result) {
          FormJournalEntryIdForm.GetData(AExpression);
        }
      } finally {
        FormJournalEntryIdForm.Free();
      }

      return Result;
    }

    static TJournalEntryIdForm() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.JournalEntryIdFormUnit).TypeHandle);
    }

    public TJournalEntryIdForm(System.ComponentModel.Component AOwner) : base(AOwner) {
    }

  }

}
