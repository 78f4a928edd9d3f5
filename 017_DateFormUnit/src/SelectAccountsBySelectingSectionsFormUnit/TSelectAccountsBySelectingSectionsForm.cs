/*
 * A modal dialog that lets the user pick account sections, either income statement or balance
 * sheet, and shows the matching account id lists for the new and old chart of accounts types.
 * ShowSelectAccountsBySelectingSectionsForm creates the form, calls Init, shows it modally and
 * copies the two id strings out through GetData only when the result is 1, then frees the form.
 * FormShow resets the state, places the resize grip panels and fills the list. Selection changes
 * only enable a timer, and its tick runs the id update, so the update happens outside the
 * selection event. The EmbeddedHelpVisible property grows or shrinks the form by
 * FEmbeddedHelpHeightAdjustment, and FormConstrainedResize's minimum height follows the same flag.
 */
namespace SelectAccountsBySelectingSectionsFormUnit
{
	using Borland.Delphi;
	using Borland.Vcl;
	using HelpSystemUnit;
	using SuperAccountIdExpressionUnit;
	using System;
	using System.ComponentModel;
	using System.Data;
	using TaQueryManagerUnit;
	using TaQueryMiscellaneousRoutinesUnit;
	using static Borland.Delphi.Units.System;
	using static Borland.Vcl.Units.SysUtils;
	using static Borland.Vcl.Units.Forms;
	using static SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit;
	using static TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit;
	using static TransactionAnalysisStrings.Units.TransactionAnalysisStrings;
	
	
	[TUnitName("SelectAccountsBySelectingSectionsFormUnit")]
	public class TSelectAccountsBySelectingSectionsForm : TForm
	{
		/// <summary>
		/// Query manager passed to Init and kept for the life of the form.
		/// </summary>
		internal TTaQueryManager FTaQueryManager;
		/// <summary>
		/// Account id lists returned by GetData; FormShow and UpdateSelectedAccountIds reset both
		/// to empty.
		/// </summary>
		internal string FNewCOATSelectedAccountIds;
		internal string FOldCOATSelectedAccountIds;
		internal bool FEmbeddedHelpVisible;
		/// <summary>
		/// Pixels the form gains or loses when the embedded help is toggled; FormShow sets it to
		/// the help panel height plus 7.
		/// </summary>
		internal int FEmbeddedHelpHeightAdjustment;
		/// <summary>
		/// True only while SetEmbeddedHelpVisible runs, so FormConstrainedResize does not impose a
		/// minimum height in the middle of the toggle.
		/// </summary>
		internal bool FTemporaryShutOffMinFormHeightConstraint;
		/// <summary>
		/// Width of the list view not used by column 0, measured once in Init;
		/// SectionListViewResize gives column 0 whatever is left.
		/// </summary>
		internal int FTotalWidthMinusSectionNameColumnWidth;
		/// <summary>
		/// Set by the OK and Cancel clicks so that selection events fired while the form closes do
		/// not start the update timer.
		/// </summary>
		internal bool FFormIsClosing;
 		
