using System;
using Borland.Delphi;
using Borland.Vcl;
using ExecuteExternalUnit;
using HelpSystemUnit;
using CYVEVIAMessagesUnit;
using CYVEVIASettingsUnit;
using CyveviaSystemUtils;
using ScreenCursorStackUnit;
using ShowPathUnit;
using SieFileInformationUnit;
using SieReaderTypesUnit;
using SieWaitFormUnit;
using DelphiSystem = Borland.Delphi.Units.System;
using Math = Borland.Vcl.Units.Math;
using StrUtils = Borland.Vcl.Units.StrUtils;
using SysUtils = Borland.Vcl.Units.SysUtils;
using Windows = Borland.Vcl.Units.Windows;

namespace SieFileSelectionFormUnit
{
	[Borland.Delphi.TUnitName("SieFileSelectionFormUnit")]
	public partial class TSieFileSelectionForm : TForm
	{
		/// <summary>
		/// Windows virtual-key codes for Shift, Delete and F1, and GetSystemMetrics indexes for
		/// caption height and frame width and height; FormKeyDown, DeleteFileButtonClick and
		/// SieFolderPopupMenuPopup use them.
		/// </summary>
		private const int VK_SHIFT = 16;
		private const int VK_DELETE = 46;
		private const int VK_F1 = 112;
		private const int SM_CYCAPTION = 4;
		private const int SM_CXFRAME = 32;
		private const int SM_CYFRAME = 33;

		/// <summary>
		/// Carries the parameter list of one SIE tag line between SplitSieLine, CleanUpAttribList
		/// and AddMissingParameters. ScanOneFile creates AttribList once per file, reuses it for
		/// every tag line and frees it in its outer finally.
		/// </summary>
		private struct THelpMethodsRecord
		{
			public TStringList AttribList;
		}

		public TListView FileListView;
		public TPanel EmbeddedHelpPanel;
		public TBevel EmbeddedHelpBevel;
		public TLabel EmbeddedHelpHeaderLabel;
		public TLabel EmbeddedHelpLabel;
		public TPanel EmbeddedHelpImagePanel;
		public TImage EmbeddedHelpImage;
		public TImageList ImageListMainImages;
		public TImageList ImageListSmallImages;
		public TComboBox SieTypeComboBox;
		public TLabel SieTypeLabel;
		public TLabel LastFinancialYearEndYearLabel;
		public TComboBox LastFinancialYearEndYearComboBox;
		public TLabel LastFinancialYearEndDateLabel;
		public TComboBox LastFinancialYearEndDateComboBox;
		public TButton BrowseFoldersButton;
		public TButton DeleteFileButton;
		public TButton MakeDefaultPathButton;
		public TCheckBox OnlyShowSpecifiedOrgRegNoCheckBox;
		public TBevel ButtonSectionSeparationBevel;
		public TStatusBar ResizeSymbolStatusBar;
		public TPanel ResizeSymbolPanel;
		public TPanel ResizeSymbolPanel2;
		public TButton OKButton;
		public TButton CancelButton;
		public TButton HelpButton;
		public TLabel XFolderLabel;
		public TLabel FolderLabel;
		public TPanel NoSieFilesExistPanel;
		public TPanel FileCountPanel;
		public TLabel FileCountLabel;
		public TTimer StartTimer;
		public TPopupMenu SieFolderPopupMenu;
		public TMenuItem ExploreThisFolderMenuItem;
		public TPopupMenu SieFilePopupMenu;
		public TMenuItem ReadThisFileMenuItem;
		public TMenuItem ExploreThisFileMenuItem;
		public TMenuItem OpenThisFileWithNotepadMenuItem;
		public TMenuItem DeleteThisFileMenuItem;
		public TCheckBox RecrusiveCheckBox;
		public TComboBox FileExtentionComboBox;
		/// <summary>
		/// Optional callback that ScanOneFile asks last in its chain of checks; returning false
		/// drops a file that passed every other filter. It is set through the
		/// ApproveSieFileFunction event.
		/// </summary>
		internal TApproveSieFileFunction FApproveSieFileFunction;
		/// <summary>
		/// Folder being scanned. PrepareForShowingDialog and BrowseFoldersButtonClick give it a
		/// trailing delimiter, and ScanOneFile and DeleteFileButtonClick depend on that delimiter
		/// when they compare it with a file's directory or append a relative path and file name.
		/// </summary>
		internal string FPath;
		internal TSetOfSieTypes FWantedSieTypes;
		internal bool FShowWantedSieTypesAsDefault;
		internal string FWantedOrgRegNo;
		internal string FWantedSieFileMask;
		/// <summary>
		/// Upper-cased list of accepted #PROGRAM names, joined by FProgramNameSeparator; the
		/// program filter is applied only when both this list and the separator are non-empty.
		/// </summary>
		internal string FWantedSieFileCreationProgramNames;
		internal string FProgramNameSeparator;
		internal string FUnwantedFileExtensions;
		internal bool FShowSieTypeSelectionComboBox;
		internal bool FShowLastFinancialYearAsDefault;
		internal string FShowThisFinancialYearAsDefault;
		internal bool FUse16ColorIcons;
		internal string FCustomEmbeddedHelpHeader;
		internal string FCustomEmbeddedHelpText;
		internal string FCustomEmbeddedHelpTextWhenNotOnlySpecifiedOrgRegNoIsShown;
		internal bool FShowOnlyShowSpecifiedOrgRegNoCheckBox;
		internal TShowSpecifiedOrgRegNoAsDefaultInForm FShowSpecifiedOrgRegNoAsDefault;
		internal bool FShowMakeDefaultPathButton;
		internal bool FShowHelpButton;
		internal string FHelpTopicId;
		/// <summary>
		/// Placeholder inside the custom help header and texts that PrepareForShowingDialog
		/// replaces with the built-in wording; the replace flags are empty, so only the first
		/// occurrence is replaced.
		/// </summary>
		internal string FSymbolThatWillBeReplacedWithTheDefaultText;
		internal string FFileName;
		/// <summary>
		/// Folder chosen with the make-default button during this dialog, empty until then; callers
		/// read it through NewDefaultPath, and BrowseFoldersButtonClick compares new folders
		/// against it.
		/// </summary>
		internal string FNewDefaultPath;
		/// <summary>
		/// Either "All" or the year text selected in the year combo when PrepareForShowingDialog
		/// finished; it is exposed through FinancialYearWhenOpeningDialog.
		/// </summary>
		internal string FFinancialYearWhenOpeningDialog;
		/// <summary>
		/// FormConstrainedResize hands these two values to the VCL as the minimum window size.
		/// </summary>
		internal int FMinFormWidth;
		internal int FMinFormHeight;
		/// <summary>
		/// 0 sorts by the item caption, 6 by the relative-path sub-item, and any other N by
		/// sub-item N-1; ScanFiles resets it to 0 before re-sorting.
		/// </summary>
		internal int FColumnToSortBy;
		/// <summary>
		/// False reverses the comparison. For the two date columns the sense is inverted once more,
		/// so a normal sort on them lists the newest first.
		/// </summary>
		internal bool FSortNormalWay;
		/// <summary>
		/// Set while code changes the org-no checkbox, so that
		/// OnlyShowSpecifiedOrgRegNoCheckBoxClick neither swaps the help text nor rescans.
		/// </summary>
		internal bool FDoNotPerformOnlyShowSpecifiedOrgRegNoCheckBoxClick;
		/// <summary>
		/// Help texts built by PrepareForShowingDialog. The first applies while only the wanted org
		/// no is shown; the next field holds the text for the unchecked checkbox.
		/// </summary>
		internal string FEmbeddedHelpTextToUse;
		internal string FEmbeddedHelpTextWhenNotOnlySpecifiedOrgRegNoIsShownToUse;
		/// <summary>
		/// Path value from before PrepareForShowingDialog normalised it, possibly empty;
		/// BrowseFoldersButtonClick uses it to decide whether the make-default button is enabled.
		/// </summary>
		internal string FPathWhenOpeningDialog;
		/// <summary>
		/// Records that the last scan showed the empty-list panel, so StartTimerTimer can show it
		/// again after FormResize has hidden it.
		/// </summary>
		internal bool FShowNoSieFilesExistPanel;
		public static int ColumnClicked;
		public static bool AscendingSort;

		/// <summary>
		/// Ordinal comparison in which null counts as the empty string, so a null field compares
		/// equal to SysUtils.EmptyStr; returns zero on equality.
		/// </summary>
		private static int StrCompare(System.String S1, System.String S2)
		{
			return string.CompareOrdinal(S1 ?? string.Empty, S2 ?? string.Empty);
		}

		private static int StrLength(System.String S)
		{
			return S != null ? S.Length : 0;
		}

		/// <summary>
		/// One-based substring in the manner of Delphi's Copy. An index below 1 becomes 1, a
		/// non-positive count or an index past the end gives "", and the count is cut to what
		/// remains. Example: SubStr("0101,0501", 6, 4) is "0501", and SubStr("abc", 2, 50) is "bc".
		/// </summary>
		private static System.String SubStr(System.String S, int Index, int Count)
		{
			int vLength = StrLength(S);
			if (Index < 1)
			{
				Index = 1;
			}

			if (Count <= 0 || Index > vLength)
			{
				return string.Empty;
			}

			return S.Substring(Index - 1, System.Math.Min(Count, vLength - Index + 1));
		}

		/// <summary>
		/// One-based removal. It does nothing for an index outside 1..length or for a non-positive
		/// count, and it cuts the count at the end of the string. Example: deleting 1 character at
		/// 1 from ".BAK" leaves "BAK".
		/// </summary>
		private static void DeleteStr(ref System.String S, int Index, int Count)
		{
			int vLength = StrLength(S);
			if (Index < 1 || Index > vLength || Count <= 0)
			{
				return;
			}

			S = S.Remove(Index - 1, System.Math.Min(Count, vLength - Index + 1));
		}

		/// <summary>
		/// One-based insertion that clamps the index to 1..length+1 and treats null as empty.
		/// Example: inserting "-" into "1234567890" at 7 gives "123456-7890".
		/// </summary>
		private static void InsertStr(System.String Source, ref System.String S, int Index)
		{
			int vLength = StrLength(S);
			if (Index < 1)
			{
				Index = 1;
			}

			if (Index > vLength + 1)
			{
				Index = vLength + 1;
			}

			S = (S ?? string.Empty).Insert(Index - 1, Source ?? string.Empty);
		}

		/// <summary>
		/// Looks up a text by an identifier of the form "SieStringsUnit:Name" through a runtime
		/// call bound to the SieStringsUnit type; every message, label and placeholder text on the
		/// form comes from here.
		/// </summary>
		private static System.String SieString(System.String AIdent)
		{
			return DelphiSystem.__n1ed976cf218efd4876055e6d(typeof(SieStringsUnit.Units.SieStringsUnit), AIdent);
		}

		public void FormCreate(Object Sender)
		{
		}

		public void FormDestroy(Object Sender)
		{
			Borland.Vcl.Units.Forms.Application.ProcessMessages();
		}

		/// <summary>
		/// ScanFiles centers this panel over the list view, so after a resize the old position may
		/// no longer fit. The panel is hidden here, and only a later scan or StartTimerTimer shows
		/// it again.
		/// </summary>
		public void FormResize(Object Sender)
		{
			NoSieFilesExistPanel.Visible = false;
		}

		/// <summary>
		/// Applies the minimum size computed in PrepareForShowingDialog and leaves the maximums
		/// unchanged.
		/// </summary>
		public void FormConstrainedResize(Object Sender, ref int MinWidth, ref int MinHeight, ref int MaxWidth, ref int MaxHeight)
		{
			MinWidth = FMinFormWidth;
			MinHeight = FMinFormHeight;
		}

		/// <summary>
		/// F1 opens help only when no modifier is held and a topic id is set. Delete, alone or with
		/// Shift only, deletes the selected file; DeleteFileButtonClick reads the Shift state
		/// itself when it calls MoveToRecycleBinOrDelete.
		/// </summary>
		public void FormKeyDown(Object Sender, ref ushort Key, TShiftState Shift)
		{
			if (Key == VK_F1 && Shift == default(TShiftState) && StrCompare(FHelpTopicId, SysUtils.EmptyStr) != 0)
			{
				HelpButtonClick(Sender);
			}
			else if (Key == VK_DELETE)
			{
				if (Shift == default(TShiftState) || Shift == TShiftState.ssShift)
				{
					DeleteFileButtonClick(Sender);
				}
			}
		}

		/// <summary>
		/// One-shot timer: it disables itself first so that it runs only once. It then restores the
		/// empty-list panel and reports a missing folder, which ScanFiles does not report while the
		/// form is still invisible.
		/// </summary>
		public void StartTimerTimer(Object Sender)
		{
			StartTimer.Enabled = false;
			if (FShowNoSieFilesExistPanel)
			{
				NoSieFilesExistPanel.Visible = true;
			}

			if (!SysUtils.DirectoryExists(FPath))
			{
				object[] vArgs = new object[1];
				vArgs[0] = FolderLabel.Caption;
				TMEPMessages.ErrMsg(TErrMsgKind.emkErr, 1800, SysUtils.Format(SieString("SieStringsUnit:FolderDoesNotExistMessageIdStr"), vArgs), "", "");
			}
		}

		/// <summary>
		/// Builds FFileName from the folder shown in FolderLabel, the relative-path sub-item (index
		/// 5) when it is non-empty, and the file-name sub-item (index 3). Example: folder "C:\SIE",
		/// relative path " " and name "a.se" give "C:\SIE\a.se". Setting ModalResult then ends the
		/// modal dialog.
		/// </summary>
		public void OKButtonClick(Object Sender)
		{
			if (FileListView.Selected != null)
			{
				// A file directly in the folder has " " as its relative path; trimming turns it
				// into "", which selects the branch without a subfolder.
				System.String vFilePathName = SysUtils.Trim(FileListView.Selected.SubItems.get_Strings(5));
				System.String vFileName = FileListView.Selected.SubItems.get_Strings(3);
				FFileName = FolderLabel.Caption + "\\" + StrUtils.IfThen(StrCompare(vFilePathName, "") == 0, "", vFilePathName + "\\") + vFileName;
				ModalResult = TModalResult.mrOk;
			}
			else
			{
				TMEPMessages.ErrMsg(TErrMsgKind.emkInfo, 1801, SieString("SieStringsUnit:NoFileSelectedMessageIdStr"), "", "");
			}
		}

		public void CancelButtonClick(Object Sender)
		{
			Close();
		}

		public void HelpButtonClick(Object Sender)
		{
			THelpSystem.ShowHelp(FHelpTopicId);
		}

