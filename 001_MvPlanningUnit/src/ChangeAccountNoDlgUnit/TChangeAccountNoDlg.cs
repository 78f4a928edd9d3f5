/*
 * Lets the user give an account a new account number. ShowDlg puts the active storage unit's
 * accounts manager in the shared AM field and shows the dialog modally with OK disabled. OK is
 * enabled only after a non-empty new number is checked and no account already uses it. On OK the
 * account found by its current number gets the new id and is saved.
 */
namespace ChangeAccountNoDlgUnit
{
	using CYVEVIAMessagesUnit;
	using AccountsManagerInterfaceUnit;
	using AuditAppUnit;
	using System.ComponentModel;
	using Borland.Vcl;
	using System.Windows.Forms;
	using AuditStorageUnit;
	using SysUtils = Borland.Vcl.Units.SysUtils;
	
	public partial class TChangeAccountNoDlg : TForm
	{
		public TLabel Label1;
		public TButton OkButton;
		public TButton CancelButton;
		public TLabel Label2;
		public TBevel ButtonSectionSeparationBevel;
		public TEdit CurrentAccountNoEdit;
		public TEdit NewAccountNoEdit;
		public TLabel Label3;
		
		public TChangeAccountNoDlg(Component AOwner) : base(AOwner)
		{
		}
		
		public void NewAccountNoEditExit(object Sender)
		{
			if (NewAccountNoEdit.Text != "")
			{
				// The number is trimmed for the lookup. If it is taken, OK is disabled, the box is
				// cleared and it gets focus again.
				if (!Units.ChangeAccountNoDlgUnit.AM.AccountExists(SysUtils.Trim(NewAccountNoEdit.Text)))
				{
					OkButton.Enabled = true;
					OkButton.SetFocus();
				}
				else
				{
					OkButton.Enabled = false;
					TMEPMessages.ErrMsg(TErrMsgKind.ecUser, 10, "Kontonummer er allerede i bruk. Du må velge et annet.");
					NewAccountNoEdit.Text = "";
					NewAccountNoEdit.SetFocus();
				}
			}
			else
				OkButton.Enabled = false;
		}
		
		public void NewAccountNoEditKeyPress(object Sender, ref char Key)
		{
			if (Key == 13)
			{
				// Enter is swallowed and runs the same check as leaving the box.
				Key = '\0';
				NewAccountNoEditExit(null);
			}
			else
				if (Key != 8)
				if (Key < '0' || Key > '9')
					Key = '\0';
		}

		static public string ShowDlg(uh Self, string CurrentAccountNo)
		{
			TChangeAccountNoDlg Dlg = new TChangeAccountNoDlg(null);
			TAuditStorageUnit AuditStorage;
			string Result;
			
			try
			{
				Dlg.CurrentAccountNoEdit.Text = CurrentAccountNo;
				Dlg.NewAccountNoEdit.Text = "";
				
				AuditStorage = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
				// AM must be set before ShowModal, because NewAccountNoEditExit reads it while the
				// dialog is open.
				Units.ChangeAccountNoDlgUnit.AM = AuditStorage.AccountsManager;
				
				Dlg.OkButton.Enabled = false;

				// The result starts as the current number, so a cancelled dialog returns it
				// unchanged.
				Result = CurrentAccountNo;
				
				if (Dlg.ShowModal() == Borland.Vcl.Units.Controls.mrOk)
				{
					IAccount ia;
					ia = Units.ChangeAccountNoDlgUnit.AM.GetAccount(Dlg.CurrentAccountNoEdit.Text);
					
					ia.AccountId = Dlg.NewAccountNoEdit.Text;
					Units.ChangeAccountNoDlgUnit.AM.AddOrModifyAccount(ia);
					
					Result = Dlg.NewAccountNoEdit.Text;
				}
			}
			finally
			{
				Dlg.Free();
			}
			
			return Result;
		}
	}
}
