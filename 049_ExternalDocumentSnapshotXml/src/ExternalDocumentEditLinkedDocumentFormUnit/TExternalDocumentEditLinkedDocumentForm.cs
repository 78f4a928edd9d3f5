/*
 * Modal dialog for editing a linked external document's file path and description. ShowDlg binds
 * the document to the form. FormShow copies both values into the edits and OkButtonClick writes
 * them straight back, so the caller's document changes in place. A Browse button opens a file
 * dialog filtered on the current file's extension and starting in its folder.
 */
namespace ExternalDocumentEditLinkedDocumentFormUnit {
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using ExternalDocumentUnit;
    
    [TUnitName("ExternalDocumentEditLinkedDocumentFormUnit")]
    public partial class TExternalDocumentEditLinkedDocumentForm : TForm {
        public TBevel Bevel1;
        public TButton OkButton;
        public TButton CancelButton;
        public TButton HelpButton;
        public TLabel OriginalFileNameLabel;
        public TEdit FileNameEdit;
        public TLabel DescriptionLabel;
        public TEdit DescriptionEdit;
        public TButton BrowseButton;
        public TOpenDialog OpenDialog;
        // Lokale Variablen.................................................................
        internal TExternalDocument ExternalDocument;
        
        public void FormShow(object Sender) {
            FileNameEdit.Text = ExternalDocument.FilePath;
            DescriptionEdit.Text = ExternalDocument.Description;
        }
        
        public void OkButtonClick(object Sender) {
            // Unlike the embedded dialog, the path is always written back, whatever the document
            // type.
            ExternalDocument.FilePath = FileNameEdit.Text;
            ExternalDocument.Description = DescriptionEdit.Text;
        }
        
        public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift) {
            if (((Key == 112) && (Shift == 0))) {
                HelpButtonClick(Sender);
            }
        }
        
        public void HelpButtonClick(object Sender) {
            HelpSystemUnit.THelpSystem.ShowHelp("EditLinkedDocument_DLG");
        }
        
        public void BrowseButtonClick(object Sender) {
            // The filter is built from the current extension with every dot removed, and the same
            // pattern serves as both caption and mask. For plan.xlsx the extension .xlsx becomes
            // xlsx, giving the filter *xlsx|*xlsx. With no extension the filter is *|*, which
            // matches every file.
            string Extension = SysUtils.StringReplace(SysUtils.ExtractFileExt(FileNameEdit.Text), ".", "", TReplaceFlags.rfReplaceAll);
            OpenDialog.Filter = (("*" + Extension) + ("|*" + Extension));
            OpenDialog.InitialDir = SysUtils.ExtractFileDir(FileNameEdit.Text);
            // A cancelled file dialog leaves the path field unchanged.
            if (OpenDialog.Execute()) {
                FileNameEdit.Text = OpenDialog.FileName;
            }
        }
        
        [TMethod(4)]
        public static bool ShowDlg(MetaClass Self, TExternalDocument aExternalDocument) {
            TExternalDocumentEditLinkedDocumentForm ExternalDocumentEditLinkedDocumentForm = new TExternalDocumentEditLinkedDocumentForm(null);
            try {
                ExternalDocumentEditLinkedDocumentForm.ExternalDocument = aExternalDocument;
                // Returns whether the user confirmed; the form is freed in finally, while the
                // document stays owned by the caller.
                return (ExternalDocumentEditLinkedDocumentForm.ShowModal() == Controls.mrOk);
            }
            finally {
                ExternalDocumentEditLinkedDocumentForm.Free();
            }
        }

        static TExternalDocumentEditLinkedDocumentForm() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExternalDocumentEditLinkedDocumentFormUnit.Units.ExternalDocumentEditLinkedDocumentFormUnit).TypeHandle);
        }
        
        public TExternalDocumentEditLinkedDocumentForm(Component AOwner) : 
                base(AOwner) {
        }
        
        [TIdentifierAttribute("CreateNew")]
        public TExternalDocumentEditLinkedDocumentForm(Component AOwner, [DefaultParameterValue(0)] int Dummy, [DefaultParameterValue(default(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310))] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 Mode) : 
                base(AOwner, Dummy, Mode) {
        }
    }
}