		/// <summary>
		/// The folder dialog edits a copy of the path. On confirm, FPath gets a trailing delimiter.
		/// A rescan happens only when the new path differs from the old one, ignoring case,
		/// surrounding blanks and a trailing delimiter.
		/// </summary>
		public void BrowseFoldersButtonClick(Object Sender)
		{
			System.String vPreviousPath = FPath;
			System.String vNewPath = FPath;
			if (TShowPath.ShowPathDlgBox(ref vNewPath, SysUtils.EmptyStr))
			{
				FPath = SysUtils.IncludeTrailingPathDelimiter(vNewPath);
				if (StrCompare(SysUtils.IncludeTrailingPathDelimiter(SysUtils.UpperCase(SysUtils.Trim(FPath))), SysUtils.IncludeTrailingPathDelimiter(SysUtils.UpperCase(SysUtils.Trim(vPreviousPath)))) != 0)
				{
					FolderLabel.Caption = ExcludeTrailingPathDelimiterIfNotRoot(FPath);
					// Let D be the default chosen in this dialog and O the opening path. The
					// button is disabled when D is empty and the new path equals O, or when D is
					// set and the new path equals D; otherwise it is enabled. Example: opening at
					// C:\SIE\ and browsing to C:\SIE\X\ enables it, and browsing back to C:\SIE\
					// disables it again.
					MakeDefaultPathButton.Enabled = !((StrCompare(NewDefaultPath, SysUtils.EmptyStr) != 0 || StrCompare(SysUtils.IncludeTrailingPathDelimiter(SysUtils.UpperCase(SysUtils.Trim(vNewPath))), SysUtils.IncludeTrailingPathDelimiter(SysUtils.UpperCase(SysUtils.Trim(FPathWhenOpeningDialog)))) == 0) && (StrCompare(NewDefaultPath, SysUtils.EmptyStr) == 0 || StrCompare(SysUtils.IncludeTrailingPathDelimiter(SysUtils.UpperCase(SysUtils.Trim(vNewPath))), SysUtils.IncludeTrailingPathDelimiter(SysUtils.UpperCase(SysUtils.Trim(NewDefaultPath)))) == 0));
					// Repaints the label at once, because ScanFiles disables the form and may run
					// for a long time before queued paint messages are handled.
					FolderLabel.Update();
					ScanFiles();
				}
			}
		}

		/// <summary>
		/// Only records the choice, which the caller reads through NewDefaultPath. The button stays
		/// disabled until the user browses to a path different from this one.
		/// </summary>
		public void MakeDefaultPathButtonClick(Object Sender)
		{
			FNewDefaultPath = FPath;
			MakeDefaultPathButton.Enabled = false;
		}

		/// <summary>
		/// Deletes the selected file, whose path is FPath plus the trimmed relative path plus the
		/// name. The list row is removed only on success. A false result shows an error only when
		/// vFileError came back set.
		/// </summary>
		public void DeleteFileButtonClick(Object Sender)
		{
			bool vProceed;
			bool vShiftHeldDown;
			bool vFileError = false;
			if (FileListView.Selected != null)
			{
				// GetKeyState is negative while the key is down, so this reads the live Shift
				// state; the first argument to MoveToRecycleBinOrDelete is true only when Shift is
				// up, for the button, the Delete key and the popup item alike.
				vShiftHeldDown = Windows.GetKeyState(VK_SHIFT) < 0;
				System.String vFileName = FileListView.Selected.SubItems.get_Strings(3);
				vProceed = TFileUtils.MoveToRecycleBinOrDelete(! vShiftHeldDown, FPath + SysUtils.Trim(FileListView.Selected.SubItems.get_Strings(5)) + vFileName, ref vFileError);
				if (vProceed)
				{
					FileListView.Items.Delete(FileListView.Selected.Index);
				}
				else if (vFileError)
				{
					object[] vArgs = new object[1];
					vArgs[0] = vFileName;
					TMEPMessages.ErrMsg(TErrMsgKind.emkErr, 1802, SysUtils.Format(SieString("SieStringsUnit:UnableToDeleteFileMessageIdStr"), vArgs), "", "");
				}
			}
			else
			{
				TMEPMessages.ErrMsg(TErrMsgKind.emkInfo, 1803, SieString("SieStringsUnit:NoFileSelectedMessageIdStr"), "", "");
			}
		}

		/// <summary>
		/// Runs only when code is not changing the checkbox itself. It swaps the help label between
		/// the two prepared texts when they differ, then rescans, because ScanOneFile reads the
		/// checkbox when filtering by org no.
		/// </summary>
		public void OnlyShowSpecifiedOrgRegNoCheckBoxClick(Object Sender)
		{
			if (! FDoNotPerformOnlyShowSpecifiedOrgRegNoCheckBoxClick)
			{
				if (StrCompare(FEmbeddedHelpTextWhenNotOnlySpecifiedOrgRegNoIsShownToUse, FEmbeddedHelpTextToUse) != 0)
				{
					if (OnlyShowSpecifiedOrgRegNoCheckBox.Checked)
					{
						EmbeddedHelpLabel.Caption = FEmbeddedHelpTextToUse;
					}
					else
					{
						EmbeddedHelpLabel.Caption = FEmbeddedHelpTextWhenNotOnlySpecifiedOrgRegNoIsShownToUse;
					}
				}

				ScanFiles();
			}
		}

		public void FileListViewDblClick(Object Sender)
		{
			if (FileListView.Selected != null)
			{
				this.OKButtonClick(Sender);
			}
		}

		/// <summary>
		/// Sort comparer for the list view: a negative, zero or positive Compare puts Item1 before,
		/// level with or after Item2. The caption and relative-path columns use text comparison.
		/// The two date columns (2 and 3) are compared after their dates are rewritten as
		/// yyyy-mm-dd, unless the short date format already sorts correctly as text.
		/// </summary>
		public void FileListViewCompare(Object Sender, TListItem Item1, TListItem Item2, int Data, ref int Compare)
		{
			bool vDescending;
			bool vConvertDates;
			bool vStartDateValid;
			bool vEndDateValid;
			System.String vColumn1SubItem;
			System.String vColumn2SubItem;
			TDateTime vStartDate;
			TDateTime vEndDate = default(TDateTime);
			if (FColumnToSortBy == 0)
			{
				if (FSortNormalWay)
				{
					Compare = SysUtils.CompareText(Item1.Caption, Item2.Caption, TLocaleOptions.loUserLocale);
				}
				else
				{
					Compare = SysUtils.CompareText(Item2.Caption, Item1.Caption, TLocaleOptions.loUserLocale);
				}
			}
			else if (FColumnToSortBy == 6)
			{
				if (FSortNormalWay)
				{
					Compare = SysUtils.AnsiCompareText(Item1.SubItems.get_Strings(5), Item2.SubItems.get_Strings(5));
				}
				else
				{
					Compare = SysUtils.AnsiCompareText(Item2.SubItems.get_Strings(5), Item1.SubItems.get_Strings(5));
				}
			}
			else
			{
				vDescending = FColumnToSortBy == 2 || FColumnToSortBy == 3;
				// No conversion is needed when ShortDateFormat starts with YYYY, has M before D
				// and uses two-digit MM and DD, because such text already sorts chronologically.
				// So "yyyy-MM-dd" skips the conversion while "dd.MM.yyyy" converts.
				vConvertDates = vDescending && !(StrUtils.StartsText("YYYY", SysUtils.ShortDateFormat) && DelphiSystem.Pos("M", SysUtils.UpperCase(SysUtils.ShortDateFormat, TLocaleOptions.loUserLocale)) <= DelphiSystem.Pos("D", SysUtils.UpperCase(SysUtils.ShortDateFormat, TLocaleOptions.loUserLocale)) && StrUtils.ContainsText(SysUtils.ShortDateFormat, "MM") && StrUtils.ContainsText(SysUtils.ShortDateFormat, "DD"));
				if (! vConvertDates)
				{
					// Ascending comparison when sorting normally on a non-date column or in
					// reverse on a date column; a normal sort on a date column is therefore
					// descending.
					if (FSortNormalWay && ! vDescending || !FSortNormalWay & vDescending)
					{
						Compare = SysUtils.CompareText(Item1.SubItems.get_Strings(FColumnToSortBy - 1), Item2.SubItems.get_Strings(FColumnToSortBy - 1), TLocaleOptions.loUserLocale);
					}
					else
					{
						Compare = SysUtils.CompareText(Item2.SubItems.get_Strings(FColumnToSortBy - 1), Item1.SubItems.get_Strings(FColumnToSortBy - 1), TLocaleOptions.loUserLocale);
					}
				}
				else
				{
					vColumn1SubItem = Item1.SubItems.get_Strings(FColumnToSortBy - 1);
					vColumn2SubItem = Item2.SubItems.get_Strings(FColumnToSortBy - 1);
					// Column 2 holds "start - end", and both ends are read on the assumption that
					// each date is as long as the ShortDateFormat string. Example with
					// "dd.MM.yyyy" (10 characters): a 23-character text first gets its first 10
					// characters replaced by the ISO start date, keeps " - ", and then gets its
					// last 10 characters replaced by the ISO end date.
					if (FColumnToSortBy == 2)
					{
						vStartDateValid = SysUtils.TryStrToDate(SubStr(vColumn1SubItem, 1, StrLength(SysUtils.ShortDateFormat)), out vStartDate);
						// The end date is tried only when the text is longer than one date, so a
						// lone date is not parsed as both start and end.
						vEndDateValid = StrLength(vColumn1SubItem) > StrLength(SysUtils.ShortDateFormat) && SysUtils.TryStrToDate(SubStr(vColumn1SubItem, StrLength(vColumn1SubItem) - StrLength(SysUtils.ShortDateFormat) + 1, StrLength(SysUtils.ShortDateFormat)), out vEndDate);
						if (vStartDateValid)
						{
							vColumn1SubItem = SysUtils.FormatDateTime("yyyy-mm-dd", vStartDate) + SubStr(vColumn1SubItem, StrLength(SysUtils.ShortDateFormat) + 1, 50);
						}

						if (vEndDateValid)
						{
							if (StrLength(vColumn1SubItem) > StrLength(SysUtils.ShortDateFormat))
							{
								vColumn1SubItem = SubStr(vColumn1SubItem, 1, StrLength(vColumn1SubItem) - StrLength(SysUtils.ShortDateFormat)) + SysUtils.FormatDateTime("yyyy-mm-dd", vEndDate);
							}
						}

						vStartDateValid = SysUtils.TryStrToDate(SubStr(vColumn2SubItem, 1, StrLength(SysUtils.ShortDateFormat)), out vStartDate);
						vEndDateValid = StrLength(vColumn2SubItem) > StrLength(SysUtils.ShortDateFormat) && SysUtils.TryStrToDate(SubStr(vColumn2SubItem, StrLength(vColumn2SubItem) - StrLength(SysUtils.ShortDateFormat) + 1, StrLength(SysUtils.ShortDateFormat)), out vEndDate);
						if (vStartDateValid)
						{
							vColumn2SubItem = SysUtils.FormatDateTime("yyyy-mm-dd", vStartDate) + SubStr(vColumn2SubItem, StrLength(SysUtils.ShortDateFormat) + 1, 50);
						}

						if (vEndDateValid)
						{
							if (StrLength(vColumn2SubItem) > StrLength(SysUtils.ShortDateFormat))
							{
								vColumn2SubItem = SubStr(vColumn2SubItem, 1, StrLength(vColumn2SubItem) - StrLength(SysUtils.ShortDateFormat)) + SysUtils.FormatDateTime("yyyy-mm-dd", vEndDate);
							}
						}
					}
					else
					{
						// Column 3 holds one creation date, possibly followed by "?" when the date
						// came from the file itself. Only the leading date is converted, and the
						// rest of the text is kept.
						if (SysUtils.TryStrToDate(SubStr(vColumn1SubItem, 1, StrLength(SysUtils.ShortDateFormat)), out vStartDate))
						{
							vColumn1SubItem = SysUtils.FormatDateTime("yyyy-mm-dd", vStartDate) + SubStr(vColumn1SubItem, StrLength(SysUtils.ShortDateFormat) + 1, 50);
						}

						if (SysUtils.TryStrToDate(SubStr(vColumn2SubItem, 1, StrLength(SysUtils.ShortDateFormat)), out vStartDate))
						{
							vColumn2SubItem = SysUtils.FormatDateTime("yyyy-mm-dd", vStartDate) + SubStr(vColumn2SubItem, StrLength(SysUtils.ShortDateFormat) + 1, 50);
						}
					}

					if (FSortNormalWay && ! vDescending || !FSortNormalWay & vDescending)
					{
						Compare = SysUtils.CompareText(vColumn1SubItem, vColumn2SubItem, TLocaleOptions.loUserLocale);
					}
					else
					{
						Compare = SysUtils.CompareText(vColumn2SubItem, vColumn1SubItem, TLocaleOptions.loUserLocale);
					}
				}
			}
		}

		/// <summary>
		/// The year, end-date and type combos all feed ScanOneFile's filters, so each change
		/// rebuilds the whole list.
		/// </summary>
		public void SieTypeComboBoxChange(Object Sender)
		{
			ScanFiles();
		}

		public void LastFinancialYearEndYearComboBoxChange(Object Sender)
		{
			ScanFiles();
		}

		public void LastFinancialYearEndDateComboBoxChange(Object Sender)
		{
			ScanFiles();
		}

		/// <summary>
		/// OK, Delete and the file popup are available only while a row is selected; the file
		/// popup's item handlers read FileListView.Selected directly.
		/// </summary>
		public void FileListViewSelectItem(Object Sender, TListItem Item, bool Selected)
		{
			OKButton.Enabled = Selected;
			DeleteFileButton.Enabled = Selected;
			if (Selected)
			{
				FileListView.PopupMenu = SieFilePopupMenu;
			}
			else
			{
				FileListView.PopupMenu = null;
			}
		}

		/// <summary>
		/// Both folder labels behave like the browse button.
		/// </summary>
		public void XFolderLabelClick(Object Sender)
		{
			this.BrowseFoldersButtonClick(Sender);
		}

		public void FolderLabelClick(Object Sender)
		{
			this.BrowseFoldersButtonClick(Sender);
		}

		/// <summary>
		/// Turns the screen cursor position into form-relative coordinates by subtracting the
		/// window origin, the frame size and the caption height. Example: cursor (520, 340), form
		/// at (100, 120), frame 4 and caption 19 give (416, 197). The folder item is shown only
		/// when this point lies between XFolderLabel's left edge and FolderLabel's right edge, and
		/// within FolderLabel's height.
		/// </summary>
		public void SieFolderPopupMenuPopup(Object Sender)
		{
			int vCursorPosX;
			int vCursorPosY;
			TPoint vCursorPos;
			Windows.GetCursorPos(out vCursorPos);
			vCursorPosX = vCursorPos.X - Left - Windows.GetSystemMetrics(SM_CXFRAME);
			vCursorPosY = vCursorPos.Y - Top - Windows.GetSystemMetrics(SM_CYFRAME) - Windows.GetSystemMetrics(SM_CYCAPTION);
			if (vCursorPosX >= XFolderLabel.Left && vCursorPosX <= FolderLabel.Left + FolderLabel.Width && vCursorPosY >= FolderLabel.Top && vCursorPosY <= FolderLabel.Top + FolderLabel.Height)
			{
				ExploreThisFolderMenuItem.Visible = true;
			}
			else
			{
				ExploreThisFolderMenuItem.Visible = false;
			}
		}

