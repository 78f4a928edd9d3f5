/*
 * Runs a modal dialog that lists template files, lets the user pick one, and collects a signature,
 * a date and several option checkboxes. ShowDlg seeds the options and ToForm copies them into the
 * controls. FormShow scales the layout to the screen DPI and fills FFileList through GetMallFiles
 * and AddFileListItem. On OK, FromForm copies the controls and the chosen path back to the caller.
 * The list box is owner-drawn: each row holds an empty string, and ListBoxDrawItem paints the
 * columns from the TMallObj at the same index in FFileList.
 */
using System;
using System.ComponentModel;
using System.Text;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using StorageTypes;
using UpdateSignAndDateFormUnit;
using HelpSystemUnit;
using CYVEVIADateUnit;
using static Borland.Vcl.Units.Forms;
using static AuditAppUnit.Units.AuditAppUnit;
namespace ChooseMallFormUnit
{
    internal partial class TMallObj
    {
        /// <summary>
        /// Full path of the template; only its file name part is painted in the list.
        /// </summary>
        public string FileNamePath;
        /// <summary>
        /// File timestamp formatted as YYYY-MM-DD; stays null if the timestamp could not be
        /// converted.
        /// </summary>
        public string Date;
        /// <summary>
        /// Holds the metadata Description, which is painted in the first list column.
        /// </summary>
        public string Id;
    }

    public partial class TChooseMallForm : TForm
    {
        /// <summary>
        /// Column inset in inches; multiplied by pixels per inch it gives 6 px at 96 DPI and 9 px
        /// at 144 DPI.
        /// </summary>
        private const double Offset = 0.0625;
        /// <summary>
        /// Windows virtual-key code for F1.
        /// </summary>
        private const ushort VK_F1 = 0x70;
        /// <summary>
        /// Format selector passed to ConvertDateToMask when ShowDlg seeds today's date.
        /// </summary>
        private const byte ExtYearDateFormat = 2;
        /// <summary>
        /// Largest number of bytes stored after the length byte, so new short-string buffers are
        /// 101 bytes long.
        /// </summary>
        private const int MaxShortStringLength = 100;

        /// <summary>
        /// Shared between GetMallFiles and AddFileListItem and passed by ref. AddFileListItem reads
        /// the time of the current match from it and reuses one metadata object for every file.
        /// </summary>
        private struct TFileSearchState
        {
            public TSearchRec SearchRec;
            public TStorageMetaData Metadata;
            public TMallObj MallObj;
        }

        public TShape Shape1;
        public TPanel Panel1;
        public TBevel Bevel1;
        public THeaderControl HeaderControl;
        public TListBox ListBox;
        public TEdit SignEdit;
        public TEdit DateEdit;
        public TLabel Label1;
        public TLabel Label2;
        public TGroupBox GroupBox1;
        public TButton UseTemplateButton;
        public TButton NoTemplateButton;
        public TButton HelpButton;
        public TLabel Label3;
        public TLabel Label4;
        public TPanel HeaderPanel;
        public TBevel TextBevel;
        public TBevel FileNameBevel;
        public TBevel DateBevel;
        public TLabel TextLabel;
        public TLabel FileNameLabel;
        public TLabel DateLabel;
        public TBevel ButtonSectionSeparationBevel;
        public TButton CancelButton;
        public TCheckBox IndependentAnalyzeCheckBox;
        public TCheckBox CompanyDescriptionCheckBox;
        public TCheckBox RoutineDescriptionCheckBox;
        public TCheckBox BookkeepingRoutinesCheckBox;
        public TCheckBox AuditPlanningCheckBox;
        public TCheckBox OtherFormsCheckBox;
        /// <summary>
        /// Parallel to ListBox.Items: entry i is the TMallObj drawn for row i and returned for it.
        /// Created in GetMallFiles and freed in FormDestroy.
        /// </summary>
        internal TObjectList FFileList;

        public TChooseMallForm(Component AOwner) : base(AOwner)
        {
        }

        public void FormCloseQuery(object Sender, ref bool CanClose)
        {
            // Only an OK close is checked. Cancel and other results always close, while OK is
            // refused until OkToClose holds.
            CanClose = true;
            if ((this.ModalResult == TModalResult.mrOk) && (!OkToClose()))
              CanClose = false;
        }

