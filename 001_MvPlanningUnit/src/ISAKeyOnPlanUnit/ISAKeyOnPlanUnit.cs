/*
 * Shows a modal dialog that turns key ratios into planning amounts and returns two of them to the
 * caller. ShowDlg finds or creates an "isa-key-on-plan" model node under the caller's model, binds
 * View1 to it and snapshots its editable settings before showing the form. Five key values are
 * read per financial year from the audit storage's key ratio manager. Calculate turns each one
 * into a percentage amount rounded to thousands, applies a working percentage to the amount of the
 * selected row and splits that result by three dividends. On OK the selected amount and the
 * working amount are returned; on cancel the snapshot is written back to the model.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using dt = System.DateTime;
using Borland.Delphi;
using Borland.Delphi.Units;
using BaseAppStorageUnit;
using MvViewUnit;
using MvModelUnit;
using MvUtilsUnit;
using CheckBox = MvModelViewControlsUnit.TMvCheckBox;
using BaseMvEdit = MvModelViewControlsUnit.TBaseMvEdit;
using AuditStorageUnit;
using CompDataUnit;
using Borland.Vcl;
using Borland.Vcl.Units;
using TPanel = Borland.Vcl.TPanel;
using TLabel = Borland.Vcl.TLabel;
using TStrMvComboBox = MvModelViewControlsUnit.TStrMvComboBox;
using TFloatMvEdit = MvModelViewControlsUnit.TFloatMvEdit;
using TButton = Borland.Vcl.TButton;
using CYVEVIAMessagesUnit;
using FenvoNix;
using ReportTypesUnit;
using TRadioButton = Borland.Vcl.TRadioButton;
using ReportGeneratorManagerUnit;
using MvModelViewControlsUnit;

namespace ISAKeyOnPlanUnit
{
	#region Record definitions

	/// <summary>
	/// Carries the clicked radio button's component Name into CheckEnablingOfOwnRowKeyratio.
	/// </summary>
	public struct TRadioButtonInfo
	{
		public string RadiobuttonName;
	}

	/// <summary>
	/// Carries the row token stored under "isa-type-of-row" into CheckEnablingOfOwnRowKeyratio2.
	/// </summary>
	public struct TTypeOfRowInfo
	{
		public string Str;
	}

	/// <summary>
	/// Financial year bounds passed by reference to GetKeyRatioForTerm; a zero date at either end
	/// makes every term lookup return 0.
	/// </summary>
	public struct TFinancialYearDates
	{
		public TDateTime StartDate;
		public TDateTime EndDate;
	}

	#endregion

	#region Classes

	[TUnitName("ISAKeyOnPlanUnit")]
	public partial class TKeyOnPlanISAForm : TForm
	{
		#region Design-time data (DFM properties)

		public TPanel BottomPanel;
		public TPanel Button_Panel;
		public TButton CancelButton;
		public TButton OkButton;
		public TPanel KeyList_Panel;
		public TFloatMvEdit KeyFloatMvEdit1;
		public TFloatMvEdit KeyFloatMvEdit2;
		public TFloatMvEdit KeyFloatMvEdit3;
		public TFloatMvEdit KeyFloatMvEdit4;
		public TFloatMvEdit KeyFloatMvEdit5;
		public TFloatMvEdit KeySumFloatMvEdit5;
		public TFloatMvEdit KeySumFloatMvEdit4;
		public TFloatMvEdit KeySumFloatMvEdit3;
		public TFloatMvEdit KeySumFloatMvEdit2;
		public TFloatMvEdit KeySumFloatMvEdit1;
		public TPanel KeyResult_Panel;
		public TLabel Label9;
		public TFloatMvEdit WorkingMatearilityFloatMvEdit;
		public TPanel RangeLimitPanel;
		public TRadioButton RadioButton1;
		public TRadioButton RadioButton2;
		public TRadioButton RadioButton3;
		public TRadioButton RadioButton4;
		public TRadioButton RadioButton5;
		public TRadioButton RadioButton6;
		public TView View1;
		public TStrMvComboBox PercStrMvComboBox1;
		public TStrMvComboBox PercStrMvComboBox2;
		public TStrMvComboBox PercStrMvComboBox3;
		public TStrMvComboBox PercStrMvComboBox4;
		public TStrMvComboBox PercStrMvComboBox5;
		public TStrMvComboBox PercWorkingStrMvComboBox;
		public TFloatMvEdit MinFloatMvEdit;
		public TLabel Label24;
		public TFloatMvEdit MinDividendFloatMvEdit;
		public TLabel Label20;
		public TLabel Label19;
		public TLabel Label18;
		public TLabel Label17;
		public TFloatMvEdit MediumDividendFloatMvEdit;
		public TLabel Label23;
		public TFloatMvEdit MediumFloatMvEdit;
		public TFloatMvEdit MaxFloatMvEdit;
		public TLabel Label22;
		public TFloatMvEdit MaxDividendFloatMvEdit;
		public TLabel Label16;
		public TLabel Label1;
		public TLabel Label2;
		public TButton PrintButton;
		public TButton HelpButton;
		public TPanel TopPanel;
		public CheckBox KeyRatioYearMvCheckBox;
		public TLabel Label0;
		public TLabel Label3;
		public TLabel Label4;
		public TLabel Label5;
		public TLabel Label6;
		public TLabel Label7;
		public TLabel Label8;
		public TButton UpdateKeyratioValuesButton;
		public TFloatMvEdit KeySumFloatMvEdit6;

		#endregion

		/// <summary>
		/// Cast to TAuditStorageUnit in ShowDlg and GetKeyRatioForTerm, so it must hold that type.
		/// It must be set before GetKeyRatioValue runs.
		/// </summary>
		internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
		/// <summary>
		/// Caller's model; the form's own "isa-key-on-plan" node is looked up or added under it.
		/// </summary>
		internal MvModelUnit.TMd FBaseModel;
		internal double FResult1 = 0;
		internal double FResult2 = 0;
		/// <summary>
		/// The "isa-key-on-plan" node. Every lookup of "isa-type-of-row", and the snapshot and
		/// restore, go through it.
		/// </summary>
		internal MvModelUnit.TMd FBaseFormMd;
		/// <summary>
		/// These In* fields hold the snapshot taken by GetIncomingvalues before ShowModal.
		/// SetToIncomingValues writes them back when the dialog is cancelled.
		/// </summary>
		internal bool InKeyRatioPrevYearCheckBox;
		internal string InTypeOfRow;
		internal string InPercStrMvComboBox1;
		internal string InPercStrMvComboBox2;
		internal string InPercStrMvComboBox3;
		internal string InPercStrMvComboBox4;
		internal string InPercStrMvComboBox5;
		internal double InAmount_FloatEdit6 = 0;
		internal string InWorkingamountPercentFloatEdit;
		internal double InMaxDividend = 0;
		internal double InMediumDividend = 0;
		internal double InMinDividend = 0;

		public TKeyOnPlanISAForm(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		#region Event handlers

		/// <summary>
		/// Clamps a percentage combo box: text that is not an integer, or an integer outside
		/// 0..100, becomes "0". For example "150" and "12.5" both reset to "0", while "40" is kept.
		/// Sender is expected to be a TStrMvComboBox. The form is recalculated either way.
		/// </summary>
		public void ValidateDigit(object Sender)
		{
			var Value = new int();

			var StrValue = (Sender as TStrMvComboBox).Value;
			if (SysUtils.TryStrToInt(StrValue, out Value))
			{
				if ((Value < 0) || (Value > 100))
					(Sender as TStrMvComboBox).Value = "0";
			}
			else
				(Sender as TStrMvComboBox).Value = "0";
			Calculate();
		}

		/// <summary>
		/// GetKeyRatioValue reads this checkbox to choose the year, so all five key values are
		/// fetched again before recalculating.
		/// </summary>
		public void KeyRatioYearMvCheckBoxClick(object Sender)
		{
			KeyFloatMvEdit1.Value = GetKeyRatioValue(TKeyAmRowType.KARow1);
			KeyFloatMvEdit2.Value = GetKeyRatioValue(TKeyAmRowType.KARow2);
			KeyFloatMvEdit3.Value = GetKeyRatioValue(TKeyAmRowType.KARow3);
			KeyFloatMvEdit4.Value = GetKeyRatioValue(TKeyAmRowType.KARow4);
			KeyFloatMvEdit5.Value = GetKeyRatioValue(TKeyAmRowType.KARow5);
			Calculate();
		}

		/// <summary>
		/// Builds a report over this form and prints it through the shared generator. The frame is
		/// freed in finally once Print has returned or thrown.
		/// </summary>
		public void PrintButtonClick(object Sender)
		{
			var ISAReport = new TISAReport(Caption, FAppStorageUnit, "", "", "");
			ISAReport.Form = this;
			ISAReport.DefaultUserLeftMargin = 10;
			var CyveviaReportFrame = new FenvoNix.TCyveviaReportFrame();
			try
			{
				CyveviaReportFrame.Borders = FenvoNix.TBorderOnReportSet.Left;
				ISAReport.Frame = CyveviaReportFrame;
				IRendableReportData AReport = ISAReport;
				ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Print(AReport, null);
			}
			finally
			{
				CyveviaReportFrame.Free();
			}
		}

		public void KeySumFloatMvEdit6Change(object Sender)
		{
			Calculate();
		}

		public void DividendFloatMvEditChange(object Sender)
		{
			Calculate();
		}

		/// <summary>
		/// Refetches the five key values from storage for the year the checkbox selects, then
		/// recalculates.
		/// </summary>
		public void UpdateKeyratioValuesButtonClick(object Sender)
		{
			KeyFloatMvEdit1.Value = GetKeyRatioValue(TKeyAmRowType.KARow1);
			KeyFloatMvEdit2.Value = GetKeyRatioValue(TKeyAmRowType.KARow2);
			KeyFloatMvEdit3.Value = GetKeyRatioValue(TKeyAmRowType.KARow3);
			KeyFloatMvEdit4.Value = GetKeyRatioValue(TKeyAmRowType.KARow4);
			KeyFloatMvEdit5.Value = GetKeyRatioValue(TKeyAmRowType.KARow5);
			Calculate();
		}

		public void HelpButtonClick(object Sender)
		{
			HelpSystemUnit.THelpSystem.ShowHelp("TKeyOnPlanISAForm");
		}

		public void FormShow(object Sender)
		{
			// Set the value of the Radiobuttons
			SetRadioButtons();
		}

		/// <summary>
		/// Maps the clicked button's component Name to a row token in "isa-type-of-row", for
		/// example RadioButton3 to "RadiobuttonRow3". Any other name stores "". If the model is
		/// missing, nothing is stored, enabled or recalculated.
		/// </summary>
		public void RadioButtonClick(object Sender)
		{
			TRadioButtonInfo Context;
			MvModelUnit.TMd Model = default;

			FBaseFormMd.FindModel("isa-type-of-row", ref Model, false);
			if (Model != null)
			{
				Context.RadiobuttonName = "";
				Context.RadiobuttonName = (Sender as TRadioButton).Name;

				//Update Model
				if (SameString(Context.RadiobuttonName, "RadioButton1"))
				{
					((Model as MvModelUnit.TStrMd)).Value = ("RadiobuttonRow1");
				}
				else if (SameString(Context.RadiobuttonName, "RadioButton2"))
				{
					((Model as MvModelUnit.TStrMd)).Value = ("RadiobuttonRow2");
				}
				else if (SameString(Context.RadiobuttonName, "RadioButton3"))
				{
					((Model as MvModelUnit.TStrMd)).Value = ("RadiobuttonRow3");
				}
				else if (SameString(Context.RadiobuttonName, "RadioButton4"))
				{
					((Model as MvModelUnit.TStrMd)).Value = ("RadiobuttonRow4");
				}
				else if (SameString(Context.RadiobuttonName, "RadioButton5"))
				{
					((Model as MvModelUnit.TStrMd)).Value = ("RadiobuttonRow5");
				}
				else if (SameString(Context.RadiobuttonName, "RadioButton6"))
				{
					((Model as MvModelUnit.TStrMd)).Value = ("RadiobuttonRow6");
				}
				else
				{
					((Model as MvModelUnit.TStrMd)).Value = ("");
				}

				//Enable and disable
				CheckEnablingOfOwnRowKeyratio(this, ref Context);

				// Runs after the model update because GetTransferOVValue reads "isa-type-of-row"
				// to pick the amount for the working value.
				Calculate();
			}
		}

		public void KeyFloatFldsChange(object Sender)
		{
			Calculate();
		}

		#endregion

		/// <summary>
		/// Resolves a model by name through View1. The typed accessors below cast the result
		/// directly, so a name bound to another model type makes the cast throw.
		/// </summary>
		internal MvModelUnit.TMd GetField(string FieldName)
		{
			return View1.GetModel(FieldName);
		}

		internal MvModelUnit.TFloatMd TransferWorkingAmount()
		{
			return (MvModelUnit.TFloatMd)GetField("isa-transfer-workingamount-float-edit");
		}

		internal MvModelUnit.TStrMd WorkingamountPercent()
		{
			return (MvModelUnit.TStrMd)GetField("isa-workingamount-percent");
		}

		internal MvModelUnit.TFloatMd MaxDividend()
		{
			return (MvModelUnit.TFloatMd)GetField("max-dividend");
		}

		internal MvModelUnit.TFloatMd Max()
		{
			return (MvModelUnit.TFloatMd)GetField("max");
		}

		internal MvModelUnit.TFloatMd MediumDividend()
		{
			return (MvModelUnit.TFloatMd)GetField("medium-dividend");
		}

		internal MvModelUnit.TFloatMd Medium()
		{
			return (MvModelUnit.TFloatMd)GetField("medium");
		}

		internal MvModelUnit.TFloatMd MinDividend()
		{
			return (MvModelUnit.TFloatMd)GetField("min-dividend");
		}

		internal MvModelUnit.TFloatMd Min()
		{
			return (MvModelUnit.TFloatMd)GetField("min");
		}

		/// <summary>
		/// Copies the user-editable settings from FBaseFormMd into the In* fields. ShowDlg calls
		/// this after the defaults exist and before the user can edit anything.
		/// </summary>
		internal void GetIncomingvalues()
		{
			InKeyRatioPrevYearCheckBox = TMvUtil.GetBoolModelValue(FBaseFormMd, "keyratio-prev-year-checkbox");
			InTypeOfRow = TMvUtil.GetStrModelValue(FBaseFormMd, "isa-type-of-row");
			InPercStrMvComboBox1 = TMvUtil.GetStrModelValue(FBaseFormMd, "isa-percent1");
			InPercStrMvComboBox2 = TMvUtil.GetStrModelValue(FBaseFormMd, "isa-percent2");
			InPercStrMvComboBox3 = TMvUtil.GetStrModelValue(FBaseFormMd, "isa-percent3");
			InPercStrMvComboBox4 = TMvUtil.GetStrModelValue(FBaseFormMd, "isa-percent4");
			InPercStrMvComboBox5 = TMvUtil.GetStrModelValue(FBaseFormMd, "isa-percent5");
			InAmount_FloatEdit6 = TMvUtil.GetFloatModelValue(FBaseFormMd, "isa-amount-float-edit6");
			InWorkingamountPercentFloatEdit = TMvUtil.GetStrModelValue(FBaseFormMd, "isa-workingamount-percent");
			InMaxDividend = TMvUtil.GetFloatModelValue(FBaseFormMd, "max-dividend");
			InMediumDividend = TMvUtil.GetFloatModelValue(FBaseFormMd, "medium-dividend");
			InMinDividend = TMvUtil.GetFloatModelValue(FBaseFormMd, "min-dividend");
		}

		/// <summary>
		/// Writes the twelve snapshot values back under the same keys. The key amount and computed
		/// fields are not part of the snapshot.
		/// </summary>
		internal void SetToIncomingValues()
		{
			TMvUtil.SetBoolModel(FBaseFormMd, "keyratio-prev-year-checkbox", InKeyRatioPrevYearCheckBox);
			TMvUtil.SetStrModel(FBaseFormMd, "isa-type-of-row", InTypeOfRow);
			TMvUtil.SetStrModel(FBaseFormMd, "isa-percent1", InPercStrMvComboBox1);
			TMvUtil.SetStrModel(FBaseFormMd, "isa-percent2", InPercStrMvComboBox2);
			TMvUtil.SetStrModel(FBaseFormMd, "isa-percent3", InPercStrMvComboBox3);
			TMvUtil.SetStrModel(FBaseFormMd, "isa-percent4", InPercStrMvComboBox4);
			TMvUtil.SetStrModel(FBaseFormMd, "isa-percent5", InPercStrMvComboBox5);
			TMvUtil.SetFloatModel(FBaseFormMd, "isa-amount-float-edit6", InAmount_FloatEdit6);
			TMvUtil.SetStrModel(FBaseFormMd, "isa-workingamount-percent", InWorkingamountPercentFloatEdit);
			TMvUtil.SetFloatModel(FBaseFormMd, "max-dividend", InMaxDividend);
			TMvUtil.SetFloatModel(FBaseFormMd, "medium-dividend", InMediumDividend);
			TMvUtil.SetFloatModel(FBaseFormMd, "min-dividend", InMinDividend);
		}

		/// <summary>
		/// Seeds a new node with defaults: row 1, percentages 5, 2, 2, 2 and 4, working percent
		/// "85", and dividends 3, 10 and 50. The key amounts are computed here through
		/// GetKeyRatioValue, so FAppStorageUnit must already be set. A null node adds nothing.
		/// </summary>
		internal void EstablishBasicMd(MvModelUnit.TMd Basemodel)
		{
			if (Basemodel != null)
			{
				Basemodel.AddModel(new MvModelUnit.TStrMd("isa-type-of-row", "RadiobuttonRow1"), true);
				Basemodel.AddModel(new MvModelUnit.TBoolMd("keyratio-prev-year-checkbox", false, true), true);
				Basemodel.AddModel(new MvModelUnit.TFloatMd("isa-key-amount-float-edit1", GetKeyRatioValue(TKeyAmRowType.KARow1)), true);
				Basemodel.AddModel(new MvModelUnit.TFloatMd("isa-key-amount-float-edit2", GetKeyRatioValue(TKeyAmRowType.KARow2)), true);
				Basemodel.AddModel(new MvModelUnit.TFloatMd("isa-key-amount-float-edit3", GetKeyRatioValue(TKeyAmRowType.KARow3)), true);
				Basemodel.AddModel(new MvModelUnit.TFloatMd("isa-key-amount-float-edit4", GetKeyRatioValue(TKeyAmRowType.KARow4)), true);
				Basemodel.AddModel(new MvModelUnit.TFloatMd("isa-key-amount-float-edit5", GetKeyRatioValue(TKeyAmRowType.KARow5)), true);
				Basemodel.AddModel(new MvModelUnit.TStrMd("isa-percent1", "5"), true);
				Basemodel.AddModel(new MvModelUnit.TStrMd("isa-percent2", "2"), true);
				Basemodel.AddModel(new MvModelUnit.TStrMd("isa-percent3", "2"), true);
				Basemodel.AddModel(new MvModelUnit.TStrMd("isa-percent4", "2"), true);
				Basemodel.AddModel(new MvModelUnit.TStrMd("isa-percent5", "4"), true);
				Basemodel.AddModel(new MvModelUnit.TFloatMd("isa-amount-float-edit1", 0.0), true);
				Basemodel.AddModel(new MvModelUnit.TFloatMd("isa-amount-float-edit2", 0.0), true);
				Basemodel.AddModel(new MvModelUnit.TFloatMd("isa-amount-float-edit3", 0.0), true);
				Basemodel.AddModel(new MvModelUnit.TFloatMd("isa-amount-float-edit4", 0.0), true);
				Basemodel.AddModel(new MvModelUnit.TFloatMd("isa-amount-float-edit5", 0.0), true);
				Basemodel.AddModel(new MvModelUnit.TFloatMd("isa-amount-float-edit6", 0.0), true);
				Basemodel.AddModel(new MvModelUnit.TFloatMd("isa-transfer-workingamount-float-edit", 0.0), true);
				Basemodel.AddModel(new MvModelUnit.TStrMd("isa-workingamount-percent", "85"), true);
				Basemodel.AddModel(new MvModelUnit.TFloatMd("max-dividend", 3.0), true);
				Basemodel.AddModel(new MvModelUnit.TFloatMd("max", 0.0), true);
				Basemodel.AddModel(new MvModelUnit.TFloatMd("medium-dividend", 10.0), true);
				Basemodel.AddModel(new MvModelUnit.TFloatMd("medium", 0.0), true);
				Basemodel.AddModel(new MvModelUnit.TFloatMd("min-dividend", 50.0), true);
				Basemodel.AddModel(new MvModelUnit.TFloatMd("min", 0.0), true);
			}
		}

		/// <summary>
		/// Year index 1 is used when the checkbox is unchecked and 2 when it is checked; TCompData
		/// turns the index into start and end dates. Each row sums one or more terms. An enum value
		/// matched by no case gives 0.
		/// </summary>
		internal double GetKeyRatioValue(TKeyAmRowType KARow)
		{
			var Context = new TFinancialYearDates();
			double Result = 0;
			int YearCount;

			if (!(KeyRatioYearMvCheckBox.Value))
				YearCount = 1;
			else
				YearCount = 2;

			Context.StartDate = CompDataUnit.TCompData.GetStartFinancialYearTDateTime(FAppStorageUnit, YearCount);
			Context.EndDate = CompDataUnit.TCompData.GetEndFinancialYearTDateTime(FAppStorageUnit, YearCount);

			switch (KARow)
			{
				// R12 = Profit after financial items
				case (TKeyAmRowType.KARow1):
				{
					Result = GetKeyRatioForTerm(this, ref Context, "R12");
					break;
				}
				// (R1 + R2) = Total income
				case (TKeyAmRowType.KARow2):
				{
					Result = (GetKeyRatioForTerm(this, ref Context, "R1") + GetKeyRatioForTerm(this, ref Context, "R2"));
					break;
				}
				// R2 + R3 + R4 + R5 + R6 + R8 = Total cost
				case (TKeyAmRowType.KARow3):
				{
					// R2 is counted both here and in the row 2 sum; this row adds nine terms in
					// total.
					Result = (GetKeyRatioForTerm(this, ref Context, "R2") + GetKeyRatioForTerm(this, ref Context, "R3") + GetKeyRatioForTerm(this, ref Context, "R4.1") + GetKeyRatioForTerm(this, ref Context, "R4.2") + GetKeyRatioForTerm(this, ref Context, "R4.3") + GetKeyRatioForTerm(this, ref Context, "R4.4") + GetKeyRatioForTerm(this, ref Context, "R5") + GetKeyRatioForTerm(this, ref Context, "R6") + GetKeyRatioForTerm(this, ref Context, "R8"));
					break;
				}
				// B11 Balance Total Assets
				case (TKeyAmRowType.KARow4):
				{
					Result = GetKeyRatioForTerm(this, ref Context, "B11");
					break;
				}
				// B12 Balance Total Shareholders' equity
				case (TKeyAmRowType.KARow5):
				{
					Result = GetKeyRatioForTerm(this, ref Context, "B12");
					break;
				}
			} // Case

			// Scales every row by 1000, for example a term total of 1 234 becomes 1 234 000.
			Result = Result * 1000;
			return Result;
		}

		/// <summary>
		/// Divides the working value by each dividend and rounds to a whole number. A zero dividend
		/// yields 0 instead of an infinite or NaN result. For example 85 000 divided by 3, 10 and
		/// 50 gives 28 333, 8 500 and 1 700. Math.Round rounds midpoints to even, so 2.5 becomes 2.
		/// </summary>
		internal void CalculateLimitForChoise()
		{
			if (MaxDividendFloatMvEdit.Value != 0)
				MaxFloatMvEdit.Value = System.Math.Round(WorkingMatearilityFloatMvEdit.Value / MaxDividendFloatMvEdit.Value);
			else
				MaxFloatMvEdit.Value = 0;

			if (MediumDividendFloatMvEdit.Value != 0)
				MediumFloatMvEdit.Value = System.Math.Round(WorkingMatearilityFloatMvEdit.Value / MediumDividendFloatMvEdit.Value);
			else
				MediumFloatMvEdit.Value = 0;

			if (MinDividendFloatMvEdit.Value != 0)
				MinFloatMvEdit.Value = System.Math.Round(WorkingMatearilityFloatMvEdit.Value / MinDividendFloatMvEdit.Value);
			else
				MinFloatMvEdit.Value = 0;
		}

		/// <summary>
		/// Checks the button that matches the stored token, which assumes the model exists. An
		/// empty token checks RadioButton1 and writes "RadiobuttonRow1" back to the model. A
		/// non-empty token matching no row leaves every button unchecked.
		/// </summary>
		internal void SetRadioButtons()
		{
			// Set the value of the Radiobuttons
			TTypeOfRowInfo Context;
			MvModelUnit.TMd Model = default;
			FBaseFormMd.FindModel("isa-type-of-row", ref Model, false);
			Context.Str = ((Model as MvModelUnit.TStrMd)).Value;

			if (!SameString(Context.Str, ""))
			{
				RadioButton1.Checked = SameString(Context.Str, "RadiobuttonRow1");
				RadioButton2.Checked = SameString(Context.Str, "RadiobuttonRow2");
				RadioButton3.Checked = SameString(Context.Str, "RadiobuttonRow3");
				RadioButton4.Checked = SameString(Context.Str, "RadiobuttonRow4");
				RadioButton5.Checked = SameString(Context.Str, "RadiobuttonRow5");
				RadioButton6.Checked = SameString(Context.Str, "RadiobuttonRow6");
			}
			else
			{
				RadioButton1.Checked = true;
				((Model as MvModelUnit.TStrMd)).Value = ("RadiobuttonRow1");
			}

			// Enable and disable
			CheckEnablingOfOwnRowKeyratio2(this, ref Context);
		}

		/// <summary>
		/// Rows 1 to 5 return their percentage amount, and row 6 returns the amount typed into
		/// KeySumFloatMvEdit6. A missing model or an unknown token gives 0.
		/// </summary>
		internal double GetTransferOVValue()
		{
			string Str;
			double Result = new double();
			MvModelUnit.TMd Model = default;
			FBaseFormMd.FindModel("isa-type-of-row", ref Model, false);
			if (Model != null)
			{
				Str = ((Model as MvModelUnit.TStrMd)).Value;

				if (SameString(Str, "RadiobuttonRow1"))
				{
					Result = KeySumFloatMvEdit1.Value;
				}
				else if (SameString(Str, "RadiobuttonRow2"))
				{
					Result = KeySumFloatMvEdit2.Value;
				}
				else if (SameString(Str, "RadiobuttonRow3"))
				{
					Result = KeySumFloatMvEdit3.Value;
				}
				else if (SameString(Str, "RadiobuttonRow4"))
				{
					Result = KeySumFloatMvEdit4.Value;
				}
				else if (SameString(Str, "RadiobuttonRow5"))
				{
					Result = KeySumFloatMvEdit5.Value;
				}
				else if (SameString(Str, "RadiobuttonRow6"))
				{
					Result = KeySumFloatMvEdit6.Value;
				}
				else
				{
					Result = 0;
				}
			}
			else
			{
				Result = 0;
			}
			return Result;
		}

		/// <summary>
		/// Returns the working value that Calculate last wrote.
		/// </summary>
		internal double GetTransferWOValue()
		{
			return WorkingMatearilityFloatMvEdit.Value;
		}

		/// <summary>
		/// Only the first percentage box's text gates the whole recalculation; if it is empty,
		/// nothing is updated. Each sum is percent / 100 × |key| rounded to the nearest thousand.
		/// For example 5 and -1 234 567 give 61.728 thousand, which rounds to 62 000. Non-numeric
		/// percentages count as 0.
		/// </summary>
		internal void Calculate()
		{
			if (!SameString(PercStrMvComboBox1.Value, ""))
			{
				KeySumFloatMvEdit1.Value = System.Math.Round(SysUtils.StrToFloatDef(PercStrMvComboBox1.Value, 0) * 0.01 * System.Math.Abs(KeyFloatMvEdit1.Value) / 1000) * 1000;
				KeySumFloatMvEdit2.Value = System.Math.Round(SysUtils.StrToFloatDef(PercStrMvComboBox2.Value, 0) * 0.01 * System.Math.Abs(KeyFloatMvEdit2.Value) / 1000) * 1000;
				KeySumFloatMvEdit3.Value = System.Math.Round(SysUtils.StrToFloatDef(PercStrMvComboBox3.Value, 0) * 0.01 * System.Math.Abs(KeyFloatMvEdit3.Value) / 1000) * 1000;
				KeySumFloatMvEdit4.Value = System.Math.Round(SysUtils.StrToFloatDef(PercStrMvComboBox4.Value, 0) * 0.01 * System.Math.Abs(KeyFloatMvEdit4.Value) / 1000) * 1000;
				KeySumFloatMvEdit5.Value = System.Math.Round(SysUtils.StrToFloatDef(PercStrMvComboBox5.Value, 0) * 0.01 * System.Math.Abs(KeyFloatMvEdit5.Value) / 1000) * 1000;
				// Must run after the five sums, because GetTransferOVValue reads them. For example
				// 85 % of a selected 62 000 gives 52 700, rounded to a whole number.
				WorkingMatearilityFloatMvEdit.Value = System.Math.Round(SysUtils.StrToFloatDef(PercWorkingStrMvComboBox.Value, 0) * 0.01 * System.Math.Abs(GetTransferOVValue()));
				CalculateLimitForChoise();
			}
		}

		/// <summary>
		/// Rows 1 to 5 return the raw key value before the percentage is applied; row 6 returns the
		/// own-choice amount. A missing model or an unknown token gives 0.
		/// </summary>
		internal double GetChoosenCurrKeyRatioValue()
		{
			string Str;
			var Result = new double();
			MvModelUnit.TMd Model = default;
			FBaseFormMd.FindModel("isa-type-of-row", ref Model, false);
			if (Model != null)
			{
				Str = ((Model as MvModelUnit.TStrMd)).Value;

				if (SameString(Str, "RadiobuttonRow1"))
				{
					Result = KeyFloatMvEdit1.Value;
				}
				else if (SameString(Str, "RadiobuttonRow2"))
				{
					Result = KeyFloatMvEdit2.Value;
				}
				else if (SameString(Str, "RadiobuttonRow3"))
				{
					Result = KeyFloatMvEdit3.Value;
				}
				else if (SameString(Str, "RadiobuttonRow4"))
				{
					Result = KeyFloatMvEdit4.Value;
				}
				else if (SameString(Str, "RadiobuttonRow5"))
				{
					Result = KeyFloatMvEdit5.Value;
				}
				else if (SameString(Str, "RadiobuttonRow6"))
				{
					Result = KeySumFloatMvEdit6.Value;
				}
				else
				{
					Result = 0;
				}
			}
			else
			{
				Result = 0;
			}
			return Result;
		}

		/// <summary>
		/// Returns the selected row's percentage as a number. Row 6, unknown tokens, non-numeric
		/// text and a missing model all give 0.
		/// </summary>
		internal double GetChoosenKeyRatioPercentageValue()
		{
			string Str;
			double Result = new double();
			MvModelUnit.TMd Model = default;
			FBaseFormMd.FindModel("isa-type-of-row", ref Model, false);
			if (!(Model == null))
			{
				Str = ((Model as MvModelUnit.TStrMd)).Value;

				if (SameString(Str, "RadiobuttonRow1"))
				{
					Result = SysUtils.StrToFloatDef(PercStrMvComboBox1.Value, 0);
				}
				else if (SameString(Str, "RadiobuttonRow2"))
				{
					Result = SysUtils.StrToFloatDef(PercStrMvComboBox2.Value, 0);
				}
				else if (SameString(Str, "RadiobuttonRow3"))
				{
					Result = SysUtils.StrToFloatDef(PercStrMvComboBox3.Value, 0);
				}
				else if (SameString(Str, "RadiobuttonRow4"))
				{
					Result = SysUtils.StrToFloatDef(PercStrMvComboBox4.Value, 0);
				}
				else if (SameString(Str, "RadiobuttonRow5"))
				{
					Result = SysUtils.StrToFloatDef(PercStrMvComboBox5.Value, 0);
				}
				else
				{
					Result = 0;
				}
			}
			else
			{
				Result = 0;
			}

			return Result;
		}

		/// <summary>
		/// Returns the report text for the selected row. The model is not null-checked here. With
		/// WithValue on a row other than 6, the current key value is prefixed, for example row 2
		/// with 500000 gives "500000 (Intäkter) multiplicerat med ". Row 6 always returns "Eget
		/// val" without a value.
		/// </summary>
		internal string GetChoosenKeyRatioTextString([DefaultParameterValue(false)] bool WithValue)
		{
			string Str;
			string Result;
			MvModelUnit.TMd Model = default;
			FBaseFormMd.FindModel("isa-type-of-row", ref Model, false);
			Str = ((Model as MvModelUnit.TStrMd)).Value;

			if (SameString(Str, "RadiobuttonRow1"))
			{
				Result = " (Resultat efter finansnetto) multiplicerat med ";
			}
			else if (SameString(Str, "RadiobuttonRow2"))
			{
				Result = " (Intäkter) multiplicerat med ";
			}
			else if (SameString(Str, "RadiobuttonRow3"))
			{
				Result = " (Kostnader) multiplicerat med ";
			}
			else if (SameString(Str, "RadiobuttonRow4"))
			{
				Result = " (Tillgångar) multiplicerat med ";
			}
			else if (SameString(Str, "RadiobuttonRow5"))
			{
				Result = " (Eget kapital) multiplicerat med ";
			}
			else if (SameString(Str, "RadiobuttonRow6"))
			{
				Result = "Eget val";
			}
			else
			{
				Result = "";
			}
			if (((!SameString(Str, "RadiobuttonRow6")) && (WithValue)))
				Result = SysUtils.FloatToStr(GetChoosenCurrKeyRatioValue()) + Result;
			return Result;
		}

		/// <summary>
		/// The checked state gives the previous-year text, which matches YearCount 2 in
		/// GetKeyRatioValue.
		/// </summary>
		internal string GetKeyRationFYText()
		{
			if (KeyRatioYearMvCheckBox.Value)
				return "Nyckeltalen är hämtade från föregående års siffror";
			else
				return "Nyckeltalen är hämtade från innevarande års siffror";
		}

		/// <summary>
		/// True only when the stored token is "RadiobuttonRow6"; a missing model gives false.
		/// </summary>
		internal bool OwnChoice()
		{
			string Str;
			bool Result;
			MvModelUnit.TMd Model = default;

			FBaseFormMd.FindModel("isa-type-of-row", ref Model, false);
			if (Model != null)
			{
				Str = ((Model as MvModelUnit.TStrMd)).Value;

				Result = SameString(Str, "RadiobuttonRow6");
			}
			else
				Result = false;

			return Result;
		}

		/// <summary>
		/// Value1 and Value2 start as the inputs, so a cancel returns them unchanged. After OK they
		/// hold the computed values even when the confirmation is declined and the result is false.
		/// The form is freed in finally on every path.
		/// </summary>
		[TMethod(4)]
		public static bool ShowDlg(TKeyOnPlanISAForm.TMeta Self, double InValue1, out double Value1, double InValue2, out double Value2, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvModelUnit.TMd aBaseModel)
		{
			var Form = new TKeyOnPlanISAForm(null);
			var Result = new bool();
			Value1 = InValue1;
			Value2 = InValue2;
			try
			{
				Result = false;
				Form.FResult1 = InValue1;
				Form.FResult2 = InValue2;
				Form.FAppStorageUnit = AppStorageUnit;
				Form.FBaseModel = aBaseModel;

				// Defaults are seeded only when the node is created; an existing node keeps its
				// stored values.
				Form.FBaseFormMd = Form.FBaseModel.FindModel("isa-key-on-plan", false);
				if (Form.FBaseFormMd == null)
				{
					Form.FBaseFormMd = Form.FBaseModel.AddModel(new MvModelUnit.TMd("isa-key-on-plan"), true);
					Form.EstablishBasicMd(Form.FBaseFormMd);
				}

				// Binds View1 to the model manager and to the node's address so the edit controls
				// work on this node's fields. The storage unit must be a TAuditStorageUnit or the
				// cast throws.
				Form.View1.ModelManager = (((AuditStorageUnit.TAuditStorageUnit)Form.FAppStorageUnit)).ModelManager;
				Form.View1.BaseAddress = Form.FBaseFormMd.GetAddress().GetAsString();

				// With fewer than two financial years, the previous-year option is disabled and
				// cleared, so GetKeyRatioValue uses year index 1.
				if (CompDataUnit.TCompData.GetFinancialYearCount(Form.FAppStorageUnit) < 2)
				{
					Form.KeyRatioYearMvCheckBox.Enabled = false;
					Form.KeyRatioYearMvCheckBox.Value = false;
				}
				else
					Form.KeyRatioYearMvCheckBox.Enabled = true;
				// Snapshot taken after any defaults are seeded and before ShowModal, so a cancel
				// restores exactly what was stored at opening.
				Form.GetIncomingvalues();

				var Verber = Form.ShowModal();
				if (Verber == Borland.Vcl.Units.Controls.mrOk)
				{
					Value1 = Form.GetTransferOVValue();
					Value2 = Form.GetTransferWOValue();

					// When both incoming values are zero, the transfer is accepted without asking.
					// Otherwise message 1479 asks before existing values are replaced, and only
					// mrYes returns true.
					if (
							 (((InValue1 == 0) && (InValue2 == 0)) 
							 ||
							 (TMEPMessages.AskMsg(1479, "Vill du överföra beräknade värden för övergripande väsentlighet, arbetsväsentlighet och gräns för väsentlig post? Existerande värden kommer att ersättas.", TAskMsgBtn.btnLeft) == TAskMsgResult.mrYes)
							 ))
						Result = true;
					else
						Result = false;
				}
				else
				{
					Result = false;
					// Cancel writes the snapshot back so edits made in the dialog do not remain in
					// the model.
					Form.SetToIncomingValues();
				}
			}
			finally
			{
				Form.Free();
			}
			return Result;
		}

		/// <summary>
		/// Skips the key ratio manager and returns 0 when either period date is zero, for example
		/// when no financial year exists for the index.
		/// </summary>
		private static double GetKeyRatioForTerm(TKeyOnPlanISAForm Self, ref TFinancialYearDates Period, string Term)
		{
			double Result;
			if ((Period.StartDate != (TDateTime)0) && (Period.EndDate != (TDateTime)0))
			{
				Result = ((Self.FAppStorageUnit as TAuditStorageUnit)).KeyRatioManager.GetValueForYearAndTerm(Period.StartDate, Period.EndDate, Term);
			}
			else
			{
				Result = 0;
			}
			return Result;
		}

		/// <summary>
		/// Enables KeySumFloatMvEdit6 with window colour only for RadioButton6; every other button
		/// name disables it and shows button-face colour.
		/// </summary>
		private static void CheckEnablingOfOwnRowKeyratio(TKeyOnPlanISAForm Self, ref TRadioButtonInfo Info)
		{
			if (SameString(Info.RadiobuttonName, "RadioButton6"))
			{
				Self.KeySumFloatMvEdit6.Enabled = true;
				Self.KeySumFloatMvEdit6.Color = Borland.Vcl.Units.Graphics.clWindow;
			}
			else
			{
				Self.KeySumFloatMvEdit6.Enabled = false;
				Self.KeySumFloatMvEdit6.Color = Borland.Vcl.Units.Graphics.clBtnFace;
			}
		}

		/// <summary>
		/// Same enabling as CheckEnablingOfOwnRowKeyratio, but keyed by the stored row token
		/// instead of the button name.
		/// </summary>
		private static void CheckEnablingOfOwnRowKeyratio2(TKeyOnPlanISAForm Self, ref TTypeOfRowInfo Info)
		{
			if (SameString(Info.Str, "RadiobuttonRow6"))
			{
				Self.KeySumFloatMvEdit6.Enabled = true;
				Self.KeySumFloatMvEdit6.Color = Borland.Vcl.Units.Graphics.clWindow;
			}
			else
			{
				Self.KeySumFloatMvEdit6.Enabled = false;
				Self.KeySumFloatMvEdit6.Color = Borland.Vcl.Units.Graphics.clBtnFace;
			}
		}

		/// <summary>
		/// Ordinal and case-sensitive comparison that treats null as "". So null equals "", and
		/// "radiobuttonrow1" does not match "RadiobuttonRow1".
		/// </summary>
		private static bool SameString(string S1, string S2)
		{
			return string.Equals(S1 ?? "", S2 ?? "", StringComparison.Ordinal);
		}
	}
	#endregion
}
