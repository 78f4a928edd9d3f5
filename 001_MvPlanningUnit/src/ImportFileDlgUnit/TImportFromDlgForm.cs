/*
 * Shows a modal choice between two import sources with the SIE file option preselected. It returns
 * the chosen TImportFrom value, or ifNone unless the dialog is confirmed with OK. The result is
 * also stored in the application settings on every call.
 */
using System.ComponentModel;
using Borland.Vcl;
using Borland.Delphi;
using CYVEVIASettingsUnit;
namespace ImportFileDlgUnit
{
    public class TImportFromDlgForm : TForm
    {
        public TButton Button1;
        public TRadioButton ClosingTheBooksRadioButton;
        public TRadioButton SieFileRadioButton;
        public TShape Shape1;
        public TLabel Label2;
        public TLabel ImportAccountDataLabel;
        public TBevel Bevel1;
        public TButton Button2;

        public TImportFromDlgForm(Component AOwner) : base(AOwner)
        {
        }

        public static TImportFrom Execute(bool UseSettings)
        {
            TImportFromDlgForm Dialog;

            TImportFrom OldSelection;
            TImportFrom Result = TImportFrom.ifNone;

            Dialog = new TImportFromDlgForm(null);

            try
            {
                // The preselection is fixed to the SIE file option.
                OldSelection = TImportFrom.ifSieFile;

                Dialog.ClosingTheBooksRadioButton.Checked = (OldSelection == TImportFrom.ifClosingTheBooks);
                Dialog.SieFileRadioButton.Checked = (OldSelection == TImportFrom.ifSieFile);

                int ModalResult = Dialog.ShowModal();
                // With OK but neither radio button checked, the result stays ifNone.
                if (ModalResult == (int)TModalResult.mrOk)
                    if (Dialog.ClosingTheBooksRadioButton.Checked)
                        Result = TImportFrom.ifClosingTheBooks;
                    else if (Dialog.SieFileRadioButton.Checked)
                        Result = TImportFrom.ifSieFile;

                // Written after every dialog, including ifNone on cancel, as a signed byte under
                // Application and NewImportSelection.
                TMEPSettings.GetInstance().WriteInteger("Application", "NewImportSelection", (sbyte)Result, false);
            }
            finally
            {
                Dialog.Free();
            }

            return Result;
        }
    }
}