		public void ExploreThisFolderMenuItemClick(Object Sender)
		{
			TExecuteExternal.ExploreFolder(FPath, false, false);
		}

		public void ReadThisFileMenuItemClick(Object Sender)
		{
			this.OKButtonClick(Sender);
		}

		public void ExploreThisFileMenuItemClick(Object Sender)
		{
			TExecuteExternal.ExploreFolder(FPath + SysUtils.Trim(FileListView.Selected.SubItems.get_Strings(5)) + FileListView.Selected.SubItems.get_Strings(3), true, true);
		}

		public void OpenThisFileWithNotepadMenuItemClick(Object Sender)
		{
			TExecuteExternal.OpenWithNotepad(FPath + SysUtils.Trim(FileListView.Selected.SubItems.get_Strings(5)) + FileListView.Selected.SubItems.get_Strings(3));
		}

		public void DeleteThisFileMenuItemClick(Object Sender)
		{
			this.DeleteFileButtonClick(Sender);
		}

		/// <summary>
		/// The recursive checkbox decides whether subfolders are enumerated, so a change rescans.
		/// </summary>
		public void RecrusiveCheckBoxClick(Object Sender)
		{
			ScanFiles();
		}

		/// <summary>
		/// Restores the size and column widths from the SieFileSelection section, using the current
		/// values as defaults; column keys are WidthCol0, WidthCol1 and so on. The extension index
		/// defaults to 1. A rescan happens only when the restored extension differs from the one
		/// PrepareForShowingDialog scanned with.
		/// </summary>
		public void FormShow(Object Sender)
		{
			int vIndex;
			Width = TMEPSettings.GetInstance().ReadInteger("SieFileSelection", "Width", Width, false);
			Height = TMEPSettings.GetInstance().ReadInteger("SieFileSelection", "Height", Height, false);
			for (vIndex = 0; vIndex <= FileListView.Columns.Count - 1; vIndex++)
			{
				FileListView.Columns.get_Items(vIndex).Width = (TWidth) TMEPSettings.GetInstance().ReadInteger("SieFileSelection", "WidthCol" + SysUtils.IntToStr(vIndex), FileListView.Columns.get_Items(vIndex).Width, false);
			}

			RecrusiveCheckBox.Checked = TMEPSettings.GetInstance().ReadBool("SieFileSelection", "Recursive", false, false);
			int vPreviousExtensionIndex = FileExtentionComboBox.ItemIndex;
			FileExtentionComboBox.ItemIndex = TMEPSettings.GetInstance().ReadInteger("SieFileSelection", "Extensions", 1, false);
			// A missing folder is left to StartTimerTimer's message, as in the constructor's scan.
			if (FileExtentionComboBox.ItemIndex != vPreviousExtensionIndex && SysUtils.DirectoryExists(FPath))
			{
				ScanFiles();
			}

			// Focus goes to the list, so arrow keys and Delete act on the rows straight away.
			FileListView.SetFocus();
		}

		/// <summary>
		/// Writes back, under the same keys, the values FormShow reads, so the next dialog opens
		/// with this size, these column widths, the recursive flag and the extension choice.
		/// </summary>
		public void FormClose(Object Sender, ref TCloseAction Action)
		{
			int vIndex;
			TMEPSettings.GetInstance().WriteInteger("SieFileSelection", "Width", Width, false);
			TMEPSettings.GetInstance().WriteInteger("SieFileSelection", "Height", Height, false);
			for (vIndex = 0; vIndex <= FileListView.Columns.Count - 1; vIndex++)
			{
				TMEPSettings.GetInstance().WriteInteger("SieFileSelection", "WidthCol" + SysUtils.IntToStr(vIndex), FileListView.Columns.get_Items(vIndex).Width, false);
			}

			TMEPSettings.GetInstance().WriteBool("SieFileSelection", "Recursive", RecrusiveCheckBox.Checked, false);
			TMEPSettings.GetInstance().WriteInteger("SieFileSelection", "Extensions", FileExtentionComboBox.ItemIndex, false);
		}

		public void FileExtentionComboBoxChange(Object Sender)
		{
			ScanFiles();
		}

		/// <summary>
		/// Strips the trailing delimiter for display, except for a drive root. "C:\SIE\" becomes
		/// "C:\SIE", while "C:\" would become the two-character "C:" and so gets its delimiter
		/// back.
		/// </summary>
		internal System.String ExcludeTrailingPathDelimiterIfNotRoot(System.String APath)
		{
			System.String tempExcludeTrailingPathDelimiterIfNotRoot = SysUtils.ExcludeTrailingPathDelimiter(APath);
			if ((tempExcludeTrailingPathDelimiterIfNotRoot != null ? tempExcludeTrailingPathDelimiterIfNotRoot.Length : 0) == 2)
			{
				tempExcludeTrailingPathDelimiterIfNotRoot = SysUtils.IncludeTrailingPathDelimiter(APath);
			}

			return tempExcludeTrailingPathDelimiterIfNotRoot;
		}

		/// <summary>
		/// Rebuilds the list for FPath and returns true only when at least one row was added and
		/// the first row selected. A missing folder leaves the list untouched and raises an error
		/// message only while the form is visible. The finally blocks pair the cursor push with its
		/// pop and re-enable the form; the form stays disabled while messages are pumped during the
		/// scan, so user input cannot start a second scan.
		/// </summary>
		internal bool ScanFiles()
		{
			int vIndex;
			TStringList vFileList;
			bool vUseWaitForm = false;
			TSieWaitForm vWaitForm = null;
			bool tempScanFiles = false;
			if (! SysUtils.DirectoryExists(FPath))
			{
				if (Visible)
				{
					object[] vArgs = new object[1];
					vArgs[0] = FolderLabel.Caption;
					TMEPMessages.ErrMsg(TErrMsgKind.emkErr, 1804, SysUtils.Format(SieString("SieStringsUnit:FolderDoesNotExistMessageIdStr"), vArgs), "", "");
				}
			}
			else
			{
				TScreenCursorStack.PushScreenCursor(TCursor.crHourGlass);
				Enabled = false;
				try
				{
					FileListView.Items.BeginUpdate();
					try
					{
						FileListView.Items.Clear();
						vFileList = new TStringList();
						try
						{
							// Collects the files that match the extension combo's text, with the
							// recursive checkbox deciding whether subfolders are included.
							TFileUtils.GetFilesInDirectory(FPath, FileExtentionComboBox.Text, "", vFileList, true, RecrusiveCheckBox.Checked);
							// The wait form is created for every scan but shown only for 10 or
							// more files; the finally frees it in either case and hides it only if
							// it was shown.
							vWaitForm = new TSieWaitForm(null, SieString("SieStringsUnit:PreparesFileSelectionWaitMessageTextPart1Str") + " " + SysUtils.IntToStr(vFileList.Count) + " " + SieString("SieStringsUnit:PreparesFileSelectionWaitMessageTextPart2Str"), SieString("SieStringsUnit:PreparesFileSelectionWaitCaptionTextStr"), FUse16ColorIcons, true, TSieWaitForm.TCreateMarker.Default);
							if (vFileList.Count >= 10 && SysUtils.IntToStr(10) != "0")
							{
								vWaitForm.Show();
								vWaitForm.Refresh();
								vUseWaitForm = true;
							}

							var _loopto0 = vFileList.Count;
							for (vIndex = 1; vIndex <= _loopto0; vIndex++)
							{
								if (vUseWaitForm && vWaitForm.ProgressBar.Visible)
								{
									// Progress in percent, with the cast truncating: file 25 of
									// 200 sets 12.
									vWaitForm.ProgressBar.Position = (int) ((100.0 * vIndex) / vFileList.Count);
								}

								if (vUseWaitForm)
								{
									// Messages are pumped after every 100 files and after the last
									// one, so the wait form repaints without the cost of pumping
									// once per file.
									if (vIndex % 100 == 0 || vIndex == vFileList.Count)
									{
										Borland.Vcl.Units.Forms.Application.ProcessMessages();
									}
								}

								ScanOneFile(vFileList.get_Strings(vIndex - 1));
							}
						}
						finally
						{
							vFileList.Free();
						}

						FColumnToSortBy = 0;
						FileListViewColumnClick(FileListView, FileListView.Columns.get_Items(3));
						FileListViewColumnClick(FileListView, FileListView.Columns.get_Items(2));
						FileListViewColumnClick(FileListView, FileListView.Columns.get_Items(0));
						if (FileListView.Items.Count > 0)
						{
							FileListView.Items[0].Selected = true;
							tempScanFiles = true;
						}
					}
					finally
					{
						FileListView.Items.EndUpdate();
					}

					Enabled = true;
				}
				finally
				{
					if (vWaitForm != null)
					{
						if (vUseWaitForm)
						{
							vWaitForm.Hide();
						}

						vWaitForm.Free();
					}

					Enabled = true;
					TScreenCursorStack.PopScreenCursor();
				}
			}

			UpdateFileCountPanel(FileListView.Items.Count);
			// When the list is empty, the panel is centered only if it fits with at least 40
			// pixels to spare in each direction. Example: a 500x300 list at (10, 60) and a 200x40
			// panel place the panel at (160, 190).
			if (! tempScanFiles && NoSieFilesExistPanel.Width <= FileListView.Width - 40 && NoSieFilesExistPanel.Height <= FileListView.Height - 40)
			{
				NoSieFilesExistPanel.Left = FileListView.Left + (FileListView.Width - NoSieFilesExistPanel.Width) / 2;
				NoSieFilesExistPanel.Top = FileListView.Top + (FileListView.Height - NoSieFilesExistPanel.Height) / 2;
				NoSieFilesExistPanel.Visible = true;
				FShowNoSieFilesExistPanel = true;
			}
			else
			{
				NoSieFilesExistPanel.Visible = false;
				FShowNoSieFilesExistPanel = false;
			}

			return tempScanFiles;
		}

