/*
 * Frame that lists recently used files inside a scroll box as rows of clickable labels, each row
 * optionally led by a speed button that shows the file's icon. CreateRecentFilesList rebuilds
 * every row from the MRU list handler and storage metadata, and keeps each control it creates in
 * FRecentFilesLabelList. Each control's Tag holds the file's MRU index. A click goes through
 * LoadFile, which wraps that index in an integer object and passes it to the single OnOpenFile
 * handler. The list is rebuilt whenever UseSpeedButtons is set or a file-storage or open-file
 * event arrives, except at design time; the constructor registers the listeners and Destroy
 * removes them.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace RecentUsedFilesFrameUnit
{
	namespace Units
	{
		public partial class RecentUsedFilesFrameUnit
		{
		}
	}

	[TUnitName("RecentUsedFilesFrameUnit")]
	public partial class TRecentUsedFilesFrame : TFrame, CYVEVIAEventUnit.IMEPEventListener
	{
		public TScrollBox ScrollBox;
		public TPaintBox MeasurePaintBox;

		static TRecentUsedFilesFrame()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.RecentUsedFilesFrameUnit).TypeHandle);
		}

		/// <summary>
		/// Draws the file's shell icon into the button's 16x16 glyph. When no associated program is
		/// found for the file, the application executable's icon is used instead.
		/// </summary>
		private void CreateBitmapFromIcon(ref TSpeedButton SpeedButton, [In] string FilePath)
		{
			TBitmap TmpBmp;
			_SHFILEINFO FileInfo;
			IntPtr Icon;

			if (FileExtIsExecutable(FilePath)) {
				ShellAPI.SHGetFileInfo(FilePath, 0,
					out FileInfo, (uint)Marshal.SizeOf(typeof(_SHFILEINFO)), 1 | 256 | 16384)
				;
			} else {
				ShellAPI.SHGetFileInfo(Forms.Application.ExeName, 0,
					out FileInfo, (uint)Marshal.SizeOf(typeof(_SHFILEINFO)), 1 | 256 | 16384)
				;
			}
			Icon = FileInfo.hIcon;
			TmpBmp = SpeedButton.Glyph;
			TmpBmp.Height = 16;
			TmpBmp.Width = 16;
			Windows.DrawIconEx(TmpBmp.Canvas.Handle, 0, 0, Icon, 16, 16, 0, IntPtr.Zero, 3);
			// The icon handle from SHGetFileInfo is destroyed right after drawing, because the
			// glyph keeps only the pixels.
			Windows.DestroyIcon(Icon);
			TmpBmp.TransparentColor = TColor.clNone;
		}

		/// <summary>
		/// Adds one icon button at aLeft and advances aLeft by aWidth, while the button's own width
		/// is fixed at 23. ScrollBox owns the button and is its parent, and its Tag carries
		/// aCommand so that LoadFile can report which file was clicked.
		/// </summary>
		internal void CreateSpeedButtonFromIcon([In] string FilePath, [In] string aHint, int aCommand, ref int aLeft, int aTop, int aWidth)
		{
			TSpeedButton aSpeedButton;
			aSpeedButton = new TSpeedButton(ScrollBox);
			aSpeedButton.Parent = ScrollBox;
			aSpeedButton.Caption = "";
			aSpeedButton.Transparent = true;
			aSpeedButton.Left = aLeft;
			aSpeedButton.Top = aTop;
			aSpeedButton.Width = 23;
			aSpeedButton.Flat = true;
			aSpeedButton.OnClick = new TNotifyEvent(LoadFile);
			aSpeedButton.Tag = aCommand;
			aSpeedButton.Cursor = Borland.Vcl.Units.Controls.crHandPoint;
			aSpeedButton.Hint = aHint;
			aSpeedButton.ShowHint = true;
			this.CreateBitmapFromIcon(ref aSpeedButton, FilePath);
			FRecentFilesLabelList.Add(aSpeedButton);
			aLeft = aLeft + aWidth;
		}

		/// <summary>
		/// Adds one column cell as a label at aLeft with width aWidth, then advances aLeft by
		/// aWidth. A click opens the file through LoadFile, and entering or leaving the label
		/// underlines or restores its whole row.
		/// </summary>
		internal void CreateLabel([In] string aCaption, [In] string aHint, int aCommand, ref int aLeft, int aTop, int aWidth, bool aAutoSize = false)
		{
			TLabel aLabel;
			aLabel = new TLabel(ScrollBox);
			aLabel.Parent = ScrollBox;
			aLabel.Width = aWidth;
			aLabel.AutoSize = aAutoSize;
			aLabel.Caption = aCaption;
			aLabel.Transparent = true;
			aLabel.Left = aLeft;
			aLabel.Top = aTop;
			aLabel.OnClick = new TNotifyEvent(LoadFile);
			aLabel.Tag = aCommand;
			aLabel.Cursor = Borland.Vcl.Units.Controls.crHandPoint;
			aLabel.Hint = aHint;
			aLabel.ShowHint = true;
			aLabel.ShowAccelChar = false;
			aLabel.OnMouseEnter = new TNotifyEvent(RecentFilesLabelMouseEnter);
			aLabel.OnMouseLeave = new TNotifyEvent(RecentFilesLabelMouseLeave);
			// A label font that resolves to pure white is switched to black.
			if (Graphics.ColorToRGB(aLabel.Font.Color) == 0xFFFFFF) {
				aLabel.Font.Color = TColor.clBlack;
			}
			FRecentFilesLabelList.Add(aLabel);
			aLeft = aLeft + aWidth;
		}

		/// <summary>
		/// FindExecutable returns a value above 32 on success. The result is true only then, and
		/// only when it also reports a non-empty program path.
		/// </summary>
		private static bool FileExtIsExecutable([In] string FilePath)
		{
			int aResult;
			StringBuilder aExecutable = new StringBuilder(260);
			aResult = (int)ShellAPI.FindExecutable(FilePath, null, aExecutable);
			if (aResult > 32) {
				return aExecutable.ToString() != SysUtils.EmptyStr;
			} else {
				return false;
			}
		}

		public TRecentUsedFilesFrame(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			FileStorageUnit.TFileStorageEvent FileStorageListener;

			// Both this storage listener and the open-file listener registered below just rebuild
			// the list. By default all three columns are shown.
			FileStorageListener = new FileStorageUnit.TFileStorageEvent(FileStorageEvent);
			FileStorageUnit.TFileStorageEventManager.GetInstance().AddListener(FileStorageListener);
			FRecentFilesLabelList = new TObjectList();
			FUseSpeedButtons = false;
			FColumns = TRecentUsedFilesFrameColumns.rffcDate | TRecentUsedFilesFrameColumns.rffcFileName | TRecentUsedFilesFrameColumns.rffcDescription;
			FColumnWidth = new TColumnWidths(60, 350, 200);
			CYVEVIAEventUnit.TMEPEventManager.GetInstance().AddListener(CYVEVIAEventUnit.TMEPEvent.meOpenFileEvent, this);
		}

		public override void Destroy()
		{
			// Disposed_ turns a repeated Destroy call into a no-op.
			if (base.Disposed_ != true) {
				FileStorageUnit.TFileStorageEvent FileStorageListener;
				CYVEVIAEventUnit.IMEPEventListener EventListener;

				if (FIntegerValue != null) {
					FIntegerValue.Free();
				}

				// ScrollBox owns the controls, so the list is told not to free them before the
				// list itself is freed.
				FRecentFilesLabelList.OwnsObjects = false;
				FRecentFilesLabelList.Free();
				// A new delegate over the same method and instance compares equal to the one
				// registered in the constructor, so RemoveListener can match it.
				FileStorageListener = new FileStorageUnit.TFileStorageEvent(FileStorageEvent);
				FileStorageUnit.TFileStorageEventManager.GetInstance().RemoveListener(FileStorageListener);
				if (FColumnWidth != null) {
					FColumnWidth.Free();
				}
				EventListener = this;

				CYVEVIAEventUnit.TMEPEventManager.GetInstance().RemoveListener(CYVEVIAEventUnit.TMEPEvent.meOpenFileEvent, EventListener);

				base.Destroy();
				base.Disposed_ = true;
			}
		}

		public void UpdateList()
		{
			// No list is built at design time.
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0) {
				this.CreateRecentFilesList();
			}
		}

		[Browsable(true)]
		public bool UseSpeedButtons
		{
			get
			{
				return FUseSpeedButtons;
			}

			set
			{
				this.SetUseSpeedButtons(value);
			}
		}

		internal TRecentUsedFilesFrameColumns FColumns;

		[Browsable(true)]
		public TRecentUsedFilesFrameColumns Columns
		{
			get
			{
				return FColumns;
			}

			set
			{
				FColumns = value;
			}
		}

		[Browsable(true)]
		public TColumnWidths ColumnWidth
		{
			get
			{
				return FColumnWidth;
			}

			set
			{
				FColumnWidth = value;
			}
		}

		internal TObjectList FRecentFilesLabelList;

		/// <summary>
		/// Returns the number of rows shown. This can be lower than the MRU count, because files
		/// are skipped.
		/// </summary>
		internal int CreateRecentFilesList()
		{
			TRecentUsedFilesFrameColumn aColumn;
			int aCntr;
			int aColWidth;
			int aFileCounter;
			string aFileName;
			string aFilePath;
			StorageTypes.TStorageMetaData aMetaData;
			int aLeft;
			int aTop;
			int anAdjustment;

			aFileCounter = 0;

			// Rows start 4 pixels down and step 18 pixels, or 21 with speed buttons; the second
			// row therefore sits at 22 without buttons and at 25 with them.
			aTop = 4;

			// Rows begin 2 pixels in when a speed button leads them, and 6 pixels in otherwise.
			if (FUseSpeedButtons == true) {
				anAdjustment = 2;
			} else {
				anAdjustment = 6;
			}

			FRecentFilesLabelList.Clear();

			aLeft = anAdjustment;

			{
				int FORLIMIT;
				aMetaData = new StorageTypes.TStorageMetaData();

				try {

					for (aCntr = 0, FORLIMIT = DelphiMruListUnit.TMruListHandler.Instance.Count() - 1; aCntr <= FORLIMIT; aCntr++) {
						aLeft = anAdjustment;
						aFileName = SysUtils.ExtractFileName(DelphiMruListUnit.TMruListHandler.Instance.GetItem(aCntr));
						aFilePath = SysUtils.ExtractFilePath(DelphiMruListUnit.TMruListHandler.Instance.GetItem(aCntr));

						// A file is skipped when its path is empty, lies on a removable disk, or
						// its metadata cannot be read. aMetaData is reused for every file and
						// freed once in the finally block.
						if (aFilePath != null && aFilePath.Length > 0 && !CyveviaSystemUtils.TFileUtils.IsRemovableDisk(aFilePath[0])
							 && StorageManagerUnit.TStorageManager.GetFileMetaData(aFilePath + aFileName, aMetaData, null) == StorageTypes.TArchiveStatus
							.asOk) {
							string aDateAsString;
							string aFileNameAsString;
							string aHint;
							string aHintFileName;

							// When the metadata's Bureau value is "1", hints show only the file
							// name and the file-name cell gets no path hint.
							if (aMetaData["Bureau"] == "1") {
								aHint = aFileName;
								aHintFileName = "";
							} else {
								aHint = aFilePath + aFileName;
								aHintFileName = aFilePath;
							}

							if (FUseSpeedButtons == true) {
								// The button sits 4 pixels above the row's labels; after it, aLeft
								// has moved 23 plus 1.
								CreateSpeedButtonFromIcon(aFilePath + aFileName, aHint, aCntr, ref aLeft, aTop - 4, 23);
								aLeft = aLeft + 1;
							}
							// Columns are visited in enum order from date to description. A column
							// is drawn only when its bit, 1 shifted left by its ordinal, is set in
							// FColumns.
							for (aColumn = TRecentUsedFilesFrameColumn.rffcDate; aColumn <= TRecentUsedFilesFrameColumn.rffcDescription; aColumn++) {
								if (((int)FColumns & (1 << (int)aColumn)) != 0) {
									switch (aColumn) {
										case TRecentUsedFilesFrameColumn.rffcDate:

											// In every branch aFileNameAsString holds the label
											// caption and aDateAsString holds its hint; the date
											// cell shows the modification date with no hint.
											aColWidth = FColumnWidth.DateWidth;

											aFileNameAsString = SysUtils.DateToStr(aMetaData.LastModified);

											aDateAsString = "";
											break;

										case TRecentUsedFilesFrameColumn.rffcFileName:

											aColWidth = FColumnWidth.FileNameWidth;

											aFileNameAsString = this.PrepareColTextLength(aFileName, aColWidth);

											aDateAsString = aHintFileName;
											break;

										// Any other column is the description: its caption is
										// shortened to fit, and its hint holds the full text.
										default:
											aColWidth = FColumnWidth.DescriptionWidth;
											aFileNameAsString = this.PrepareColTextLength(aMetaData.Description, aColWidth);
											aDateAsString = aMetaData.Description;
											break;
									}

									// The label's Tag is aCntr, the MRU index rather than the row
									// number, so skipped files do not shift the indexes of later
									// ones. Each cell is followed by a 7-pixel gap.
									this.CreateLabel(aFileNameAsString, aDateAsString, aCntr, ref aLeft, aTop, aColWidth, false);

									aLeft = aLeft + 7;
								}
							}

							aTop = aTop + 18;

							if (FUseSpeedButtons == true) {
								aTop = aTop + 3;
							}

							aFileCounter++;
						}
					}
				} finally {
					object aMetaDataObject = aMetaData;
					SysUtils.FreeAndNil(ref aMetaDataObject);
				}
			}

			return aFileCounter;
		}

		/// <summary>
		/// Holds a single handler: adding one replaces any earlier handler, and removing clears it
		/// only when the same handler is passed.
		/// </summary>
		private TNotifyEvent FOnOpenFile;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnOpenFile()
		{
			return FOnOpenFile;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnOpenFile(TNotifyEvent Value)
		{
			FOnOpenFile = Value;
		}

		public event TNotifyEvent OnOpenFile {

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				this.set_OnOpenFile(value);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				if (FOnOpenFile == value) {
					this.set_OnOpenFile(null);
				}
			}
		}

		internal bool FUseSpeedButtons;

		/// <summary>
		/// Setting the property rebuilds the list at once, so the rows switch between the button
		/// layout and the label-only layout.
		/// </summary>
		private void SetUseSpeedButtons(bool Value)
		{
			this.FUseSpeedButtons = Value;

			this.UpdateList();
		}

		/// <summary>
		/// Wraps the clicked control's Tag, the MRU index, in an integer object and passes it to
		/// OnOpenFile. The object is kept in FIntegerValue and freed on the next click or in
		/// Destroy, so it is valid only until then. Nothing happens when no handler is set.
		/// </summary>
		internal void LoadFile(object Sender)
		{
			if (FOnOpenFile != null) {

				if (FIntegerValue != null) {
					FIntegerValue.Free();
				}

				FIntegerValue = new SimpleObjects.TIntegerObject(Convert.ToInt32(TComponentHelper.get_Tag(Sender as System.ComponentModel.Component)));

				FOnOpenFile.Invoke(FIntegerValue);
			}
		}

		internal SimpleObjects.TIntegerObject FIntegerValue;

		/// <summary>
		/// Underlines every label of this list that shares the sender's Top, so the whole row is
		/// highlighted; speed buttons are not labels and stay unchanged.
		/// </summary>
		private void RecentFilesLabelMouseEnter(object Sender)
		{
			int aCntr;
			TWinControl FCntrWindow;
			int FTop;

			FCntrWindow = ((TLabel)Sender).Parent;

			FTop = ((TLabel)Sender).Top;

			{
				int FORLIMIT;

				for (aCntr = 0, FORLIMIT = FCntrWindow.ControlCount - 1; aCntr <= FORLIMIT; aCntr++) {

					if (FCntrWindow.get_Controls(aCntr) is TLabel
						&& ((TLabel)FCntrWindow.get_Controls(aCntr)).Top == FTop
						&& this.FRecentFilesLabelList.IndexOf(FCntrWindow.get_Controls(aCntr)) != -1) {
						((TLabel)FCntrWindow.get_Controls(aCntr)).Font.Style =
							((TLabel)FCntrWindow.get_Controls(aCntr)).Font.Style | TFontStyles.fsUnderline;
					}
				}
			}
		}

		/// <summary>
		/// Removes the underline from the labels of the same row.
		/// </summary>
		private void RecentFilesLabelMouseLeave(object Sender)
		{
			int aCntr;
			TWinControl FCntrWindow;
			int FTop;

			FCntrWindow = ((TLabel)Sender).Parent;

			FTop = ((TLabel)Sender).Top;

			{
				int FORLIMIT;

				for (aCntr = 0, FORLIMIT = FCntrWindow.ControlCount - 1; aCntr <= FORLIMIT; aCntr++) {

					if (FCntrWindow.get_Controls(aCntr) is TLabel
						&& ((TLabel)FCntrWindow.get_Controls(aCntr)).Top == FTop
						&& this.FRecentFilesLabelList.IndexOf(FCntrWindow.get_Controls(aCntr)) != -1) {
						((TLabel)FCntrWindow.get_Controls(aCntr)).Font.Style =
							((TLabel)FCntrWindow.get_Controls(aCntr)).Font.Style & ~TFontStyles.fsUnderline;
					}
				}
			}
		}

		internal TColumnWidths FColumnWidth;

		/// <summary>
		/// Returns the text unchanged when it fits Width, as measured with the font of
		/// MeasurePaintBox's canvas. Otherwise it drops characters from the end until the text
		/// fits, then keeps dropping them until the text plus "..." fits Width minus 7, and appends
		/// "...". Example: with Width 100, a text measuring 130 is cut until text and ellipsis take
		/// at most 93 pixels. Null or empty text comes back as given.
		/// </summary>
		internal string PrepareColTextLength(string ColText, int Width)
		{
			string aFullText;
			aFullText = ColText;

			while (!string.IsNullOrEmpty(ColText) && MeasurePaintBox.Canvas.TextWidth(ColText) > Width) {
				ColText = ColText.Substring(0,
					ColText.Length - 1)
				;
			}

			if (aFullText != ColText) {
				while (!string.IsNullOrEmpty(ColText) && (MeasurePaintBox.Canvas.TextWidth(ColText) + MeasurePaintBox.Canvas.TextWidth("...")) > (Width - 7)) {
					ColText = ColText.Substring(0,
						ColText.Length - 1)
					;
				}
				aFullText = ColText + "...";
			}

			return aFullText;
		}

		/// <summary>
		/// Every storage event type triggers a full rebuild.
		/// </summary>
		private void FileStorageEvent(FileStorageUnit.TFileStorageEventType EventType, object Value)
		{
			this.UpdateList();
		}

		internal void EventReceived(CYVEVIAEventUnit.TMEPEvent Event, object Value)
		{
			this.UpdateList();
		}

		/// <summary>
		/// Explicit interface member that forwards to EventReceived.
		/// </summary>
		void CYVEVIAEventUnit.IMEPEventListener.EventReceived(CYVEVIAEventUnit.TMEPEvent Event, object Value)
		{
			this.EventReceived(Event, Value);
		}
	}
}