        public void ListBoxDrawItem(TWinControl Control, int Index, TRect Rect, TOwnerDrawState State)
        {
          THeaderSection Section;
           // Same inset that FormShow uses for the header labels, so the cell text lines up under
           // the captions.
           int FileNameOffset = (int)System.Math.Round(Offset * Screen.PixelsPerInch);

           TCanvas Via = (Control as TListBox).Canvas;

           Via.FillRect(Rect);
           // The row index maps straight into FFileList, which AddFileListItem fills in the same
           // order as the empty list items.
           TMallObj Rave = FFileList.get_Items(Index) as TMallObj;

           // Each column keeps the row's Top and Bottom and takes Left and Right from its header
           // section, inset at both ends. For example, a section spanning 0 to 200 at 96 DPI gives
           // 6 to 194.
           TRect DefaultRect = Rect;

           Section = HeaderControl.Sections.get_Items(0);
           DefaultRect.Left = Section.Left + FileNameOffset;
           DefaultRect.Right = Section.Right - FileNameOffset;
           Via.TextRect(DefaultRect, DefaultRect.Left, DefaultRect.Top, Rave.Id);

           Section = HeaderControl.Sections.get_Items(1);
           DefaultRect.Left = Section.Left + FileNameOffset;
           DefaultRect.Right = Section.Right - FileNameOffset;
           Via.TextRect(DefaultRect, DefaultRect.Left, DefaultRect.Top, SysUtils.ExtractFileName(Rave.FileNamePath));

           Section = HeaderControl.Sections.get_Items(2);
           DefaultRect.Left = Section.Left + FileNameOffset;
           DefaultRect.Right = Section.Right - FileNameOffset;
           Via.TextRect(DefaultRect, DefaultRect.Left, DefaultRect.Top, Rave.Date);
        }

        public void FormDestroy(object Sender) => FFileList.Free();

        public void FormShow(object Sender)
        {
            int IcrOffset;

            IcrOffset = (int)System.Math.Round(Offset * Screen.PixelsPerInch);

            // Design sizes assume 96 DPI and are scaled to the screen. At 144 DPI an item height
            // of 16 becomes 24 and a 200-pixel section becomes 300.
            ListBox.ItemHeight = (int)System.Math.Round(ListBox.ItemHeight/96d * Screen.PixelsPerInch);
            HeaderControl.Sections.get_Items(0).Width = (int)System.Math.Round(HeaderControl.Sections.get_Items(0).Width/96d * Screen.PixelsPerInch);
            HeaderControl.Sections.get_Items(1).Width = (int)System.Math.Round(HeaderControl.Sections.get_Items(1).Width/96d * Screen.PixelsPerInch);
            HeaderControl.Sections.get_Items(2).Width = (int)System.Math.Round(HeaderControl.Sections.get_Items(2).Width/96d * Screen.PixelsPerInch);
            // Bevels and labels are aligned to the header sections after those are resized, so the
            // scaling above must come first.
            TextBevel.Width = HeaderControl.Sections.get_Items(0).Width;
            FileNameBevel.Width = HeaderControl.Sections.get_Items(1).Width;
            FileNameBevel.Left = HeaderControl.Sections.get_Items(1).Left;
            FileNameLabel.Left = FileNameBevel.Left + IcrOffset;
            DateBevel.Width = (int)System.Math.Round(DateBevel.Width/96d * Screen.PixelsPerInch);
            DateBevel.Left = HeaderControl.Sections.get_Items(2).Left;
            DateLabel.Left = DateBevel.Left + IcrOffset;

            // Fills FFileList and the list box before any row is drawn; SetBtnStatus then depends
            // on the resulting item count.
            GetMallFiles(AuditApp.AppUtils.AuditTemplate_ListTopFile());
            SetBtnStatus();
        }

        public void ListBoxClick(object Sender) => SetBtnStatus();

        public void DateEditChange(object Sender) => SetBtnStatus();

        public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift)
        {
            // Only plain F1 opens help; F1 with Shift, Ctrl or Alt held is ignored.
            if (Key == VK_F1 && Shift == default(TShiftState))
                HelpButtonClick(Sender);
        }

        public void HelpButtonClick(object Sender) => THelpSystem.ShowHelp("SelectTemplate_DLG");

