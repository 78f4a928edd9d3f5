/*
 * Asks for a URL and a description in a modal dialog. The static ShowDlg creates the form with no
 * owner, shows it, copies both edit boxes into the caller's variables only on an OK close, and
 * frees the form. The help button and the handled key both open one help topic.
 */
namespace AddUrlFormUnit
{
	using System.Runtime.InteropServices;

	using Borland.Delphi;
	using Borland.Vcl;

	using HelpSystemUnit;
	[Borland.Delphi.TUnitName("AddUrlFormUnit")]
	public class TAddUrlForm : TForm
	{
		public TLabel UrlLabel;
		public TEdit UrlEdit;
		public TLabel DescriptionLabel;
		public TEdit DescriptionEdit;
		public TButton OkButton;
		public TButton CancelButton;
		public TButton HelpButton;
		public TBevel Bevel1;

		public void HelpButtonClick(object Sender)
		{
			THelpSystem.ShowHelp("AddUrl_DLG");
		}

		public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift)
		{
			// Only key code 112 with no shift keys held opens help.
			if (((Key == 112) && (Shift == 0)))
				HelpButtonClick(Sender);
		}

		public static bool ShowDlg(ref string Url, ref string Description)
		{
			bool result;
			TAddUrlForm AddUrlForm;
			// On any other close result, Url and Description keep the caller's values and false is
			// returned.
			result = false;
			AddUrlForm = new TAddUrlForm(null);
			try
			{
				if (AddUrlForm.ShowModal() == Borland.Vcl.Units.Controls.mrOk)
				{
					Url = AddUrlForm.UrlEdit.Text;
					Description = AddUrlForm.DescriptionEdit.Text;
					result = true;
				}
			}
			finally
			{
				// Freed here because the form was created without an owner.
				AddUrlForm.Free();
			}
			return result;
		}

		static TAddUrlForm()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AddUrlFormUnit.Units.AddUrlFormUnit).TypeHandle);
		}

		public TAddUrlForm(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}

		[Borland.Delphi.TIdentifier("CreateNew")]
		public TAddUrlForm(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)]int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310)0)]TCustomForm.__n0be0df517a220723ab663310 CreateNewMarker)
			: base(AOwner, Dummy, CreateNewMarker)
		{
		}
	} // class TAddUrlForm
}//namespace
