/*
 * A small modal dialog that shows a chart of accounts' current name and asks for a new one. OK is
 * enabled only while the new name is non-empty, rechecked each time the application goes idle.
 * ShowDlg returns true and the typed name only when the user confirms with OK.
 */
namespace SiEditCOANameFormUnit
{
	using Borland.Delphi;
	using Borland.Vcl;
	using CyveviaSystemUtils;
	using System;
	using System.Runtime.CompilerServices;
	using Borland.Vcl.Units;
	[TUnitNameAttribute("SiEditCOANameFormUnit")]
	public partial class TEditCOANameForm : TForm
	{
		public TLabel Label1;
		
		public TEdit OldNameEdit;
		
		public TLabel Label2;
		
		public TEdit NewNameEdit;
		
		public TButton OKButton;
		
		public TButton CancelButton;
		
		public TApplicationEvents ApplicationEvents;
		
		/// <summary>
		/// Runs on every application idle, so the OK button tracks the edit field without a change
		/// handler.
		/// </summary>
		public void ApplicationEventsIdle(Object Sender, ref Boolean Done)
		{
			OKButton.Enabled = System.String.CompareOrdinal(NewNameEdit.Text, "") != 0;
		}
		
		internal void Init(String CurrentName)
		{
			OldNameEdit.Text = CurrentName;
		}
		
		/// <summary>
		/// NewName is set to null when the dialog is cancelled, and the text is returned exactly as
		/// typed, without trimming.
		/// </summary>
		public static Boolean ShowDlg(String CurrentName, out String NewName)
		{
			TEditCOANameForm Dlg;
			Boolean result;
			Dlg = new TEditCOANameForm(default(System.ComponentModel.Component));
			try
			{
				Dlg.Init(CurrentName);
				result = Dlg.ShowModal() == (int)TModalResult.mrOk;
				if (result)
				{
					NewName = Dlg.NewNameEdit.Text;
				}
				else
				{
					NewName = default(String);
				}
			}
			finally
			{
				Dlg.Free();
			}
			return result;
		}
		static TEditCOANameForm()
		{
		    RuntimeHelpers.RunClassConstructor(typeof(Units.SiEditCOANameFormUnit).TypeHandle);
		}
		public TEditCOANameForm(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