        internal void GetMallFiles(string Mask)
        {
            TFileSearchState State = default(TFileSearchState);
            string TopFileNamePath = "";

            // One metadata object serves every candidate file and is freed in the finally block.
            State.Metadata = new TStorageMetaData();
            FFileList = new TObjectList();

            try
            {
                // First pass: the single top file named by the caller is added first, so it heads
                // the list.
                Mask = RePaths.Units.RePaths.GetTemplatesPath(true) + Mask;

              bool Done = (SysUtils.FindFirst(Mask, SysUtils.faArchive, ref State.SearchRec) == 0);

                if (Done)
                {
                    // Remembered so the *.rem pass can skip it. If no top file was found it stays
                    // empty and nothing is skipped.
                    TopFileNamePath = SysUtils.IncludeTrailingPathDelimiter(RePaths.Units.RePaths.GetTemplatesPath(true)) + State.SearchRec.Name;
                    AddFileListItem(this, ref State, TopFileNamePath);
                }

                SysUtils.FindClose(ref State.SearchRec);
                // Second pass: every other archive file matching *.rem in the templates folder, in
                // the order FindNext returns them.
                Mask = RePaths.Units.RePaths.GetTemplatesPath(true) + "*.rem";

                Done = (SysUtils.FindFirst(Mask, SysUtils.faArchive, ref State.SearchRec) == 0);
                while (Done)
                {
                    string FileNamePath = SysUtils.IncludeTrailingPathDelimiter(RePaths.Units.RePaths.GetTemplatesPath(true)) + State.SearchRec.Name;

                    // Ordinal comparison is case sensitive, so the top file is skipped only when
                    // both paths are built the same way, as they are here.
                    if (string.CompareOrdinal(TopFileNamePath, FileNamePath) != 0)
                        AddFileListItem(this, ref State, FileNamePath);

                    Done = (SysUtils.FindNext(ref State.SearchRec) == 0);
                }
            }
            finally
            {
                // Runs even if a search fails partway, releasing the search handle and the shared
                // metadata.
                SysUtils.FindClose(ref State.SearchRec);
                State.Metadata.Free();
            }
        }

        internal void SetBtnStatus()
        {
            // The use button is enabled only while a row is selected and the date passes
            // OkToClose.
            UseTemplateButton.Enabled = OkToClose();
            // Enter triggers the use button when templates exist, otherwise the no-template
            // button.
            if (ListBox.Count > 0)
                UseTemplateButton.Default = true;
            else
                NoTemplateButton.Default = true;
        }

        internal bool OkToClose()
        {
            // Needs a selected row and a date of 6 or 10 characters that TCyveviaDate accepts. A
            // null text makes both length tests false, so the result is false.
            if ((ListBox.ItemIndex > -1)
              && ((DateEdit.Text?.Length == 6) || (DateEdit.Text?.Length == 10))
              && TCyveviaDate.IsValidDate(DateEdit.Text))
                return true;
            else
                return false;
        }

        public void ToForm(TUpdateSignAndDateOptions Options)
        {
            IndependentAnalyzeCheckBox.Checked= Options.IndependentAnalyze;
            CompanyDescriptionCheckBox.Checked = Options.CompanyDescription;
            RoutineDescriptionCheckBox.Checked = Options.RoutineDescription;
            BookkeepingRoutinesCheckBox.Checked  = Options.BookkeepingRoutines;
            AuditPlanningCheckBox.Checked  = Options.AuditPlanning;
            OtherFormsCheckBox.Checked  = Options.OtherForms;
            SignEdit.Text = ShortStringToString(Options.Signum);
            DateEdit.Text = ShortStringToString(Options.Date);
        }

        public void FromForm(ref string FileNamePath, ref TUpdateSignAndDateOptions Options)
        {
            Options.IndependentAnalyze = IndependentAnalyzeCheckBox.Checked;
            Options.CompanyDescription = CompanyDescriptionCheckBox.Checked;
            Options.RoutineDescription = RoutineDescriptionCheckBox.Checked;
            Options.BookkeepingRoutines = BookkeepingRoutinesCheckBox.Checked;
            Options.AuditPlanning = AuditPlanningCheckBox.Checked;
            Options.OtherForms = OtherFormsCheckBox.Checked;

            // Edit texts go back as length-prefixed byte strings, cut to 100 bytes.
            AssignShortString(ref Options.Signum, SignEdit.Text);
            AssignShortString(ref Options.Date, DateEdit.Text);

            // Assumes a selected row, since OkToClose refuses an OK close without one.
            var LTMapObj = FFileList.get_Items(ListBox.ItemIndex) as TMallObj;
            FileNamePath = LTMapObj.FileNamePath;
        }

