/*
 * Modal dialog for entering and browsing journal entries. Almost all work is passed to
 * MainFrameViewer. ShowDlg creates the form, hides the print controls, adjusts the toolbar and
 * initialises the viewer. It shows the form only if the viewer asks for it, then copies the
 * resulting JournalId back to the caller and frees the form. The navigation actions move the
 * viewer to another entry and then call UpdateButtons, while the action Update handlers keep each
 * action's Enabled state in step with the viewer. Closing is checked in FormCloseQuery, which can
 * save the entry or keep the dialog open.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AccountingObjectSettingsFormUnit;
using AccountsManagerInterfaceUnit;
using AccountsManagerUIInterfaceUnit;
using AccountsManagerUITypes;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using CYVEVIAMessagesUnit;
using MvModelUnit;
using MvModelViewControlsUnit;
using JournalEntryFormFrame2ViewerUnit;
using JournalEntryFormMainFrameViewerUnit;

namespace JournalEntryFormUnit
{
	[TUnitName("JournalEntryFormUnit")]
	public class TJournalEntryForm : TForm
	{
		public TActionMainMenuBar ActionMainMenuBar;
		public TToolBar ToolBar;
		public TActionManager ActionManager;
		public TBevel ButtonSectionBevel;
		public TPanel ButtonPanel;
		public TPanel SimplePanel;
		public TButton ClearButton;
		public TPanel ComplexPanel;
		public TButton CancelCurrentJournalEntryButton;
		public TButton BookButton;
		public TPanel CostCentreButtonPanel;
		public TButton CostCentreButton;
		public TPanel LittleSpacePanel;
		public MvModelUnit.TModelManager ModelManager;
		public MvViewUnit.TView View;
		public TPanel BottomButtonPanel;
		public TButton SaveButton;
		public TButton CancelButton;
		public TButton HelpButton;
		public TImageList MainImageList;
		public TImageList DisabledImageList;
		public TImageList MainImageList24x24;
		public TImageList HotImageList24x24;
		public TImageList DisabledImageList24x24;
		public TActionList ActionList;
		public TAction FirstAction;
		public TAction PrevAction;
		public TAction NextAction;
		public TAction LastAction;
		public TAction PrintAction;
		public TAction CalculatorAction;
		public TAction ClearAction;
		public TAction CancelWholeJournalAction;
		public TToolButton FirstToolButton;
		public TToolButton PrevToolButton;
		public TToolButton NextToolButton;
		public TToolButton LastToolButton;
		public TToolButton Separator1ToolButton;
		public TToolButton PrintToolButton;
		public TToolButton Separator2ToolButton;
		public TToolButton CalculatorToolButton;
		public JournalEntryFormMainFrameViewerUnit.TJournalEntryFormMainFrameViewer MainFrameViewer;
		public JournalEntryFormFrame2ViewerUnit.TJournalEntryFormFrame2Viewer Frame2Viewer;
		/// <summary>
		/// Handles keys with no modifier pressed: 112 opens help, 122 runs PrevAction, and 123 or
		/// 107 run NextAction. Navigation only runs while that action is enabled.
		/// </summary>
		public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift)
		{
			if (Key == 112 && Shift == 0)
			{
				HelpButtonClick(Sender);
			}
			else
			{
				if (Key == 122 && Shift == 0 && PrevAction.Enabled)
				{
					PrevAction.Execute();
				}
				else
				{
					if (Key == 123 || Key == 107)
					{
						if (Shift == 0 && NextAction.Enabled)
						{
							NextAction.Execute();
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Assigns the calculator shortcut each time the form is shown, then lets the viewer place
		/// the cursor.
		/// </summary>
		public void FormShow(object Sender)
		{
			CalculatorAction.ShortCut = (TShortCut) 16459;
			MainFrameViewer.PlaceCursorWhenFormIsShown();
		}
		
		/// <summary>
		/// Asks about unsaved changes only when ModalResult is 2, something changed and the entry
		/// is not empty. Yes saves the entry and resets ModalResult to 0 if saving fails. Cancel
		/// always resets it to 0. No leaves the close unchanged.
		/// </summary>
		public void FormCloseQuery(object Sender, ref bool CanClose)
		{
			if (ModalResult == (TModalResult) 2 && MainFrameViewer.AnythingChanged && !MainFrameViewer.JournalEntryIsEmpty)
			{
				switch (TMEPMessages.AskMsg(2533, Borland.Delphi.Units.System.LoadResString(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings), "AccountsManagerUIStrings:AskSaveChanges"), TAskMsgBtn.ambYesNoCancel))
				{
					case TAskMsgResult.amrYes:
					{
						if (!MainFrameViewer.UpdateJournalEntry())
						{
							ModalResult = (TModalResult) 0;
						}
						break;
					}
					
					case TAskMsgResult.amrCancel:
					{
						ModalResult = (TModalResult) 0;
						break;
					}
				}
			}
		}
		
		public void BookButtonClick(object Sender)
		{
			MainFrameViewer.AddNetResultLedgerEntries();
		}
		
		public void CancelCurrentJournalEntryButtonClick(object Sender)
		{
			MainFrameViewer.CancelCurrentJournalEntry();
		}
		
		/// <summary>
		/// After the accounting-object settings dialog the model is rebuilt first and then refilled
		/// with the current entry, so the form reflects any changed object settings.
		/// </summary>
		public void CostCentreButtonClick(object Sender)
		{
			TAccountingObjectSettingsForm.ShowDlg(MainFrameViewer.AccountsManager);
			MainFrameViewer.BuildModel(true);
			MainFrameViewer.FillModel(MainFrameViewer.JournalEntry, true);
		}
		
		/// <summary>
		/// An empty entry closes with ModalResult 2, and FormCloseQuery does not ask because the
		/// entry is empty. If UpdateJournalEntry fails, ModalResult is left as it is and the form
		/// stays open.
		/// </summary>
		public void SaveButtonClick(object Sender)
		{
			if (MainFrameViewer.JournalEntryIsEmpty)
			{
				ModalResult = (TModalResult) 2;
			}
			else
			{
				if (MainFrameViewer.UpdateJournalEntry())
				{
					ModalResult = (TModalResult) 1;
				}
			}
		}
		
		public void HelpButtonClick(object Sender)
		{
			HelpSystemUnit.THelpSystem.ShowHelp("JournalEntry_DLG");
		}
		
		/// <summary>
		/// Each navigation handler moves the viewer first and then updates the Clear and Cancel
		/// buttons for the newly shown entry.
		/// </summary>
		public void FirstActionExecute(object Sender)
		{
			MainFrameViewer.ShowFirstJournalEntry();
			UpdateButtons(MainFrameViewer.JournalEntry);
		}
		
		public void PrevActionExecute(object Sender)
		{
			MainFrameViewer.ShowPreviousJournalEntry();
			UpdateButtons(MainFrameViewer.JournalEntry);
		}
		
		public void NextActionExecute(object Sender)
		{
			MainFrameViewer.ShowNextJournalEntry();
			UpdateButtons(MainFrameViewer.JournalEntry);
		}
		
		public void LastActionExecute(object Sender)
		{
			MainFrameViewer.ShowLastJournalEntry();
			UpdateButtons(MainFrameViewer.JournalEntry);
		}
		
		public void PrintActionExecute(object Sender)
		{
		}
		
		public void CalculatorActionExecute(object Sender)
		{
		}
		
		public void ClearActionExecute(object Sender)
		{
			MainFrameViewer.Clear();
		}
		
		public void CancelWholeJournalActionExecute(object Sender)
		{
			MainFrameViewer.CancelWholeJournal();
		}
		
		public void FirstActionUpdate(object Sender)
		{
			FirstAction.Enabled = MainFrameViewer.ShowFirstJournalEntryEnabled();
		}
		
		public void PrevActionUpdate(object Sender)
		{
			PrevAction.Enabled = MainFrameViewer.ShowPreviousJournalEntryEnabled();
		}
		
		public void NextActionUpdate(object Sender)
		{
			NextAction.Enabled = MainFrameViewer.ShowNextJournalEntryEnabled();
		}
		
		public void LastActionUpdate(object Sender)
		{
			LastAction.Enabled = MainFrameViewer.ShowLastJournalEntryEnabled();
		}
		
		public void ClearActionUpdate(object Sender)
		{
			ClearAction.Enabled = MainFrameViewer.ClearEnabled;
		}
		
		/// <summary>
		/// The calculator action is always disabled, so its shortcut and button never run it.
		/// </summary>
		public void CalculatorActionUpdate(object Sender)
		{
			CalculatorAction.Enabled = false;
		}
		
		/// <summary>
		/// Replaces char code 13 with 9 before the base dialog-key handling runs, except when the
		/// focused control is a button or a TStrMvComboBox.
		/// </summary>
		[MessageMethod(45061)]
		public virtual void CMDialogKey(ref TWMKey Msg)
		{
			if (Msg.CharCode == 13 && !(ActiveControl is TButton) && !(ActiveControl is TStrMvComboBox))
			{
				Msg.CharCode = 9;
			}
			base.CMDialogKey(ref Msg);
		}
		
		/// <summary>
		/// Only the taBigButtonsWithSmallIcons appearance changes anything: the buttons become 29
		/// high and 30 wide, and the form grows by the height difference (29 - 22 = 7).
		/// </summary>
		internal void AdjustToolbarAppearance(TToolbarAppearance ToolbarAppearance)
		{
			if (ToolbarAppearance == TToolbarAppearance.taBigButtonsWithSmallIcons)
			{
				ToolBar.ButtonHeight = 29;
				ToolBar.ButtonWidth = 30;
				Height = Height + 29 - 22;
			}
		}
		
		/// <summary>
		/// Clear is enabled for a null entry or one whose unique id is -1, and Cancel Current is
		/// always the opposite.
		/// </summary>
		internal void UpdateButtons(AccountsManagerInterfaceUnit.IJournalEntry JournalEntry)
		{
			ClearButton.Enabled = JournalEntry == null || JournalEntry.GetUniqueId() == -1;
			CancelCurrentJournalEntryButton.Enabled = !ClearButton.Enabled;
		}
		
		/// <summary>
		/// JournalId is both input to the viewer and output. It is overwritten only when the form
		/// is actually shown. When FormShallBeShown is false, the form is freed without showing and
		/// JournalId keeps its value.
		/// </summary>
		public static void ShowDlg(AccountsManagerInterfaceUnit.IJournalEntry JournalEntry, AccountsManagerInterfaceUnit.IAccountsManager AccountsManager, bool UseCostCentre, AccountsManagerUIInterfaceUnit.IChartOfAccounts COAInfo, int JournalEntryOriginUniqueId, ref string JournalId, [In] string CompanyName, JournalEntryFormFrame2ViewerUnit.TFieldToPlaceCursorInWhenNewJournalEntry FieldToPlaceCursorInWhenNewJournalEntry, TToolbarAppearance ToolbarAppearance, AccountsManagerUITypes.TShowDialogFunctionOfAddOrEditAccountForm ShowDialogFunctionOfAddOrEditAccountForm, AccountsManagerUITypes.TGetFinancialYearResultFunction FinancialYearResultFunction, [In] string NRJournalEntryText, [In] string NRAccountId1, [In] string NRAccountName1, [In] string NRAccountId2, [In] string NRAccountName2, [DefaultParameterValue(null)] TObjectList JEFormLedgerEntryList, [DefaultParameterValue(true)] bool aAutomaticBalance, [DefaultParameterValue(true)] bool aCopyTextToEndless)
		{
			TJournalEntryForm JournalEntryForm;
			JournalEntryForm = new TJournalEntryForm(null);
			try
			{
				// Hides the first menu-bar action control, the print action and its separator
				// before initialising the viewer.
				JournalEntryForm.ActionMainMenuBar.get_ActionControls(0).Visible = false;
				JournalEntryForm.PrintAction.Enabled = false;
				JournalEntryForm.PrintAction.Visible = false;
				JournalEntryForm.Separator1ToolButton.Visible = false;
				JournalEntryForm.AdjustToolbarAppearance(ToolbarAppearance);
				// Buttons are set from the JournalEntry passed in, before Init loads it into the
				// viewer.
				JournalEntryForm.UpdateButtons(JournalEntry);
				JournalEntryForm.MainFrameViewer.Init(JournalEntry, AccountsManager, COAInfo, JournalEntryOriginUniqueId, JournalId, CompanyName, FieldToPlaceCursorInWhenNewJournalEntry, ShowDialogFunctionOfAddOrEditAccountForm, FinancialYearResultFunction, NRJournalEntryText, NRAccountId1, NRAccountName1, NRAccountId2, NRAccountName2, JEFormLedgerEntryList, aAutomaticBalance, aCopyTextToEndless);
				if (JournalEntryForm.MainFrameViewer.FormShallBeShown)
				{
					JournalEntryForm.CostCentreButton.Visible = UseCostCentre;
					JournalEntryForm.ShowModal();
					JournalId = JournalEntryForm.MainFrameViewer.JournalId;
				}
			}
			finally
			{
				JournalEntryForm.Free();
			}
		}
		
		static TJournalEntryForm()
		{
			RuntimeHelpers.RunClassConstructor(typeof(JournalEntryFormUnit.Units.JournalEntryFormUnit).TypeHandle);
		}

		public TJournalEntryForm(Component AOwner) : base(AOwner)
		{
		}

		[TIdentifier("CreateNew")]
		public TJournalEntryForm(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue(TCustomForm.__n0be0df517a220723ab663310.None)] TCustomForm.__n0be0df517a220723ab663310 AFlags) : base(AOwner, Dummy, AFlags)
		{
		}
	}
}