		/// <summary>
		/// Decides whether one file becomes a row and fills its columns. It opens the file and
		/// reads header tag lines until all six tag kinds are seen, 30 lines are read or 8 non-tag
		/// lines are met, leaving early when a filter fails. Files with an unwanted extension are
		/// opened but not read. Afterwards it applies the checks that need the whole header, the
		/// approval callback and the journal-entry check for the hard-coded program names, and it
		/// adds a row only if at least one tag was found. A file that cannot be opened is skipped
		/// without a message.
		/// </summary>
		internal void ScanOneFile(System.String AFileName)
		{
			Borland.Delphi.Text vTextFile = null;
			System.String vReadString = null;
			System.String vCompanyNameCandidate = null;
			System.String vOrgRegNoCandidate = null;
			System.String vLastFinancialYearCandidate = null;
			System.String vCreationDateCandidate = null;
			System.String vSieTypeCandidate = null;
			System.String vFormattedDate = null;
			// A path that ends in a delimiter has no file name and is ignored.
			if (StrCompare(SysUtils.ExtractFileName(AFileName), SysUtils.EmptyStr) != 0)
			{
				THelpMethodsRecord vHelpMethodsRecord;
				bool vResult;
				int vFileResult;
				bool vOrganisationNoFound = false;
				int vCounter;
				int vIncorrectLineCounter;
				System.String vUpperReadString;
				System.String vProgramName;
				bool vCompanyNameFound = false;
				bool vFinancialYearFound = false;
				bool vGenDateFound = false;
				bool vSieTypeFound = false;
				bool vFileCreationProgramFound = false;
				System.String vExtension;
				System.String vWantedEndYearStr;
				System.String vAllowedStartMonthDayStr;
				System.String vAllowedEndMonthDayStr;
				bool vShowFile;
				bool vLastFinancialYearFound;
				bool vCreationDateFound;
				System.String vGenDateStr = SysUtils.EmptyStr;
				TDateTime vFileDate;
				bool vRejectedByFilter = false;
				bool vSieTypeNotAsExpected = false;
				TSieFileInformationResult vSieFileInfo;
				// True unless the type filter is active and none of types 1, 4E or 4I is wanted;
				// only when it is true are #PROGRAM names checked against the hard-coded list.
				bool vSieType1Or4PossiblyWanted = !((FWantedSieTypes & TSetOfSieTypes.stSieType1) == 0 && (FWantedSieTypes & TSetOfSieTypes.stSieType4E) == 0 && (FWantedSieTypes & TSetOfSieTypes.stSieType4I) == 0 && SieTypeComboBox.ItemIndex != 0);
				bool vProgramNameIsHardCoded = false;
				bool vHardCodedSieType1Expected = false;
				// Hard-coded #PROGRAM names, upper-cased and each framed by \x0001 so that Pos
				// matches whole names only. A file from one of these programs that declares type 1
				// is rechecked for journal entries after the read.
				System.String vHardCodedProgramNames = "\x0001" + SysUtils.UpperCase("Ralrenor \u008Frsavslutning", TLocaleOptions.loUserLocale) + "\x0001" + SysUtils.UpperCase("Ralrenor Årsavslutning", TLocaleOptions.loUserLocale) + "\x0001" + SysUtils.UpperCase("Ralrenor Bokslut", TLocaleOptions.loUserLocale) + "\x0001";
				// Item 0 of the year combo means all years; any other item holds the year text
				// that the #RAR end date must start with.
				if (LastFinancialYearEndYearComboBox.ItemIndex != 0)
				{
					vWantedEndYearStr = LastFinancialYearEndYearComboBox.Items.get_Strings(LastFinancialYearEndYearComboBox.ItemIndex);
				}
				else
				{
					vWantedEndYearStr = SysUtils.EmptyStr;
				}

				// Month-day window for the end date. Item k takes the 4 characters at position
				// k*5-4 of each list, so item 1 gives 0101..0430, item 2 gives 0501..0630, item 3
				// gives 0701..0831 and item 4 gives 0901..1231.
				if (LastFinancialYearEndDateComboBox.ItemIndex != 0)
				{
					vAllowedStartMonthDayStr = SubStr("0101,0501,0701,0901", LastFinancialYearEndDateComboBox.ItemIndex * 5 - 4, 4);
					vAllowedEndMonthDayStr = SubStr("0430,0630,0831,1231", LastFinancialYearEndDateComboBox.ItemIndex * 5 - 4, 4);
				}
				else
				{
					vAllowedStartMonthDayStr = SysUtils.EmptyStr;
					vAllowedEndMonthDayStr = SysUtils.EmptyStr;
				}

				vHelpMethodsRecord.AttribList = new TStringList();
				try
				{
					try
					{
						// An open failure, whether thrown or reported through the result code,
						// skips the file; the outer finally still frees AttribList.
						vFileResult = OpenTextFile(ref vTextFile, AFileName);
					}
					catch (System.Exception)
					{
						return;
					}

					if (vFileResult != 0)
					{
						CloseTextFile(ref vTextFile);
						return;
					}

					try
					{
						vExtension = SysUtils.UpperCase(SysUtils.ExtractFileExt(AFileName), TLocaleOptions.loUserLocale);
						vResult = ! IsUnwantedFileExtension(this, vExtension);
						if (vResult)
						{
							vCounter = 0;
							vIncorrectLineCounter = 0;
							bool vEof = vTextFile.Eof();
							DelphiSystem.__n59b97438b7f5db8dad1b3afd();
							if (! vEof)
							{
								do
								{
									vCounter = vCounter + 1;
									// ReadTextLine returns non-zero on an end-of-file marker or an
									// over-long line. Either result ends the read, and the line
									// returned with it is not examined.
									vFileResult = ReadTextLine(vTextFile, ref vReadString);
									if (vFileResult != 0)
									{
										break;
									}

									vReadString = SysUtils.Trim(vReadString);
									vUpperReadString = SysUtils.UpperCase(vReadString, TLocaleOptions.loUserLocale);
									// Company name from #FNAMN or #CNAME: the first parameter
									// after the 6-character tag, padded so that a tag without
									// parameters yields "".
									if (StrCompare(SubStr(vUpperReadString, 1, 6), "#FNAMN") == 0 || StrCompare(SubStr(vUpperReadString, 1, 6), "#CNAME") == 0)
									{
										vCompanyNameFound = true;
										if (StrCompare(SubStr(vUpperReadString, 1, 6), "#FNAMN") == 0)
										{
											SplitSieLine(ref vHelpMethodsRecord, SubStr(vReadString, 7, StrLength(vReadString) - 6));
										}
										else
										{
											SplitSieLine(ref vHelpMethodsRecord, SubStr(vReadString, 7, StrLength(vReadString) - 6));
										}

										AddMissingParameters(ref vHelpMethodsRecord, 1);
										vCompanyNameCandidate = vHelpMethodsRecord.AttribList.get_Strings(0);
									}
									else if (StrCompare(SubStr(vUpperReadString, 1, 6), "#ORGNR") == 0 || StrCompare(SubStr(vUpperReadString, 1, 6), "#ORGID") == 0)
									{
										// The org no is the first parameter. An empty parameter
										// keeps the earlier candidate, and a leading "NO " is
										// removed, so "NO 123456789" becomes "123456789". When a
										// wanted org no is set and the filter applies (checkbox
										// hidden, or shown and checked), a mismatch after
										// OrgRegNoComparisonFormat rejects the file and ends the
										// read.
										vOrganisationNoFound = true;
										if (StrCompare(SubStr(vUpperReadString, 1, 6), "#ORGNR") == 0)
										{
											SplitSieLine(ref vHelpMethodsRecord, SubStr(vReadString, 7, StrLength(vReadString) - 6));
										}
										else
										{
											SplitSieLine(ref vHelpMethodsRecord, SubStr(vReadString, 7, StrLength(vReadString) - 6));
										}

										AddMissingParameters(ref vHelpMethodsRecord, 3);
										if (StrCompare(vHelpMethodsRecord.AttribList.get_Strings(0), SysUtils.EmptyStr) != 0)
										{
											vOrgRegNoCandidate = vHelpMethodsRecord.AttribList.get_Strings(0);
										}

										if (StrCompare(SubStr(vOrgRegNoCandidate, 1, 3), "NO ") == 0)
										{
											vOrgRegNoCandidate = SysUtils.TrimLeft(SubStr(vOrgRegNoCandidate, 4, StrLength(vOrgRegNoCandidate) - 3));
										}

										if (StrCompare(FWantedOrgRegNo, SysUtils.EmptyStr) != 0)
										{
											if (! ShowOnlyShowSpecifiedOrgRegNoCheckBox || OnlyShowSpecifiedOrgRegNoCheckBox.Checked)
											{
												if (StrCompare(OrgRegNoComparisonFormat(vOrgRegNoCandidate), OrgRegNoComparisonFormat(FWantedOrgRegNo)) != 0)
												{
													vResult = false;
													vRejectedByFilter = true;
													break;
												}
											}
										}
									}
									else if (StrCompare(SubStr(vUpperReadString, 1, 8), "#PROGRAM") == 0)
									{
										vFileCreationProgramFound = true;
										if (StrCompare(FWantedSieFileCreationProgramNames, SysUtils.EmptyStr) != 0 && StrCompare(FProgramNameSeparator, SysUtils.EmptyStr) != 0)
										{
											SplitSieLine(ref vHelpMethodsRecord, SubStr(vReadString, 9, StrLength(vReadString) - 8));
											AddMissingParameters(ref vHelpMethodsRecord, 2);
											vProgramName = SysUtils.UpperCase(vHelpMethodsRecord.AttribList.get_Strings(0), TLocaleOptions.loUserLocale);
											// The separator-prefixed name is searched for in the
											// separator-prefixed list. Example: separator ";" and
											// list "ABC;DEF" give ";ABC;DEF", in which ";DEF" is
											// found, so a file whose program is DEF is kept.
											if (DelphiSystem.Pos(FProgramNameSeparator + vProgramName, FProgramNameSeparator + FWantedSieFileCreationProgramNames) == 0)
											{
												vResult = false;
												vRejectedByFilter = true;
												break;
											}

											// A match against the hard-coded names marks the file
											// for the later journal-entry check.
											if (vSieType1Or4PossiblyWanted && DelphiSystem.Pos("\x0001" + vProgramName + "\x0001", "\x0001" + vHardCodedProgramNames + "\x0001") != 0)
											{
												vProgramNameIsHardCoded = true;
											}
										}
										else if (vSieType1Or4PossiblyWanted)
										{
											SplitSieLine(ref vHelpMethodsRecord, SubStr(vReadString, 9, StrLength(vReadString) - 8));
											AddMissingParameters(ref vHelpMethodsRecord, 2);
											vProgramName = SysUtils.UpperCase(vHelpMethodsRecord.AttribList.get_Strings(0), TLocaleOptions.loUserLocale);
											if (DelphiSystem.Pos("\x0001" + vProgramName + "\x0001", "\x0001" + vHardCodedProgramNames + "\x0001") != 0)
											{
												vProgramNameIsHardCoded = true;
											}
										}
									}
									else if (StrCompare(SubStr(vUpperReadString, 1, 4), "#RAR") == 0 || StrCompare(SubStr(vUpperReadString, 1, 10), "#FINANCEYR") == 0)
									{
										if (StrCompare(SubStr(vUpperReadString, 1, 4), "#RAR") == 0)
										{
											SplitSieLine(ref vHelpMethodsRecord, SubStr(vReadString, 5, StrLength(vReadString) - 4));
										}
										else
										{
											SplitSieLine(ref vHelpMethodsRecord, SubStr(vReadString, 11, StrLength(vReadString) - 10));
										}

										AddMissingParameters(ref vHelpMethodsRecord, 3);
										vHelpMethodsRecord.AttribList.set_Strings(1, SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.AdjustPossiblyNorwegianDateFormatBug(vHelpMethodsRecord.AttribList.get_Strings(1)));
										vHelpMethodsRecord.AttribList.set_Strings(2, SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.AdjustPossiblyNorwegianDateFormatBug(vHelpMethodsRecord.AttribList.get_Strings(2)));
										if (StrCompare(vHelpMethodsRecord.AttribList.get_Strings(0), "0") == 0)
										{
											vFinancialYearFound = true;
											if (SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.IsValidDate(vHelpMethodsRecord.AttribList.get_Strings(1)))
											{
												vLastFinancialYearCandidate = FormattedDate(vHelpMethodsRecord.AttribList.get_Strings(1));
											}
											else
											{
												vLastFinancialYearCandidate = SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.DeleteDuplicateUntranslatedStringDistinguishSymbols(SieString("SieStringsUnit:InvalidDateTextStr"));
											}

											vLastFinancialYearCandidate = vLastFinancialYearCandidate + " " + "-" + " ";
											if (SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.IsValidDate(vHelpMethodsRecord.AttribList.get_Strings(2)))
											{
												vLastFinancialYearCandidate = vLastFinancialYearCandidate + FormattedDate(vHelpMethodsRecord.AttribList.get_Strings(2));
											}
											else
											{
												vLastFinancialYearCandidate = vLastFinancialYearCandidate + SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.DeleteDuplicateUntranslatedStringDistinguishSymbols(SieString("SieStringsUnit:InvalidDateTextStr"));
											}

											if (SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.IsValidDate(vHelpMethodsRecord.AttribList.get_Strings(2)))
											{
												// The end date as yyyymmdd drives both filters:
												// characters 1-4 must equal the chosen year, and
												// characters 5-8 must lie inside the month-day
												// window. Example: month-day 0630 passes the window
												// 0501..0630 but fails 0701..0831. An invalid end
												// date skips both filters.
												SysUtils.DateTimeToString(ref vFormattedDate, "yyyymmdd", SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.StringToDate(vHelpMethodsRecord.AttribList.get_Strings(2)));
												if (LastFinancialYearEndYearComboBox.ItemIndex != 0 && StrCompare(SubStr(vFormattedDate, 1, 4), vWantedEndYearStr) != 0)
												{
													vResult = false;
													vRejectedByFilter = true;
													break;
												}

												if (LastFinancialYearEndDateComboBox.ItemIndex != 0)
												{
													if (StrCompare(SubStr(vFormattedDate, 5, 4), vAllowedStartMonthDayStr) < 0 || StrCompare(SubStr(vFormattedDate, 5, 4), vAllowedEndMonthDayStr) > 0)
													{
														vResult = false;
														vRejectedByFilter = true;
														break;
													}
												}
											}
										}
									}
									else if (StrCompare(SubStr(vUpperReadString, 1, 4), "#GEN") == 0)
									{
										vGenDateFound = true;
										SplitSieLine(ref vHelpMethodsRecord, SubStr(vReadString, 5, StrLength(vReadString) - 4));
										AddMissingParameters(ref vHelpMethodsRecord, 2);
										vHelpMethodsRecord.AttribList.set_Strings(0, SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.AdjustPossiblyNorwegianDateFormatBug(vHelpMethodsRecord.AttribList.get_Strings(0)));
										if (StrCompare(vHelpMethodsRecord.AttribList.get_Strings(0), SysUtils.EmptyStr) != 0)
										{
											vCreationDateCandidate = FormattedDate(vHelpMethodsRecord.AttribList.get_Strings(0));
										}

										vGenDateStr = vHelpMethodsRecord.AttribList.get_Strings(0);
									}
									else if (StrCompare(SubStr(vUpperReadString, 1, 7), "#SIETYP") == 0 || StrCompare(SubStr(vUpperReadString, 1, 8), "#SIETYPE") == 0)
									{
										vSieTypeFound = true;
										if (StrCompare(SubStr(vUpperReadString, 1, 8), "#SIETYPE") == 0)
										{
											SplitSieLine(ref vHelpMethodsRecord, SubStr(vReadString, 9, StrLength(vReadString) - 8));
										}
										else
										{
											SplitSieLine(ref vHelpMethodsRecord, SubStr(vReadString, 8, StrLength(vReadString) - 7));
										}

										AddMissingParameters(ref vHelpMethodsRecord, 1);
										vSieTypeCandidate = SysUtils.UpperCase(vHelpMethodsRecord.AttribList.get_Strings(0), TLocaleOptions.loUserLocale);
										// A type "1" file from a hard-coded program is kept for
										// rechecking instead of having its read stopped.
										if (vProgramNameIsHardCoded && StrCompare(vSieTypeCandidate, "1") == 0)
										{
											vHardCodedSieType1Expected = true;
										}

										// With the type filter active, a type that is not wanted
										// or not valid rejects the file, except "4" when 4E is
										// wanted and the extension is not .SI, or 4I is wanted and
										// the extension is not .SE. IsWantedSieType never accepts
										// a bare "4", which is why this exception exists. Example:
										// "4" in a .SE file with 4E wanted is kept.
										if (SieTypeComboBox.ItemIndex != 0)
										{
											if (! IsWantedSieType(vSieTypeCandidate) || ! IsValidSieType(vSieTypeCandidate))
											{
												if (StrCompare(vSieTypeCandidate, "4") != 0 || ((FWantedSieTypes & TSetOfSieTypes.stSieType4E) == 0 || StrCompare(vExtension, ".SI") == 0) && ((FWantedSieTypes & TSetOfSieTypes.stSieType4I) == 0 || StrCompare(vExtension, ".SE") == 0))
												{
													vResult = false;
													vSieTypeNotAsExpected = true;
													if (! vHardCodedSieType1Expected)
													{
														break;
													}
												}
											}
										}
									}
									else
									{
										// #SCBNYCK rejects the file outright. Lines that are
										// neither empty nor start with '#' count as incorrect
										// lines.
										if (StrCompare(SubStr(vUpperReadString, 1, 8), "#SCBNYCK") == 0)
										{
											vResult = false;
											break;
										}

										if (StrCompare(vUpperReadString, SysUtils.EmptyStr) != 0 && vUpperReadString[0] != '#')
										{
											vIncorrectLineCounter = vIncorrectLineCounter + 1;
										}
									}

									// Reading stops once all six tag kinds have been seen, after
									// 30 lines, or after 8 incorrect lines. A file that shows no
									// tag before reading stops therefore gives no row.
									if (vFinancialYearFound & vCompanyNameFound && vOrganisationNoFound && vSieTypeFound && vGenDateFound && vFileCreationProgramFound || (vCounter >= 30 || vIncorrectLineCounter >= 8))
									{
										break;
									}

									vEof = vTextFile.Eof();
									DelphiSystem.__n59b97438b7f5db8dad1b3afd();
								}
								while (! vEof);
							}
						}

						// A hard-coded-program file rejected only for its type, and not by another
						// filter, gets a second chance when 4E is wanted and the file is not .SI,
						// or 4I is wanted and it is not .SE. If SieFileInformation finds journal
						// entries, the file is accepted as type "4".
						if (vHardCodedSieType1Expected && ! vResult && vSieTypeNotAsExpected && ! vRejectedByFilter)
						{
							if ((FWantedSieTypes & TSetOfSieTypes.stSieType4E) != 0 && StrCompare(vExtension, ".SI") != 0 || (FWantedSieTypes & TSetOfSieTypes.stSieType4I) != 0 && StrCompare(vExtension, ".SE") != 0)
							{
								vSieFileInfo = SieFileInformationUnit.Units.SieFileInformationUnit.SieFileInformation(AFileName, TSetOfWantedSieFileInformation.wsfiContainsJournalEntries);
								try
								{
									if (vSieFileInfo.ContainsJournalEntries)
									{
										vResult = true;
										vSieTypeCandidate = "4";
									}
								}
								finally
								{
									vSieFileInfo.Free();
								}

								vHardCodedSieType1Expected = false;
							}
						}

						// A file without #SIETYPE is shown as type 1 later, so with the type
						// filter active it is rejected when type 1 is not wanted.
						if (vResult && StrCompare(vSieTypeCandidate, SysUtils.EmptyStr) == 0 && SieTypeComboBox.ItemIndex != 0 && (FWantedSieTypes & TSetOfSieTypes.stSieType1) == 0)
						{
							vResult = false;
						}

						// A wanted org no with an applying filter also rejects files that have no
						// org-no tag at all.
						if (vResult && ! vOrganisationNoFound && StrCompare(FWantedOrgRegNo, SysUtils.EmptyStr) != 0)
						{
							if (! ShowOnlyShowSpecifiedOrgRegNoCheckBox || OnlyShowSpecifiedOrgRegNoCheckBox.Checked)
							{
								vResult = false;
							}
						}

						// Likewise, a program-name filter rejects files that have no #PROGRAM
						// line.
						if (vResult && ! vFileCreationProgramFound && StrCompare(FWantedSieFileCreationProgramNames, SysUtils.EmptyStr) != 0)
						{
							vResult = false;
						}

						if (vResult && FApproveSieFileFunction != null)
						{
							vResult = get_ApproveSieFileFunction()(AFileName);
						}

						// A hard-coded-program type-1 file that passed every check is tested for
						// journal entries. If it has some, it is rejected when the type filter is
						// active and neither 4E nor 4I is wanted; otherwise it is relabelled "4".
						if (vHardCodedSieType1Expected & vResult)
						{
							vSieFileInfo = SieFileInformationUnit.Units.SieFileInformationUnit.SieFileInformation(AFileName, TSetOfWantedSieFileInformation.wsfiContainsJournalEntries);
							try
							{
								if (vSieFileInfo.ContainsJournalEntries)
								{
									if (SieTypeComboBox.ItemIndex != 0 && (FWantedSieTypes & TSetOfSieTypes.stSieType4E) == 0 && (FWantedSieTypes & TSetOfSieTypes.stSieType4I) == 0)
									{
										vResult = false;
									}
									else
									{
										vSieTypeCandidate = "4";
									}
								}
							}
							finally
							{
								vSieFileInfo.Free();
							}
						}

						// Missing values get placeholder texts. A missing #GEN date is replaced by
						// the file's own date with "?" appended, which marks it as not taken from
						// the file's contents.
						if (vResult)
						{
							if (StrCompare(vCompanyNameCandidate, SysUtils.EmptyStr) == 0)
							{
								vCompanyNameCandidate = SieString("SieStringsUnit:CompanyNameMissingTextStr");
							}

							if (StrCompare(vOrgRegNoCandidate, SysUtils.EmptyStr) == 0)
							{
								vOrgRegNoCandidate = SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.DeleteDuplicateUntranslatedStringDistinguishSymbols(SieString("SieStringsUnit:OrgRegNoMissingTextStr"));
							}

							if (StrCompare(vLastFinancialYearCandidate, SysUtils.EmptyStr) == 0)
							{
								vLastFinancialYearCandidate = SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.DeleteDuplicateUntranslatedStringDistinguishSymbols(SieString("SieStringsUnit:LastFinancialYearMissingTextStr"));
								vLastFinancialYearFound = false;
							}
							else
							{
								vLastFinancialYearFound = true;
							}

							if (StrCompare(vCreationDateCandidate, SysUtils.EmptyStr) == 0)
							{
								SysUtils.FileAge(AFileName, out vFileDate);
								vCreationDateCandidate = SysUtils.DateToStr(vFileDate) + "?";
								vCreationDateFound = false;
							}
							else
							{
								vCreationDateFound = true;
							}

							// A missing type defaults to "1". A "4" gets its exact variant from
							// the extension (.SE gives 4E, .SI gives 4I, and any other extension
							// keeps "4"). An invalid type is shown as a placeholder text.
							if (StrCompare(vSieTypeCandidate, SysUtils.EmptyStr) == 0)
							{
								vSieTypeCandidate = "1";
							}
							else
							{
								vSieTypeCandidate = SysUtils.UpperCase(vSieTypeCandidate, TLocaleOptions.loUserLocale);
								if (StrCompare(vSieTypeCandidate, "4") == 0)
								{
									if (StrCompare(vExtension, ".SE") == 0)
									{
										vSieTypeCandidate = "4E";
									}
									else if (StrCompare(vExtension, ".SI") == 0)
									{
										vSieTypeCandidate = "4I";
									}
								}
								else if (! IsValidSieType(vSieTypeCandidate))
								{
									vSieTypeCandidate = SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.DeleteDuplicateUntranslatedStringDistinguishSymbols(SieString("SieStringsUnit:SieTypeInvalidTextStr"));
								}
							}

							// The file is shown if at least one of the six tag kinds was found.
							vShowFile = (vCompanyNameFound | vOrganisationNoFound) || vFinancialYearFound || vGenDateFound || vSieTypeFound || vFileCreationProgramFound;
							// A file with no #RAR year but with a #GEN date, under an active year
							// filter, is hidden when the day 18 months after generation, less one
							// day, falls in a year before the wanted one. Example: generated in
							// March of year Y, that day falls in September of Y+1, so a wanted
							// year of Y+2 or later hides the file.
							if (vShowFile && ! vLastFinancialYearFound & vCreationDateFound && LastFinancialYearEndYearComboBox.ItemIndex != 0 && SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.IsValidDate(vGenDateStr) && SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.Year(SysUtils.IncMonth(SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.StringToDate(vGenDateStr), 18) - 1) < SysUtils.StrToInt(vWantedEndYearStr))
							{
								vShowFile = false;
							}

							if (vShowFile)
							{
								// Sub-items are added in the fixed order the rest of the form
								// indexes: 0 org no, 1 financial year, 2 creation date, 3 file
								// name, 4 SIE type, 5 relative path.
								TListItem vListItem = FileListViewAddItem(this);
								vListItem.Caption = vCompanyNameCandidate;
								vListItem.SubItems.Add(OrgRegNoShowFormat(vOrgRegNoCandidate));
								vListItem.SubItems.Add(vLastFinancialYearCandidate);
								vListItem.SubItems.Add(vCreationDateCandidate);
								vListItem.SubItems.Add(SysUtils.ExtractFileName(AFileName));
								vListItem.SubItems.Add(vSieTypeCandidate);
								// Files directly in FPath get " " as relative path, which
								// OKButtonClick trims away; files in subfolders get their folder
								// relative to FPath.
								if (StrCompare(SysUtils.UpperCase(FPath, TLocaleOptions.loUserLocale), SysUtils.UpperCase(SysUtils.ExtractFilePath(AFileName), TLocaleOptions.loUserLocale)) != 0)
								{
									vListItem.SubItems.Add(SysUtils.ExtractRelativePath(FPath, SysUtils.ExtractFilePath(AFileName)));
								}
								else
								{
									vListItem.SubItems.Add(" ");
								}
							}
						}
					}
					finally
					{
						CloseTextFile(ref vTextFile);
					}
				}
				finally
				{
					vHelpMethodsRecord.AttribList.Free();
				}
			}
		}