        public static int ShowDlg(ref string FileName, ref TUpdateSignAndDateOptions Options)
        {
			TChooseMallForm Dialog = new TChooseMallForm(null);
            int Result;
            try
            {
               // Stays set while the dialog is open and is cleared in finally, even if showing it
               // fails.
               AuditApp.OnCreatingFilelist = true;

               // Every checkbox starts cleared whatever the caller passed. The signature defaults
               // to the current user and the date to today.
               Options.IndependentAnalyze = false;
               Options.CompanyDescription = false;
               Options.RoutineDescription = false;
               Options.BookkeepingRoutines = false;
               Options.AuditPlanning = false;
               Options.OtherForms = false;
               AssignShortString(ref Options.Signum, AuditApp.UserName);

               AssignShortString(ref Options.Date, TDateRules.GetInstance().ConvertDateToMask(Borland.Vcl.Units.DateUtils.Today(), ExtYearDateFormat));
                Dialog.ToForm(Options);

                Result = Dialog.ShowModal();

                // On any other result FileName is untouched, while Options keeps the defaults
                // seeded above.
                if (Result == (int)TModalResult.mrOk)
                  Dialog.FromForm(ref FileName, ref Options);
            }
            finally
            {
                AuditApp.OnCreatingFilelist = false;
                Dialog.Free();
            }

            return Result;
        }


        private static void AddFileListItem(TChooseMallForm Self, ref TFileSearchState State, string FileNamePathToAdd)
        {
            // The shared metadata is cleared so values from the previous file cannot carry into
            // this one.
            State.Metadata.Reset();
            // Any failure while reading a file skips it silently, so one bad template does not
            // stop the listing.
            try
            {
                // Lists only readable files whose FileVersion compares ordinally at or above
                // "2005.1", where the first differing character decides. For example, "2004.3" is
                // skipped and "2010.1" is kept.
                if (AuditApp.OkToReadFile(FileNamePathToAdd, State.Metadata) && (string.CompareOrdinal(State.Metadata["FileVersion"], "2005.1") >= 0))
                {
                    State.MallObj = new TMallObj();
                    State.MallObj.FileNamePath = FileNamePathToAdd;
                    try
                    {
                        // The shown date is the file's timestamp from the search record, not a
                        // value from the metadata.
                        State.MallObj.Date = SysUtils.FormatDateTime("YYYY-MM-DD", SysUtils.FileDateToDateTime(State.SearchRec.Time));
                    }
                    catch (System.Exception)
                    {
                    }
                    State.MallObj.Id = State.Metadata.Description;
                    // Adds to FFileList and then to the list box, keeping their indexes aligned.
                    // The empty string is a placeholder, because ListBoxDrawItem paints the row.
                    Self.FFileList.Add(State.MallObj);
                    Self.ListBox.Items.Add("");
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Reads a length-prefixed buffer whose byte 0 is the count, clamped to the bytes present.
        /// For example, {3,a,b,c,d} gives "abc" and {9,a,b} gives "ab".
        /// </summary>
        private static string ShortStringToString(byte[] Value)
        {
            if (Value == null || Value.Length == 0)
                return "";
            int Length = System.Math.Min(Value[0], Value.Length - 1);
            return Encoding.Default.GetString(Value, 1, Length);
        }

        /// <summary>
        /// Truncates to 100 bytes and replaces a missing or too-small buffer with a 101-byte one.
        /// Bytes past the new length keep their old contents, and a 120-byte text is stored with
        /// length 100.
        /// </summary>
        private static void AssignShortString(ref byte[] Dest, string Value)
        {
            byte[] Bytes = Encoding.Default.GetBytes(Value ?? "");
            int Length = System.Math.Min(Bytes.Length, MaxShortStringLength);
            if (Dest == null || Dest.Length < Length + 1)
                Dest = new byte[MaxShortStringLength + 1];
            Dest[0] = (byte)Length;
            Array.Copy(Bytes, 0, Dest, 1, Length);
        }
    }
}
