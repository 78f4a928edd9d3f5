/*
 * Shows a modal editor holding a copy of a given rich edit control's content, and writes the
 * edited content back only when the user confirms with OK and the source control is editable.
 * CreateModal passes the content both ways through one memory stream, copies the source's
 * read-only state to the form's editor, and frees the stream and the form in a finally block.
 */
using System.Windows.Forms;
using Borland.Vcl;
using Borland.Delphi;

namespace MvRichEditFormUnit
{
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    [TUnitName("MvRichEditFormUnit")]
    public partial class TMvRichEditForm : TForm
    {
        public TButton SaveButton;
        public TButton CancelButton;
        public TRichEdit RichEdit;

        public static void CreateModal(TMvRichEditForm.Meta Self, TRichEdit RichEdit)
        {
            const int mrOk = 1;
            TMvRichEditForm MvRichEditForm = null;
            TMemoryStream Stream = null;
            try
            {
                MvRichEditForm = new TMvRichEditForm(null);
                Stream = new TMemoryStream();
                RichEdit.Lines.SaveToStream(Stream);
                // Rewinding is required because SaveToStream leaves the position at the end, so a
                // load without it would read nothing.
                Stream.Seek(0, TSeekOrigin.soBeginning);
                // The test for whether the source is editable is repeated after ShowModal, so the
                // source stays unchanged even if the form is closed with OK.
                MvRichEditForm.SaveButton.Enabled = !RichEdit.ReadOnly && RichEdit.Enabled;
                MvRichEditForm.RichEdit.ReadOnly = RichEdit.ReadOnly;
                MvRichEditForm.RichEdit.Lines.LoadFromStream(Stream);
                if (MvRichEditForm.ShowModal() == mrOk && !RichEdit.ReadOnly && RichEdit.Enabled)
                {
                    // Clearing first keeps the longer original content from trailing after shorter
                    // edited content in the reused stream.
                    Stream.Clear();
                    MvRichEditForm.RichEdit.Lines.SaveToStream(Stream);
                    Stream.Seek(0, TSeekOrigin.soBeginning);
                    RichEdit.Lines.LoadFromStream(Stream);
                }
            }
            finally
            {
                TObjectHelper.Free(Stream);
                TObjectHelper.Free(MvRichEditForm);
            }
        }

        public TMvRichEditForm(Component AOwner)
            : base(AOwner)
        {

        }
        [TIdentifier("CreateNew")]

        public TMvRichEditForm(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] TCustomForm.__n0be0df517a220723ab663310 dummy)
            : base(AOwner, Dummy, dummy)
        {

        }
    }
}
