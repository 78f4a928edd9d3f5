/*
 * Modal dialog for the description and, for URL documents, the URL of an embedded or URL external
 * document. ShowDlg binds a TExternalDocument to the form before showing it. FormShow then fills
 * the controls and adapts them to the document type, and OkButtonClick writes the edits straight
 * back into that same object. One overload edits an existing document in place. The other wraps a
 * bare URL and description in a temporary document and copies the values back to its ref arguments
 * on OK.
 */
namespace ExternalDocumentEditEmbeddedDocumentFormUnit {
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using ExternalDocumentUnit;
    
    [TUnitName("ExternalDocumentEditEmbeddedDocumentFormUnit")]
    public partial class TExternalDocumentEditEmbeddedDocumentForm : TForm {
        public TBevel Bevel1;
        public TButton OkButton;
        public TButton CancelButton;
        public TButton HelpButton;
        public TLabel OriginalFileNameLabel;
        public TEdit FileNameEdit;
        public TLabel DescriptionLabel;
        public TEdit DescriptionEdit;
        public TLabel UrlLabel;
        // Lokale Variablen.................................................................
        internal TExternalDocument ExternalDocument;
        
        /// <summary>
        /// Reads ExternalDocument, so that field must be set before ShowModal, as both ShowDlg
        /// overloads do. At most one of the two labels is visible, chosen by type. Moving UrlLabel
        /// to OriginalFileNameLabel's left puts both in the same spot; for any other type neither
        /// shows.
        /// </summary>
        public void FormShow(object Sender) {
            FileNameEdit.Text = ExternalDocument.ToString();
            DescriptionEdit.Text = ExternalDocument.Description;
            OriginalFileNameLabel.Visible = (ExternalDocument.DocumentType == TExternalDocumentType.edtEmbedded);
            UrlLabel.Visible = (ExternalDocument.DocumentType == TExternalDocumentType.edtUrl);
            UrlLabel.Left = OriginalFileNameLabel.Left;
            // The name field is editable only for URL documents; for every other type it merely
            // shows ToString.
            FileNameEdit.ReadOnly = !((ExternalDocument.DocumentType == TExternalDocumentType.edtUrl));
        }
        
        /// <summary>
        /// Changes the bound document directly. For non-URL types the name field is not written
        /// back, which matches its read-only state.
        /// </summary>
        public void OkButtonClick(object Sender) {
            ExternalDocument.Description = DescriptionEdit.Text;
            if ((ExternalDocument.DocumentType == TExternalDocumentType.edtUrl)) {
                ExternalDocument.Url = FileNameEdit.Text;
            }
        }
        
        public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift) {
            if (((Key == 112) && (Shift == 0))) {
                HelpButtonClick(Sender);
            }
        }
        
        public void HelpButtonClick(object Sender) {
            // Embedded documents get their own topic; every other type, URL included, gets the URL
            // topic.
            if ((ExternalDocument.DocumentType == TExternalDocumentType.edtEmbedded)) {
                HelpSystemUnit.THelpSystem.ShowHelp("EditEmbeddedInfo_DLG");
            }
            else {
                HelpSystemUnit.THelpSystem.ShowHelp("EditUrl_DLG");
            }
        }
        
        [TMethod(4)]
        public static bool ShowDlg(MetaClass Self, TExternalDocument aExternalDocument) {
            TExternalDocumentEditEmbeddedDocumentForm ExternalDocumentEditEmbeddedDocumentForm = new TExternalDocumentEditEmbeddedDocumentForm(null);
            try {
                ExternalDocumentEditEmbeddedDocumentForm.ExternalDocument = aExternalDocument;
                // True only for OK. Edits made by OkButtonClick already live in aExternalDocument,
                // which stays with the caller, because only the form is freed.
                return (ExternalDocumentEditEmbeddedDocumentForm.ShowModal() == Controls.mrOk);
            }
            finally {
                ExternalDocumentEditEmbeddedDocumentForm.Free();
            }
        }
        
        [TMethod(4)]
        public static bool ShowDlg(MetaClass Self, ref string aUrl, 
                ref string aDescription) {
            TExternalDocument ExternalDocument;
            TExternalDocumentEditEmbeddedDocumentForm ExternalDocumentEditEmbeddedDocumentForm = new TExternalDocumentEditEmbeddedDocumentForm(null);
            // Temporary document built from the URL with no manager, so the form's FormShow and
            // OkButtonClick logic can work on plain strings.
            ExternalDocument = new TExternalDocument(aUrl, null, TExternalDocument.TCreateUrlKind.ckDefault);
            try {
                ExternalDocument.Description = aDescription;
                ExternalDocumentEditEmbeddedDocumentForm.ExternalDocument = ExternalDocument;
                bool Result = (ExternalDocumentEditEmbeddedDocumentForm.ShowModal() == Controls.mrOk);
                // On OK the values are read from the temporary document, where OkButtonClick
                // stored them; otherwise the ref arguments keep their input.
                if (Result) {
                    aUrl = ExternalDocument.Url;
                    aDescription = ExternalDocument.Description;
                }
                return Result;
            }
            finally {
                ExternalDocumentEditEmbeddedDocumentForm.Free();
                // Both the form and the temporary document are freed here, so nothing this
                // overload creates outlives the call.
                ExternalDocument.Free();
            }
        }

        static TExternalDocumentEditEmbeddedDocumentForm() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExternalDocumentEditEmbeddedDocumentFormUnit.Units.ExternalDocumentEditEmbeddedDocumentFormUnit).TypeHandle);
        }
        
        public TExternalDocumentEditEmbeddedDocumentForm(Component AOwner) : 
                base(AOwner) {
        }
        
        [TIdentifierAttribute("CreateNew")]
        public TExternalDocumentEditEmbeddedDocumentForm(Component AOwner, [DefaultParameterValue(0)] int Dummy, [DefaultParameterValue(default(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310))] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 Mode) : 
                base(AOwner, Dummy, Mode) {
        }
    }
}
