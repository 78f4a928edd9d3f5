/*
 * Edits one control model in a modal dialog. ShowDialog copies the control's text, flags, control
 * type and test text into the form's widgets, runs the form modally, and copies the widget values
 * back only when the user closes with OK. The control type is one enum value spread over three
 * radio buttons, and it is rebuilt from whichever button is checked. The form is created without
 * an owner and is freed before ShowDialog returns.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Delphi;
using MvAuditStepModelsUnit;
using HelpSystemUnit;
using BaseAppStorageUnit;

namespace ActionControlFormUnit
{
	[global::Borland.Delphi.TUnitName("ActionControlFormUnit")]
	public partial class TActionControlForm : TForm
	{
		public TLabel DescriptionLabel;

		public TEdit TextEdit;

		public TRadioButton ManualRadioButton;

		public TRadioButton Manuall_IT_dependentRadioButton;

		public TLabel Label1;

		public TButton OkButton;

		public TButton CancelButton;

		public TButton HelpButton;

		public TCheckBox CompanyUseThisControlCheckBox;

		public TRadioButton AppRadioButton;

		public TCheckBox SpecialRiskCheckBox;

		public TCheckBox TestControlCheckBox;

		public TEdit TestOfControlEdit;

		public TLabel Label2;

		public TLabel TestOfControlLabel;

		public TShape Shape1;

		internal TBaseAppStorageUnit FAppStorageUnit;

		public void HelpButtonClick(System.Object Sender)
		{
			THelpSystem.ShowHelp("ActionControl_DLG");
		}

		/// <summary>
		/// Key code 112 with no modifier keys opens the same help topic as the Help button. Any
		/// other key, or the same key with Shift, Ctrl or Alt held, is ignored.
		/// </summary>
		public void HelpButtonKeyDown(System.Object Sender, ref ushort Key, TShiftState Shift)
		{
			if (Key == 112 && Shift == default(TShiftState))
			{
				HelpButtonClick(Sender);
			}
		}

		/// <summary>
		/// Returns true only when the dialog closes with OK, and only then is CtrlMd changed. On
		/// cancel the model keeps its old values and the method returns false.
		/// </summary>
		[global::Borland.Delphi.TMethod(4)]
		public static bool ShowDialog(ModuleClass Self, TBaseAppStorageUnit AppStorageUnit, TProcessMd ProcessMd, TCtrlMd CtrlMd)
		{
			TActionControlForm ActionControlForm;
			bool result = false;
			ActionControlForm = new TActionControlForm(null);
			try
			{
				ActionControlForm.FAppStorageUnit = AppStorageUnit;
				ActionControlForm.TextEdit.Text = CtrlMd.Text;
				ActionControlForm.CompanyUseThisControlCheckBox.Checked = CtrlMd.IsOn;
				ActionControlForm.SpecialRiskCheckBox.Checked = CtrlMd.SpecialRisk;
				// Each radio button is checked only when its enum value matches, so at most one is
				// checked. A model whose type is tocBlank opens with no radio button checked.
				ActionControlForm.ManualRadioButton.Checked = CtrlMd.TypeOfControl == TTypeOfControl.tocManualControls;
				ActionControlForm.Manuall_IT_dependentRadioButton.Checked = CtrlMd.TypeOfControl == TTypeOfControl.tocManualControlsItDependent;
				ActionControlForm.AppRadioButton.Checked = CtrlMd.TypeOfControl == TTypeOfControl.tocApplicationControls;
				ActionControlForm.TestControlCheckBox.Checked = CtrlMd.TestIsOn;
				ActionControlForm.TestOfControlEdit.Text = CtrlMd.TestOfControl;

				if (ActionControlForm.ShowModal() == Borland.Vcl.Units.Controls.mrOk)
				{
					CtrlMd.Text = ActionControlForm.TextEdit.Text;
					CtrlMd.IsOn = ActionControlForm.CompanyUseThisControlCheckBox.Checked;
					CtrlMd.SpecialRisk = ActionControlForm.SpecialRiskCheckBox.Checked;
					// The buttons are tested in a fixed order and the first checked one wins. If
					// none is checked, the type falls back to tocBlank, so a blank type is kept
					// when the user picks nothing.
					if (ActionControlForm.ManualRadioButton.Checked)
					{
						CtrlMd.TypeOfControl = TTypeOfControl.tocManualControls;
					}
					else
					{
						if (ActionControlForm.Manuall_IT_dependentRadioButton.Checked)
						{
							CtrlMd.TypeOfControl = TTypeOfControl.tocManualControlsItDependent;
						}
						else
						{
							if (ActionControlForm.AppRadioButton.Checked)
							{
								CtrlMd.TypeOfControl = TTypeOfControl.tocApplicationControls;
							}
							else
							{
								CtrlMd.TypeOfControl = TTypeOfControl.tocBlank;
							}
						}
					}
					CtrlMd.TestIsOn = ActionControlForm.TestControlCheckBox.Checked;
					CtrlMd.TestOfControl = ActionControlForm.TestOfControlEdit.Text;
					result = true;
				}
			}
			finally
			{
				// Freeing in finally releases the form even when ShowModal or the copy-back
				// throws. In that case result stays false.
				ActionControlForm.Free();
			}
			return result;
		}

		public TActionControlForm(System.ComponentModel.Component AOwner):base(AOwner)
		{
		}

		[global::Borland.Delphi.TIdentifier("CreateNew")]
		public TActionControlForm(System.ComponentModel.Component AOwner, [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] int Dummy, [global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.DefaultParameterValueAttribute(default(TCustomForm.__n0be0df517a220723ab663310))] TCustomForm.__n0be0df517a220723ab663310 a):base(AOwner, Dummy, a)
		{
		}
	}
}
