/*
 * Offers a checkable list of controls and returns the chosen ones as text. UpdateList collects
 * each distinct control id that is referred to by a WCGW that is on, keeping only controls that
 * are on and that pass the special-risk filters. It stores the ids in FCtrlGuidList, in the same
 * order as the control texts in CheckListBox. GetList then uses that shared index to find each
 * checked control again. ShowDialog calls UpdateList before showing the form and GetList only
 * after OK.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Delphi;
using MvAuditStepModelsUnit;
using HelpSystemUnit;

namespace SelectProcessControlsFormUnit
{
	[global::Borland.Delphi.TUnitName("SelectProcessControlsFormUnit")]
	public partial class TSelectProcessControlsForm : TForm
	{
		public TCheckListBox CheckListBox;

		public TLabel Label1;

		public TButton OkButton;

		public TButton CancelButton;

		public TButton HelpButton;

		internal TProcessMd FProcessMd;

		internal TStringList FCtrlGuidList;

		public void FormCreate(System.Object Sender)
		{
			FProcessMd = null;
			FCtrlGuidList = new TStringList();
			if (Borland.Vcl.Units.Forms.Screen.PixelsPerInch > 96)
			{
				CheckListBox.ItemHeight = Convert.ToInt32(Math.Round(CheckListBox.ItemHeight / Convert.ToDouble(96) * Borland.Vcl.Units.Forms.Screen.PixelsPerInch));
			}
		}

		public void HelpButtonClick(System.Object Sender)
		{
			THelpSystem.ShowHelp("SelectProcessControls_DLG");
		}

		public void FormKeyDown(System.Object Sender, ref ushort Key, TShiftState Shift)
		{
			if (Key == 112 && Shift == default(TShiftState))
			{
				HelpButtonClick(Sender);
			}
		}

		internal void UpdateList(TProcessMd ProcessMd, bool ShowControlsWithSpecialRisk, bool ShowControlsWithNoSpecialRisk)
		{
			int I;
			int J;
			int LTom;
			int LStart, tempForEndVar666;
			TCtrlMd LCtrlMd;
			TWcgwMd LWcgwMd;

			FCtrlGuidList.Clear();
			FProcessMd = ProcessMd;
			if (ProcessMd != null)
			{
				FCtrlGuidList = new TStringList();
				LStart = 0;
				tempForEndVar666 = ProcessMd.WcgwCount - 1;
				for (I = LStart; I <= tempForEndVar666; I++)
				{
					LWcgwMd = ProcessMd.get_Wcgws(I);
					if (LWcgwMd.IsOn)
					{
						LTom = LWcgwMd.CtrlRefs.Count - 1;
						J = 0;
						if (J <= LTom)
						{
							do
							{
								LCtrlMd = ProcessMd.FindCtrlRef(LWcgwMd.CtrlRefs.get_Strings(J));
								// An id is skipped if it was already collected from an earlier
								// WCGW, if it does not resolve to a control, or if that control is
								// off. The two flags then act as an either-or filter on
								// SpecialRisk: both true keeps every control and both false keeps
								// none.
								if ((FCtrlGuidList.IndexOf(LWcgwMd.CtrlRefs.get_Strings(J)) ==  - 1) && LCtrlMd != null && LCtrlMd.IsOn)
									if (ShowControlsWithSpecialRisk && LCtrlMd.SpecialRisk || ShowControlsWithNoSpecialRisk && !LCtrlMd.SpecialRisk)
									{
										FCtrlGuidList.Add(LWcgwMd.CtrlRefs.get_Strings(J));
									}
								J++;
							}
							while (J != LTom + 1);
						}
					}
				}
				// The second pass adds the texts in the order the ids were first seen, which keeps
				// the check list in line with FCtrlGuidList.
				LTom = FCtrlGuidList.Count - 1;
				I = 0;
				if (I <= LTom)
				{
					do
					{
						LCtrlMd = ProcessMd.FindCtrlRef(FCtrlGuidList.get_Strings(I));
						CheckListBox.Items.Add(LCtrlMd.Text);
						I++;
					}
					while (I != LTom + 1);
				}
			}
		}

		/// <summary>
		/// Joins the texts of the checked items with CRLF. When WithTestOfCtrls is set, each
		/// checked control that has TestIsOn is followed by an extra line of two spaces and its
		/// test text. For example, checked A (test T) and B give "A\r\n  T\r\nB". With nothing
		/// checked the result is an empty string.
		/// </summary>
		public string GetList(bool WithTestOfCtrls)
		{
			string result = "";
			TCtrlMd LCtrlMd;
			int I;

			int tempForEndVar668 = (CheckListBox.Count - 1);
			for (I = 0; I <= tempForEndVar668; I++)
			{
				if (CheckListBox.get_Checked(I))
				{
					if (String.CompareOrdinal((result), ("")) != 0)
					{
						result += "\r\n";
					}
					result += CheckListBox.Items.get_Strings(I);
					if (WithTestOfCtrls)
					{
						LCtrlMd = FProcessMd.FindCtrlRef(FCtrlGuidList.get_Strings(I));
						if (LCtrlMd.TestIsOn)
						{
							result = result + "\r\n" + "  " + LCtrlMd.TestOfControl;
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// SelectedControlsStr is assigned only when the dialog closes with OK. On cancel it keeps
		/// its old value and the method returns false.
		/// </summary>
		[global::Borland.Delphi.TMethod(4)]
		public static bool ShowDialog(ModuleClass Self, TProcessMd ProcessMd, bool ShowControlsWithSpecialRisk, bool ShowControlsWithNoSpecialRisk, bool AddTestOfCtrlText, ref string SelectedControlsStr)
		{
			TSelectProcessControlsForm SelectProcessControlsForm;
			bool result = false;
			SelectProcessControlsForm = new TSelectProcessControlsForm(null);
			try
			{
				SelectProcessControlsForm.UpdateList(ProcessMd, ShowControlsWithSpecialRisk, ShowControlsWithNoSpecialRisk);
				if (SelectProcessControlsForm.ShowModal() == Borland.Vcl.Units.Controls.mrOk)
				{
					SelectedControlsStr = SelectProcessControlsForm.GetList(AddTestOfCtrlText);
					result = true;
				}
			}
			finally
			{
				SelectProcessControlsForm.Free();
			}
			return result;
		}

		public TSelectProcessControlsForm(System.ComponentModel.Component AOwner):base(AOwner)
		{
		}

		[global::Borland.Delphi.TIdentifier("CreateNew")]
		public TSelectProcessControlsForm(System.ComponentModel.Component AOwner, [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] int Dummy, [global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.DefaultParameterValueAttribute(default(TCustomForm.__n0be0df517a220723ab663310))] TCustomForm.__n0be0df517a220723ab663310 a):base(AOwner, Dummy, a)
		{
		}
	}
}
