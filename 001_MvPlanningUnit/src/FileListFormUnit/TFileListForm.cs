/*
 * Shows a modal dialog that lists audit files in a folder, optionally with its subfolders, and
 * lets the user pick one to open, search the list, change a file's description, delete, print, and
 * check files in and out through the application's simple checkout manager. ExecuteDlg creates the
 * form and reads the chosen entry. FormShow builds the filter list and the sorted FFileInfoList
 * and starts UpdateFileList. UpdateFileList scans with TFileInfo, which calls back into
 * InsertFileInfoEvent to build TReFileInfo objects; GenerateListViewItems then mirrors them as
 * list items whose Data points at the same objects. CheckAbortEvent lets the message loop run
 * during a scan, and the FListingFilesActive, FTerminateListing and FListAgain flags coordinate
 * cancelling and restarting it.
 */
#region Imports

using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using static Borland.Vcl.Units.SysUtils;
using SortedObjectListUnit;
using SimpleCheckoutTypesUnit;
using AuditBasicUnit;
using AuditExceptionUnit;
using LogNetUnit;
using HelpSystemUnit;
using CYVEVIASettingsUnit;
using DataProviderInterfaceUnit;
using DataProviderUnit;
using CYVEVIAMessagesUnit;

#endregion

namespace FileListFormUnit
{
	[TUnitNameAttribute("FileListFormUnit")]
	public class TFileListForm : TForm
	{
      public TShape Shape;
      public TLabel HelpInfoLabel;
      public TLabel HelpInfoHeaderLabel;
      public LabeledLine.TLabeledLine PathLabeledLine;
      public TSpeedButton SelectFolderSpeedButton;
      public LabeledLine.TLabeledLine FileFormatLabeledLine;
      public LabeledLine.TLabeledLine SearchLabeledLine;
      public TSpeedButton FindSpeedButton;
      public TBevel BottomBevel;
      public LabeledLine.TLabeledLine ShowOptionsLabeledLine;
      public TEdit FolderEdit;
      public TCheckBox RecursiveCheckBox;
      public TComboBox FileFilterCheckBox;
      public TEdit SearchTextEdit;
      public TListView ListView;
      public TButton ChangeDescriptionButton;
      public TButton DeleteFileButton;
      public TButton PrintButton;
      public TButton EMailButton;
      public TButton OpenFileButton;
      public TButton CloseButton;
      public TButton HelpButton;
      public TCheckBox ShowCheckedOutFilesCheckBox;
      public TBitBtn HandleCheckOutBitBtn;
      public TPopupMenu CheckOutPopupMenu;
      public TMenuItem Checkout1;
      public TMenuItem Checkin1;
      public TMenuItem Undocheckout1;
      public TActionList ActionList;
      public TAction ShowCheckOutFilesAction;
      public TAction ChangeFileFilterAction;
      public TAction FindAction;
      public TAction SelectFolderAction;
      public TAction ChangeDescriptionAction;
      public TAction DeleteFileAction;
      public TAction PrintAction;
      public TAction EMailAction;
      public TAction HandleCheckOutAction;
      public TAction CheckOutAction;
      public TAction CheckInAction;
      public TAction UndoCheckOutAction;
      public TAction HelpAction;
      public TPanel UpdateMsgPanel;
      public TImageList ImageList1;
      public TSpeedButton CancelSpeedButton;
      /// <summary>
      /// True while UpdateFileList is scanning; a nested call during that time only requests a stop
      /// and a rescan instead of clearing the lists under the running scan.
      /// </summary>
      internal bool FListingFilesActive;
      /// <summary>
      /// Checked by CheckAbortEvent and between scan steps; set by Cancel, by a nested
      /// UpdateFileList call, or by a scan call that returns false.
      /// </summary>
      internal bool FTerminateListing;
      /// <summary>
      /// Asks UpdateFileList to run once more after the current scan ends; Cancel clears it so a
      /// cancelled scan is not restarted.
      /// </summary>
      internal bool FListAgain;
      /// <summary>
      /// Sorted by SortFileInfo with duplicates ignored, so the same full path is never listed
      /// twice; created in FormShow and freed in FormDestroy.
      /// </summary>
      internal TSortedObjectList FFileInfoList;
      internal TFilterList FFilterList;
      /// <summary>
      /// Folder shown before switching to the checked-out folder, restored when that view is turned
      /// off.
      /// </summary>
      internal string FRememberPath;
      internal int FDirCounter;
      internal int FFileCounter;
      internal const string cFileListSection = "FileList";
      internal const string cShowRecursive = "ShowRecursive";
      /// <summary>
      /// Windows virtual-key codes compared against Key in FormKeyDown.
      /// </summary>
      private const ushort VK_F1 = 112;
      private const ushort VK_F5 = 116;
      private const ushort VK_DELETE = 46;
		public static int ColumnClicked;
		public static bool AscendingSort;

		/// <summary>
		/// FFileInfoList is created here, so UpdateFileList and anything that reads the list must
		/// not run before the form is shown.
		/// </summary>
		public void FormShow(System.Object Sender)
		{
			UpdateMsgPanel.Visible = false;
			// The checked-out-files view needs an authorized checkout state; the checkout menu
			// button is also enabled when working locally.
			ShowCheckedOutFilesCheckBox.Enabled = AuditAppUnit.Units.AuditAppUnit.AuditApp.SimpleCheckoutManager.State == TSimpleCheckoutState.scAuthorized;
			TSimpleCheckoutState State = AuditAppUnit.Units.AuditAppUnit.AuditApp.SimpleCheckoutManager.State;
			HandleCheckOutBitBtn.Enabled = State == TSimpleCheckoutState.scAuthorized || State == TSimpleCheckoutState.scLocal;
			UpdateMsgPanel.DoubleBuffered = true;
			FFileInfoList = new TSortedObjectList(SortFileInfo);
			FFileInfoList.Duplicates = TDuplicates.dupIgnore;

			FFilterList = new TFilterList("Revisionsfiler (*.wka)|*.wka|Gamla revisionsfiler (*.rev)|*.rev|Säkerhetskopior av revisionsfiler (*.~wk; *.~re)|*.~wk;*.~re;~*.*|Alla filer (*.*)|*.*", "*.wka");
			FillFilterList();

			// Checked is set before OnClick is attached, so restoring the saved setting neither
			// writes it back nor starts an extra scan.
			RecursiveCheckBox.Checked = ReadShowRecursive();
			RecursiveCheckBox.OnClick = ShowRecursive;

			// FillFilterList has to fill the combo first, or this index would point at an empty
			// list.
			FileFilterCheckBox.ItemIndex = FFilterList.ActiveFilterIndex;

			UpdateFolder(true);
			UpdateFileList();
			// Runs after the first scan, so when simple checkout is not used the state images are
			// dropped only once the items already exist.
			CheckUseOfSimpleCheckOut();
		}

