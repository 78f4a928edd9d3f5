/*
 * Hosts a frmMain control in the wh host element and sizes the window to 880 by 730. The hosted
 * control ends this window by raising CloseFormEvent. WhenClose, which takes CancelEventArgs, asks
 * the hosted control to save its data.
 */
using AuditStorageUnit;
using AvvikRB;
using System.Windows;

namespace WeltaTix.Dialogs.QualifiedOptionsDlg
{
    /// <summary>
    /// Interaction logic for QualifiedOptionsWindow
    /// </summary>
    public partial class QualifiedOptionsWindow : Window
    {
        private frmMain frm;

        public QualifiedOptionsWindow()
        {
            InitializeComponent();
            TAuditStorageUnit appStorageUnit = App.auditApp.ActiveStorageUnit;
            // Add the interop host control.
            frm = new frmMain();
            // The subscription is made before the control is placed in the host, so a close
            // request from the control always reaches this window.
            frm.CloseFormEvent += new frmMain.CloseHostFormEventHandler(closeformCallback);
            wh.Child = frm;
            Height = 730;
            Width = 880;
        }

        protected void closeformCallback(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void WhenClose(object sender, System.ComponentModel.CancelEventArgs e)
        {
            frm.DoSave();
        }
    }
}