		/// <summary>
		/// Accepts a trimmed type that appears whole in the comma-framed list. The second test
		/// rejects any input containing a comma, such as "1,2", which would otherwise match
		/// ",1,2,". Example: "4E" is valid, while "5" and "" are not.
		/// </summary>
		internal bool IsValidSieType(System.String ASieType)
		{
			return DelphiSystem.Pos("," + SysUtils.Trim(ASieType) + ",", ",1,2,3,4,4E,4I,") != 0 && DelphiSystem.Pos(",", ASieType) == 0;
		}

		/// <summary>
		/// True when the trimmed type is 1, 2, 3, 4E or 4I and its flag is set in FWantedSieTypes;
		/// "4" and any other text are never wanted.
		/// </summary>
		internal bool IsWantedSieType(System.String ASieType)
		{
			bool tempIsWantedSieType;
			System.String vTrimmedSieType = SysUtils.Trim(ASieType);
			if ((StrCompare(vTrimmedSieType, "1") != 0 || (FWantedSieTypes & TSetOfSieTypes.stSieType1) == 0) && (StrCompare(vTrimmedSieType, "2") != 0 || (FWantedSieTypes & TSetOfSieTypes.stSieType2) == 0) && (StrCompare(vTrimmedSieType, "3") != 0 || (FWantedSieTypes & TSetOfSieTypes.stSieType3) == 0) && (StrCompare(vTrimmedSieType, "4E") != 0 || (FWantedSieTypes & TSetOfSieTypes.stSieType4E) == 0) && (StrCompare(vTrimmedSieType, "4I") != 0 || (FWantedSieTypes & TSetOfSieTypes.stSieType4I) == 0))
			{
				tempIsWantedSieType = false;
			}
			else
			{
				tempIsWantedSieType = true;
			}

			return tempIsWantedSieType;
		}

		/// <summary>
		/// Joins the wanted types for display. The letters A-E stand for types 1, 2, 3, 4E and 4I
		/// in flag order and serve only to find the first and last wanted type. The first type gets
		/// no separator, the last gets the AndWordStr or OrWordStr text, and the others get ", ".
		/// Example: types 1, 2 and 4E with AAndNotOr and no extra options give "1, 2 X 4", where X
		/// is the AndWordStr text. ASpecifyTypeTotallyForSieType4 writes 4E or 4I instead of 4, and
		/// an empty set gives "".
		/// </summary>
		internal System.String WantedSieTypesFormattedForPresentation(bool AAndNotOr, bool ALongTextForSieType4, bool ASpecifyTypeTotallyForSieType4)
		{
			System.String tempWantedSieTypesFormattedForPresentation = SysUtils.EmptyStr;
			System.String vWantedSieTypeStr = null;
			System.String vFirstChar;
			System.String vLastChar;
			System.String vAndNotOrStr;
			System.String vTemp;
			if (AAndNotOr)
			{
				vAndNotOrStr = SieString("SieStringsUnit:AndWordStr");
			}
			else
			{
				vAndNotOrStr = SieString("SieStringsUnit:OrWordStr");
			}

			if ((FWantedSieTypes & TSetOfSieTypes.stSieType1) != 0)
			{
				vWantedSieTypeStr = "A";
			}

			if ((FWantedSieTypes & TSetOfSieTypes.stSieType2) != 0)
			{
				vWantedSieTypeStr = vWantedSieTypeStr + "B";
			}

			if ((FWantedSieTypes & TSetOfSieTypes.stSieType3) != 0)
			{
				vWantedSieTypeStr = vWantedSieTypeStr + "C";
			}

			if ((FWantedSieTypes & TSetOfSieTypes.stSieType4E) != 0)
			{
				vWantedSieTypeStr = vWantedSieTypeStr + "D";
			}

			if ((FWantedSieTypes & TSetOfSieTypes.stSieType4I) != 0)
			{
				vWantedSieTypeStr = vWantedSieTypeStr + "E";
			}

			vFirstChar = SubStr(vWantedSieTypeStr, 1, 1);
			vLastChar = SubStr(vWantedSieTypeStr, StrLength(vWantedSieTypeStr), 1);
			vTemp = SysUtils.EmptyStr;
			if ((FWantedSieTypes & TSetOfSieTypes.stSieType1) != 0)
			{
				if (StrCompare(vFirstChar, "A") != 0)
				{
					if (StrCompare(vLastChar, "A") == 0)
					{
						vTemp = " " + vAndNotOrStr + " ";
					}
					else
					{
						vTemp = ", ";
					}
				}

				tempWantedSieTypesFormattedForPresentation = tempWantedSieTypesFormattedForPresentation + vTemp + "1";
			}

			if ((FWantedSieTypes & TSetOfSieTypes.stSieType2) != 0)
			{
				if (StrCompare(vFirstChar, "B") != 0)
				{
					if (StrCompare(vLastChar, "B") == 0)
					{
						vTemp = " " + vAndNotOrStr + " ";
					}
					else
					{
						vTemp = ", ";
					}
				}

				tempWantedSieTypesFormattedForPresentation = tempWantedSieTypesFormattedForPresentation + vTemp + "2";
			}

			if ((FWantedSieTypes & TSetOfSieTypes.stSieType3) != 0)
			{
				if (StrCompare(vFirstChar, "C") != 0)
				{
					if (StrCompare(vLastChar, "C") == 0)
					{
						vTemp = " " + vAndNotOrStr + " ";
					}
					else
					{
						vTemp = ", ";
					}
				}

				tempWantedSieTypesFormattedForPresentation = tempWantedSieTypesFormattedForPresentation + vTemp + "3";
			}

			if ((FWantedSieTypes & TSetOfSieTypes.stSieType4E) != 0)
			{
				if (StrCompare(vFirstChar, "D") != 0)
				{
					if (StrCompare(vLastChar, "D") == 0)
					{
						vTemp = " " + vAndNotOrStr + " ";
					}
					else
					{
						vTemp = ", ";
					}
				}

				// The long form writes "4", then the MoreExactWordsStr text and the exact variant,
				// then ButAlsoTheOtherCanBePossibleWordsStr with its "@1" replaced by the other
				// variant.
				if (ALongTextForSieType4)
				{
					tempWantedSieTypesFormattedForPresentation = tempWantedSieTypesFormattedForPresentation + vTemp + "4, " + SieString("SieStringsUnit:MoreExactWordsStr") + " " + "4E" + " " + SysUtils.StringReplace(SieString("SieStringsUnit:ButAlsoTheOtherCanBePossibleWordsStr"), "@1", "4I", default(TReplaceFlags));
				}
				else if (ASpecifyTypeTotallyForSieType4)
				{
					tempWantedSieTypesFormattedForPresentation = tempWantedSieTypesFormattedForPresentation + vTemp + "4E";
				}
				else
				{
					tempWantedSieTypesFormattedForPresentation = tempWantedSieTypesFormattedForPresentation + vTemp + "4";
				}
			}

			if ((FWantedSieTypes & TSetOfSieTypes.stSieType4I) != 0)
			{
				if (StrCompare(vFirstChar, "E") != 0)
				{
					if (StrCompare(vLastChar, "E") == 0)
					{
						vTemp = " " + vAndNotOrStr + " ";
					}
					else
					{
						vTemp = ", ";
					}
				}

				if (ALongTextForSieType4)
				{
					tempWantedSieTypesFormattedForPresentation = tempWantedSieTypesFormattedForPresentation + vTemp + "4, " + SieString("SieStringsUnit:MoreExactWordsStr") + " " + "4I" + " " + SysUtils.StringReplace(SieString("SieStringsUnit:ButAlsoTheOtherCanBePossibleWordsStr"), "@1", "4E", default(TReplaceFlags));
				}
				else if (ASpecifyTypeTotallyForSieType4)
				{
					tempWantedSieTypesFormattedForPresentation = tempWantedSieTypesFormattedForPresentation + vTemp + "4I";
				}
				else
				{
					tempWantedSieTypesFormattedForPresentation = tempWantedSieTypesFormattedForPresentation + vTemp + "4";
				}
			}

			return tempWantedSieTypesFormattedForPresentation;
		}

		/// <summary>
		/// Trimmed on assignment, so blank input switches the org-no filter off.
		/// </summary>
		internal void SetWantedOrgRegNo(System.String AOrgRegNo)
		{
			FWantedOrgRegNo = SysUtils.Trim(AOrgRegNo);
		}