		public void HandleCheckOutActionExecute(System.Object Sender)
		{
			// Point (0, Height) in button coordinates is the button's bottom-left corner, so the
			// menu opens right below the button.
			TPoint p = HandleCheckOutBitBtn.ClientToScreen(Borland.Vcl.Units.Types.Point(0, HandleCheckOutBitBtn.Height));
			CheckOutPopupMenu.Popup(p.X, p.Y);
		}

		public void FormDestroy(System.Object Sender)
		{
			FFileInfoList.Free();
			FFilterList.Free();
		}

		public void ShowCheckOutFilesActionExecute(System.Object Sender)
		{
			// Turning the view on saves the typed folder; turning it off puts the saved folder
			// back before UpdateFolder(false), which then leaves that text untouched.
			if (ShowCheckedOutFilesCheckBox.Checked)
				FRememberPath = FolderEdit.Text;
			else
				FolderEdit.Text = FRememberPath;
			UpdateFolder(ShowCheckedOutFilesCheckBox.Checked);
			UpdateFileList();
		}

		public void ShowRecursive(System.Object Sender)
		{
			WriteShowRecursive(RecursiveCheckBox.Checked);
			UpdateFileList();
		}

		/// <summary>
		/// Enter is consumed (Key set to 0) and acts by focus: an empty folder box opens the folder
		/// dialog, a filled one rescans, the search box searches, and a valid list selection closes
		/// the dialog with mrOk. F1 opens help only with no modifier; F5 rescans with any modifier.
		/// </summary>
		public void FormKeyDown(System.Object Sender, ref ushort Key, TShiftState Shift)
		{
			if (Key == 13)
			{
				Key = 0;
				if (object.Equals(ActiveControl, FolderEdit))
					if ((FolderEdit.Text == ""))
						SelectFolderSpeedButtonClick(null);
					else
						UpdateFileList();
				else
					if (object.Equals(ActiveControl, SearchTextEdit))
						FindActionExecute(Sender);
					else
						if (object.Equals(ActiveControl, ListView) && ListView.ItemIndex >= 0 && ListView.ItemIndex < ListView.Items.Count)
							ModalResult = TModalResult.mrOk;
			}
			else
				if (Key == VK_F1 && Shift == 0)
					HelpActionExecute(null);
				else
					if (Key == VK_F5)
						UpdateFileList();
					else
						if (Key == VK_DELETE && object.Equals(ActiveControl, ListView))
							DeleteFileActionExecute(null);
		}

		/// <summary>
		/// Case-insensitive search through FileName followed by Description, starting just after
		/// the current selection. For example, with five items and item 2 selected, only items 3
		/// and 4 are checked; the first hit is selected, focused and scrolled into view.
		/// </summary>
		public void FindActionExecute(System.Object Sender)
		{
			string SearchStr = AnsiUpperCase(SearchTextEdit.Text);
			int i;
			if ((ListView.Selected != null))
				i = ListView.Selected.Index + 1;
			else
				i = 0;
			bool bb = false;
            // bb ends the loop right after the first match, before any later item is checked.
            for (; !bb && i < ListView.Items.Count; i++)
			{
                TReFileInfo ReFileInfo = (TReFileInfo)ListView.Items[i].Data;
                string ChkStr = AnsiUpperCase(ReFileInfo.FileName + ReFileInfo.Description);
                if (Borland.Delphi.Units.System.Pos(SearchStr, ChkStr) > 0)
                {
                    bb = true;
                    ListView.ItemIndex = i;
                    ListView.ItemFocused = ListView.Items[i];
                    ListView.Items[i].MakeVisible(false);
                    ListView.Items[i].Selected = true;
                    ListView.SetFocus();
                }
			}
			// Nothing found after the selection: if the selection is past the first item the user
			// may restart from the top; otherwise the error is shown only when the selected item,
			// which the forward scan skipped, does not itself match.
			if (!bb)
				if (ListView.ItemIndex > 0)
				{
					if (TMEPMessages.AskMsg(100000, "Sökningen avslutad. Vill du fortsätta sökningen från början?", TAskMsgBtn.ambYesNo) == TAskMsgResult.amrYes)
					{
						// Resets the index and searches again through the same method; the search
						// then starts after the item at index 0.
						ListView.ItemIndex = 0;
						FindActionExecute(Sender);
					}
				}
				else
				{
					if (!bla(SearchStr))
					{
						TMEPMessages.ErrMsg(TErrMsgKind.CyveviaError, 100000, Format("Kan ej hitta texten \"%0:s\".", new object[] { SearchTextEdit.Text }), "", "");
						if (ListView.Items.Count > 0)
							ListView.ItemIndex = 0;
					}
				}
		}

		public void HelpActionExecute(System.Object Sender)
		{
			THelpSystem.ShowHelp("UD04");
		}

