/*
 * Modal dialog for choosing the import source with two radio buttons. Execute preselects the first
 * option and shows the form. It maps the checked button to a TImportFrom value, or ifNone on
 * cancel or when neither is checked. It then stores that value as an integer setting and frees the
 * form.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;

namespace ImportFileDlg_DKUnit
{
	[TUnitNameAttribute("ImportFileDlg_DKUnit")]
	public partial class TImportFromDlg_DKForm : Borland.Vcl.TForm
	{
		public Borland.Vcl.TButton Button1;
		public Borland.Vcl.TRadioButton ClosingTheBooksRadioButton;
		public Borland.Vcl.TRadioButton SieFileRadioButton;
		public Borland.Vcl.TShape Shape1;
		public Borland.Vcl.TLabel Label2;
		public Borland.Vcl.TLabel ImportAccountDataLabel;
		public Borland.Vcl.TBevel Bevel1;
		public Borland.Vcl.TButton Button2;

		[TMethodAttribute(4u)]
		public static TImportFrom Execute(TImportFromDlg_DKForm.Meta Self, bool UseSettings)
		{
			TImportFromDlg_DKForm ImportFromForm;
			TImportFrom Result = TImportFrom.ifNone;
			ImportFromForm = new TImportFromDlg_DKForm(null);
			try
			{
				TImportFrom Selection = TImportFrom.ifTextFile;
				// Selection is fixed to ifTextFile, so the first button always starts checked and
				// the second starts unchecked.
				ImportFromForm.ClosingTheBooksRadioButton.Checked = Selection == TImportFrom.ifTextFile;
				ImportFromForm.SieFileRadioButton.Checked = Selection == TImportFrom.ifSieFile;
				if (ImportFromForm.ShowModal() == Borland.Vcl.Units.Controls.mrOk)
					if (ImportFromForm.ClosingTheBooksRadioButton.Checked)
						Result = TImportFrom.ifTextFile;
					else if (ImportFromForm.SieFileRadioButton.Checked)
						Result = TImportFrom.ifSieFile;
				// The setting is written after every showing, so a cancelled dialog stores ifNone.
				CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteInteger("Application", "NewImportSelection", (sbyte) Result, false);
			}
			finally
			{
				ImportFromForm.Free();
			}
			return Result;
		}
		
		static TImportFromDlg_DKForm()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.ImportFileDlg_DKUnit).TypeHandle);
		}
		
		public TImportFromDlg_DKForm(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		
		/// <summary>
		/// Converts an integer to TImportFrom through an sbyte cast, returning ifNone if the cast
		/// throws.
		/// </summary>
		private static TImportFrom bln(int Value)
		{
			TImportFrom Result;
			try
			{
				Result = (TImportFrom) (sbyte) Value;
			}
			catch (Exception)
			{
				Result = TImportFrom.ifNone;
			}
			return Result;
		}
	}
}
