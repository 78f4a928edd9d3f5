using System;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Delphi;
using MvAuditStepModelsUnit;
using HelpSystemUnit;
using MvModelUnit;
using BaseAppStorageUnit;

namespace ActionWcgwFormUnit
{
	[global::Borland.Delphi.TUnitName("ActionWcgwFormUnit")]
	public partial class TActionWcgwForm : TForm
	{
		public TLabel DescriptionLabel;

		public TEdit DescriptionEdit;

		public TLabel AuditClaimsLabel;

		public TCheckListBox AuditClaimsCheckListBox;

		public TButton OkButton;

		public TButton CancelButton;

		public TButton HelpButton;

		public TCheckBox IsOnCheckBox;

		public TCheckBox SpecialRiskCheckBox;

		public TCheckListBox ControlsCheckListBox;

		public TLabel ControlsLabel;

		public TShape Shape1;

		internal TBaseAppStorageUnit FAppStorageUnit;

		public void HelpButtonClick(System.Object Sender)
		{
			THelpSystem.ShowHelp("ActionWCGW_DLG");
		}

		public void FormKeyDown(System.Object Sender, ref ushort Key, TShiftState Shift)
		{
			if (Key == 112 && Shift == default(TShiftState))
			{
				HelpButtonClick(Sender);
			}
		}

		/// <summary>
		/// Above 96 DPI, each check list's item height is scaled by PixelsPerInch / 96. For
		/// example, at 144 DPI a height of 16 becomes 24.
		/// </summary>
		public void FormCreate(System.Object Sender)
		{
			if (Borland.Vcl.Units.Forms.Screen.PixelsPerInch > 96)
			{
				AuditClaimsCheckListBox.ItemHeight = Convert.ToInt32(Math.Round(AuditClaimsCheckListBox.ItemHeight / Convert.ToDouble(96) * Borland.Vcl.Units.Forms.Screen.PixelsPerInch));
				ControlsCheckListBox.ItemHeight = Convert.ToInt32(Math.Round(ControlsCheckListBox.ItemHeight / Convert.ToDouble(96) * Borland.Vcl.Units.Forms.Screen.PixelsPerInch));
			}
		}

		[global::Borland.Delphi.TMethod(4)]
		public static bool ShowDialog(ModuleClass Self, TBaseAppStorageUnit AppStorageUnit, TProcessMd ProcessMd, TWcgwMd WcgwMd, string PostTypeRef)
		{
			int I;
			TActionWcgwForm ActionWCGWForm;
			TShortStrMd LShortStrMd;
			TCtrlMd LCtrlMd;
			bool result = false;
			ActionWCGWForm = new TActionWcgwForm(null);
			try
			{
				ActionWCGWForm.FAppStorageUnit = AppStorageUnit;
				ActionWCGWForm.DescriptionEdit.Text = WcgwMd.Text;
				ActionWCGWForm.IsOnCheckBox.Checked = WcgwMd.IsOn;
				ActionWCGWForm.SpecialRiskCheckBox.Checked = WcgwMd.SpecialRisk;

				// Each claim model is shown as "Value [ShortValue]". An item is checked when its
				// id is found in the WCGW's AccountClaimRefs.
				TPostTypeMd PostTypeMd = TAuditStepHandler.FindPostTypeModelFromRef(AppStorageUnit, PostTypeRef, 1);
				int tempForEndVar662 = (PostTypeMd.ModelCount() - 1);
				for (I = 0; I <= tempForEndVar662; I++)
				{
					LShortStrMd = (TShortStrMd) PostTypeMd.GetModel(I);
					ActionWCGWForm.AuditClaimsCheckListBox.Items.Add(LShortStrMd.Value + " [" + LShortStrMd.ShortValue + "]");
					ActionWCGWForm.AuditClaimsCheckListBox.set_Checked(I, TAuditStepHandler.ExistInList(TAuditStepHandler.ModuleClass.Instance, LShortStrMd.Id, WcgwMd.AccountClaimRefs));
				}

				// The control items are added in ProcessMd order, so the read-back loop can use
				// ProcessMd[I] for check index I.
				int tempForEndVar663 = (ProcessMd.CtrlCount - 1);
				for (I = 0; I <= tempForEndVar663; I++)
				{
					LCtrlMd = ProcessMd[I];
					ActionWCGWForm.ControlsCheckListBox.Items.Add(LCtrlMd.Text);
					ActionWCGWForm.ControlsCheckListBox.set_Checked(I, (WcgwMd.CtrlRefs.IndexOf(LCtrlMd.Id) >= 0));
				}

				if (ActionWCGWForm.ShowModal() == Borland.Vcl.Units.Controls.mrOk)
				{
					WcgwMd.Text = ActionWCGWForm.DescriptionEdit.Text;
					WcgwMd.IsOn = ActionWCGWForm.IsOnCheckBox.Checked;
					WcgwMd.SpecialRisk = ActionWCGWForm.SpecialRiskCheckBox.Checked;
					// AccountClaimRefs is replaced by the ids of the checked claims, in list order
					// and separated by commas. For example, checking the claims with ids A and C
					// gives "A,C", and checking none gives an empty string.
					string AccountClaim = "";
					int tempForEndVar664 = (PostTypeMd.ModelCount() - 1);
					for (I = 0; I <= tempForEndVar664; I++)
					{
						if (ActionWCGWForm.AuditClaimsCheckListBox.get_Checked(I))
						{
							if (String.CompareOrdinal((AccountClaim), ("")) != 0)
							{
								AccountClaim += ",";
							}
							AccountClaim += ((TShortStrMd) PostTypeMd.GetModel(I)).Id;
						}
					}
					WcgwMd.AccountClaimRefs = AccountClaim;

					// CtrlRefs is cleared and then refilled. Any reference that is not a checked
					// control of this process, including a reference to an id the process does not
					// contain, is dropped.
					WcgwMd.CtrlRefs.Clear();
					int tempForEndVar665 = (ProcessMd.CtrlCount - 1);
					for (I = 0; I <= tempForEndVar665; I++)
					{
						LCtrlMd = ProcessMd[I];
						if (ActionWCGWForm.ControlsCheckListBox.get_Checked(I))
						{
							WcgwMd.CtrlRefs.Add(LCtrlMd.Id);
						}
					}
					result = true;
				}
			}
			finally
			{
				ActionWCGWForm.Free();
			}
			return result;
		}

		public TActionWcgwForm(System.ComponentModel.Component AOwner):base(AOwner)
		{
		}

		[global::Borland.Delphi.TIdentifier("CreateNew")]
		public TActionWcgwForm(System.ComponentModel.Component AOwner, [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] int Dummy, [global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.DefaultParameterValueAttribute(default(TCustomForm.__n0be0df517a220723ab663310))] TCustomForm.__n0be0df517a220723ab663310 a):base(AOwner, Dummy, a)
		{
		}
	}
}