		/// <summary>
		/// Refuses to delete the file marked as in use or a file checked out by someone, and asks
		/// before deleting anything else.
		/// </summary>
		public void DeleteFileActionExecute(System.Object Sender)
		{
			int i = ListView.ItemIndex;
			if (i >= 0 && i < ListView.Items.Count)
			{
              TReFileInfo ReFileInfo = (TReFileInfo)ListView.Items[i].Data;
              if (ReFileInfo.InUse)
                  TMEPMessages.ErrMsg(TErrMsgKind.CyveviaInfo, 267, "Du kan inte ta bort aktuell revisionsfil.", "", "");
              else
              {
                  string User = null; TDateTime DateTime = default(TDateTime);
                  if (AuditAppUnit.Units.AuditAppUnit.AuditApp.SimpleCheckoutManager.IsCheckedOut(ReFileInfo.FilePath, out User, out DateTime))
                      TMEPMessages.ErrMsg(TErrMsgKind.CyveviaInfo, 1470, Format("Det går ej att ta bort fil som är utcheckad. Filen är utcheckad av %0:S %1:S %2:S.", new object[] { User, DateToStr(DateTime), TimeToStr(DateTime) }), "", "");
                  else
                  {
                      if (TMEPMessages.AskMsg(100000, Format("Vill du ta bort filen \"%0:S\"?", new object[] { ReFileInfo.FileName }), TAskMsgBtn.ambYesNo) == TAskMsgResult.amrYes)
                      {
                          try
                          {
                              // The path is copied first because the info object is freed before
                              // the disk file is deleted.
                              string FilePath = ReFileInfo.FilePath;
                              // The entry leaves FFileInfoList and the list view before it is
                              // freed, so no list item keeps a Data reference to a freed object.
                              FFileInfoList.Remove(ReFileInfo);
                              ListView.Items.Delete(i);
                              ReFileInfo.Dispose();
                              ReFileInfo.Free();
                              File.Delete(FilePath);
                          }
                          catch (System.Exception E)
                          {
                              // Any failure in this block, including from File.Delete, is reported
                              // as a message; by then the entry has already left both lists.
                              TMEPMessages.ErrMsg(TErrMsgKind.CyveviaInfo, 1, E.Message, "", "");
                          }
                      }
                  }
              }
			}
		}

		public void FileFilterCheckBoxChange(System.Object Sender)
		{
			// The combo's item order matches the filter order from FillFilterList, so its index
			// can be used as the filter index directly.
			FFilterList.ActiveFilterIndex = FileFilterCheckBox.ItemIndex;
			UpdateFileList();
		}

		/// <summary>
		/// Asks for a new description. If the file is open in the application, its storage unit is
		/// changed and written; otherwise ChangeFileText updates the file on disk and the list
		/// entry is refreshed.
		/// </summary>
		public void ChangeDescriptionActionExecute(System.Object Sender)
		{
			int i = ListView.ItemIndex;
			if (i >= 0 && i < ListView.Items.Count)
			{
				int j = 0;
				TListItem ListItem = ListView.Items[i];
                TReFileInfo ReFileInfo = (TReFileInfo)ListItem.Data;
                string tmpStr = ReFileInfo.Description;
                // Continues only when InputBox returns 1; tmpStr holds the edited text.
                if (UiInput.Units.UiInput.InputBox("Byt text", "Företagsnamn/Beskrivning::", ref tmpStr, 37, 0, null, 0) == 1)
				{
					bool DescChangedOnOpenFile = false;
					// Open files are matched by FileName only; the first match that changes
					// without an EStorageException ends the loop, and a failed one moves on to the
					// next match.
					for (j = 0; j < AuditAppUnit.Units.AuditAppUnit.AuditApp.AuditStorageUnitList.Count; j++)
						if (string.Equals(ReFileInfo.FileName, AuditAppUnit.Units.AuditAppUnit.AuditApp.AuditStorageUnitList[j].FileName))
						{
							try
							{
                                StorageManagerUnit.TStorageManager.ChangeFileDescription(ReFileInfo.FileName, tmpStr);
								AuditAppUnit.Units.AuditAppUnit.AuditApp.AuditStorageUnitList[j].AnythingChanged = true;
								AuditAppUnit.Units.AuditAppUnit.AuditApp.WriteAll(true, false, AuditAppUnit.Units.AuditAppUnit.AuditApp.AuditStorageUnitList[j], true);
								DescChangedOnOpenFile = true;
							}
							catch (StorageTypes.EStorageException StorageException)
							{
								TMEPMessages.ErrMsg(TErrMsgKind.CyveviaInfo, 10073, (StorageException).Message, "", "");
								continue;
							}
							break;
						}
					// The list entry is refreshed only on this path; a change made through an open
					// storage unit leaves the shown description as it was.
					if (!DescChangedOnOpenFile)
						if (ChangeFileText(ReFileInfo.FilePath, tmpStr))
						{
							ReFileInfo.Description = tmpStr;
							UpdateListItemFromFileInfo(ListItem, ReFileInfo);
						}
				}
			}
		}

		/// <summary>
		/// Returns true only when the file's metadata reads with the default archive status and the
		/// description change succeeds. An EStorageException from the change is shown and gives
		/// false; exceptions from reading the metadata are not caught here and pass to the caller
		/// after MetaData is freed.
		/// </summary>
		public bool ChangeFileText(string Filepath, string NewText)
		{
			bool Result = false;
            StorageTypes.TStorageMetaData MetaData = new StorageTypes.TStorageMetaData();
            StorageTypes.TArchiveStatus ArchiveStatus = default(StorageTypes.TArchiveStatus);
			try
			{
				ArchiveStatus = StorageManagerUnit.TStorageManager.GetFileMetaData(Filepath, MetaData, (new AuditAppUnit.TAuditMetaDataUtils(null, false)));
                // Any non-default archive status skips the change and returns false.
                if (ArchiveStatus == default(StorageTypes.TArchiveStatus))
				{
					try
					{
                        Result = StorageManagerUnit.TStorageManager.ChangeFileDescription(Filepath, NewText);
					}
					catch (StorageTypes.EStorageException StorageException)
					{
						TMEPMessages.ErrMsg(TErrMsgKind.CyveviaInfo, 10073, (StorageException).Message, "", "");
						Result = false;
					}
				}
			}
			finally
			{
				MetaData.Free();
			}
			return Result;
		}

