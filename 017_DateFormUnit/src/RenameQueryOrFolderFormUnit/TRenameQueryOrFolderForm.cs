/*
 * Lets the user rename a query or a folder in a modal dialog. ShowDialog creates the form, Init
 * fills the caption, old-name label and edit from the current name, and after OK GetData returns
 * the trimmed new name through the same ref parameter. The OK handler refuses a blank name: it
 * shows an error, puts the old name back selected and keeps the dialog open. FIsFolder picks
 * between folder and query wording in both the caption and the error.
 */
namespace RenameQueryOrFolderFormUnit
{
  using System = global::System; // the System unit class that Borland.Delphi.Units brings in would hide the namespace
  using HelpSystemUnit;
  using CYVEVIAMessagesUnit;
  using Borland.Vcl;
  using Borland.Delphi;
  using Borland.Delphi.Units;
  using Borland.Vcl.Units;

  [Borland.Delphi.TUnitNameAttribute("RenameQueryOrFolderFormUnit")]
  public class TRenameQueryOrFolderForm : Borland.Vcl.TForm
  {
    public Borland.Vcl.TLabel XOldNameLabel;
    public Borland.Vcl.TLabel OldNameLabel;
    public Borland.Vcl.TLabel NewNameLabel;
    public Borland.Vcl.TEdit NewNameEdit;
    public Borland.Vcl.TPanel ButtonPanel;
    public Borland.Vcl.TButton OKButton;
    public Borland.Vcl.TButton CancelButton;
    public Borland.Vcl.TButton HelpButton;
    internal TaQueryManagerUnit.TTaQueryManager FTaQueryManager;
    internal bool FIsFolder;
    /// <summary>
    /// The name passed to Init; it refills the edit when a blank name is rejected.
    /// </summary>
    internal string FOldName;

    public void FormKeyDown(System.Object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
    {
      if (Key == 112 && Shift == 
      0)
        HelpButtonClick(Sender);
    }

    public void HelpButtonClick(System.Object Sender)
    {
      global::HelpSystemUnit.THelpSystem.ShowHelp("Query_RenameQueryOrFolder");
    }

    /// <summary>
    /// A name that is blank after trimming, such as only spaces, is rejected with a message that
    /// depends on FIsFolder. Setting ModalResult back to mrNone keeps the modal dialog open so the
    /// user can correct the name; any other name lets the dialog close as usual.
    /// </summary>
    public void OKButtonClick(System.Object Sender)
    {
      if (global::Borland.Delphi.Units.System.StrCmp(global::Borland.Vcl.Units.SysUtils.Trim(NewNameEdit.Text), global::Borland.Vcl.Units.SysUtils.EmptyStr) == 0)
      {
        if (FIsFolder)
          global::CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(global::CYVEVIAMessagesUnit.TErrMsgKind.ErrSimple, 1001, global::Borland.Delphi.Units.System.ResStringEx(typeof(global::TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings), "TransactionAnalysisUIStrings:cMessageStrMustGiveAFolderName"), "", "");
        else
          global::CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(global::CYVEVIAMessagesUnit.TErrMsgKind.ErrSimple, 1001, global::Borland.Delphi.Units.System.ResStringEx(typeof(global::TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings), "TransactionAnalysisUIStrings:cMessageStrMustGiveAQueryName"), "", "");
        // The old name goes back in fully selected, so whatever the user types next replaces it at
        // once.
        NewNameEdit.Text = FOldName;
        NewNameEdit.SetFocus();
        NewNameEdit.SelStart = 0;
        NewNameEdit.SelLength = FOldName?.Length ?? 0;
        ModalResult = global::Borland.Vcl.Units.Controls.mrNone;
      }

    }

    /// <summary>
    /// Must run before ShowModal. Assigning the noun resource to the string list's Text splits it
    /// into lines, and only the first line is passed to the Rename format string to build the
    /// caption. The list is freed in the finally block even if loading or formatting raises.
    /// </summary>
    internal void Init(TaQueryManagerUnit.TTaQueryManager TaQueryManager, [System.Runtime.InteropServices.In] string AOldName, bool AIsFolder)
    {
      FTaQueryManager = TaQueryManager;
      FOldName = AOldName;
      FIsFolder = AIsFolder;
      NewNameEdit.Text = AOldName;
      global::Borland.Vcl.TStringList TheSingularNounPtr = default(global::Borland.Vcl.TStringList);
      TheSingularNounPtr = new global::Borland.Vcl.TStringList();
      try
      {
        if (AIsFolder)
          TheSingularNounPtr.Text = global::Borland.Delphi.Units.System.ResStringEx(typeof(global::TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings), "TransactionAnalysisUIStrings:cMessageStrFolder");
        else
          TheSingularNounPtr.Text = global::Borland.Delphi.Units.System.ResStringEx(typeof(global::TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings), "TransactionAnalysisUIStrings:cMessageStrQuery");
        Caption = global::Borland.Vcl.Units.SysUtils.Format(global::Borland.Delphi.Units.System.ResStringEx(typeof(global::TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings), "TransactionAnalysisUIStrings:cMessageStrRename"), new object[]{TheSingularNounPtr[0]});
        OldNameLabel.Caption = AOldName;
      }

      finally
      {
        TheSingularNounPtr.Free();
      }

    }

    /// <summary>
    /// Trims spaces at both ends, so " Budget " comes back as "Budget"; blanks have already been
    /// turned away by OKButtonClick.
    /// </summary>
    internal void GetData(out string ANewName)
    {
      ANewName = global::Borland.Vcl.Units.SysUtils.Trim(NewNameEdit.Text);
    }

    /// <summary>
    /// ANewName carries the current name in and, only when OK closes the dialog, the new name out;
    /// on Cancel it keeps its old value. Returns true only for mrOk. The form is created without an
    /// owner and freed in the finally block.
    /// </summary>
    public static bool ShowDialog(TaQueryManagerUnit.TTaQueryManager TaQueryManager, ref string ANewName, bool AIsFolder)
    {
      bool Result = false;
      global::RenameQueryOrFolderFormUnit.TRenameQueryOrFolderForm RenameQueryOrFolderForm = new global::RenameQueryOrFolderFormUnit.TRenameQueryOrFolderForm(null);
      try
      {
        RenameQueryOrFolderForm.Init(TaQueryManager, ANewName, AIsFolder);
        Result = RenameQueryOrFolderForm.ShowModal() == global::Borland.Vcl.Units.Controls.mrOk;
        if (Result)
          RenameQueryOrFolderForm.GetData(out ANewName);
      }

      finally
      {
        RenameQueryOrFolderForm.Free();
      }

      return Result;
    }

    /// <summary>
    /// Runs the static constructor of the unit class before the form is used.
    /// </summary>
    static TRenameQueryOrFolderForm()
    {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RenameQueryOrFolderFormUnit.Units.RenameQueryOrFolderFormUnit).TypeHandle);
    }

    public TRenameQueryOrFolderForm(System.ComponentModel.Component AOwner) : 
            base(AOwner)
    {
    }

    [Borland.Delphi.TIdentifierAttribute("CreateNew")]
    public TRenameQueryOrFolderForm(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310))] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateMode) : 
            base(AOwner, Dummy, CreateMode)
    {
    }

  }

}
