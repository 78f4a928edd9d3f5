/*
 * Modal dialog that shows the path of a file being attached and lets the user set its description
 * and whether it is kept as a link. ShowDlg builds the form, fills the controls from its arguments
 * and shows it modally. It copies the edited values back only on OK and frees the form in every
 * case. Key code 112 with no modifiers opens the same help topic as the Help button.
 */
namespace ExternalDocumentAddFileFormUnit {
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using ExternalDocumentUnit;
    
    [TUnitName("ExternalDocumentAddFileFormUnit")]
    public partial class TExternalDocumentAddFileForm : TForm {
        public TLabel OriginalFileNameLabel;
        public TEdit OriginalFileNameEdit;
        public TLabel DescriptionLabel;
        public TEdit DescriptionEdit;
        public TCheckBox AsLinkCheckBox;
        public TButton OkButton;
        public TButton CancelButton;
        public TButton HelpButton;
        public TBevel Bevel1;
        
        public void HelpButtonClick(object Sender) {
            HelpSystemUnit.THelpSystem.ShowHelp("AttachExternalFile_DLG");
        }
        
        public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift) {
            // Key code 112 with an empty shift state opens the same help as the Help button; any
            // other key is left alone.
            if (((Key == 112) && (Shift == 0))) {
                HelpButtonClick(Sender);
            }
        }
        
        [TMethod(4)]
        public static bool ShowDlg(MetaClass Self, string FilePathAndName, 
                ref string Description, 
                ref bool AsLink) {
            TExternalDocumentAddFileForm ExternalDocumentAddFileForm;
            bool Result = false;
            ExternalDocumentAddFileForm = new TExternalDocumentAddFileForm(null);
            try {
                ExternalDocumentAddFileForm.OriginalFileNameEdit.Text = FilePathAndName;
                // A null or empty description is replaced by the file name without folders, e.g.
                // reports\plan.xls gives plan.xls. This default is written to the caller's ref
                // argument before the dialog opens, so it stays even if the user cancels.
                if (string.IsNullOrEmpty(Description)) {
                    Description = SysUtils.ExtractFileName(FilePathAndName);
                }
                ExternalDocumentAddFileForm.DescriptionEdit.Text = Description;
                ExternalDocumentAddFileForm.AsLinkCheckBox.Checked = AsLink;
                // Only OK copies the edited description and link flag back; on any other result
                // AsLink keeps its passed value and false is returned.
                if ((ExternalDocumentAddFileForm.ShowModal() == Controls.mrOk)) {
                    Description = ExternalDocumentAddFileForm.DescriptionEdit.Text;
                    AsLink = ExternalDocumentAddFileForm.AsLinkCheckBox.Checked;
                    Result = true;
                }
            }
            finally {
                // Free runs in finally, so the form is also released when showing it throws.
                ExternalDocumentAddFileForm.Free();
            }
            return Result;
        }

        static TExternalDocumentAddFileForm() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExternalDocumentAddFileFormUnit.Units.ExternalDocumentAddFileFormUnit).TypeHandle);
        }
        
        public TExternalDocumentAddFileForm(Component AOwner) : 
                base(AOwner) {
        }
        
        [TIdentifierAttribute("CreateNew")]
        public TExternalDocumentAddFileForm(Component AOwner, [DefaultParameterValue(0)] int Dummy, [DefaultParameterValue(default(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310))] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 Mode) : 
                base(AOwner, Dummy, Mode) {
        }
    }
}