		/// <summary>
		/// Previews a report built from the whole FFileInfoList, including entries that
		/// GenerateListViewItems left out of the view, with the form caption, the path label and
		/// the captions of columns 0, 1 and 3.
		/// </summary>
		public void PrintActionExecute(System.Object Sender)
		{
			TFileListFormReport RepData = null;
			IDataProvider DataProvider = null;
            DataProvider = new TDataProvider();
			RepData = new TFileListFormReport(DataProvider, FFileInfoList);
			RepData.CaptionList.Add(Caption);
			RepData.CaptionList.Add(PathLabeledLine.Caption);
			RepData.CaptionList.Add(ListView.Columns.get_Items(0).Caption);
			RepData.CaptionList.Add(ListView.Columns.get_Items(1).Caption);
			RepData.CaptionList.Add(ListView.Columns.get_Items(3).Caption);
			ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Preview(RepData);
		}

		public void EMailActionExecute(System.Object Sender)
		{
		}

		/// <summary>
		/// Double-clicking a valid item closes the dialog with mrOk; FormCloseQuery can still block
		/// the close.
		/// </summary>
		public void ListViewDblClick(System.Object Sender)
		{
			int i = ListView.ItemIndex;
			if (i >= 0 && i < ListView.Items.Count)
				ModalResult = TModalResult.mrOk;
		}

		/// <summary>
		/// Checks out the selected file only when it lies in the network save path, then refreshes
		/// the state images.
		/// </summary>
		public void CheckOutActionExecute(System.Object Sender)
		{
			int i = ListView.ItemIndex;
			if (i >= 0 && i < ListView.Items.Count)
			{
                TReFileInfo ReFileInfo = (TReFileInfo)ListView.Items[i].Data;
				string NetworkPath = GetNetworkPath();
				if (AuditAppUnit.Units.AuditAppUnit.AuditApp.SimpleCheckoutManager.FileInNetworkPath(NetworkPath, ReFileInfo.FilePath))
				{
					AuditAppUnit.Units.AuditAppUnit.AuditApp.SimpleCheckoutManager.CheckOut(NetworkPath, ReFileInfo.FilePath);
					UpdateUiStateOfFile(ReFileInfo.FilePath);
				}
			}
		}

		public void CheckInActionExecute(System.Object Sender)
		{
			int i = ListView.ItemIndex;
			if (i >= 0 && i < ListView.Items.Count)
			{
                TReFileInfo ReFileInfo = (TReFileInfo)ListView.Items[i].Data;
				string NetworkPath = GetNetworkPath();
				// No path test here; CheckInActionUpdate decides whether this action can run.
				AuditAppUnit.Units.AuditAppUnit.AuditApp.SimpleCheckoutManager.CheckIn(NetworkPath, ReFileInfo.FilePath);
				UpdateUiStateOfFile(ReFileInfo.FilePath);
			}
		}

		public void UndoCheckOutActionExecute(System.Object Sender)
		{
			int i = ListView.ItemIndex;
			if (i >= 0 && i < ListView.Items.Count)
			{
                TReFileInfo ReFileInfo = (TReFileInfo)ListView.Items[i].Data;
				string NetworkPath = GetNetworkPath();
				AuditAppUnit.Units.AuditAppUnit.AuditApp.SimpleCheckoutManager.UndoCheckout(NetworkPath, ReFileInfo.FilePath);
				UpdateUiStateOfFile(ReFileInfo.FilePath);
			}
		}

		/// <summary>
		/// Only sets flags; the running scan sees them through CheckAbortEvent and stops, and no
		/// rescan follows.
		/// </summary>
		public void CancelSpeedButtonClick(System.Object Sender)
		{
			FTerminateListing = true;
			FListAgain = false;
		}

		public void SelectFolderSpeedButtonClick(System.Object Sender)
		{
			string DirPath = FolderEdit.Text;
			// The list is rescanned only when the folder dialog is confirmed.
			if (ShowPathUnit.TShowPath.ShowPathDlgBox(ref DirPath, ""))
			{
				FolderEdit.Text = DirPath;
				UpdateFileList();
			}
		}

		public void EMailActionUpdate(System.Object Sender)
		{
		}

		/// <summary>
		/// ItemIndex is -1 when nothing is selected.
		/// </summary>
		public void ChangeDescriptionActionUpdate(System.Object Sender)
		{
			((TAction) Sender).Enabled = !ListView.ItemIndex.Equals(-1);
		}

		public void DeleteFileActionUpdate(System.Object Sender)
		{
			((TAction) Sender).Enabled = !ListView.ItemIndex.Equals(-1);
		}

		public void CheckOutActionUpdate(System.Object Sender)
		{
			int i; bool b = false;
			i = ListView.ItemIndex;
			if (i >= 0 && i < ListView.Items.Count)
			{
                TReFileInfo ReFileInfo = (TReFileInfo)ListView.Items[i].Data;
				// Enabled only for a file in the network save path that is not already checked
				// out.
				b = AuditAppUnit.Units.AuditAppUnit.AuditApp.SimpleCheckoutManager.FileInNetworkPath(GetNetworkPath(), ReFileInfo.FilePath) && !ReFileInfo.CheckedOut;
			}
			((TAction) Sender).Enabled = b;
		}

