/*
 * Lets the user edit a sign and a date in a modal dialog, and passes the values back through ref
 * parameters only when the user confirms. ShowDlg creates the form with no owner, fills both edits
 * and runs the form modally. It then parses the date text and reformats it, and frees the form and
 * the date object whatever happens.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using EditSignFormUnit.Units;
using CYVEVIADateUnit;

namespace EditSignFormUnit
{
	[TUnitName("EditSignFormUnit")]
	public class TEditSignForm : TForm
	{
		public TPanel Bottom_Panel;
		public TButton Ok_Button;
		public TEdit Sign_Edit;
		public TEdit Date_Edit;
		public TShape Shape42;
		public TLabel Sign_Label;
		public TLabel Date_Label;
		public TButton Cancel_Button;
		
		public static bool ShowDlg(ref string Sign, ref string Date)
		{
			TEditSignForm Dialog = new TEditSignForm(null);
			TCyveviaDate SignDate = new TCyveviaDate();
			bool Accepted = false;
			try
			{
				Dialog.Sign_Edit.Text = Sign;
				Dialog.Date_Edit.Text = Date;
				int Answer = Dialog.ShowModal();
				// Sign and Date stay untouched and false is returned unless ShowModal returns 1
				// and neither edit is empty.
				if ( Answer == 1 && !string.IsNullOrEmpty(Dialog.Sign_Edit.Text) && !string.IsNullOrEmpty(Dialog.Date_Edit.Text) )
				{
					Accepted = true;
					Sign = Dialog.Sign_Edit.Text;
					// The typed date is parsed into SignDate and rewritten with mask 2, so the
					// caller gets the reformatted date rather than the raw text.
					CYVEVIADateUnit.TDateRules.GetInstance().GetDate(SignDate, Dialog.Date_Edit.Text, "");
					Date = CYVEVIADateUnit.TDateRules.GetInstance().ConvertDateToMask(SignDate, 2);
				}
			}
			finally
			{
				SignDate.Free();
				Dialog.Free();
			}
			return Accepted;
		}
		static TEditSignForm()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EditSignFormUnit.Units.EditSignFormUnit).TypeHandle);
		}
		
		public TEditSignForm(Component AOwner) : base(AOwner)
		{
		}
		
		[TIdentifier("CreateNew")]
		public TEditSignForm(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310) 0)]TCustomForm.__n0be0df517a220723ab663310 Reserved) : base(AOwner, Dummy, Reserved)
		{
		}
	}
}
