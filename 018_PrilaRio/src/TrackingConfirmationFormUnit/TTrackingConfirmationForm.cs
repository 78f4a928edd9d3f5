/*
 * Shows a modal confirmation dialog with a check box. ShowDlg builds the form through the
 * metaclass passed as Self, with Application as owner, and seeds the check box from DontShow. It
 * returns true only when the dialog closes with mrOk, and hands the check box state back through
 * DontShow.
 */
using MetaTTrackingConfirmationForm = TrackingConfirmationFormUnit.TTrackingConfirmationForm.y;
namespace TrackingConfirmationFormUnit
{
	using Borland.Vcl;
	using Borland.Delphi;
	
	[TUnitNameAttribute("TrackingConfirmationFormUnit")]
	public partial class TTrackingConfirmationForm : Borland.Vcl.TForm
	{
		public Borland.Vcl.TPanel Panel1;
		public Borland.Vcl.TButton ContinueButton;
		public Borland.Vcl.TButton CancelButton;
		public Borland.Vcl.TMemo SignTextMemo;
		public Borland.Vcl.TCheckBox DontShowCheckBox;

		public static bool ShowDlg(MetaTTrackingConfirmationForm Self, ref bool DontShow)
		{
			TTrackingConfirmationForm Form = Self.Create(Borland.Vcl.Units.Forms.Application) as TTrackingConfirmationForm;
			bool Result;
			try
			{
				Form.DontShowCheckBox.Checked = DontShow;
				
				Result = Form.ShowModal() == Borland.Vcl.TModalResult.mrOk;
				// The check box state is copied back whether or not the dialog ended with OK, so a
				// cancelled dialog can still change DontShow. If ShowModal throws, DontShow keeps
				// its old value and the finally block still frees the form.
				DontShow = Form.DontShowCheckBox.Checked;
			}
			finally
			{
				Form.Free();
			}
			return Result;
		}

		/// <summary>
		/// The default class constructor.
		/// </summary>
		/// <param name="AOwner">Specifies the component who owns this form, i.e. who is responsible for
		/// releasing it.</param>
		public TTrackingConfirmationForm(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		static TTrackingConfirmationForm()
		{
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::TrackingConfirmationFormUnit.Units.TrackingConfirmationFormUnit).TypeHandle);
		}
	} // TTrackingConfirmationForm
}