		public void CheckInActionUpdate(System.Object Sender)
		{
			int i; bool b = false;
			string FilePath = null;
			i = ListView.ItemIndex;
			if (i >= 0 && i < ListView.Items.Count)
			{
                TReFileInfo ReFileInfo = (TReFileInfo)ListView.Items[i].Data;
				// A file in the local checkout folder can be checked in when the network folder is
				// reachable; a network file can be checked in when its local copy exists.
				if (AuditAppUnit.Units.AuditAppUnit.AuditApp.SimpleCheckoutManager.FileInLocalPath(ReFileInfo.FilePath))
					b = DirectoryExists(GetNetworkPath());
				else
					if (AuditAppUnit.Units.AuditAppUnit.AuditApp.SimpleCheckoutManager.FileInNetworkPath(GetNetworkPath(), ReFileInfo.FilePath))
					{
						AuditAppUnit.Units.AuditAppUnit.AuditApp.SimpleCheckoutManager.GetLocalFilePathFromNetworkFilePath(GetNetworkPath(), ReFileInfo.FilePath, out FilePath);
						b = FileExists(FilePath);
					}
			}
			((TAction) Sender).Enabled = b;
		}

		public void UndoCheckOutActionUpdate(System.Object Sender)
		{
			int i; bool b = false;
			i = ListView.ItemIndex;
			if (i >= 0 && i < ListView.Items.Count)
			{
                TReFileInfo ReFileInfo = (TReFileInfo)ListView.Items[i].Data;
				// Undo needs the network folder to exist and the file to lie in either the network
				// path or the local checkout path.
				b = DirectoryExists(GetNetworkPath()) && (AuditAppUnit.Units.AuditAppUnit.AuditApp.SimpleCheckoutManager.FileInNetworkPath(GetNetworkPath(), ReFileInfo.FilePath) || AuditAppUnit.Units.AuditAppUnit.AuditApp.SimpleCheckoutManager.FileInLocalPath(ReFileInfo.FilePath));
			}
			((TAction) Sender).Enabled = b;
		}

		public void ListViewClick(System.Object Sender)
		{
			UpdateButtonStatus();
		}

		/// <summary>
		/// Refreshes every item, not just FilePath's entry, because a checkout action can change
		/// several files. It walks backwards so deleting item i does not shift the items still to
		/// be visited. Files no longer on disk are removed from both lists.
		/// </summary>
		public void UpdateUiStateOfFile(string FilePath)
		{
			int i;
            TReFileInfo ReFileInfo;
			string NetworkPath;
			string LocalPath = null;
			for (i = ListView.Items.Count - 1; i >= 0; i--)
			{
                ReFileInfo = (TReFileInfo)ListView.Items[i].Data;
				if (FileExists(ReFileInfo.FilePath))
				{
					NetworkPath = GetNetworkPath();
					if (AuditAppUnit.Units.AuditAppUnit.AuditApp.SimpleCheckoutManager.FileInNetworkPath(NetworkPath, ReFileInfo.FilePath))
					{
						AuditAppUnit.Units.AuditAppUnit.AuditApp.SimpleCheckoutManager.GetLocalFilePathFromNetworkFilePath(NetworkPath, ReFileInfo.FilePath, out LocalPath);
						ReFileInfo.CheckedOutFileExists = FileExists(LocalPath);
					}
					else
						ReFileInfo.CheckedOutFileExists = false;
                    // The read-only attribute is read again from disk because checkout actions can
                    // change it.
                    ReFileInfo.ReadOnly = (FileGetAttr(ReFileInfo.FilePath) & (int)System.IO.FileAttributes.ReadOnly) != 0;
					ListView.Items[i].StateIndex = GetFileState(ReFileInfo);
				}
				else
				{
					FFileInfoList.Remove(((TReFileInfo) ListView.Items[i].Data));
					ListView.Items.Delete(i);
				}
			}
		}

		/// <summary>
		/// In the local checkout state, an mrOk close is blocked when the chosen file lies outside
		/// the local checkout folder; other results always close.
		/// </summary>
		public void FormCloseQuery(System.Object Sender, ref bool CanClose)
		{
			int i;
            TReFileInfo ReFileInfo;
			if (ModalResult == TModalResult.mrOk)
			{
				i = ListView.ItemIndex;
				if (i >= 0 && i < ListView.Items.Count)
				{
                    ReFileInfo = (TReFileInfo)ListView.Items[i].Data;
					if (AuditAppUnit.Units.AuditAppUnit.AuditApp.SimpleCheckoutManager.State == TSimpleCheckoutState.scLocal && !AuditAppUnit.Units.AuditAppUnit.AuditApp.SimpleCheckoutManager.FileInLocalPath(ReFileInfo.FilePath))
					{
						TMEPMessages.AskMsg(100000, "Du arbetar lokalt med utcheckade filer och då kan du inte öppna filer som finns utanför mappen \"NJ lokala filer\" på skrivbordet.", TAskMsgBtn.ambOk);
						CanClose = false;
					}
				}
			}
		}


		public void FolderEditExit(System.Object Sender)
		{
		}

		public void FolderEditEnter(System.Object Sender)
		{
			FolderEdit.Modified = false;
		}

		public void PrintActionUpdate(System.Object Sender)
		{
			PrintAction.Enabled = !ListView.ItemIndex.Equals(-1);
		}

		internal void CheckUseOfSimpleCheckOut()
		{
			// With simple checkout unused, both checkout controls are hidden and the list stops
			// showing checkout state images.
			if (!AuditAppUnit.Units.AuditAppUnit.AuditApp.GetUseSimpleCheckOut())
			{
				ShowCheckedOutFilesCheckBox.Visible = false;
				HandleCheckOutBitBtn.Visible = false;
				ListView.StateImages = null;
			}
		}

		/// <summary>
		/// Both the checkout actions and the checkout-state checks use this path as the network
		/// side.
		/// </summary>
		internal string GetNetworkPath()
		{
            return RePaths.Units.RePaths.GetSavePath(true, true);
		}

		internal void WriteShowRecursive(bool IsOn)
		{
			TMEPSettings.GetInstance().WriteBool(cFileListSection, cShowRecursive, IsOn, false);
		}

