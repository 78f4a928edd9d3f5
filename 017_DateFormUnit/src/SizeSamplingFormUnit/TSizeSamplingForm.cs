/*
 * A modal dialog for editing a size sampling expression. ShowSizeSamplingForm creates the form,
 * calls Init, shows it modally, passes the expression to GetData when the result is 1 and frees
 * the form. Init stores the query manager, selects operator item 3 and applies the enabling rule.
 * OperatorComboBoxChange disables the sample count and ledger entry comparison controls when item
 * 0 is selected and enables them for any other item.
 */
namespace SizeSamplingFormUnit
{
	using Borland.Delphi;
	using Borland.Vcl;
	using HelpSystemUnit;
	using System;
	using System.ComponentModel;
	using System.Data;
	using SizeSamplingExpressionUnit;
	using TaQueryManagerUnit;

	[TUnitName("SizeSamplingFormUnit")]
	public class TSizeSamplingForm : TForm
	{
		internal TTaQueryManager FTaQueryManager;

public void FormKeyDown(Object Sender, ref UInt16 Key, TShiftState Shift)
{
	// Only F1 with no modifier keys opens help.
	if ((Key == 112) && (Shift == new TShiftState())) // F1
		HelpButtonClick(Sender);
}
public void HelpButtonClick(Object Sender)
{
	THelpSystem.ShowHelp("Query_EditSizeSamplingExpression");
}
/// <summary>
/// Item 0 disables the sample count edit, its labels and all five comparison radio buttons; any
/// other index enables them.
/// </summary>
public void OperatorComboBoxChange(Object Sender)
{
	if (OperatorComboBox.ItemIndex == 0)
	{
		SampleCountLabel.Enabled = false;
		SampleCountEdit.Enabled = false;
		PiecesLabel.Enabled = false;
		LedgerEntriesToCompareLabel.Enabled = false;	
		AccountInLedgerEntryExpressionRadioButton.Enabled = false;
		AccountInSecondLedgerEntryExpressionRadioButton.Enabled = false;
		ContraAccountInLedgeEntryRelationshipExpressionRadioButton.Enabled = false;
		AccountInLedgeEntryRelationshipExpressionRadioButton.Enabled = false;
		AccountInJournalEntryRelationshipExpressionRadioButton.Enabled = false;
	}
	else
	{
		SampleCountLabel.Enabled = true;
		SampleCountEdit.Enabled = true;
		PiecesLabel.Enabled = true;
		LedgerEntriesToCompareLabel.Enabled = true;	
		AccountInLedgerEntryExpressionRadioButton.Enabled = true;
		AccountInSecondLedgerEntryExpressionRadioButton.Enabled = true;
		ContraAccountInLedgeEntryRelationshipExpressionRadioButton.Enabled = true;
		AccountInLedgeEntryRelationshipExpressionRadioButton.Enabled = true;
		AccountInJournalEntryRelationshipExpressionRadioButton.Enabled = true;
	}
}
public void OKButtonClick(Object Sender)
{
	// The OK button takes focus only when an operator other than item 0 is selected.
	if (OperatorComboBox.ItemIndex != 0)
		OKButton.SetFocus();
}
internal void Init(TTaQueryManager TaQueryManager, TSizeSamplingExpression AExpression)
{
	FTaQueryManager = TaQueryManager;
	// Item 3 is preselected. OperatorComboBoxChange is called directly because VCL does not fire
	// OnChange when ItemIndex is set in code.
	OperatorComboBox.ItemIndex = 3;
	OperatorComboBoxChange(null);
}
internal void GetData(TSizeSamplingExpression AExpression)
{
}
		
/// <summary>
/// Returns the ShowModal result; GetData is called only when the result is 1.
/// </summary>
public static int ShowSizeSamplingForm(
	TTaQueryManager TaQueryManager,
	TSizeSamplingExpression AExpression)
{
	// Created with no owner, so the finally block below is what frees it.
	TSizeSamplingForm SizeSamplingForm = new TSizeSamplingForm(null);
	try
	{
		SizeSamplingForm.Init(TaQueryManager, AExpression);

		int Result = SizeSamplingForm.ShowModal();
		if (Result == 1/*OK*/)
			SizeSamplingForm.GetData(AExpression);
		return Result;
	}
	finally
	{
		SizeSamplingForm.Free();
	}
}

		public TSizeSamplingForm(Component AOwner) : base(AOwner)
		{
		}

        public TLabel SizeSamplingLabel;
        public TComboBox OperatorComboBox;
        public TPanel SizeSamplingPanel;
        public TLabel SampleCountLabel;
        public TEdit SampleCountEdit;
        public TLabel PiecesLabel;
        public TLabel LedgerEntriesToCompareLabel;
        public TRadioButton AccountInLedgerEntryExpressionRadioButton;
        public TRadioButton AccountInSecondLedgerEntryExpressionRadioButton;
        public TRadioButton ContraAccountInLedgeEntryRelationshipExpressionRadioButton;
        public TRadioButton AccountInLedgeEntryRelationshipExpressionRadioButton;
        public TRadioButton AccountInJournalEntryRelationshipExpressionRadioButton;
        public TBevel ButtonSectionSeparationBevel;
        public TButton OKButton;
        public TButton CancelButton;
        public TButton HelpButton;
        public TLabel SlaskLabel;
    }
}
