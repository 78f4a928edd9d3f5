/*
 * Modal dialog that asks two choices and returns them through ref parameters. ShowDlg seeds
 * FUpdateAI to true and FUseFI_AI to false, shows the form, then copies both fields out. While the
 * form is open, the click handlers update those fields, and the yes/no radio buttons also enable
 * or disable the checkbox.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace ReConvertChoicesDlg
{
	[TUnitName("ReConvertChoicesDlg")]
	public partial class TConvertChoicesDlg : TForm
	{
		public TGroupBox GroupBox1;

		public TRadioButton rbYes;

		public TRadioButton rbNo;

		public TMemo Memo1;

		public TCheckBox cb_UseFI;

		public TButton OkButton;

		internal bool FUpdateAI;

		internal bool FUseFI_AI;

		public void cb_UseFIClick(object Sender)
		{
			FUseFI_AI = cb_UseFI.Checked;
		}

		/// <summary>
		/// Disabling the checkbox leaves FUseFI_AI unchanged, so a value checked earlier is still
		/// returned.
		/// </summary>
		public void rbNoClick(object Sender)
		{
			FUpdateAI = false;
			cb_UseFI.Enabled = false;
		}

		public void rbYesClick(object Sender)
		{
			FUpdateAI = true;
			cb_UseFI.Enabled = true;
		}

		[TMethod(4)]
		public static void ShowDlg(TConvertChoicesDlg.adu Self, ref bool UpdateAI, ref bool UseFI_AI)
		{
			TConvertChoicesDlg convertChoicesDlg = new TConvertChoicesDlg(null);
			try
			{
				convertChoicesDlg.FUpdateAI = true;
				convertChoicesDlg.FUseFI_AI = false;
				convertChoicesDlg.ShowModal();
				UpdateAI = convertChoicesDlg.FUpdateAI;
				UseFI_AI = convertChoicesDlg.FUseFI_AI;
			}
			finally
			{
				// Runs in finally, so the form is released even if ShowModal raises.
				convertChoicesDlg.Free();
			}
		}

		static TConvertChoicesDlg() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReConvertChoicesDlg.Units.ReConvertChoicesDlg).TypeHandle);

		public TConvertChoicesDlg(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		[TIdentifier("CreateNew")]
		public TConvertChoicesDlg(System.ComponentModel.Component AOwner, int Dummy = 0, [In] TCustomForm.__n0be0df517a220723ab663310 Options = 0)
			: base(AOwner, Dummy, Options)
		{
		}
	}
}