		internal bool ReadShowRecursive()
		{
			return TMEPSettings.GetInstance().ReadBool(cFileListSection, cShowRecursive, false, false);
		}

		internal void FillFilterList()
		{
			FileFilterCheckBox.Clear();
			// Highest filter index; the loop is empty when FilterCount is 0.
			int NumFilters = FFilterList.FilterCount - 1;
			for (int i = 0; i <= NumFilters; i++)
				FileFilterCheckBox.Items.Add(FFilterList.get_FilterNames(i));
		}

		/// <summary>
		/// Sets the folder box to the checkout folder or the normal save path, depending on the
		/// checkbox, and only when UpdatePath is true.
		/// </summary>
		internal void UpdateFolder(bool UpdatePath)
		{
			if (ShowCheckedOutFilesCheckBox.Checked)
			{
				if (UpdatePath)
                    FolderEdit.Text = AuditAppUnit.Units.AuditAppUnit.AuditApp.SimpleCheckoutManager.GetCheckoutFolder(true);
			}
			else
				if (UpdatePath)
                    FolderEdit.Text = RePaths.Units.RePaths.GetSavePath(true, false);
		}

		/// <summary>
		/// This rebuilds the list from scratch on every call; a call during a scan (F5, another filter
		/// or folder) stops that scan and rebuilds when it has ended. Both the list view and FFileInfoList
		/// are cleared first, so the Data references of the old items never outlive their file info
		/// objects. The finally block always restores the cursor, panel and button state, even when
		/// a scan throws or is cancelled.
		/// </summary>
		internal void UpdateFileList()
		{
			if (FListingFilesActive)
			{
				FTerminateListing = true;
				FListAgain = true;
				return;
			}
			UpdateMsgPanel.Visible = true;
			ListView.Items.Clear();
			FFileInfoList.Clear();
			FDirCounter = 0;
			FFileCounter = 0;
			FTerminateListing = false;
			FListingFilesActive = true;
			ListView.Items.BeginUpdate();
			Borland.Vcl.Units.Forms.Screen.Cursor = Borland.Vcl.Units.Controls.crHourGlass;
			try
			{
				int iFilter; int iDir;
				// Recursive mode first collects every folder with GetDirs, then scans each folder
				// once per mask of the active filter; a false return from any scan call sets
				// FTerminateListing and skips the rest.
				if (RecursiveCheckBox.Checked)
				{
					TStringList DirList = new TStringList();
					try
					{
						FTerminateListing = !(TFileInfo.GetDirs(TFileInfo.TScanMode.Default, IncludeTrailingPathDelimiter(FolderEdit.Text), DirList, ref FDirCounter, FileScandEvent, CheckAbortEvent));
						if (!FTerminateListing)
						{
							int NumDirs = DirList.Count - 1;
							for (iDir = 0; iDir <= NumDirs; iDir++)
							{
								if (!FTerminateListing)
								{
									int NumFilter = FFilterList.ActiveFilterMaskCount - 1;
									for (iFilter = 0; iFilter <= NumFilter; iFilter++)
									{
										if (!FTerminateListing)
											FTerminateListing = !(TFileInfo.ScanFilesInDir(TFileInfo.TScanMode.Default, DirList.get_Strings(iDir), FFilterList[iFilter], FFileInfoList, ref FFileCounter, FileScandEvent, CheckAbortEvent, InsertFileInfoEvent));
									}
								}
							}
						}
					}
					finally
					{
						DirList.Free();
					}
				}
				else
				{
					int NumFilter = FFilterList.ActiveFilterMaskCount - 1;
					for (iFilter = 0; iFilter <= NumFilter; iFilter++)
					{
						if (!FTerminateListing)
							FTerminateListing = !(TFileInfo.ScanFilesInDir(TFileInfo.TScanMode.Default, IncludeTrailingPathDelimiter(FolderEdit.Text), FFilterList[iFilter], FFileInfoList, ref FFileCounter, FileScandEvent, CheckAbortEvent, InsertFileInfoEvent));
					}
				}
				// Checkout presence is worked out only in the authorized state and only when the
				// normal folder is listed, not the checked-out folder.
				if (AuditAppUnit.Units.AuditAppUnit.AuditApp.SimpleCheckoutManager.State == TSimpleCheckoutState.scAuthorized && !ShowCheckedOutFilesCheckBox.Checked)
					UpdateCheckedOutFileExists(FFileInfoList);
				GenerateListViewItems(FFileInfoList);
			}
			finally
			{
				FListingFilesActive = false;
				ListView.Items.EndUpdate();
				Borland.Vcl.Units.Forms.Screen.Cursor = Borland.Vcl.Units.Controls.crDefault;
				UpdateMsgPanel.Visible = false;
				UpdateButtonStatus();
			}
			// Runs after the finally block, once FListingFilesActive is false, so the requested
			// rescan passes the guard at the top and clears the lists itself.
			if (FListAgain)
			{
				FListAgain = false;
				UpdateFileList();
			}
		}

		/// <summary>
		/// Index into the list view's state images: 3 for the file in use, 0 for a read-only file
		/// with a checked-out local copy, 1 for a read-only file without one, and 2 for a writable
		/// file.
		/// </summary>
		internal int GetFileState(TReFileInfo ReFileInfo)
		{
			if (ReFileInfo.InUse)
				return 3;
			else
				if (ReFileInfo.ReadOnly)
					if (ReFileInfo.CheckedOutFileExists)
						return 0;
					else
						return 1;
				else
					return 2;
		}

