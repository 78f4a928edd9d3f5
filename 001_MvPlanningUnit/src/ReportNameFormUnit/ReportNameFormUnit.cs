/*
 * Modal dialog for naming a report. ShowDlg creates it, Init fills its fields and lists earlier
 * reports built from the same template, and Done copies the fields back only after OK. Option
 * flags choose which panels show and set the form height. TInteger wraps a model id so it can be
 * stored as a list item's object.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;

namespace ReportNameFormUnit
{
	[Borland.Delphi.TUnitName("ReportNameFormUnit")]
    public partial class TReportNameForm : Borland.Vcl.TForm
    {
	public Borland.Vcl.TButton OkButton;
	public Borland.Vcl.TButton CancelButton;
	public Borland.Vcl.TButton HelpButton;
	public Borland.Vcl.TPanel FieldsPanel;
	public Borland.Vcl.TPanel NamePanel;
	public Borland.Vcl.TEdit ReportNameEdit;
	public Borland.Vcl.TLabel ReportLabel;
	public Borland.Vcl.TPanel PrevReportsPanel;
	public Borland.Vcl.TLabel PreviousReportsLabel;
	public Borland.Vcl.TCheckListBox PrevReportsCheckListBox;
	public Borland.Vcl.TButton DeleteReportsButton;
	public Borland.Vcl.TPanel ConnectionPanel;
	public Borland.Vcl.TCheckBox YearDepCheckBox;
	public Borland.Vcl.TPanel ReferencePanel;
	public Borland.Vcl.TLabel ReferenceLabel;
	public Borland.Vcl.TEdit ReferenceEdit;
	internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
	internal string FTemplateGuid;
	internal TReportNameFormOptions FOptions;
	/// <summary>
	/// Optional; ReportDeleted skips the call when it is null.
	/// </summary>
	internal TReportDeleted FOnReportDeleted;
	/// <summary>
	/// Walks from the last index down so each deletion does not shift the indexes still to visit.
	/// The wrapper is freed last because its Value is read until then.
	/// </summary>
	public void DeleteReportsButtonClick(object Sender)
	{
		int I;
		var _with1 = PrevReportsCheckListBox;
		for (I = _with1.Count - 1; I >= 0; I += -1)
		{
			if (_with1.get_Checked(I))
			{
				var X = (TInteger) _with1.Items.get_Objects(I);
				_with1.Items.Delete(I);
				((AuditStorageUnit.TAuditStorageUnit) FAppStorageUnit).WpModelManager.DeleteModel(X.Value);
				ReportDeleted(X.Value);
				X.Free();
			}
		}
	}

	/// <summary>
	/// Only an OK close is checked. CanClose starts false, so a title that is blank after trimming
	/// keeps the dialog open. A title already found in the active storage unit closes the dialog
	/// only on a Yes answer.
	/// </summary>
	public void FormCloseQuery(object Sender, ref bool CanClose)
	{
		var fAppStorageUnit = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
		if (ModalResult == Borland.Vcl.TModalResult.mrOk)
		{
			CanClose = false;
			string Title = Borland.Vcl.Units.SysUtils.Trim(ReportNameEdit.Text);
			if (string.Compare(Title, Convert.ToString("")) != 0)
			{
				if (AuditWpRoutinesUnit.TWpRoutines.FindWpWithTitle(fAppStorageUnit, Title, YearDepCheckBox.Checked, 0) != null)
				{
					CanClose = CYVEVIAMessagesUnit.TMEPMessages.AskMsg(204, "Rapporten finns redan. Vill du skriva över?", CYVEVIAMessagesUnit.TAskMsgBtn.aaYesNo) == CYVEVIAMessagesUnit.TAskMsgResult.aaYes;
				}
				else
				{
					CanClose = true;
				}
			}
		}
	}

	public void FormKeyDown(object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
	{
		// Key code 112 with an empty shift state runs the Help button's handler.
		if ((Shift == 0) && Key == 112)
			HelpButtonClick(Sender);
		return;
	}

	public void HelpButtonClick(object Sender)
	{
		HelpSystemUnit.THelpSystem.ShowHelp("EditReportName");
	}

	internal void ReportDeleted(int WpId)
	{
		if (!(object.ReferenceEquals(FOnReportDeleted, null)))
			FOnReportDeleted(WpId);
	}

	/// <summary>
	/// The ref values are only read here; Done writes the results back.
	/// </summary>
	internal void Init(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string TemplateGuid, ref string ReportName, ref bool YearDep, ref string Reference, TReportNameFormOptions Options, TReportDeleted OnReportDeleted)
	{
		int I;
		AuditWpAttributeUnit.TAuditWpAttribute WpAttribute;
		WordProcessorModelUnit.TWordProcessorModel WpModel;
		int NewHeight;
		string YearString;
		int GetFinYear;
		FAppStorageUnit = AppStorageUnit;
		FTemplateGuid = TemplateGuid;
		FOptions = Options;
		ReportNameEdit.Text = ReportName;
		YearDepCheckBox.Checked = YearDep;
		ReferenceEdit.Text = Reference;
		FOnReportDeleted = OnReportDeleted;
		var _with2 = PrevReportsCheckListBox;
		for (I = 0; I <= ((AuditStorageUnit.TAuditStorageUnit) AppStorageUnit).WpModelManager.ModelsCount - 1; I++)
		{
			WpModel = ((AuditStorageUnit.TAuditStorageUnit) AppStorageUnit).WpModelManager[I];
			WpAttribute = AuditWpRoutinesUnit.TWpRoutines.GetWpAttribute(WpModel);
			// Lists documents not connected to a template whose stored template GUID equals
			// TemplateGuid. A document without a financial year gets " []"; otherwise the year
			// index plus one is queried, so index 0 queries year 1.
			if (!AuditWpRoutinesUnit.TWpRoutines.IsWpConnectedToTemplate(WpModel) && string.Compare(TemplateGuid, WpAttribute.TemplateDocIdGuid) == 0)
			{
				if (!WpAttribute.IsConnectedToFinancialYear)
				{
					YearString = " []";
				}
				else
				{
					GetFinYear = WpAttribute.FinancialYearIndex + 1;
					YearString = $" [{CompDataUnit.TCompData.GetEndFinancialYear(AppStorageUnit, GetFinYear)}]";
				}
				_with2.Items.AddObject(WpModel.Title + YearString, new TInteger(WpModel.Identifier));
			}
		}
		// The height sums the name panel, 8 and the window frame, then each enabled panel. For
		// example, a panel of 40, a frame of 30 and a year panel of 25 give 103; a Help button
		// ending at 120 raises this to 128.
		NewHeight = NamePanel.Height + 8 + Height - ClientHeight;
		if ((Options & TReportNameFormOptions.rnfoShowYearDependent) != 0)
			NewHeight = Convert.ToInt32(NewHeight + ConnectionPanel.Height);
		if ((Options & TReportNameFormOptions.rnfoShowReference) != 0)
			NewHeight = Convert.ToInt32(NewHeight + ReferencePanel.Height);
		if ((Options & TReportNameFormOptions.rnfoPrevInstances) != 0)
			NewHeight = Convert.ToInt32(NewHeight + PrevReportsPanel.Height);
		NewHeight = Convert.ToInt32(Math.Round((double)Borland.Vcl.Units.Math.Max(NewHeight, HelpButton.Top + HelpButton.Height + 8)));
		ConnectionPanel.Visible = (Options & TReportNameFormOptions.rnfoShowYearDependent) != 0;
		ReferencePanel.Visible = (Options & TReportNameFormOptions.rnfoShowReference) != 0;
		PrevReportsPanel.Visible = (Options & TReportNameFormOptions.rnfoPrevInstances) != 0;
		Height = NewHeight;
	}

	internal void Done(ref string ReportName, ref bool YearDep, ref string Reference)
	{
		ReportName = ReportNameEdit.Text;
		YearDep = YearDepCheckBox.Checked;
		Reference = ReferenceEdit.Text;
	}

	/// <summary>
	/// Returns true only on OK, and the form is freed even if Init or ShowModal raises.
	/// </summary>
	[Borland.Delphi.TMethod(4u)]
	public static bool ShowDlg(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string TemplateGuid, ref string ReportName, ref bool YearDep, ref string Reference, TReportNameFormOptions Options, [Optional, DefaultParameterValue(null)] TReportDeleted OnReportDeleted)
	{
		TReportNameForm Dlg;
		bool Result = default;
		Dlg = new TReportNameForm(null);
		try
		{
			Dlg.Init(AppStorageUnit, TemplateGuid, ref ReportName, ref YearDep, ref Reference, Options, OnReportDeleted);
			if (Dlg.ShowModal() == (int)Borland.Vcl.TModalResult.mrOk)
			{
				Dlg.Done(ref ReportName, ref YearDep, ref Reference);
				Result = true;
			}
		}
		finally
		{
			Dlg.Free();
		}
		return Result;
	}

	public TReportNameForm(Component AOwner) : base(AOwner)
	{
	}
	[Borland.Delphi.TIdentifier("CreateNew")]
	public TReportNameForm(Component AOwner, [Optional, DefaultParameterValue(0)] int Dummy, [In, Optional, DefaultParameterValue(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310.cnoNormal)] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateNewOption) : base(AOwner, Dummy, CreateNewOption)
	{
	}
    }

    internal partial class TInteger
    {
	/// <summary>
	/// Boxes a model id so a check list box entry can carry it.
	/// </summary>
	internal int FValue;
	public TInteger(int Value)
	{
		FValue = Value;
	}

	[Browsable(false)]
	public int Value
	{
		get { return FValue; }
		set { FValue = value; }
	}

	public void Free()
	{
		Borland.Delphi.TObjectHelper.Free(this);
	}
    }
}