		/// <summary>
		/// Comparison key: upper case with spaces, hyphens and plus signs removed, so "123456-7890"
		/// and "123456 7890" both give "1234567890".
		/// </summary>
		internal System.String OrgRegNoComparisonFormat(System.String AOrgRegNo)
		{
			return SysUtils.StringReplace(SysUtils.StringReplace(SysUtils.StringReplace(SysUtils.UpperCase(AOrgRegNo, TLocaleOptions.loUserLocale), " ", SysUtils.EmptyStr, TReplaceFlags.rfReplaceAll), "-", SysUtils.EmptyStr, TReplaceFlags.rfReplaceAll), "+", SysUtils.EmptyStr, TReplaceFlags.rfReplaceAll);
		}

		/// <summary>
		/// Display form for org nos, chosen by trimmed length and the character at position 7. Ten
		/// characters without '-' get one inserted ("1234567890" becomes "123456-7890"). Eleven
		/// characters with '+' have it replaced by '-'. Eleven characters with anything but a space
		/// or '-' get a space inserted. Twelve characters with '-' have it replaced by a space
		/// ("123456-78901" becomes "123456 78901"). Any other input is only trimmed.
		/// </summary>
		internal System.String OrgRegNoShowFormat(System.String AOrgRegNo)
		{
			System.String tempOrgRegNoShowFormat = SysUtils.Trim(AOrgRegNo);
			if (StrLength(tempOrgRegNoShowFormat) == 10 && StrCompare(SubStr(tempOrgRegNoShowFormat, 7, 1), "-") != 0)
			{
				InsertStr("-", ref tempOrgRegNoShowFormat, 7);
			}
			else if (StrLength(tempOrgRegNoShowFormat) == 11 && StrCompare(SubStr(tempOrgRegNoShowFormat, 7, 1), "+") == 0)
			{
				tempOrgRegNoShowFormat = SubStr(tempOrgRegNoShowFormat, 1, 6) + "-" + SubStr(tempOrgRegNoShowFormat, 8, 5);
			}
			else if (StrLength(tempOrgRegNoShowFormat) == 11 && StrCompare(SubStr(tempOrgRegNoShowFormat, 7, 1), " ") != 0 && StrCompare(SubStr(tempOrgRegNoShowFormat, 7, 1), "-") != 0)
			{
				InsertStr(" ", ref tempOrgRegNoShowFormat, 7);
			}
			else if (StrLength(tempOrgRegNoShowFormat) == 12 && StrCompare(SubStr(tempOrgRegNoShowFormat, 7, 1), "-") == 0)
			{
				tempOrgRegNoShowFormat = SubStr(tempOrgRegNoShowFormat, 1, 6) + " " + SubStr(tempOrgRegNoShowFormat, 8, 5);
			}

			return tempOrgRegNoShowFormat;
		}

		/// <summary>
		/// Upper-cased so it matches the upper-cased names that ScanOneFile reads from #PROGRAM.
		/// </summary>
		internal void SetWantedSieFileCreationProgramNames(System.String AWantedSieFileCreationProgramNames)
		{
			FWantedSieFileCreationProgramNames = SysUtils.UpperCase(AWantedSieFileCreationProgramNames, TLocaleOptions.loUserLocale);
		}

		/// <summary>
		/// Normalised to upper case without dots, so ".bak;.tmp" becomes "BAK;TMP", the form
		/// IsUnwantedFileExtension searches.
		/// </summary>
		internal void SetUnwantedFileExtensions(System.String AUnwantedFileExtensions)
		{
			FUnwantedFileExtensions = SysUtils.UpperCase(SysUtils.StringReplace(AUnwantedFileExtensions, ";.", ";", TReplaceFlags.rfReplaceAll), TLocaleOptions.loUserLocale);
			if (StrCompare(SubStr(FUnwantedFileExtensions, 1, 1), ".") == 0)
			{
				DeleteStr(ref FUnwantedFileExtensions, 1, 1);
			}
		}

		/// <summary>
		/// The panel takes the label's width after the caption changes, so longer counts widen it.
		/// </summary>
		internal void UpdateFileCountPanel(int AFileCount)
		{
			FileCountLabel.Caption = SieString("SieStringsUnit:FileCountLabelTextPart1Str") + " " + " " + SysUtils.IntToStr(AFileCount);
			FileCountPanel.Width = FileCountLabel.Width;
		}