		/// <summary>
		/// The flag is cleared first, so files outside the network save path, or any file when the
		/// app or checkout manager is null, end up false.
		/// </summary>
		internal void UpdateCheckedOutFileExists(TSortedObjectList FileInfoList)
		{
            TReFileInfo ReFileInfo;
			int i;
			string LocalPath = null;
			string NetworkPath = GetNetworkPath();
			int NumFiles = FileInfoList.Count - 1;
			for (i = 0; i <= NumFiles; i++)
			{
                ReFileInfo = (TReFileInfo)FileInfoList.get_Items(i);
				ReFileInfo.CheckedOutFileExists = false;
				if ((AuditAppUnit.Units.AuditAppUnit.AuditApp != null) && (AuditAppUnit.Units.AuditAppUnit.AuditApp.SimpleCheckoutManager != null) && AuditAppUnit.Units.AuditAppUnit.AuditApp.SimpleCheckoutManager.FileInNetworkPath(NetworkPath, ReFileInfo.FilePath))
				{
					AuditAppUnit.Units.AuditAppUnit.AuditApp.SimpleCheckoutManager.GetLocalFilePathFromNetworkFilePath(NetworkPath, ReFileInfo.FilePath, out LocalPath);
					ReFileInfo.CheckedOutFileExists = FileExists(LocalPath);
				}
			}
		}

		/// <summary>
		/// Sets the state, caption and Data of an item and appends the file name, path and date as
		/// sub-items; a date that cannot be formatted is shown as a fixed error text.
		/// </summary>
		internal void UpdateListItemFromFileInfo(TListItem ListItem, TReFileInfo ReFileInfo)
		{
			ListItem.StateIndex = GetFileState(ReFileInfo);
			ListItem.Caption = ReFileInfo.Description;
			ListItem.SubItems.Add(ReFileInfo.FileName);
			ListItem.SubItems.Add(ReFileInfo.Path);
			try
			{
				ListItem.SubItems.Add(DateToStr(ReFileInfo.TimeStamp));
			}
			catch (Exception)
			{
				ListItem.SubItems.Add("Datumfel");
			}
			ListItem.Data = ReFileInfo;
		}

		/// <summary>
		/// Items are added in FFileInfoList's sorted order; entries that are neither readable nor
		/// read-only stay in FFileInfoList but get no list item.
		/// </summary>
		internal void GenerateListViewItems(TSortedObjectList FileInfoList)
		{
			TListItem ListItem;
            TReFileInfo ReFileInfo;
			int i;
			int NumFiles = FileInfoList.Count - 1;
			for (i = 0; i <= NumFiles; i++)
			{
				ReFileInfo = (TReFileInfo) FileInfoList.get_Items(i);
				if (ReFileInfo.OkToRead || ReFileInfo.ReadOnly)
				{
					ListItem = ListView.Items.Add();
					UpdateListItemFromFileInfo(ListItem, ReFileInfo);
				}
			}
		}

		/// <summary>
		/// Ignores its arguments and reads the form's counters, showing only the folder count until
		/// the first file is counted.
		/// </summary>
		internal void FileScandEvent(bool IsDir, int Counter)
		{
			if (FFileCounter > 0)
			{
				UpdateMsgPanel.Caption = Format("Hittat %0:d bibliotek och %1:d filer.", new object[] { FDirCounter, FFileCounter });
				UpdateMsgPanel.Repaint();
			}
			else
			{
				UpdateMsgPanel.Caption = Format("Hittat %0:d bibliotek", new object[] { FDirCounter });
				UpdateMsgPanel.Repaint();
			}
		}

		/// <summary>
		/// Lets the message loop run so Cancel, keys and other events are handled during a scan;
		/// its result tells the scanner to stop.
		/// </summary>
		internal bool CheckAbortEvent()
		{
			Borland.Vcl.Units.Forms.Application.ProcessMessages();
			return FTerminateListing;
		}

		/// <summary>
		/// Builds a file entry from the search record and reads the storage metadata to fill in its
		/// description and readability; a file that has vanished stays unreadable with no
		/// description. Checked-out and password-protected files count as readable; files from
		/// newer or too old versions, and any other error, stay unreadable and get a log line.
		/// </summary>
		internal TFileInfo InsertFileInfoEvent(string Path, TSearchRec SearchRec)
		{
			TReFileInfo ReFileInfo;
            StorageTypes.TStorageMetaData MetaData;
            StorageTypes.TArchiveStatus ArchiveStatus;
			TFileInfo Result;

			ReFileInfo = new TReFileInfo(Path, SearchRec.Name, (SearchRec.Attr & (int)System.IO.FileAttributes.ReadOnly) != 0, FileDateToDateTime(SearchRec.Time));
			Result = ReFileInfo;
			ReFileInfo.OkToRead = false;
			// Reset before reading, so when GetFileMetaData throws, the status stays at the
			// default and the in-use test below does not fire.
			ArchiveStatus = default(StorageTypes.TArchiveStatus);
			if (FileExists(ReFileInfo.FilePath))
			{
				MetaData = new StorageTypes.TStorageMetaData();
				try
				{
					try
					{
                        ArchiveStatus = StorageManagerUnit.TStorageManager.GetFileMetaData(ReFileInfo.FilePath, MetaData, (new AuditAppUnit.TAuditMetaDataUtils(null, false)));
						ReFileInfo.Description = MetaData.Description;
                        ReFileInfo.OkToRead = ArchiveStatus == default(StorageTypes.TArchiveStatus);
					}
					catch (EStorageCheckedOut)
					{
						ReFileInfo.Description = MetaData.Description;
						ReFileInfo.CheckedOut = true;
						ReFileInfo.OkToRead = true;
					}
					catch (EStorageWrongPassword)
					{
						ReFileInfo.Description = "* Lösenordsskyddad *";
						ReFileInfo.OkToRead = true;
					}
					catch (EStorageTooNewVersion)
					{
						ReFileInfo.OkToRead = false;
						ReFileInfo.AddLog(Format("\"%0:s\" - Revisionen lagrad i senare version än programvaran", new object[] { ExtractFileName(ReFileInfo.FilePath) }));
					}
					catch (EStorageOldVersion)
					{
						ReFileInfo.OkToRead = false;
						ReFileInfo.AddLog(Format("\"%0:s\" - Revisionen lagrad i äldre version än programvaran kan konvertera.", new object[] { ExtractFileName(ReFileInfo.FilePath) }));
					}
					catch (Exception E)
					{
						ReFileInfo.OkToRead = false;
						ReFileInfo.AddLog(ExtractFileName(ReFileInfo.FilePath) + " - " + E.Message);
					}

                    // Raw statuses 3 and 4 mark the file in use: it gets a fixed description, is
                    // readable, and cannot be deleted.
                    if ((uint)ArchiveStatus >= 3 && (uint)ArchiveStatus < 5)
					{
						ReFileInfo.InUse = true;
						ReFileInfo.Description = "Aktuell revisionsfil";
						ReFileInfo.OkToRead = true;
					}
				}
				finally
				{
					MetaData.Free();
				}
			}
			return Result;
		}

