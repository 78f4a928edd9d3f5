/*
 * Shows and hides one shared progress-message window. ShowMessage creates the form on first use,
 * sets its label text and shows it. HideMessage hides it but keeps the instance for the next
 * ShowMessage.
 */
using Borland.Vcl;
using WorkInProgressMessageFormUnit.Units;

namespace WorkInProgressMessageFormUnit
{
    public partial class TWorkInProgressMessageForm : Borland.Vcl.TForm
    {
        internal static TWorkInProgressMessageForm FInstance;

        public TWorkInProgressMessageForm(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

        [Borland.Delphi.TIdentifier("CreateNew")]
        public TWorkInProgressMessageForm(System.ComponentModel.Component AOwner, int Dummy = 0,
            [System.Runtime.InteropServices.In] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 Marker = 0
        ) : base(AOwner, Dummy, Marker)
        {
        }

        public Borland.Vcl.TLabel MessageLabel;

        [Borland.Delphi.TMethod(4U)]
        public static void ShowMessage(MetaTWorkInProgressMessageForm Self, [System.Runtime.InteropServices.In] string Message)
        {
            // The form is created lazily with no owner and kept in FInstance, so later calls reuse
            // the same form.
            if (FInstance == null) FInstance = new TWorkInProgressMessageForm(null);
            FInstance.MessageLabel.Caption = Message;
            FInstance.Show();
            // Repaint redraws the form at once instead of waiting for a queued paint, so the new
            // text appears immediately.
            FInstance.Repaint();
        }
        [Borland.Delphi.TMethod(4U)]
        public static void HideMessage(MetaTWorkInProgressMessageForm Self)
        {
            // Does nothing if ShowMessage has never run. The form is only hidden, not freed, so
            // FInstance stays set.
            if (FInstance != null) FInstance.Hide();
        }
    }
}
