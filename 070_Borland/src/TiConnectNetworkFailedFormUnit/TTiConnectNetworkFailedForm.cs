/*
 * Asks the user, after a network connection failure, whether to work disconnected or connect
 * locally, and remembers the choice in TMEPSettings under the ConnectNetworkFailedForm/ServerState
 * entry. ShowDialog builds the form, shows it modally, returns the chosen TServerState and frees
 * the form. When TTigerUtils.RenbenorKlientIsInstalledAndSupported returns false, it skips the
 * form, writes 0 to the setting and returns ssNoConnection.
 */
namespace TiConnectNetworkFailedFormUnit {
    using System;
    using System.ComponentModel;
    using CYVEVIASettingsUnit;
    using tiTigerConnectionUnit;
    using tiTigerUtilsUnit;
    using Borland.Delphi;
    using Borland.Vcl;

    [TUnitName("TiConnectNetworkFailedFormUnit")]
    public partial class TTiConnectNetworkFailedForm : TForm {
      public TRadioButton ConnectLocalRadioButton;
      public TLabel Label1;
      public TRadioButton DisconnectRadioButton;
      public TButton ContinueButton;
      
      public TTiConnectNetworkFailedForm(System.ComponentModel.Component AOwner) : base(AOwner) {
      }
      
      public void FormShow(object Sender) {
        // The stored integer is cast straight to TServerState; a value matching neither case below
        // leaves both radio buttons as they were.
        tiTigerConnectionUnit.TServerState ServerState = (TServerState)TMEPSettings.GetInstance().ReadInteger("ConnectNetworkFailedForm", "ServerState", 1, false);
        switch (ServerState) {
          case tiTigerConnectionUnit.TServerState.ssNoConnection: {
            this.DisconnectRadioButton.Checked = true;
            break;
          }
          case tiTigerConnectionUnit.TServerState.ssLocal: {
            this.ConnectLocalRadioButton.Checked = true;
            break;
          }
        }
        // Called with a null sender to sync the Continue button with the restored selection.
        this.RadioButtonClick(null);
      }
      
      public void RadioButtonClick(object Sender) {
        TButton ContinueButton = this.ContinueButton;
        int enabled;
        // Continue stays disabled until one of the two options is checked.
        if (!(this.DisconnectRadioButton.Checked) && !(this.ConnectLocalRadioButton.Checked)) enabled = 0; else enabled = 1;
        ContinueButton.Enabled = enabled != 0;
      }
      
      public void FormClose(object Sender, ref TCloseAction Action) {
        TMEPSettings.GetInstance().WriteInteger("ConnectNetworkFailedForm", "ServerState", (int)this.GetServerState(), false);
      }
      
      /// <summary>
      /// Anything other than a checked local option, including no selection, maps to
      /// ssNoConnection.
      /// </summary>
      internal TServerState GetServerState() {
        if (this.ConnectLocalRadioButton.Checked) return tiTigerConnectionUnit.TServerState.ssLocal;
        else return tiTigerConnectionUnit.TServerState.ssNoConnection;
      }
      
      [TMethod(4)]
      public static TServerState ShowDialog(TTiConnectNetworkFailedForm.MetaClass Self) {
        TTiConnectNetworkFailedForm TiConnectNetworkFailedForm = new TTiConnectNetworkFailedForm(null);
        try {
          if (!(TTigerUtils.RenbenorKlientIsInstalledAndSupported())) {
            TMEPSettings.GetInstance().WriteInteger("ConnectNetworkFailedForm", "ServerState", 0, false);
            return tiTigerConnectionUnit.TServerState.ssNoConnection;
          }
          TiConnectNetworkFailedForm.ShowModal();
          // The state is read before the finally block frees the form.
          return TiConnectNetworkFailedForm.GetServerState();
        } finally {
          TiConnectNetworkFailedForm.Free();
        }
      }
    }
}