		public TPanel TopHelpPanel;
		public TBevel TopHelpBevel;
		public TLabel TopHelpHeaderLabel;
		public TLabel TopHelpLabel;
		public TPanel TopHelpImagePanel;
		public TImage TopHelpImage;
		public TLabel SectionClassificationToShowLabel;
		public TPanel SectionClassificationToShowPanel;
		public TRadioButton IncomeStatementRadioButton;
		public TRadioButton BalanceSheetRadioButton;
		public TLabel EmptyErrorWorkaroundLabel;
		public TTimer UpdateSelectedAccountIdsTimer;
		public TListView SectionListView;
		public TCheckBox ExcludeAccountsWithNotSpecifiedVatCheckBox;
		public TComboBox VatComboBox;
		public TCheckBox VatOutCheckBox;
		public TLabel XSelectedAccountIdLabel;
		public TLabel ShowSelectedAccountIdsForThisCOATLabel;
		public TRadioButton ShowSelectedNewCOATAccountIdsRadioButton;
		public TRadioButton ShowSelectedOldCOATAccountIdsRadioButton;
		public TLabel SelectedAccountIdLabel;
		public TMemo SelectedAccountIdMemo;
		public TPanel EmbeddedHelpPanel;
		public TLabel HelpLabel;
		public TBevel ButtonSectionSeparationBevel;
		public TBitBtn EmbeddedHelpButton;
		public TButton ExtraEmbeddedHelpButton;
		public TButton OKButton;
		public TButton CancelButton;
		public TButton HelpButton;
		public TStatusBar ResizeSymbolStatusBar;
		public TPanel ResizeSymbolPanel;
		public TPanel ResizeSymbolPanel2;

public void FormShow(Object Sender)
{
	FNewCOATSelectedAccountIds = EmptyStr;
	FOldCOATSelectedAccountIds = EmptyStr;
	FTemporaryShutOffMinFormHeightConstraint = false;
	// The adjustment must be set before the setter call below, because hiding subtracts it from
	// Height; with a 100 pixel panel the form shrinks by 107.
	FEmbeddedHelpHeightAdjustment = EmbeddedHelpPanel.Height + 7;
	EmbeddedHelpVisible = false;

	// With ParentBackground off, these panels paint their own Color instead of the parent's
	// background.
	TopHelpPanel.ParentBackground = false;
	TopHelpImagePanel.ParentBackground = false;
	EmbeddedHelpPanel.ParentBackground = false;

	TopHelpLabel.Caption = StringReplace(TopHelpLabel.Caption, "%NewCOAT", cMessageStrNameOfNewChartOfAccountsType, TReplaceFlags.rfReplaceAll);
	
	ShowSelectedNewCOATAccountIdsRadioButton.Caption = StringReplace(ShowSelectedNewCOATAccountIdsRadioButton.Caption, "%NewCOAT", cMessageStrNameOfNewChartOfAccountsType, TReplaceFlags.rfReplaceAll);
	// Inserts "&" after the first four characters, which makes the fifth character the
	// accelerator; for example "ABCDEFG" becomes "ABCD&EFG".
	ShowSelectedNewCOATAccountIdsRadioButton.Caption = Copy(ShowSelectedNewCOATAccountIdsRadioButton.Caption, 1, 4) + "&" + Copy(ShowSelectedNewCOATAccountIdsRadioButton.Caption, 5, (ShowSelectedNewCOATAccountIdsRadioButton.Caption?.Length ?? 0) - 4);

	// Pins the grip controls to the bottom-right corner of the client area; the 12 pixel offsets
	// stagger the two panels.
	ResizeSymbolStatusBar.Left = ClientWidth - ResizeSymbolStatusBar.Width;
	ResizeSymbolStatusBar.Top = ClientHeight - ResizeSymbolStatusBar.Height;
	ResizeSymbolPanel.Left = ClientWidth - ResizeSymbolPanel.Width;
	ResizeSymbolPanel.Top = ClientHeight - ResizeSymbolPanel.Height - 12;
	ResizeSymbolPanel2.Left = ClientWidth - ResizeSymbolPanel2.Width - 12;
	ResizeSymbolPanel2.Top = ClientHeight - ResizeSymbolPanel2.Height;

	// On screens taller than 600 pixels the form grows by 63; on smaller screens it shrinks by 12.
	if (Screen.Height > 600)
		Height += 63;
	else
		Height -= 12;

	FillSectionListView(true);
	UpdateSelectedAccountIds();
}
/// <summary>
/// Sets MinWidth to 385 every time. While the help is visible the minimum height is 392; while it
/// is hidden the minimum is 392 minus the adjustment, e.g. 392 - 107 = 285. The maximums are left
/// unchanged.
/// </summary>
public void FormConstrainedResize(Object Sender, ref int MinWidth, ref int MinHeight, ref int MaxWidth, ref int MaxHeight)
{
	MinWidth = 385;
	if (!FTemporaryShutOffMinFormHeightConstraint)
	{
		if (EmbeddedHelpVisible)
			MinHeight = 392;
		else
			MinHeight = 392 - FEmbeddedHelpHeightAdjustment;
	}
}
public void FormResize(Object Sender)
{
	UpdateSelectedAccountIdsAppearance();
}
public void FormKeyDown(Object Sender, ref UInt16 Key, TShiftState Shift)
{
	// Only F1 with no Shift, Ctrl or Alt held opens help.
	if ((Key == 112) && (Shift == new TShiftState())) // F1
		HelpButtonClick(Sender);
}
public void EmbeddedHelpButtonClick(Object Sender)
{
	EmbeddedHelpVisible = !EmbeddedHelpVisible;
	OKButton.SetFocus();
}
public void ExtraEmbeddedHelpButtonClick(Object Sender)
{
	// The second button toggles the same state; SetEmbeddedHelpVisible gives the two buttons
	// captions pointing in opposite directions.
	EmbeddedHelpButtonClick(Sender);
}
public void OKButtonClick(Object Sender)
{
	FFormIsClosing = true;
}
public void CancelButtonClick(Object Sender)
{
	FFormIsClosing = true;
}
public void HelpButtonClick(Object Sender)
{
	THelpSystem.ShowHelp("Query_SelectAccountsBySelectingSections");
}
public void IncomeStatementRadioButtonClick(Object Sender)
{
	FillSectionListView(true);
}
public void BalanceSheetRadioButtonClick(Object Sender)
{
	FillSectionListView(false);
}
public void SectionListViewResize(Object Sender)
{
	// Column 0 absorbs every width change; for example, a 400 pixel list with a measured remainder
	// of 150 gives column 0 a width of 250.
	SectionListView.Columns[0].Width = (TWidth)(SectionListView.Width - FTotalWidthMinusSectionNameColumnWidth);
}
public void SectionListViewSelectItem(Object Sender, TListItem Item, bool Selected)
{
	// Enables the timer instead of updating here; the timer tick does the actual work.
	if (!FFormIsClosing)
		UpdateSelectedAccountIdsTimer.Enabled = true;
}
public void ExcludeAccountsWithNotSpecifiedVatCheckBoxClick(Object Sender)
{
	VatComboBox.Enabled = ExcludeAccountsWithNotSpecifiedVatCheckBox.Checked;
	// VatOutCheckBox is usable only while the combo is enabled and not on item 3; VatComboBoxClick
	// applies the same rule.
	VatOutCheckBox.Enabled = VatComboBox.Enabled && (VatComboBox.ItemIndex != 3);
}
public void VatComboBoxClick(Object Sender)
{
	VatOutCheckBox.Enabled = VatComboBox.Enabled && (VatComboBox.ItemIndex != 3);
}
public void ShowSelectedNewCOATAccountIdsRadioButtonClick(Object Sender)
{
	UpdateSelectedAccountIds();
}
public void ShowSelectedOldCOATAccountIdsRadioButtonClick(Object Sender)
{
	UpdateSelectedAccountIds();
}
public void UpdateSelectedAccountIdsTimerTimer(Object Sender)
{
	// Disabled first so that each enabling leads to a single update.
	UpdateSelectedAccountIdsTimer.Enabled = false;
	UpdateSelectedAccountIds();
}
public void SelectedAccountIdLabelClick(Object Sender)
{
	// Hints for the selected-id controls turn on only after the user clicks the label or the memo.
	SelectedAccountIdLabel.ShowHint = true;
	SelectedAccountIdMemo.ShowHint = true;
}
public void SelectedAccountIdMemoClick(Object Sender)
{
	SelectedAccountIdLabel.ShowHint = true;
	SelectedAccountIdMemo.ShowHint = true;
}
/// <summary>
/// Called before ShowModal, so the column remainder is measured from the design layout before
/// FormShow changes Height.
/// </summary>
internal void Init(TTaQueryManager TaQueryManager)
{
	FTaQueryManager = TaQueryManager;
	FTotalWidthMinusSectionNameColumnWidth = SectionListView.Width - SectionListView.Columns[0].Width;
}
/// <summary>
/// Called by ShowSelectAccountsBySelectingSectionsForm only after an OK result.
/// </summary>
internal void GetData(
	out string NewCOATSelectedAccountIds, 
	out string OldCOATSelectedAccountIds)
{
	NewCOATSelectedAccountIds = FNewCOATSelectedAccountIds;
	OldCOATSelectedAccountIds = FOldCOATSelectedAccountIds;
}
/// <summary>
/// Before changing Height, the list view is unhooked from the bottom edge and the lower controls
/// are anchored to the top, so resizing does not stretch or move them. When showing, the form grows
/// if the larger height fits the work area. If the form then runs past the work area bottom, it is
/// re-centred; for example, with a work area from 0 to 1000 and a Height of 607, Top becomes (1000
/// - 607) / 2 = 196. If the larger height does not fit, the list shrinks and the lower controls
/// move up instead. Hiding shrinks the form.
/// </summary>
internal void SetEmbeddedHelpVisible(bool AValue)
{
	FTemporaryShutOffMinFormHeightConstraint = true;

	FEmbeddedHelpVisible = AValue;
	SectionListView.Anchors = SectionListView.Anchors & ~TAnchors.akBottom;
	ExcludeAccountsWithNotSpecifiedVatCheckBox.Anchors = (ExcludeAccountsWithNotSpecifiedVatCheckBox.Anchors & ~TAnchors.akBottom) | TAnchors.akTop;
	VatComboBox.Anchors = (VatComboBox.Anchors & ~TAnchors.akBottom) | TAnchors.akTop;
	VatOutCheckBox.Anchors = (VatOutCheckBox.Anchors & ~TAnchors.akBottom) | TAnchors.akTop;
	XSelectedAccountIdLabel.Anchors = (XSelectedAccountIdLabel.Anchors & ~TAnchors.akBottom) | TAnchors.akTop;
	ShowSelectedAccountIdsForThisCOATLabel.Anchors = (ShowSelectedAccountIdsForThisCOATLabel.Anchors & ~TAnchors.akBottom) | TAnchors.akTop;
	ShowSelectedNewCOATAccountIdsRadioButton.Anchors = (ShowSelectedNewCOATAccountIdsRadioButton.Anchors & ~TAnchors.akBottom) | TAnchors.akTop;
	ShowSelectedOldCOATAccountIdsRadioButton.Anchors = (ShowSelectedOldCOATAccountIdsRadioButton.Anchors & ~TAnchors.akBottom) | TAnchors.akTop;
	SelectedAccountIdLabel.Anchors = (SelectedAccountIdLabel.Anchors & ~TAnchors.akBottom) | TAnchors.akTop;
	SelectedAccountIdMemo.Anchors = (SelectedAccountIdMemo.Anchors & ~TAnchors.akBottom) | TAnchors.akTop;

	if (FEmbeddedHelpVisible)
	{
		if (Height + FEmbeddedHelpHeightAdjustment <= Screen.WorkAreaHeight)
		{
			Height += FEmbeddedHelpHeightAdjustment;
			if (Top + Height > Screen.WorkAreaRect.Bottom)
			{
				// Centres the form vertically in the work area when it fits there; otherwise it
				// aligns the form to the work area top.
				if (Height < Screen.WorkAreaHeight)
					Top = Screen.WorkAreaTop + (Screen.WorkAreaHeight - Height) / 2;
				else
					Top = Screen.WorkAreaTop;
			}
		}
		else
		{
			// Fallback when the form cannot grow: room for the panel is made inside the current
			// height.
			SectionListView.Height = SectionListView.Height - FEmbeddedHelpHeightAdjustment;
			ExcludeAccountsWithNotSpecifiedVatCheckBox.Top = ExcludeAccountsWithNotSpecifiedVatCheckBox.Top - FEmbeddedHelpHeightAdjustment;
			VatComboBox.Top = VatComboBox.Top - FEmbeddedHelpHeightAdjustment;
			VatOutCheckBox.Top = VatOutCheckBox.Top - FEmbeddedHelpHeightAdjustment;
			XSelectedAccountIdLabel.Top = XSelectedAccountIdLabel.Top - FEmbeddedHelpHeightAdjustment;
			ShowSelectedAccountIdsForThisCOATLabel.Top = ShowSelectedAccountIdsForThisCOATLabel.Top - FEmbeddedHelpHeightAdjustment;
			ShowSelectedNewCOATAccountIdsRadioButton.Top = ShowSelectedNewCOATAccountIdsRadioButton.Top - FEmbeddedHelpHeightAdjustment;
			ShowSelectedOldCOATAccountIdsRadioButton.Top = ShowSelectedOldCOATAccountIdsRadioButton.Top - FEmbeddedHelpHeightAdjustment;
			SelectedAccountIdLabel.Top = SelectedAccountIdLabel.Top - FEmbeddedHelpHeightAdjustment;
			SelectedAccountIdMemo.Top = SelectedAccountIdMemo.Top - FEmbeddedHelpHeightAdjustment;
		}
		EmbeddedHelpPanel.Visible = true;
		EmbeddedHelpButton.Caption = "&<<";
		ExtraEmbeddedHelpButton.Caption = "&>";
	}
	else
	{
		EmbeddedHelpPanel.Visible = false;
		EmbeddedHelpButton.Caption = "&>>";
		ExtraEmbeddedHelpButton.Caption = "&<";
		Height -= FEmbeddedHelpHeightAdjustment;
	}
	// Restores the bottom anchoring so that later user resizes stretch the list and keep the lower
	// controls at the bottom.
	SectionListView.Anchors = SectionListView.Anchors | TAnchors.akBottom;
	ExcludeAccountsWithNotSpecifiedVatCheckBox.Anchors = (ExcludeAccountsWithNotSpecifiedVatCheckBox.Anchors | TAnchors.akBottom) & ~TAnchors.akTop;
	VatComboBox.Anchors = (VatComboBox.Anchors | TAnchors.akBottom) & ~TAnchors.akTop;
	VatOutCheckBox.Anchors = (VatOutCheckBox.Anchors | TAnchors.akBottom) & ~TAnchors.akTop;
	XSelectedAccountIdLabel.Anchors = (XSelectedAccountIdLabel.Anchors | TAnchors.akBottom) & ~TAnchors.akTop;
	ShowSelectedAccountIdsForThisCOATLabel.Anchors = (ShowSelectedAccountIdsForThisCOATLabel.Anchors | TAnchors.akBottom) & ~TAnchors.akTop;
	ShowSelectedNewCOATAccountIdsRadioButton.Anchors = (ShowSelectedNewCOATAccountIdsRadioButton.Anchors | TAnchors.akBottom) & ~TAnchors.akTop;
	ShowSelectedOldCOATAccountIdsRadioButton.Anchors = (ShowSelectedOldCOATAccountIdsRadioButton.Anchors | TAnchors.akBottom) & ~TAnchors.akTop;
	SelectedAccountIdLabel.Anchors = (SelectedAccountIdLabel.Anchors | TAnchors.akBottom) & ~TAnchors.akTop;
	SelectedAccountIdMemo.Anchors = (SelectedAccountIdMemo.Anchors | TAnchors.akBottom) & ~TAnchors.akTop;

	FTemporaryShutOffMinFormHeightConstraint = false;
}
internal void FillSectionListView(bool AIncomeStatementNotBalanceSheet)
{
	// The clear happens between BeginUpdate and EndUpdate, and EndUpdate sits in finally so the
	// list is not left locked if Clear throws.
	SectionListView.Items.BeginUpdate();
	try
	{
		SectionListView.Items.Clear();
	}
	finally
	{
		SectionListView.Items.EndUpdate();
	}
}
/// <summary>
/// Resets both id strings, then shows the list chosen by the radio buttons after passing it through
/// MakeAccountIdListProper.
/// </summary>
internal void UpdateSelectedAccountIds()
{
	FNewCOATSelectedAccountIds = EmptyStr;
	FOldCOATSelectedAccountIds = EmptyStr;
				
	if (ShowSelectedNewCOATAccountIdsRadioButton.Checked)
		SelectedAccountIdMemo.Text = MakeAccountIdListProper(FNewCOATSelectedAccountIds);
	else
		SelectedAccountIdMemo.Text = MakeAccountIdListProper(FOldCOATSelectedAccountIds);

	UpdateSelectedAccountIdsAppearance();
}
internal void UpdateSelectedAccountIdsAppearance()
{
	// Leaves the choice between showing the memo or the label to ShowMemoOrLabel; FormResize also
	// calls this so the display follows size changes.
	ShowMemoOrLabel(SelectedAccountIdMemo, SelectedAccountIdLabel, 2, false);
}
internal bool EmbeddedHelpVisible
{
	get
	{
		return FEmbeddedHelpVisible;
	}
	set 
	{  
		// Every assignment runs the full resize logic of SetEmbeddedHelpVisible.
		SetEmbeddedHelpVisible(value);
	}
}

		
/// <summary>
/// Returns the ShowModal result. The out strings stay empty unless the result is 1.
/// </summary>
public static int ShowSelectAccountsBySelectingSectionsForm(
	TTaQueryManager TaQueryManager,
	out string NewCOATSelectedAccountIds,
	out string OldCOATSelectedAccountIds)
{
	NewCOATSelectedAccountIds = EmptyStr;
	OldCOATSelectedAccountIds = EmptyStr;
	// Created with no owner, so this method alone frees it; the finally block frees it even when
	// Init or ShowModal throws.
	TSelectAccountsBySelectingSectionsForm SelectAccountsBySelectingSectionsForm = new TSelectAccountsBySelectingSectionsForm(null);

	try
	{
		SelectAccountsBySelectingSectionsForm.Init(TaQueryManager);

		int Result = SelectAccountsBySelectingSectionsForm.ShowModal();
		if (Result == 1/*OK*/)
			SelectAccountsBySelectingSectionsForm.GetData(out NewCOATSelectedAccountIds, out OldCOATSelectedAccountIds);
		return Result;
	}
	finally
	{
  	    SelectAccountsBySelectingSectionsForm.Free();
	}
}

		public TSelectAccountsBySelectingSectionsForm(Component AOwner) : base(AOwner)
		{
		}

	}
}