		/// <summary>
		/// Must run after the properties are set and before the form is shown. It picks icons by
		/// colour depth, normalises Path, builds help texts and filter combos, lays out controls
		/// from their measured widths, sizes the form for the screen and runs the first scan. If
		/// that scan finds nothing and the org-no default is one of the IfFilesExist settings, it
		/// unchecks the org-no checkbox and scans again.
		/// </summary>
		public void PrepareForShowingDialog()
		{
			int vMaxTextWidth;
			int vCounter;
			System.String vTempStr1;
			System.String vTempStr2;
			System.String vTempStr3;
			System.String vTempStr4;
			if (Borland.Vcl.Units.Forms.Application.MainForm != null)
			{
				Borland.Vcl.Units.Forms.Application.MainForm.Update();
			}

			TIcon vIcon = new TIcon();
			try
			{
				// Image indexes come in pairs, the even index for high colour and the odd one for
				// 16-colour mode: 0/1 for the help image, 2/3 for the form icon, and the menu
				// items reuse the pairs 0 to 7.
				ImageListMainImages.GetIcon(Math.IfThen(SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.IsAtLeastHighColorUsed() && ! FUse16ColorIcons, 0, 1), vIcon);
				EmbeddedHelpImage.Picture.Assign(vIcon);
				ImageListMainImages.GetIcon(Math.IfThen(SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.IsAtLeastHighColorUsed() && ! FUse16ColorIcons, 2, 3), vIcon);
				Icon = vIcon;
			}
			finally
			{
				vIcon.Free();
			}

			ExploreThisFolderMenuItem.ImageIndex = Math.IfThen(SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.IsAtLeastHighColorUsed() && ! FUse16ColorIcons, 4, 5);
			ReadThisFileMenuItem.ImageIndex = Math.IfThen(SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.IsAtLeastHighColorUsed() && ! FUse16ColorIcons, 0, 1);
			OpenThisFileWithNotepadMenuItem.ImageIndex = Math.IfThen(SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.IsAtLeastHighColorUsed() && ! FUse16ColorIcons, 2, 3);
			ExploreThisFileMenuItem.ImageIndex = Math.IfThen(SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.IsAtLeastHighColorUsed() && ! FUse16ColorIcons, 4, 5);
			DeleteThisFileMenuItem.ImageIndex = Math.IfThen(SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.IsAtLeastHighColorUsed() && ! FUse16ColorIcons, 6, 7);
			FileListView.PopupMenu = null;
			FNewDefaultPath = SysUtils.EmptyStr;
			// The raw path is saved before normalisation; an empty path falls back to a fixed
			// default folder.
			FPathWhenOpeningDialog = Path;
			if (StrCompare(Path, SysUtils.EmptyStr) != 0)
			{
				Path = SysUtils.IncludeTrailingPathDelimiter(Path);
			}
			else
			{
				Path = "C:\\SIE\\";
			}

			// The help button is shown only when a help topic id is set as well.
			FShowHelpButton = (FShowHelpButton && StrCompare(FHelpTopicId, SysUtils.EmptyStr) != 0);
			FSortNormalWay = true;
			FDoNotPerformOnlyShowSpecifiedOrgRegNoCheckBoxClick = false;
			EmbeddedHelpPanel.ParentBackground = false;
			EmbeddedHelpImagePanel.ParentBackground = false;
			NoSieFilesExistPanel.ParentBackground = false;
			if (StrCompare(CustomEmbeddedHelpHeader, SysUtils.EmptyStr) != 0)
			{
				EmbeddedHelpHeaderLabel.Caption = SysUtils.StringReplace(FCustomEmbeddedHelpHeader, SymbolThatWillBeReplacedWithTheDefaultText, SieString("SieStringsUnit:EmbeddedHelpHeaderLabelTextStr"), default(TReplaceFlags));
			}
			else
			{
				EmbeddedHelpHeaderLabel.Caption = SieString("SieStringsUnit:EmbeddedHelpHeaderLabelTextStr");
			}

			// Without a wanted org no there is one help text. With one, the text names it, and a
			// second text without it is built when the checkbox may be shown. A custom text has
			// its placeholder replaced by the default wording.
			if (StrCompare(WantedOrgRegNo, SysUtils.EmptyStr) == 0)
			{
				if (StrCompare(CustomEmbeddedHelpText, SysUtils.EmptyStr) != 0)
				{
					FEmbeddedHelpTextToUse = SysUtils.StringReplace(CustomEmbeddedHelpText, SymbolThatWillBeReplacedWithTheDefaultText, SieString("SieStringsUnit:EmbeddedHelpLabelBeginningPartTextStr") + " " + WantedSieTypesFormattedForPresentation(false, false, false) + ".", default(TReplaceFlags));
				}
				else
				{
					FEmbeddedHelpTextToUse = SieString("SieStringsUnit:EmbeddedHelpLabelBeginningPartTextStr") + " " + WantedSieTypesFormattedForPresentation(false, false, false) + ".";
				}
			}
			else
			{
				if (StrCompare(CustomEmbeddedHelpText, SysUtils.EmptyStr) != 0)
				{
					FEmbeddedHelpTextToUse = SysUtils.StringReplace(CustomEmbeddedHelpText, SymbolThatWillBeReplacedWithTheDefaultText, SieString("SieStringsUnit:EmbeddedHelpLabelBeginningPartTextStr") + " " + WantedSieTypesFormattedForPresentation(false, false, false) + "." + " " + SysUtils.StringReplace(SieString("SieStringsUnit:EmbeddedHelpLabelExtraTextWhenOnlyShowingWantedOrgRegNoTextStr"), "@1", OrgRegNoShowFormat(WantedOrgRegNo), default(TReplaceFlags)), default(TReplaceFlags));
				}
				else
				{
					FEmbeddedHelpTextToUse = SieString("SieStringsUnit:EmbeddedHelpLabelBeginningPartTextStr") + " " + WantedSieTypesFormattedForPresentation(false, false, false) + "." + " " + SysUtils.StringReplace(SieString("SieStringsUnit:EmbeddedHelpLabelExtraTextWhenOnlyShowingWantedOrgRegNoTextStr"), "@1", OrgRegNoShowFormat(WantedOrgRegNo), default(TReplaceFlags));
				}

				if (ShowOnlyShowSpecifiedOrgRegNoCheckBox)
				{
					if (StrCompare(CustomEmbeddedHelpTextWhenNotOnlySpecifiedOrgRegNoIsShown, SysUtils.EmptyStr) != 0)
					{
						FEmbeddedHelpTextWhenNotOnlySpecifiedOrgRegNoIsShownToUse = SysUtils.StringReplace(CustomEmbeddedHelpTextWhenNotOnlySpecifiedOrgRegNoIsShown, SymbolThatWillBeReplacedWithTheDefaultText, SieString("SieStringsUnit:EmbeddedHelpLabelBeginningPartTextStr") + " " + WantedSieTypesFormattedForPresentation(false, false, false) + ".", default(TReplaceFlags));
					}
					else
					{
						FEmbeddedHelpTextWhenNotOnlySpecifiedOrgRegNoIsShownToUse = SieString("SieStringsUnit:EmbeddedHelpLabelBeginningPartTextStr") + " " + WantedSieTypesFormattedForPresentation(false, false, false) + ".";
					}
				}
			}

			// Layout runs left to right from measured widths: each control starts 8 or 16 pixels
			// after the right edge of the one before it.
			FolderLabel.Left = XFolderLabel.Left + XFolderLabel.Width + 8;
			FolderLabel.Caption = ExcludeTrailingPathDelimiterIfNotRoot(FPath);
			UpdateFileCountPanel(0);
			// Without help, OK and Cancel each move one slot right to fill the gap.
			if (! FShowHelpButton)
			{
				HelpButton.Visible = false;
				OKButton.Left = CancelButton.Left;
				CancelButton.Left = HelpButton.Left;
			}

			if (! ShowMakeDefaultPathButton)
			{
				MakeDefaultPathButton.Visible = false;
				DeleteFileButton.Left = MakeDefaultPathButton.Left;
			}

			OnlyShowSpecifiedOrgRegNoCheckBox.Left = DeleteFileButton.Left + DeleteFileButton.Width + 16;
			// Setting Checked from code runs the checkbox's click handler, and this flag stops
			// that handler from rescanning before the combos are filled. The box is checked unless
			// the default is ssornadifFalse, and it is disabled for the two DisableCheckBox
			// settings.
			FDoNotPerformOnlyShowSpecifiedOrgRegNoCheckBoxClick = true;
			if (StrCompare(WantedOrgRegNo, SysUtils.EmptyStr) != 0 && ShowOnlyShowSpecifiedOrgRegNoCheckBox)
			{
				OnlyShowSpecifiedOrgRegNoCheckBox.Caption = SieString("SieStringsUnit:OnlyShowSpecifiedOrgRegNoCheckBoxCaptionPart1Str") + " " + OrgRegNoShowFormat(WantedOrgRegNo);
				{
					TFont vFont = Canvas.Font;
					vFont.Name = OnlyShowSpecifiedOrgRegNoCheckBox.Font.Name;
					vFont.Size = OnlyShowSpecifiedOrgRegNoCheckBox.Font.Size;
					vFont.Style = OnlyShowSpecifiedOrgRegNoCheckBox.Font.Style;
				}
				// The width is the caption's text width in the checkbox font plus 20 pixels.
				OnlyShowSpecifiedOrgRegNoCheckBox.Width = Canvas.TextWidth(OnlyShowSpecifiedOrgRegNoCheckBox.Caption) + 20;
				OnlyShowSpecifiedOrgRegNoCheckBox.Checked = ShowSpecifiedOrgRegNoAsDefault != TShowSpecifiedOrgRegNoAsDefaultInForm.ssornadifFalse;
				TShowSpecifiedOrgRegNoAsDefaultInForm vDefaultSetting = ShowSpecifiedOrgRegNoAsDefault;
				if (vDefaultSetting == TShowSpecifiedOrgRegNoAsDefaultInForm.ssornadifTrueAndDisableCheckBox || vDefaultSetting == TShowSpecifiedOrgRegNoAsDefaultInForm.ssornadifIfFilesExistAndDisableCheckBoxIfFilesExist)
				{
					OnlyShowSpecifiedOrgRegNoCheckBox.Enabled = false;
				}
			}
			else
			{
				OnlyShowSpecifiedOrgRegNoCheckBox.Visible = false;
			}

			FDoNotPerformOnlyShowSpecifiedOrgRegNoCheckBoxClick = false;
			{
				TFont vFont = Canvas.Font;
				vFont.Name = NoSieFilesExistPanel.Font.Name;
				vFont.Size = NoSieFilesExistPanel.Font.Size;
				vFont.Style = NoSieFilesExistPanel.Font.Style;
			}
			// The panel is sized to its caption in its own font plus 24 pixels; ScanFiles compares
			// this width with the list view's.
			NoSieFilesExistPanel.Width = Canvas.TextWidth(NoSieFilesExistPanel.Caption) + 24;
			{
				TFont vFont = Canvas.Font;
				vFont.Name = SieTypeComboBox.Canvas.Font.Name;
				vFont.Size = SieTypeComboBox.Canvas.Font.Size;
				vFont.Style = SieTypeComboBox.Canvas.Font.Style;
			}
			SieTypeComboBox.Left = SieTypeLabel.Left + SieTypeLabel.Width + 8;
			SieTypeComboBox.Items.Add(SieString("SieStringsUnit:ShowAllSieTypesComboboxTextStr"));
			SieTypeComboBox.Items.Add(SieString("SieStringsUnit:SieTypeWordStr") + " " + WantedSieTypesFormattedForPresentation(true, false, true));
			if (FShowWantedSieTypesAsDefault)
			{
				SieTypeComboBox.ItemIndex = 1;
			}
			else
			{
				SieTypeComboBox.ItemIndex = 0;
			}

			// Each combo is made 30 pixels wider than its widest item, measured on the form
			// canvas.
			vMaxTextWidth = Canvas.TextWidth(SieTypeComboBox.Items.get_Strings(0));
			for (vCounter = 1; vCounter <= SieTypeComboBox.Items.Count - 1; vCounter++)
			{
				vMaxTextWidth = Math.Max(vMaxTextWidth, Canvas.TextWidth(SieTypeComboBox.Items.get_Strings(vCounter)));
			}

			SieTypeComboBox.Width = vMaxTextWidth + 30;
			LastFinancialYearEndYearLabel.Left = SieTypeComboBox.Left + SieTypeComboBox.Width + 16;
			LastFinancialYearEndYearComboBox.Left = LastFinancialYearEndYearLabel.Left + LastFinancialYearEndYearLabel.Width + 8;
			LastFinancialYearEndYearComboBox.Items.Add(SieString("SieStringsUnit:LastFinancialYearEndYearAllYearsStr"));
			// Year choices are all years, then next year down to three years ago. A default equal
			// to one of these selects it. Any other valid year is appended as item 6. Otherwise
			// ShowLastFinancialYearAsDefault selects the current year (item 2), and failing that
			// all years are selected.
			LastFinancialYearEndYearComboBox.Items.Add(SysUtils.IntToStr(SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.Year(SysUtils.Date()) + 1));
			LastFinancialYearEndYearComboBox.Items.Add(SysUtils.IntToStr(SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.Year(SysUtils.Date())));
			LastFinancialYearEndYearComboBox.Items.Add(SysUtils.IntToStr(SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.Year(SysUtils.Date()) - 1));
			LastFinancialYearEndYearComboBox.Items.Add(SysUtils.IntToStr(SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.Year(SysUtils.Date()) - 2));
			LastFinancialYearEndYearComboBox.Items.Add(SysUtils.IntToStr(SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.Year(SysUtils.Date()) - 3));
			if (StrCompare(FShowThisFinancialYearAsDefault, SysUtils.IntToStr(SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.Year(SysUtils.Date()) + 1)) == 0)
			{
				LastFinancialYearEndYearComboBox.ItemIndex = 1;
			}
			else if (StrCompare(FShowThisFinancialYearAsDefault, SysUtils.IntToStr(SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.Year(SysUtils.Date()))) == 0)
			{
				LastFinancialYearEndYearComboBox.ItemIndex = 2;
			}
			else if (StrCompare(FShowThisFinancialYearAsDefault, SysUtils.IntToStr(SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.Year(SysUtils.Date()) - 1)) == 0)
			{
				LastFinancialYearEndYearComboBox.ItemIndex = 3;
			}
			else if (StrCompare(FShowThisFinancialYearAsDefault, SysUtils.IntToStr(SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.Year(SysUtils.Date()) - 2)) == 0)
			{
				LastFinancialYearEndYearComboBox.ItemIndex = 4;
			}
			else if (StrCompare(FShowThisFinancialYearAsDefault, SysUtils.IntToStr(SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.Year(SysUtils.Date()) - 3)) == 0)
			{
				LastFinancialYearEndYearComboBox.ItemIndex = 5;
			}
			else if (SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.IsValidYear(FShowThisFinancialYearAsDefault))
			{
				LastFinancialYearEndYearComboBox.Items.Add(SysUtils.Trim(FShowThisFinancialYearAsDefault));
				LastFinancialYearEndYearComboBox.ItemIndex = 6;
			}
			else if (FShowLastFinancialYearAsDefault)
			{
				LastFinancialYearEndYearComboBox.ItemIndex = 2;
			}
			else
			{
				LastFinancialYearEndYearComboBox.ItemIndex = 0;
			}

			if (LastFinancialYearEndYearComboBox.ItemIndex == 0)
			{
				FFinancialYearWhenOpeningDialog = "All";
			}
			else
			{
				FFinancialYearWhenOpeningDialog = LastFinancialYearEndYearComboBox.Items.get_Strings(LastFinancialYearEndYearComboBox.ItemIndex);
			}

			vMaxTextWidth = Canvas.TextWidth(LastFinancialYearEndYearComboBox.Items.get_Strings(0));
			for (vCounter = 1; vCounter <= LastFinancialYearEndYearComboBox.Items.Count - 1; vCounter++)
			{
				vMaxTextWidth = Math.Max(vMaxTextWidth, Canvas.TextWidth(LastFinancialYearEndYearComboBox.Items.get_Strings(vCounter)));
			}

			LastFinancialYearEndYearComboBox.Width = vMaxTextWidth + 30;
			LastFinancialYearEndDateLabel.Left = LastFinancialYearEndYearComboBox.Left + LastFinancialYearEndYearComboBox.Width + 16;
			LastFinancialYearEndDateComboBox.Left = LastFinancialYearEndDateLabel.Left + LastFinancialYearEndDateLabel.Width + 8;
			LastFinancialYearEndDateComboBox.Items.Add(SieString("SieStringsUnit:LastFinancialYearEndDateAllDatesStr"));
			// The date-range labels come from one set when the short date format puts month before
			// day, and from the Format2 set otherwise.
			if (DelphiSystem.Pos("M", SysUtils.UpperCase(SysUtils.ShortDateFormat, TLocaleOptions.loUserLocale)) < DelphiSystem.Pos("D", SysUtils.UpperCase(SysUtils.ShortDateFormat, TLocaleOptions.loUserLocale)))
			{
				vTempStr1 = SieString("SieStringsUnit:LastFinancialYearEndDate1Str");
				vTempStr2 = SieString("SieStringsUnit:LastFinancialYearEndDate2Str");
				vTempStr3 = SieString("SieStringsUnit:LastFinancialYearEndDate3Str");
				vTempStr4 = SieString("SieStringsUnit:LastFinancialYearEndDate4Str");
			}
			else
			{
				vTempStr1 = SieString("SieStringsUnit:LastFinancialYearEndDate1Format2Str");
				vTempStr2 = SieString("SieStringsUnit:LastFinancialYearEndDate2Format2Str");
				vTempStr3 = SieString("SieStringsUnit:LastFinancialYearEndDate3Format2Str");
				vTempStr4 = SieString("SieStringsUnit:LastFinancialYearEndDate4Format2Str");
			}

			// Replaces hyphens inside dates with the locale's date separator. The first " - " is
			// parked as \x0001 beforehand, so the range dash survives while the other hyphens
			// change.
			if (StrCompare(SysUtils.DateSeparator, "-") != 0)
			{
				vTempStr1 = SysUtils.StringReplace(SysUtils.StringReplace(SysUtils.StringReplace(vTempStr1, " - ", "\x0001", default(TReplaceFlags)), "-", SysUtils.DateSeparator, TReplaceFlags.rfReplaceAll), "\x0001", " - ", default(TReplaceFlags));
				vTempStr2 = SysUtils.StringReplace(SysUtils.StringReplace(SysUtils.StringReplace(vTempStr2, " - ", "\x0001", default(TReplaceFlags)), "-", SysUtils.DateSeparator, TReplaceFlags.rfReplaceAll), "\x0001", " - ", default(TReplaceFlags));
				vTempStr3 = SysUtils.StringReplace(SysUtils.StringReplace(SysUtils.StringReplace(vTempStr3, " - ", "\x0001", default(TReplaceFlags)), "-", SysUtils.DateSeparator, TReplaceFlags.rfReplaceAll), "\x0001", " - ", default(TReplaceFlags));
				vTempStr4 = SysUtils.StringReplace(SysUtils.StringReplace(SysUtils.StringReplace(vTempStr4, " - ", "\x0001", default(TReplaceFlags)), "-", SysUtils.DateSeparator, TReplaceFlags.rfReplaceAll), "\x0001", " - ", default(TReplaceFlags));
			}

			LastFinancialYearEndDateComboBox.Items.Add(vTempStr1);
			LastFinancialYearEndDateComboBox.Items.Add(vTempStr2);
			LastFinancialYearEndDateComboBox.Items.Add(vTempStr3);
			LastFinancialYearEndDateComboBox.Items.Add(vTempStr4);
			LastFinancialYearEndDateComboBox.ItemIndex = 0;
			vMaxTextWidth = Canvas.TextWidth(LastFinancialYearEndDateComboBox.Items.get_Strings(0));
			for (vCounter = 1; vCounter <= LastFinancialYearEndDateComboBox.Items.Count - 1; vCounter++)
			{
				vMaxTextWidth = Math.Max(vMaxTextWidth, Canvas.TextWidth(LastFinancialYearEndDateComboBox.Items.get_Strings(vCounter)));
			}

			LastFinancialYearEndDateComboBox.Width = vMaxTextWidth + 30;
			// Without the type combo, the year and date controls shift left by the distance
			// between the year label and the type label, taking over the type label's place.
			if (! FShowSieTypeSelectionComboBox)
			{
				LastFinancialYearEndYearComboBox.Left = LastFinancialYearEndYearComboBox.Left - LastFinancialYearEndYearLabel.Left + SieTypeLabel.Left;
				LastFinancialYearEndDateLabel.Left = LastFinancialYearEndDateLabel.Left - LastFinancialYearEndYearLabel.Left + SieTypeLabel.Left;
				LastFinancialYearEndDateComboBox.Left = LastFinancialYearEndDateComboBox.Left - LastFinancialYearEndYearLabel.Left + SieTypeLabel.Left;
				LastFinancialYearEndYearLabel.Left = SieTypeLabel.Left;
				SieTypeLabel.Visible = false;
				SieTypeComboBox.Visible = false;
			}

			EmbeddedHelpImagePanel.Width = EmbeddedHelpPanel.Width - EmbeddedHelpImagePanel.Left;
			// The minimum width keeps the last date combo plus 8 pixels inside the client area,
			// with Width - ClientWidth adding the border; the minimum height is fixed at 333.
			FMinFormWidth = LastFinancialYearEndDateComboBox.Left + LastFinancialYearEndDateComboBox.Width + Width - ClientWidth + 8;
			FMinFormHeight = 333;
			// Screen height sets the starting size. Above 768 and above 600, the form is widened
			// by 50 pixels and the first and fifth columns by 25 each, with heights 555 and 525.
			// Exactly 600 and exactly 480 cap the width and the minimum width at 800 and 640.
			// Other heights keep the designed size, and the minimums are then lowered to never
			// exceed the resulting size.
			if (Borland.Vcl.Units.Forms.Screen.Height > 768)
			{
				Width = Width + 50;
				FileListView.get_Column(0).Width = (TWidth) (FileListView.get_Column(0).Width + 25);
				FileListView.get_Column(4).Width = (TWidth) (FileListView.get_Column(4).Width + 25);
				Height = 555;
			}
			else if (Borland.Vcl.Units.Forms.Screen.Height > 600)
			{
				Width = Width + 50;
				FileListView.get_Column(0).Width = (TWidth) (FileListView.get_Column(0).Width + 25);
				FileListView.get_Column(4).Width = (TWidth) (FileListView.get_Column(4).Width + 25);
				Height = 525;
			}
			else if (Borland.Vcl.Units.Forms.Screen.Height == 600)
			{
				FMinFormWidth = Math.Min(FMinFormWidth, 800);
				Width = Math.Min(Width, 800);
				Height = 510;
			}
			else if (Borland.Vcl.Units.Forms.Screen.Height == 480)
			{
				FMinFormWidth = Math.Min(FMinFormWidth, 640);
				Width = Math.Min(Width, 640);
				Height = 435;
			}

			if (Width < FMinFormWidth)
			{
				FMinFormWidth = Width;
			}

			if (Height < FMinFormHeight)
			{
				FMinFormHeight = Height;
			}

			// Keeps the resize-grip controls in the bottom-right corner of the client area.
			ResizeSymbolStatusBar.Left = ClientWidth - ResizeSymbolStatusBar.Width;
			ResizeSymbolStatusBar.Top = ClientHeight - ResizeSymbolStatusBar.Height;
			ResizeSymbolPanel.Left = ClientWidth - ResizeSymbolPanel.Width;
			ResizeSymbolPanel.Top = ClientHeight - ResizeSymbolPanel.Height - 12;
			ResizeSymbolPanel2.Left = ClientWidth - ResizeSymbolPanel2.Width - 12;
			ResizeSymbolPanel2.Top = ClientHeight - ResizeSymbolPanel2.Height;
			// First scan. If it finds nothing and the default is an IfFilesExist setting, the
			// org-no filter is dropped, the checkbox is re-enabled if it had been disabled, and
			// the scan is repeated; the flag guards the Checked change as above.
			if (! ScanFiles() && StrCompare(WantedOrgRegNo, SysUtils.EmptyStr) != 0 && ShowOnlyShowSpecifiedOrgRegNoCheckBox)
			{
				TShowSpecifiedOrgRegNoAsDefaultInForm vDefaultSetting = ShowSpecifiedOrgRegNoAsDefault;
				if (vDefaultSetting == TShowSpecifiedOrgRegNoAsDefaultInForm.ssornadifIfFilesExist || vDefaultSetting == TShowSpecifiedOrgRegNoAsDefaultInForm.ssornadifIfFilesExistAndDisableCheckBoxIfFilesExist)
				{
					if (ShowSpecifiedOrgRegNoAsDefault == TShowSpecifiedOrgRegNoAsDefaultInForm.ssornadifIfFilesExistAndDisableCheckBoxIfFilesExist)
					{
						OnlyShowSpecifiedOrgRegNoCheckBox.Enabled = true;
					}

					FDoNotPerformOnlyShowSpecifiedOrgRegNoCheckBoxClick = true;
					OnlyShowSpecifiedOrgRegNoCheckBox.Checked = false;
					FDoNotPerformOnlyShowSpecifiedOrgRegNoCheckBoxClick = false;
					ScanFiles();
				}
			}

			// The help label follows the final checkbox state.
			if (StrCompare(WantedOrgRegNo, SysUtils.EmptyStr) != 0 && ShowOnlyShowSpecifiedOrgRegNoCheckBox && ! OnlyShowSpecifiedOrgRegNoCheckBox.Checked)
			{
				EmbeddedHelpLabel.Caption = FEmbeddedHelpTextWhenNotOnlySpecifiedOrgRegNoIsShownToUse;
			}
			else
			{
				EmbeddedHelpLabel.Caption = FEmbeddedHelpTextToUse;
			}
		}