		/// <summary>
		/// The same full path compares equal, so with dupIgnore a path is listed only once. Within
		/// one folder, entries sort by Description and then FileName. Across folders the order
		/// follows Path, so "C:\A\" sorts before "C:\B\". Every comparison is ordinal, so case
		/// matters.
		/// </summary>
		internal int SortFileInfo(object Obj1, object Obj2)
		{
            TReFileInfo ReFileInfo1 = (TReFileInfo)Obj1;
            TReFileInfo ReFileInfo2 = (TReFileInfo)Obj2;

			if (string.Equals(ReFileInfo1.FilePath, ReFileInfo2.FilePath))
				return 0;
			else
				if (string.Equals(ReFileInfo1.Path, ReFileInfo2.Path))
					if (string.CompareOrdinal(ReFileInfo1.Description, ReFileInfo2.Description) < 0)
						return -1;
					else
						if (string.CompareOrdinal(ReFileInfo1.Description, ReFileInfo2.Description) > 0)
							return 1;
						else
							if (string.CompareOrdinal(ReFileInfo1.FileName, ReFileInfo2.FileName) < 0)
								return -1;
							else
								if (string.CompareOrdinal(ReFileInfo1.FileName, ReFileInfo2.FileName) > 0)
									return 1;
								else
									return 0;
				else
					if (string.CompareOrdinal(ReFileInfo1.Path, ReFileInfo2.Path) < 0)
						return -1;
					else
						return 1;
		}

		internal void UpdateButtonStatus()
		{
			OpenFileButton.Enabled = !ListView.ItemIndex.Equals(-1);
		}

		/// <summary>
		/// Shows the dialog and returns true with the chosen entry's Path and FileName after an
		/// mrOk close with a valid selection; otherwise returns false with both empty.
		/// OnCreatingFilelist is true while the dialog is open and is reset in the finally block
		/// even when ShowModal throws.
		/// </summary>
		public static bool ExecuteDlg(out string Path, out string FileName)
		{
            // Logga ExecuteDlg() start
            TLog.Msg(TLog.TLogEvent.RevisionsfilerOppnade, "{718AB099-1140-420F-8633-596AB0F3CE7D}", TLogLevel.llNormal, TLogType.ltInfo, "TFileListForm.ExecuteDlg START [" + TAuditBasic.StorageUnitToString(TAuditBasic.TStorageUnitFormat.Normal, AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit) + "]");

			TFileListForm FileListForm = null;
			int i;
			bool Result = false;
			Path = "";
			FileName = "";
            FileListForm = new TFileListForm(null);
			try
			{
				AuditAppUnit.Units.AuditAppUnit.AuditApp.OnCreatingFilelist = true;
				if (FileListForm.ShowModal() == (int)TModalResult.mrOk)
				{
					i = FileListForm.ListView.ItemIndex;
					if (i >= 0 && i < FileListForm.ListView.Items.Count)
					{
                        TReFileInfo ReFileInfo = (TReFileInfo)FileListForm.ListView.Items[i].Data;
						Path = ReFileInfo.Path;
						FileName = ReFileInfo.FileName;
						Result = true;
					}
				}
			}
			finally
			{
				AuditAppUnit.Units.AuditAppUnit.AuditApp.OnCreatingFilelist = false;
				FileListForm.Free();

                // Logga ExecuteDlg() slut
                TLog.Msg(TLog.TLogEvent.RevisionsfilerOppnade, "{EB811863-6958-412D-88C1-7F8A817FF87F}", TLogLevel.llNormal, TLogType.ltInfo, "TFileListForm.ExecuteDlg END [" + TAuditBasic.StorageUnitToString(TAuditBasic.TStorageUnitFormat.Normal, AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit) + "]");
			}
			return Result;
		}

      public TFileListForm(Component AOwner) : 
         base(AOwner)
      {
      }
      [TIdentifierAttribute("CreateNew")]
      public TFileListForm(Component AOwner, int Dummy = 0, [In] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 a = default(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310)) : 
         base(AOwner, Dummy, a)
      {
      }

	  /// <summary>
	  /// Tells whether the selected item itself contains SearchStr. FindActionExecute uses this
	  /// because its forward scan starts after the selected item; no selection gives false.
	  /// </summary>
	  private bool bla(string SearchStr)
	  {
		  var result = false;
		  if (ListView.Selected != null)
		  {
			  var index = ListView.Selected.Index;
			  TReFileInfo ReFileInfo = (TReFileInfo) ListView.Items[index].Data;
			  string ChkStr = AnsiUpperCase(ReFileInfo.FileName + ReFileInfo.Description);
			  if ((Borland.Delphi.Units.System.Pos(SearchStr, ChkStr) > 0))
				  result = true;
		  }
		  return result;
	  }

      /// <summary>
      /// Runs the class constructor of FileListFormUnit.Units.FileListFormUnit before this type is
      /// first used.
      /// </summary>
      static TFileListForm()
      {
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FileListFormUnit.Units.FileListFormUnit).TypeHandle);
      }
   }
}
