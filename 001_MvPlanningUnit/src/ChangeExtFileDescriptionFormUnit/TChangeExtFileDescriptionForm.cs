/*
 * Modal dialog for editing a description. ShowDlg fills the edit box with the passed text and
 * shows the form. On OK it writes the edited text back through the ref parameter and returns true.
 * The form is freed in every case.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;

namespace ChangeExtFileDescriptionFormUnit
{
	[TUnitNameAttribute("ChangeExtFileDescriptionFormUnit")]
	public class TChangeExtFileDescriptionForm : Borland.Vcl.TForm
	{
		public Borland.Vcl.TEdit Description_Edit;
		public Borland.Vcl.TButton Ok_Button;
		public Borland.Vcl.TButton Cancel_Button;
		public Borland.Vcl.TLabel Edit_Label;
		public static bool ShowDlg(ref string InDescription)
		{
			TChangeExtFileDescriptionForm aForm;
			bool Result = false;
			aForm = new TChangeExtFileDescriptionForm(null);
			aForm.Description_Edit.Text = InDescription;
			try
			{
				// Empty text is treated like cancel, so InDescription is never overwritten with an
				// empty string.
				if (aForm.ShowModal() == Borland.Vcl.Units.Controls.mrOk && !string.IsNullOrEmpty(aForm.Description_Edit.Text))
				{
					InDescription = aForm.Description_Edit.Text;
					Result = true;
				}
			}
			finally
			{
				aForm.Free();
			}
			return Result;
		}
		
		static TChangeExtFileDescriptionForm()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.ChangeExtFileDescriptionFormUnit).TypeHandle);
		}
		
		public TChangeExtFileDescriptionForm(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