		/// <summary>
		/// An empty extension never counts as unwanted. Otherwise the leading dot is dropped and
		/// the name is searched for with semicolon framing, so ".BAK" is found in ";BAK;TMP;" but
		/// ".BA" is not.
		/// </summary>
		private static bool IsUnwantedFileExtension(TSieFileSelectionForm Self, System.String AFileExtension)
		{
			bool tempIsUnwantedFileExt;
			if (StrCompare(AFileExtension, SysUtils.EmptyStr) == 0)
			{
				tempIsUnwantedFileExt = false;
			}
			else
			{
				System.String vTempFileExtension = AFileExtension;
				if (StrCompare(SubStr(vTempFileExtension, 1, 1), ".") == 0)
				{
					DeleteStr(ref vTempFileExtension, 1, 1);
				}

				tempIsUnwantedFileExt = DelphiSystem.Pos(";" + vTempFileExtension + ";", ";" + Self.UnwantedFileExtensions + ";") != 0;
			}

			return tempIsUnwantedFileExt;
		}

		/// <summary>
		/// Rewrites a SIE date text in the user's short date format, or returns the invalid-date
		/// placeholder when the text is not a valid date.
		/// </summary>
		private static System.String FormattedDate(System.String ADate)
		{
			System.String vResult;
			if (SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.IsValidDate(ADate))
			{
				vResult = SysUtils.DateToStr(SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.StringToDate(ADate));
			}
			else
			{
				vResult = SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.DeleteDuplicateUntranslatedStringDistinguishSymbols(SieString("SieStringsUnit:InvalidDateTextStr"));
			}

			return vResult;
		}

		/// <summary>
		/// Drops empty entries and removes \x0003 from the others, trimming them. SplitSieLine
		/// turned an empty quoted string into \x0003, so that parameter survives here as an empty
		/// entry and later parameters keep their positions.
		/// </summary>
		private static void CleanUpAttribList(ref THelpMethodsRecord ARecord)
		{
			int vIndex;
			TStringList vCleanList = new TStringList();
			try
			{
				for (vIndex = 0; vIndex <= ARecord.AttribList.Count - 1; vIndex++)
				{
					if (StrCompare(ARecord.AttribList.get_Strings(vIndex), SysUtils.EmptyStr) != 0)
					{
						vCleanList.Add(SysUtils.Trim(SysUtils.StringReplace(ARecord.AttribList.get_Strings(vIndex), "\x0003", SysUtils.EmptyStr, default(TReplaceFlags))));
					}
				}

				ARecord.AttribList.Clear();
				ARecord.AttribList.AddStrings(vCleanList);
			}
			finally
			{
				vCleanList.Free();
			}
		}

		/// <summary>
		/// Splits the parameters of a tag line into AttribList, honouring double quotes and \"
		/// escapes, and returns whether any token was found; unbalanced quotes leave the list
		/// empty. Tabs become spaces, and existing \x0001-\x0003 characters become spaces so that
		/// they can serve as markers: \x0001 for an escaped quote, \x0002 for a space inside
		/// quotes, \x0003 for an empty quoted string.
		/// </summary>
		private static bool SplitSieLine(ref THelpMethodsRecord ARecord, System.String ALine)
		{
			char vChar;
			int vIndex;
			bool vInsideQuotes;
			System.String vResultLine = null;
			ARecord.AttribList.Clear();
			System.String vLine = SysUtils.Trim(SysUtils.StringReplace(ALine, "\t", " ", TReplaceFlags.rfReplaceAll));
			vLine = SysUtils.StringReplace(vLine, "\x0001", " ", TReplaceFlags.rfReplaceAll);
			vLine = SysUtils.StringReplace(vLine, "\x0002", " ", TReplaceFlags.rfReplaceAll);
			vLine = SysUtils.StringReplace(vLine, "\x0003", " ", TReplaceFlags.rfReplaceAll);
			vLine = SysUtils.StringReplace(vLine, "\\\"", "\x0001", TReplaceFlags.rfReplaceAll);
			vInsideQuotes = false;
			// Each quote gets a space on its outer side, so quoted tokens split like bare ones.
			// Example: "My Co" 12 becomes a leading space, "My\x02Co", two spaces and 12;
			// splitting at spaces, removing quotes, restoring \x02 and dropping empty lines leaves
			// "My Co" and "12".
			for (vIndex = 1; vIndex <= StrLength(vLine); vIndex++)
			{
				vChar = vLine[vIndex - 1];
				if (vChar == '"')
				{
					vInsideQuotes = !vInsideQuotes;
				}

				if (vChar == ' ' & vInsideQuotes)
				{
					vResultLine = vResultLine + "\x0002";
				}
				else if (vChar == '"')
				{
					if (vInsideQuotes)
					{
						vResultLine = vResultLine + " " + "\"";
					}
					else
					{
						vResultLine = vResultLine + "\"" + " ";
					}
				}
				else
				{
					vResultLine = vResultLine + vChar;
				}
			}

			if (! vInsideQuotes)
			{
				vResultLine = SysUtils.StringReplace(vResultLine, "   ", "\r\n", TReplaceFlags.rfReplaceAll);
				vResultLine = SysUtils.StringReplace(vResultLine, " ", "\r\n", TReplaceFlags.rfReplaceAll);
				// An empty quoted string becomes \x0003 before the quotes are removed, so "" 12
				// gives the entries "" and "12" after CleanUpAttribList rather than just "12".
				vResultLine = SysUtils.StringReplace(vResultLine, "\"\"", "\x0003", TReplaceFlags.rfReplaceAll);
				vResultLine = SysUtils.StringReplace(vResultLine, "\"", SysUtils.EmptyStr, TReplaceFlags.rfReplaceAll);
				vResultLine = SysUtils.StringReplace(vResultLine, "\x0001", "\"", TReplaceFlags.rfReplaceAll);
				vResultLine = SysUtils.StringReplace(vResultLine, "\x0002", " ", TReplaceFlags.rfReplaceAll);
				ARecord.AttribList.Text = vResultLine;
				CleanUpAttribList(ref ARecord);
				// Each token then passes through CodePageConvertString.
				for (vIndex = 0; vIndex <= ARecord.AttribList.Count - 1; vIndex++)
				{
					ARecord.AttribList.set_Strings(vIndex, SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.CodePageConvertString(ARecord.AttribList.get_Strings(vIndex)));
				}
			}

			return ARecord.AttribList.Count != 0;
		}

		/// <summary>
		/// Pads the list with empty strings up to AMaxParameters, so callers can read those indexes
		/// without range checks; longer lists are left unchanged. Example: one token with a maximum
		/// of 3 gets two empty strings added.
		/// </summary>
		private static void AddMissingParameters(ref THelpMethodsRecord ARecord, int AMaxParameters)
		{
			int vIndex;
			int vFirstMissing = ARecord.AttribList.Count + 1;
			for (vIndex = vFirstMissing; vIndex <= AMaxParameters; vIndex++)
			{
				ARecord.AttribList.Add(SysUtils.EmptyStr);
			}
		}

		/// <summary>
		/// Returns the IOResult after the two runtime calls on the file; zero means success, and
		/// ScanOneFile skips the file on any other value.
		/// </summary>
		private static int OpenTextFile(ref Borland.Delphi.Text ATextFile, System.String AFileName)
		{
			DelphiSystem.__na044272106ae1f054dd32890(ref ATextFile, AFileName);
			DelphiSystem.__n35bc455062a619f2579e4bdf(ATextFile);
			return DelphiSystem.IOResult();
		}

		private static int ReadTextLine(Borland.Delphi.Text ATextFile, ref System.String AReadString)
		{
			char vChar;
			int vLength = 0;
			int vResult = 0;
			System.Text.StringBuilder vBuffer = new System.Text.StringBuilder(401);
			AReadString = SysUtils.EmptyStr;
			vChar = ATextFile.ReadWideChar();
			DelphiSystem.__n59b97438b7f5db8dad1b3afd();
			if (vChar == '\n')
			{
				vChar = ATextFile.ReadWideChar();
				DelphiSystem.__n59b97438b7f5db8dad1b3afd();
			}

			while (vChar != '\n' && vChar != '\r' && vChar != '\u001A' && vLength <= 400)
			{
				vLength = vLength + 1;
				vBuffer.Append(vChar);
				vChar = ATextFile.ReadWideChar();
				DelphiSystem.__n59b97438b7f5db8dad1b3afd();
			}

			AReadString = vBuffer.ToString();
			if (vChar == '\u001A')
			{
				vResult = 1;
			}
			else if (vLength > 400)
			{
				vResult = 2;
			}

			return vResult;
		}

		/// <summary>
		/// Closes the file and reads IOResult, which clears it, so a close error does not linger
		/// into the next I/O check.
		/// </summary>
		private static void CloseTextFile(ref Borland.Delphi.Text ATextFile)
		{
			DelphiSystem.__nd73bff9837e11f3bfecdee3e(ATextFile);
			DelphiSystem.IOResult();
		}

		private static int CloseTextFileWithResult(ref Borland.Delphi.Text ATextFile)
		{
			DelphiSystem.__nd73bff9837e11f3bfecdee3e(ATextFile);
			return DelphiSystem.IOResult();
		}

		/// <summary>
		/// Retries Items.Add until it does not throw, then returns the new item.
		/// </summary>
		private static TListItem FileListViewAddItem(TSieFileSelectionForm Self)
		{
			bool vSuccessfull;
			TListItem tempFileListViewAddItem = null;
			do
			{
				try
				{
					tempFileListViewAddItem = Self.FileListView.Items.Add();
					vSuccessfull = true;
				}
				catch (System.Exception)
				{
					vSuccessfull = false;
				}
			}
			while (! vSuccessfull);

			return tempFileListViewAddItem;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TApproveSieFileFunction get_ApproveSieFileFunction()
		{
			return FApproveSieFileFunction;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_ApproveSieFileFunction(TApproveSieFileFunction Value)
		{
			FApproveSieFileFunction = Value;
		}

		/// <summary>
		/// Single-handler event: add replaces any current handler, and remove clears it only if the
		/// given handler is the current one.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public event TApproveSieFileFunction ApproveSieFileFunction
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_ApproveSieFileFunction(value);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (get_ApproveSieFileFunction() == value)
				{
					set_ApproveSieFileFunction(null);
				}
			}
		}

		/// <summary>
		/// Stores the value as given; PrepareForShowingDialog later adds the trailing delimiter or
		/// substitutes the default folder.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public System.String Path
		{
			get
			{
				return FPath;
			}

			set
			{
				FPath = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public TSetOfSieTypes WantedSieTypes
		{
			get
			{
				return FWantedSieTypes;
			}

			set
			{
				FWantedSieTypes = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public bool ShowWantedSieTypesAsDefault
		{
			get
			{
				return FShowWantedSieTypesAsDefault;
			}

			set
			{
				FShowWantedSieTypesAsDefault = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public System.String WantedOrgRegNo
		{
			get
			{
				return FWantedOrgRegNo;
			}

			set
			{
				SetWantedOrgRegNo(value);
			}
		}

		[System.ComponentModel.Browsable(false)]
		public System.String WantedSieFileMask
		{
			get
			{
				return FWantedSieFileMask;
			}

			set
			{
				FWantedSieFileMask = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public System.String WantedSieFileCreationProgramNames
		{
			get
			{
				return FWantedSieFileCreationProgramNames;
			}

			set
			{
				SetWantedSieFileCreationProgramNames(value);
			}
		}

		[System.ComponentModel.Browsable(false)]
		public System.String ProgramNameSeparator
		{
			get
			{
				return FProgramNameSeparator;
			}

			set
			{
				FProgramNameSeparator = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public System.String UnwantedFileExtensions
		{
			get
			{
				return FUnwantedFileExtensions;
			}

			set
			{
				SetUnwantedFileExtensions(value);
			}
		}

		[System.ComponentModel.Browsable(false)]
		public bool ShowSieTypeSelectionComboBox
		{
			get
			{
				return FShowSieTypeSelectionComboBox;
			}

			set
			{
				FShowSieTypeSelectionComboBox = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public bool ShowLastFinancialYearAsDefault
		{
			get
			{
				return FShowLastFinancialYearAsDefault;
			}

			set
			{
				FShowLastFinancialYearAsDefault = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public System.String ShowThisFinancialYearAsDefault
		{
			get
			{
				return FShowThisFinancialYearAsDefault;
			}

			set
			{
				FShowThisFinancialYearAsDefault = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public bool Use16ColorIcons
		{
			get
			{
				return FUse16ColorIcons;
			}

			set
			{
				FUse16ColorIcons = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public System.String CustomEmbeddedHelpHeader
		{
			get
			{
				return FCustomEmbeddedHelpHeader;
			}

			set
			{
				FCustomEmbeddedHelpHeader = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public System.String CustomEmbeddedHelpText
		{
			get
			{
				return FCustomEmbeddedHelpText;
			}

			set
			{
				FCustomEmbeddedHelpText = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public System.String CustomEmbeddedHelpTextWhenNotOnlySpecifiedOrgRegNoIsShown
		{
			get
			{
				return FCustomEmbeddedHelpTextWhenNotOnlySpecifiedOrgRegNoIsShown;
			}

			set
			{
				FCustomEmbeddedHelpTextWhenNotOnlySpecifiedOrgRegNoIsShown = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public bool ShowOnlyShowSpecifiedOrgRegNoCheckBox
		{
			get
			{
				return FShowOnlyShowSpecifiedOrgRegNoCheckBox;
			}

			set
			{
				FShowOnlyShowSpecifiedOrgRegNoCheckBox = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public TShowSpecifiedOrgRegNoAsDefaultInForm ShowSpecifiedOrgRegNoAsDefault
		{
			get
			{
				return FShowSpecifiedOrgRegNoAsDefault;
			}

			set
			{
				FShowSpecifiedOrgRegNoAsDefault = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public bool ShowMakeDefaultPathButton
		{
			get
			{
				return FShowMakeDefaultPathButton;
			}

			set
			{
				FShowMakeDefaultPathButton = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public bool ShowHelpButton
		{
			get
			{
				return FShowHelpButton;
			}

			set
			{
				FShowHelpButton = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public System.String HelpTopicId
		{
			get
			{
				return FHelpTopicId;
			}

			set
			{
				FHelpTopicId = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public System.String SymbolThatWillBeReplacedWithTheDefaultText
		{
			get
			{
				return FSymbolThatWillBeReplacedWithTheDefaultText;
			}

			set
			{
				FSymbolThatWillBeReplacedWithTheDefaultText = value;
			}
		}

		/// <summary>
		/// Set only by OKButtonClick, with the full path of the chosen file.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public System.String FileName
		{
			get
			{
				return FFileName;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public System.String NewDefaultPath
		{
			get
			{
				return FNewDefaultPath;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public System.String FinancialYearWhenOpeningDialog
		{
			get
			{
				return FFinancialYearWhenOpeningDialog;
			}
		}

		/// <summary>
		/// All setup of controls and state happens in PrepareForShowingDialog, not here.
		/// </summary>
		public TSieFileSelectionForm(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
