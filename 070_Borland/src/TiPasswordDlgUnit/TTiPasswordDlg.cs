/*
 * Asks for an administrator user name and password and checks them against a connection before the
 * modal dialog is allowed to close. ShowDlg builds the form, stores the connection and the
 * application name, sets the caption and shows the form modally. It copies the entered values back
 * only on OK. OKBtnClick tries the login and keeps the dialog open when the name is empty or the
 * login fails. UsernameEditChange keeps the OK button disabled while the name is empty.
 */
namespace TiPasswordDlgUnit {
	using Borland.Vcl;
	using Borland.Delphi;
	using Borland.Vcl.Units;
	using System.ComponentModel;
	using CYVEVIAMessagesUnit;
	[Borland.Delphi.TUnitNameAttribute("TiPasswordDlgUnit")]
	public partial class TTiPasswordDlg : Borland.Vcl.TForm {
		public Borland.Vcl.TLabel Label1;
		
		public Borland.Vcl.TEdit UsernameEdit;
		
		public Borland.Vcl.TButton OKBtn;
		
		public Borland.Vcl.TButton CancelBtn;
		
		public Borland.Vcl.TEdit PasswordEdit;
		
		public Borland.Vcl.TLabel Label2;
		
		public Borland.Vcl.TPanel Panel1;
		
		public Borland.Vcl.TBevel TopPanelBevel;
		
		public Borland.Vcl.TLabel Label3;
		
		public Borland.Vcl.TBevel Bevel2;
		
		internal TiTigerProtoConnectionUnit.TTiTigerProtoConnection FConnection;
		
		/// <summary>
		/// ShowDlg sets this to the bureau or client name string. It is inserted into both the
		/// caption and the invalid-login message.
		/// </summary>
		internal string FBureauAppName;
		
		public void OKBtnClick(object Sender) {
			// An empty name never reaches the login: setting ModalResult to mrNone keeps the modal
			// dialog open.
			if ((UsernameEdit.Text != "")) {
				string UserName;
				string Password;
				// On a bureau connection the text is passed as typed. On any other connection the
				// name and password are upper-cased before the login.
				if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauConnected()) {
					UserName = UsernameEdit.Text;
					Password = PasswordEdit.Text;
				}
				else {
					UserName = Borland.Vcl.Units.SysUtils.UpperCase(UsernameEdit.Text);
					Password = Borland.Vcl.Units.SysUtils.UpperCase(PasswordEdit.Text);
				}
				// A nonzero login result counts as failure. The message names the application, the
				// password is cleared and focused, and mrNone stops the dialog from closing. On
				// zero, ModalResult is left as it is.
				if ((FConnection.AdministratorLogin(UserName, Password) != 0)) {
					string[] tempvar1 = new string[1];
					tempvar1[0] = FBureauAppName;
					TMEPMessages.ErrMsg(TErrMsgKind.emInformation, 2200, Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:InvalidUserNameOrPasswordStr"), tempvar1), "", "");
					PasswordEdit.Text = "";
					PasswordEdit.SetFocus();
					this.ModalResult = Borland.Vcl.Units.Controls.mrNone;
				}
			}
			else this.ModalResult = Borland.Vcl.Units.Controls.mrNone;
		}
		
		public void UsernameEditChange(object Sender) {
			OKBtn.Enabled = (UsernameEdit.Text != "");
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool ShowDlg(TTiPasswordDlg.MetaTTiPasswordDlg Self, TiTigerProtoConnectionUnit.TTiTigerProtoConnection Connection, ref string UserEntered, ref string PasswordEntered) {
			TTiPasswordDlg Form = new TTiPasswordDlg(default(System.ComponentModel.Component));
			bool Result;
			try {
				Form.FConnection = Connection;
				Form.FBureauAppName = Borland.Vcl.Units.StrUtils.IfThen(tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauConnected(), Borland.Delphi.Units.System.LoadResString(typeof(NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:NJBureauStr"), Borland.Delphi.Units.System.LoadResString(typeof(NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:NJKlientStr"));
				TTiPasswordDlg tempvar1 = Form;
				object[] tempvar2 = new object[1];
				tempvar2[0] = Form.FBureauAppName;
				tempvar1.Caption = Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:PasswordDlgCaptionStr"), tempvar2);
				// Only bureau connections switch the name edit to normal case. Otherwise the edit
				// keeps the CharCase it was designed with.
				if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauConnected()) Form.UsernameEdit.CharCase = Borland.Vcl.TEditCharCase.ecNormal;
				// UserEntered and PasswordEntered are written only when the result is mrOk, so on
				// cancel the caller's variables keep their old values. The finally block frees the
				// form in every case.
				Result = Form.ShowModal() == Borland.Vcl.Units.Controls.mrOk;
				if (Result) {
					UserEntered = Form.UsernameEdit.Text;
					PasswordEntered = Form.PasswordEdit.Text;
					Result = true;
				}
			} 
			finally {
				Form.Free();
			}
			return Result;
		}
		
		static TTiPasswordDlg() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.TiPasswordDlgUnit).TypeHandle);
		}
		
		public TTiPasswordDlg(System.ComponentModel.Component AOwner) : 
				base(AOwner) {
		}
	}
}
