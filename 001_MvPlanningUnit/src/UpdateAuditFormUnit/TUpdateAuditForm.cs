/*
 * Lets the user compare the audit steps stored in the open audit file with those of a chosen
 * audit-step template, post by post, and copy marked template steps into the file. ShowDlg saves
 * the file and runs the form modally, and FormShow loads the template and fills the post and
 * filter combo boxes. UpdateLists appends file-step rows to FList and StepsListBox and template
 * rows to FListCommon and MainListBox, and the owner-draw handlers paint those rows. Marks live in
 * each step's Update field, and UpdateHeaderBitBtnClick applies them. Converting a 1.0.0 file to a
 * 1.0.1 template runs partly on the first update and partly after the dialog closes.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace UpdateAuditFormUnit
{
    [TUnitName("UpdateAuditFormUnit")]
    public partial class TUpdateAuditForm :
        TForm
    {
        /// <summary>
        /// Win32 DrawText format flags used by PrintOrCalcHeight and PrintOrCalcHeightCommon. With
        /// DT_CALCRECT set, DrawText only measures the word-wrapped text and returns its height,
        /// which the MeasureItem handlers use. Without DT_CALCRECT the same call paints the text,
        /// so one routine serves both measuring and drawing.
        /// </summary>
        private const ushort DT_WORDBREAK = 0x0010;
        private const ushort DT_EXTERNALLEADING = 0x0200;
        private const ushort DT_CALCRECT = 0x0400;
        private const ushort DT_NOPREFIX = 0x0800;

        /// <summary>
        /// Holds the result of GetLoadedTemplateStepList: the CurrPost node of the loaded
        /// template's programme list and that node's audit-step-list child. UpdateLists starts each
        /// call with a fresh record, so a null field means the lookup did not reach that node, and
        /// callers test for null before use.
        /// </summary>
        private struct TLoadedTemplateRec
        {
            public MvModelUnit.TMd CurrentPostModel_LoadedTemplate;
            public MvModelUnit.TMd AuditStepListCurrentPostModel_LoadedTemplate;
        }

        /// <summary>
        /// Wraps the output list so that the static ResultHelper can append to it by reference
        /// while PostTypeRefConvertVer100ToVer101 builds its comma list.
        /// </summary>
        private struct TResultRec
        {
            public TStringList ResultList;
        }

        /// <summary>
        /// Carries the storage unit that ShowDlg passes by reference to HasDuplicateSteps.
        /// </summary>
        private struct TStorageRec
        {
            public BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit;
        }

        public TPanel MainPanel;
        public TListBox ClientListBox;
        public TBitBtn UpdateHeaderBitBtn;
        /// <summary>
        /// Shows the loaded template's steps. Item i is always drawn from FListCommon[i], so every
        /// add to FListCommon must be matched by one add here.
        /// </summary>
        public TListBox MainListBox;
        /// <summary>
        /// Shows the open file's steps for the selected post or posts. Item i is drawn from
        /// FList[i], and the handlers index FList with this box's positions and Count.
        /// </summary>
        public TListBox StepsListBox;
        public TImageList ImageList;
        public TApplicationEvents ApplicationEvents;
        public TCheckBox SelectCheckBox;
        public TLabel Label1;
        public TLabel Label4;
        public TSpeedButton RemoveDblButton;
        /// <summary>
        /// Restarted in the all-posts branch of the fifth filter. SearchTimerTimer only disables it
        /// again, so it runs for a single interval.
        /// </summary>
        public TTimer SearchTimer;
        public TShape Shape2;
        public TShape Shape1;
        public TPanel Top_Panel;
        public TPanel Template_Panel;
        public TComboBox TemplateSelectionComboBox;
        public TShape Shape3;
        public TLabel Label5;
        public TPanel Button_Panel;
        public TButton DeleteButton;
        public TButton VersionNrButton;
        public TPanel Post_Panel;
        public TLabel Label7;
        public TComboBox SelectionMainComboBox;
        public TLabel Label3;
        public TComboBox ProgrammeComboBox;
        public TLabel Label2;
        public TShape Shape4;
        public TPanel Information_Panel;
        public TLabel TeplateType_Label;
        public TLabel Label8;
        public TLabel Label15;
        public TButton Button1;
        public TLabel ChoosenATG_Label;
        /// <summary>
        /// Backing field of the Post property. The combo and update handlers set Post and CurrPost
        /// together, and UpdateLists reads CurrPost to choose the post it fills.
        /// </summary>
        internal string FPost;
        /// <summary>
        /// Post Ids in programme-list order. ProgrammeComboBox item i+1 shows FPostList[i], because
        /// UpdateProgrammeList adds the all-posts entry first at index 0.
        /// </summary>
        internal TStringList FPostList;
        /// <summary>
        /// ShowDlg sets both fields to the same storage object. FAuditStorageUnit is that reference
        /// cast to the audit storage type and is the one most methods read.
        /// </summary>
        internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
        internal AuditStorageUnit.TAuditStorageUnit FAuditStorageUnit;
        /// <summary>
        /// Rows behind StepsListBox, one TRow per item. Every add here is paired with an add to
        /// StepsListBox, and both are cleared together, which keeps index i of the list box equal
        /// to row i.
        /// </summary>
        internal TObjectList FList;
        /// <summary>
        /// Rows behind MainListBox, one TRowCommon per item, added and cleared in step with the
        /// list box in the same way as FList.
        /// </summary>
        internal TObjectList FListCommon;
        internal string CurrPost;
        /// <summary>
        /// Last selected positions in StepsListBox and MainListBox. UpdateSelectedStepsViewData
        /// copies them before UpdateLists reads the row at CurrentIndex or CurrentIndexMain, and
        /// FormClose resets both to 0.
        /// </summary>
        internal int CurrentIndex;
        internal int CurrentIndexMain;
        /// <summary>
        /// Model passed to ShowDlg. InitPost reads its Post only when it is called with FromAPost
        /// true.
        /// </summary>
        internal CYVEVIAModelUnit.TMEPModel FModel;
        /// <summary>
        /// Template file read in the fromMain branch of UpdateLists for own templates. It is set to
        /// the master template file name the first time it is empty and then reused.
        /// </summary>
        internal string FileNameComplete;
        /// <summary>
        /// True only inside DeleteAuditStep while a step is being removed from storage.
        /// PrintOrCalcHeight returns 0 at once while it is set, without reading FList.
        /// </summary>
        internal bool MultipleDeleteProcess;
        /// <summary>
        /// Guards the one-time step conversion in UpdateHeaderBitBtnClick so it runs once per
        /// dialog. ShowDlg sets it false before the form opens.
        /// </summary>
        internal bool ConvertAuditstepTemplateDone;
        /// <summary>
        /// Path of the template file that LoadTemplateDataModel reads.
        /// FillTemplateSelectionComboBox and TemplateSelectionComboBoxChange set it, and for own
        /// templates the latter leaves it empty.
        /// </summary>
        internal string WKFileName_Using;
        /// <summary>
        /// Programme-list node of the last loaded template, with one child per post that holds an
        /// audit-step-list. GetLoadedTemplateStepList starts its lookup here.
        /// </summary>
        internal MvModelUnit.TMd AuditProgrammeListModel_LoadedTemplate;
        /// <summary>
        /// Value of the file-version metadata entry of the loaded template, filled by
        /// LoadTemplateDataModel.
        /// </summary>
        public string FTemplateVersion;
        /// <summary>
        /// True when the file's step version is 1.0.0 and the template's file-version is exactly
        /// "1.0.1". It triggers the step conversion on the first update and the shown "[konv...]"
        /// text in the template list. ShowDlg also uses it to run the remaining conversions after
        /// the dialog closes.
        /// </summary>
        public bool FConvertToVer101;
        /// <summary>
        /// After a yes/no question, removes from storage every file step whose row is checked
        /// (Update asOn), then clears StepsListBox. The row count is read once before the loop.
        /// </summary>
        public void DeleteButtonClick(object Sender)
        {
            MvAuditStepModelsUnit.TStepMd Step;
            int I, StepCount;
            if (CYVEVIAMessagesUnit.TMEPMessages.AskMsg(1085, "Vill du ta bort markerade åtgärder från din mall?", CYVEVIAMessagesUnit.TAskMsgBtn.AskYESNO) == CYVEVIAMessagesUnit.TAskMsgResult.ARESULTYES)
            {
                LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{5AA3AB50-C738-46D4-B296-4C26E91BEC0C}", LogNetUnit.TLogLevel.llNormal,
                    LogNetUnit.TLogType.ltInfo, "TUpdateAuditForm.DeleteButtonClick START");
                StepCount = StepsListBox.Count;
                for (I = 0; I < StepCount; I++)
                {
                    Step = (FList.get_Items(I) as TRow).StepModel;
                    if (Step.Update == MvAuditStepModelsUnit.TUpdateStages.asOn)
                        DeleteAuditStep(Step);
                }
                StepsListBox.Clear();
                LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{A08E9AC5-06F4-446D-ACAD-C54050A0D89F}", LogNetUnit.TLogLevel.llNormal,
                    LogNetUnit.TLogType.ltInfo, "TUpdateAuditForm.DeleteButtonClick END");
            }

        }

        /// <summary>
        /// Switches to the template chosen in the combo box. It stores the template's file in
        /// WKFileName_Using unless it is an own template, then reloads the template model. It
        /// rebuilds the post list and rows through BaseUpdateLists, which ends in the all-posts
        /// view. The hourglass cursor covers the whole reload.
        /// </summary>
        public void TemplateSelectionComboBoxChange(object Sender)
        {
            Forms.Screen.Cursor = TCursor.crHourGlass;
            WKFileName_Using = "";
            ProgrammeComboBox.Enabled = true;
            SelectionMainComboBox.Enabled = true;
            // For an own template, WKFileName_Using stays as cleared above when
            // LoadTemplateDataModel runs.
            if (!(TemplateSelectionComboBox.Items.get_Objects(TemplateSelectionComboBox.ItemIndex) as TTemplate).FOwnTemplate)
                WKFileName_Using = (TemplateSelectionComboBox.Items.get_Objects(TemplateSelectionComboBox.ItemIndex) as TTemplate).FTemplateFile;
            LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{784E9F23-921A-4192-ACE0-49C044C9F594}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "TemplateSelectionComboBox.ItemIndex: " + SysUtils.IntToStr(TemplateSelectionComboBox.ItemIndex) + "  TUpdateAuditForm.TemplateSelectionComboBoxChange");
            LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{03D733AC-FDC3-487F-8F6A-6376F284126D}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "WKFileName_Using: " + WKFileName_Using + "  TUpdateAuditForm.TemplateSelectionComboBoxChange");
            if (LoadTemplateDataModel())
                LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{EDF26FFF-E2ED-4678-A68D-B828F512C3A1}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "LoadTemplateDataModel = TRUE:   TUpdateAuditForm.TemplateSelectionComboBoxChange");
            // Item 0 is the all-posts entry. BaseUpdateLists sets the index again through
            // InitPost.
            ProgrammeComboBox.ItemIndex = 0;
            BaseUpdateLists();
            Forms.Screen.Cursor = TCursor.crDefault;
        }

        /// <summary>
        /// Checking marks every row in both lists and enables the update button. Unchecking clears
        /// every mark, and ResetCheckBoxes also disables the button.
        /// </summary>
        public void SelectCheckBoxClick(object Sender)
        {
            if (SelectCheckBox.Checked)
                FillCheckBoxes();
            else
                ResetCheckBoxes();

            UpdateHeaderBitBtn.Enabled = SelectCheckBox.Checked;
        }

        /// <summary>
        /// Gives the owner-draw height of a template row. It calls the shared routine in measuring
        /// mode with an empty rectangle, so only the returned height is used, and that height is at
        /// most 255.
        /// </summary>
        public void MainListBoxMeasureItem(TWinControl Control, int Index, ref int Height)
        {
            Height = PrintOrCalcHeightCommon(Control, true, Index, Types.Rect(0, 0, 0, 0), default(TOwnerDrawState));
        }

        /// <summary>
        /// Hit-tests the status icon, which is drawn one pixel inside the item's top-left corner at
        /// the ImageList size, so only a click strictly inside that square toggles the mark.
        /// Example: with 16-pixel images and an item at Top 40, Y from 42 to 56 and X from Left+2
        /// to Left+16 toggle it. Clicks elsewhere only select the row.
        /// </summary>
        public void MainListBoxMouseDown(object Sender, TMouseButton Button, TShiftState Shift, int X, int Y)
        {
            int Index;
            TRect R;
            Index = MainListBox.ItemAtPos(Types.Point(X, Y), true);
            R = MainListBox.ItemRect(Index);
            if (Y > R.Top + 1 && Y < R.Top + 1 + ImageList.Height && X > R.Left + 1 && X < R.Left + 1 + ImageList.Width)
            {
                ToggleActiveOnSelectedStepCommon(false, false);
            }
        }

        /// <summary>
        /// Opens the memo editor on the template step's text. Header rows, whose StepModelCommon is
        /// null, open nothing. StepText is a local copy, and nothing here writes it back to the
        /// step.
        /// </summary>
        public void MainListBoxDblClick(object Sender)
        {
            string StepText;
            if (MainListBox.ItemIndex >= 0){
                var RowC = FListCommon.get_Items(MainListBox.ItemIndex) as TRowCommon;
                if(RowC.StepModelCommon !=null){
                    StepText = RowC.StepModelCommon.Text;
                    MvMemoEditFormUnit.TMvMemoEditForm.CreateModal(MvMemoEditFormUnit.TMvMemoEditForm.hz.boj, true, ref
                        StepText);}
            }

        }

        /// <summary>
        /// Same as MainListBoxMeasureItem, but measures the file-step row taken from FList.
        /// </summary>
        public void StepsListBoxMeasureItem(TWinControl Control, int Index, ref int Height)
        {
            Height = PrintOrCalcHeight(Control, true, Index, Types.Rect(0, 0, 0, 0), default(TOwnerDrawState));
        }

        /// <summary>
        /// Paints row Index of FList into Rect through the shared routine in drawing mode, then
        /// turns hints on for both lists.
        /// </summary>
        public void StepsListBoxDrawItem(TWinControl Control, int Index, TRect Rect, TOwnerDrawState State)
        {
            PrintOrCalcHeight(Control, false, Index, Rect, State);
            MainListBox.ShowHint = true;
            StepsListBox.ShowHint = true;
        }

        /// <summary>
        /// Same icon hit test as MainListBoxMouseDown. A hit toggles the file step's mark and
        /// copies it to the template row with the same Guid.
        /// </summary>
        public void StepsListBoxMouseDown(object Sender, TMouseButton Button, TShiftState Shift, int X, int Y)
        {
            int Index;
            TRect R;
            Index = StepsListBox.ItemAtPos(Types.Point(X, Y), true);
            R = StepsListBox.ItemRect(Index);
            if (Y > R.Top + 1 && Y < R.Top + 1 + ImageList.Height && X > R.Left + 1 && X < R.Left + 1 + ImageList.Width)
            {
                ToggleActiveOnSelectedStep(false, false);
            }
        }
        
        /// <summary>
        /// Shows the selected file step's text in the memo editor. Rows without a step open
        /// nothing, and the edited text is not written back here.
        /// </summary>
        public void StepsListBoxDblClick(object Sender)
        {
            string StepText;
            if (StepsListBox.ItemIndex >= 0){
                var Row = FList.get_Items(StepsListBox.ItemIndex) as TRow;
                if(Row.StepModel !=null){
                    StepText = Row.StepModel.Text;
                    MvMemoEditFormUnit.TMvMemoEditForm.CreateModal(MvMemoEditFormUnit.TMvMemoEditForm.hz.boj, true, ref
                        StepText);}
            }
        }
        /// <summary>
        /// Records the new selection, then lets UpdateLists select the template row that has the
        /// same Guid. UpdateSelectedStepsViewData must run first, because the fromClient branch
        /// reads FList at CurrentIndex.
        /// </summary>
        public void StepsListBoxClick(object Sender)
        {
            if (StepsListBox.ItemIndex >= 0)
            {
                UpdateSelectedStepsViewData();
                Forms.Screen.Cursor = TCursor.crHourGlass;
                UpdateLists(FAuditStorageUnit, TSelection.fromClient);
                Forms.Screen.Cursor = TCursor.crDefault;
                MainListBox.ShowHint = true;
                StepsListBox.ShowHint = true;
            }


        }

        /// <summary>
        /// Paints row Index of FListCommon through the shared template routine in drawing mode.
        /// </summary>
        public void MainListBoxDrawItem(TWinControl Control, int Index, TRect Rect, TOwnerDrawState State)
        {
            PrintOrCalcHeightCommon(Control, false, Index, Rect, State);
            MainListBox.ShowHint = true;
            StepsListBox.ShowHint = true;
        }

        /// <summary>
        /// Applies the checked template rows to the audit file in three stages. First it copies
        /// content into file steps with a matching Guid, then it creates file steps for checked
        /// template rows that have none, and finally it rebuilds the lists. Content is copied only
        /// when both sides of a Guid pair are checked. The toggle methods copy a mark to the
        /// partner row, which is why one click is enough.
        /// </summary>
        public void UpdateHeaderBitBtnClick(object Sender)
        {
            MvAuditStepModelsUnit.TStepMd Step;
            MvAuditStepModelsUnit.TStepMd StepCommon;
            int I, x, K, m_I, h_I;
            string P, PCommon;
            bool Found;
            int Position;
            string Found_Rev;
            int Old;
            string New;
            if (CYVEVIAMessagesUnit.TMEPMessages.AskMsg(4972, "Alla markerade åtgärder kommer att uppdatera din mall. Vill du fortsätta?", CYVEVIAMessagesUnit.TAskMsgBtn.AskYESNO) == CYVEVIAMessagesUnit.TAskMsgResult.ARESULTYES)
            {
                LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{E52C62C4-1946-4F5E-B501-B1BDB41D659E}", LogNetUnit.TLogLevel.llNormal,
                    LogNetUnit.TLogType.ltInfo, "TUpdateAuditForm.UpdateHeaderBitBtnClick START");
                // On the first update with a 1.0.1 template on a 1.0.0 file, the post-type
                // references of every file step are converted. The template combo box is then
                // disabled for the rest of the dialog.
                if (FConvertToVer101 && !ConvertAuditstepTemplateDone)
                {
                    LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{01D7E50C-0B45-473D-929D-010D2E69AE1C}", LogNetUnit.TLogLevel.llNormal,
                        LogNetUnit.TLogType.ltInfo, "TUpdateAuditForm.UpdateHeaderBitBtnClick - FConvertToVer101 = True");
                    ConvertAuditstepTemplate(FAuditStorageUnit);
                    TemplateSelectionComboBox.Enabled = false;
                    ConvertAuditstepTemplateDone = true;
                }
                LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{E52C62C4-1946-4F5E-B501-B1BDB41D659E}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "TUpdateAuditForm.UpdateHeaderBitBtnClick START");

                Forms.Screen.Cursor = TCursor.crHourGlass;

                // Nested scan over all file rows and all template rows, so the cost is rows times
                // rows. Both lists are read through their list-box counts, which relies on each
                // row list being filled in step with its list box.
                for (K = 0; K < StepsListBox.Count; K++)
                {
                    Step = (FList.get_Items(K) as TRow).StepModel;
                    P = Step.Guid;

                    for (x = 0; x < MainListBox.Count; x++)
                    {
                        StepCommon = (FListCommon.get_Items(x) as TRowCommon).StepModelCommon;
                        PCommon = StepCommon.Guid;
                        if (SysUtils.CompareStr(P, PCommon) == 0 && StepCommon.Update == MvAuditStepModelsUnit.TUpdateStages.asOn && Step.Update == MvAuditStepModelsUnit.TUpdateStages.asOn)
                        {
                            Step.Header = StepCommon.Header;
                            Step.Text = StepCommon.Text;
                            // Header, text and ReviewType are always copied. Active is copied only
                            // when the template's ReviewType is the default value and the file
                            // step's is not, that is, when the copy resets ReviewType to the
                            // default.
                            if (StepCommon.ReviewType == default(MvAuditStepModelsUnit.TReviewType) && Step.ReviewType != default(MvAuditStepModelsUnit.TReviewType))
                                Step.Active = StepCommon.Active;
                            Step.ReviewType = StepCommon.ReviewType;
                            // A file step with no version number gets the value of
                            // GetAuditVersionNr followed by ".0", but only when the storage's
                            // local language is "NOR". Example: a returned "3" gives "3.0". For
                            // any other language VersNr is left as it is.
                            if (SysUtils.CompareStr(Step.VersNr, "") == 0)
                            {
                                Found_Rev = "0";
                                if (SysUtils.AnsiSameText(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.LocalLanguage, "NOR"))
                                    Step.VersNr = MvAuditStep_NO_Unit.Units.MvAuditStep_NO_Unit.GetAuditVersionNr() + "." + Found_Rev;
                            }
                            else
                            {
                                Position = Borland.Delphi.Units.System.Pos(".", Step.VersNr);
                                Old = SysUtils.StrToInt(Borland.Delphi.Units.System.Copy(Step.VersNr, Position + 1, Position + 2));
                                Found_Rev = (Old + 1).ToString();
                                New = Found_Rev;
                                if (SysUtils.CompareStr(Borland.Delphi.Units.System.Copy(Step.VersNr, Position + 1, Position + 2), New) < 0)
                                    Step.VersNr = New;
                            }
                        }
                    }
                }

                // Template rows that are checked but have no file step with the same Guid get a
                // new file step under the template row's own post. The inner loop sets Found on
                // any match and does not stop early.
                for (I = 0; I < MainListBox.Count; I++)
                {
                    Found = false;
                    StepCommon = (FListCommon.get_Items(I) as TRowCommon).StepModelCommon;
                    PCommon = StepCommon.Guid;
                    for (m_I = 0; m_I < StepsListBox.Count; m_I++)
                    {
                        Step = (FList.get_Items(m_I) as TRow).StepModel;
                        P = Step.Guid;
                        if (SysUtils.CompareStr(PCommon, P) == 0)
                            Found = true;
                    }
                    if (Found == false && StepCommon.Update == MvAuditStepModelsUnit.TUpdateStages.asOn)
                        MakeNewAuditStepOfCurrentGuidCommon(StepCommon, I, "");
                }

                // For the all-posts entry, the lists are cleared once and refilled post by post
                // with the full view (fromFormShow), whatever the filter was, so rows of all posts
                // accumulate. For a single post, the current filter is run again.
                if (ProgrammeComboBox.ItemIndex == 0)
                {
                    MainListBox.Clear();
                    StepsListBox.Clear();
                    FList.Clear();
                    FListCommon.Clear();
                    for (h_I = 0; h_I < FPostList.Count; h_I++)
                    {
                        Post = FPostList.get_Strings(h_I);
                        CurrPost = Post;
                        UpdateLists(FAuditStorageUnit, TSelection.fromFormShow);
                    }
                }
                else
                    SelectionMainComboBoxChange(this);


                Forms.Screen.Cursor = TCursor.crDefault;
                ResetCheckBoxes();
                // The completion message appears only when the select-all box had been used, and
                // the box is then unchecked. ResetCheckBoxes above does not change the box itself.
                if (SelectCheckBox.Checked)
                {
                    Dialogs.MessageDlg("Uppdateringen är slutförd", TMsgDlgType.mtInformation,
                        TMsgDlgButtons.mbOK, 0);
                    SelectCheckBox.Checked = false;
                }

                LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{07270CCD-3586-4216-A20E-7D061B09485E}", LogNetUnit.TLogLevel.llNormal,
                    LogNetUnit.TLogType.ltInfo, "TUpdateAuditForm.UpdateHeaderBitBtnClick END");
            }

        }

        /// <summary>
        /// Resets both stored selection indexes when the form closes.
        /// </summary>
        public void FormClose(object Sender, ref TCloseAction Action)
        {
            CurrentIndex = 0;
            CurrentIndexMain = 0;
        }

        /// <summary>
        /// Mirror of StepsListBoxClick. It stores both selections, then the fromMain branch of
        /// UpdateLists selects the file row that has the same Guid.
        /// </summary>
        public void MainListBoxClick(object Sender)
        {
            if (MainListBox.ItemIndex >= 0)
            {
                MainListBox.ShowHint = true;
                StepsListBox.ShowHint = true;
                UpdateSelectedStepsViewData();
                Forms.Screen.Cursor = TCursor.crHourGlass;
                UpdateLists(FAuditStorageUnit, TSelection.fromMain);
                Forms.Screen.Cursor = TCursor.crDefault;
                MainListBox.ShowHint = true;
                StepsListBox.ShowHint = true;
            }
        }

        /// <summary>
        /// Maps the filter index to a selection kind: 0 fromFormShow, 1 fromDeleted, 2 fromChanged,
        /// 3 fromAdded, 4 fromAllDiffer. With a single post chosen, UpdateLists clears the lists
        /// and fills them for CurrPost. For the all-posts entry, each branch clears once and calls
        /// UpdateLists for every post in FPostList, appending rows in post order. Marks, the update
        /// button and the select box are reset at the end.
        /// </summary>
        public void SelectionMainComboBoxChange(object Sender)
        {
            LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{863530B6-9416-466F-A0DE-660A184EBFF5}", LogNetUnit.TLogLevel.llNormal,
                LogNetUnit.TLogType.ltInfo, "TUpdateAuditForm.SelectionMainComboBoxChange START");
            // FList is cleared before the branch is chosen. The single-post branches clear both
            // lists again inside UpdateLists through ResetLists.
            FList.Clear();
            Forms.Screen.Cursor = TCursor.crHourGlass;
            LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{B2B98B4E-1618-4D5F-B58B-CECD39ABF5DD}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "SelectionMainComboBox.ItemIndex: " + SysUtils.IntToStr(SelectionMainComboBox.ItemIndex) + "  TUpdateAuditForm.SelectionMainComboBoxChange");
            switch (SelectionMainComboBox.ItemIndex)
            {
                case 0:
                    // Only this branch treats index -1 (no post chosen) as a single post. In the
                    // other branches -1 fails the test and takes the all-posts loop.
                    if ((ProgrammeComboBox.ItemIndex > 0) || ProgrammeComboBox.ItemIndex == -1)
                        UpdateLists(FAuditStorageUnit, TSelection.fromFormShow);
                    else
                    {
                        MainListBox.Clear();
                        StepsListBox.Clear();
                        FList.Clear();
                        FListCommon.Clear();
                        for (int A_I = 0; A_I < FPostList.Count; A_I++)
                        {
                            Post = FPostList.get_Strings(A_I);
                            CurrPost = Post;
                            UpdateLists(FAuditStorageUnit, TSelection.fromFormShow);
                        }
                    }
                    break;

                case 1:
                    if ((ProgrammeComboBox.ItemIndex > 0))
                        UpdateLists(FAuditStorageUnit, TSelection.fromDeleted);
                    else
                    {
                        MainListBox.Clear();
                        StepsListBox.Clear();
                        FList.Clear();
                        FListCommon.Clear();
                        for (int B_I = 0; B_I < FPostList.Count; B_I++)
                        {
                            Post = FPostList.get_Strings(B_I);
                            CurrPost = Post;
                            UpdateLists(FAuditStorageUnit, TSelection.fromDeleted);
                        }
                    }
                    break;

                case 2:
                    if ((ProgrammeComboBox.ItemIndex > 0))
                        UpdateLists(FAuditStorageUnit, TSelection.fromChanged);
                    else
                    {
                        MainListBox.Clear();
                        StepsListBox.Clear();
                        FList.Clear();
                        FListCommon.Clear();
                        for (int C_I = 0; C_I < FPostList.Count; C_I++)
                        {
                            Post = FPostList.get_Strings(C_I);
                            CurrPost = Post;
                            UpdateLists(FAuditStorageUnit, TSelection.fromChanged);
                        }
                    }
                    break;

                case 3:
                    if ((ProgrammeComboBox.ItemIndex > 0))
                        UpdateLists(FAuditStorageUnit, TSelection.fromAdded);
                    else
                    {
                        MainListBox.Clear();
                        StepsListBox.Clear();
                        FList.Clear();
                        FListCommon.Clear();
                        for (int D_I = 0; D_I < FPostList.Count; D_I++)
                        {
                            Post = FPostList.get_Strings(D_I);
                            CurrPost = Post;
                            UpdateLists(FAuditStorageUnit, TSelection.fromAdded);
                        }
                    }                    
                    break;

                case 4:
                    if ((ProgrammeComboBox.ItemIndex > 0))
                        UpdateLists(FAuditStorageUnit, TSelection.fromAllDiffer);
                    else
                    {
                        // Restarts SearchTimer from zero before the all-posts fill.
                        SearchTimer.Enabled = false;
                        SearchTimer.Enabled = true;
                        MainListBox.Clear();
                        StepsListBox.Clear();
                        FList.Clear();
                        FListCommon.Clear();
                        for (int E_I = 0; E_I < FPostList.Count; E_I++)
                        {
                            Post = FPostList.get_Strings(E_I);
                            CurrPost = Post;
                            UpdateLists(FAuditStorageUnit, TSelection.fromAllDiffer);
                        }

                    }
                    break;
            }
            Forms.Screen.Cursor = TCursor.crDefault;
            ResetCheckBoxes();
            UpdateHeaderBitBtn.Enabled = false;
            SelectCheckBox.Checked = false;
            LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{08CD03F7-191B-4580-AD98-1952F3C1BD57}", LogNetUnit.TLogLevel.llNormal,
            LogNetUnit.TLogType.ltInfo, "TUpdateAuditForm.SelectionMainComboBoxChange END");
        }

        /// <summary>
        /// Frees the two row lists created in FormShow.
        /// </summary>
        public void FormDestroy(object Sender)
        {

            FList.Free();
            FListCommon.Free();
        }

        /// <summary>
        /// Sets the form up in a fixed order: drawing margins, template choice and loaded template,
        /// the three list objects, the post list, the filter items, and then the first fill. The
        /// list objects must exist before UpdateProgrammeList and SelectionMainComboBoxChange run,
        /// because both use FPostList, FList and FListCommon.
        /// </summary>
        public void FormShow(object Sender)
        {
            MultipleDeleteProcess = false;
            // Margins are millimetres turned into pixels, since PixelsPerInch / 25.4 gives pixels
            // per millimetre. At 96 dpi that is about 3.78, so after rounding 0.5 mm gives 2, 5 mm
            // 19, 8 mm 30, 4 mm 15, 7 mm 26, 10 mm 38, 1 mm 4 and 2 mm 8 pixels.
            UpdateAuditFormUnit.Units.UpdateAuditFormUnit.cRevMalVerticalMargin = (int)System.Math.Round(Forms.Screen.PixelsPerInch / 25.4 * 0.5);
            UpdateAuditFormUnit.Units.UpdateAuditFormUnit.cRevMalLeftMargin = (int)System.Math.Round(Forms.Screen.PixelsPerInch / 25.4 * 5);
            UpdateAuditFormUnit.Units.UpdateAuditFormUnit.cRevMalRightMargin = (int)System.Math.Round(Forms.Screen.PixelsPerInch / 25.4 * 8);
            UpdateAuditFormUnit.Units.UpdateAuditFormUnit.cAtgNrTabPos = (int)System.Math.Round(Forms.Screen.PixelsPerInch / 25.4 * 4);
            UpdateAuditFormUnit.Units.UpdateAuditFormUnit.cTextLeftMargin = (int)System.Math.Round(Forms.Screen.PixelsPerInch / 25.4 * 7);
            UpdateAuditFormUnit.Units.UpdateAuditFormUnit.cTextRightMargin = (int)System.Math.Round(Forms.Screen.PixelsPerInch / 25.4 * 10);
            UpdateAuditFormUnit.Units.UpdateAuditFormUnit.cBottomAtgMargin = (int)System.Math.Round(Forms.Screen.PixelsPerInch / 25.4 * 1);
            UpdateAuditFormUnit.Units.UpdateAuditFormUnit.cMarkRightMargin = (int)System.Math.Round(Forms.Screen.PixelsPerInch / 25.4 * 2);
              
            // The current template caption is shown only when the file's template-name metadata is
            // not empty.
            if (SysUtils.CompareStr(FAuditStorageUnit.GetMetadataValue(BaseAppStorageUnit.TReMetaData.mdAuditStepTemplateName), "") != 0)
                ChoosenATG_Label.Caption = "Nuvarande åtgärdsbank: " + FAuditStorageUnit.GetMetadataValue(BaseAppStorageUnit.TReMetaData.mdAuditStepTemplateName);
                
            // Template selection runs before the row lists are created. Its local FList hides the
            // field, so this order leaves the form's row list untouched.
            FillTemplateSelectionComboBox(FAuditStorageUnit.GetMetadataValue(BaseAppStorageUnit.TReMetaData.mdAuditStepTemplateFileName));
            SelectionMainComboBox.Clear();
            Font.Color = TColor.clBlack;
            FPostList = new TStringList();
            FList = new TObjectList();
            FListCommon = new TObjectList();
            UpdateProgrammeList(FAuditStorageUnit);
            // The five filter entries are added in the index order that the switch in
            // SelectionMainComboBoxChange expects.
            SelectionMainComboBox.Items.Add(MvAuditStepModelsUnit.TPostMd.SelectionMainToStr(MvAuditStepModelsUnit.TPostMd.hl.bor, MvAuditStepModelsUnit.TSelectionMain.sAll, false));
            SelectionMainComboBox.Items.Add(MvAuditStepModelsUnit.TPostMd.SelectionMainToStr(MvAuditStepModelsUnit.TPostMd.hl.bor, MvAuditStepModelsUnit.TSelectionMain.sNew, false));
            SelectionMainComboBox.Items.Add(MvAuditStepModelsUnit.TPostMd.SelectionMainToStr(MvAuditStepModelsUnit.TPostMd.hl.bor, MvAuditStepModelsUnit.TSelectionMain.sChanged, false));
            SelectionMainComboBox.Items.Add(MvAuditStepModelsUnit.TPostMd.SelectionMainToStr(MvAuditStepModelsUnit.TPostMd.hl.bor, MvAuditStepModelsUnit.TSelectionMain.sRemoved, false));
            SelectionMainComboBox.Items.Add(MvAuditStepModelsUnit.TPostMd.SelectionMainToStr(MvAuditStepModelsUnit.TPostMd.hl.bor, MvAuditStepModelsUnit.TSelectionMain.sNCR, false));
            SelectionMainComboBox.ItemIndex = 0;
            // This first fill uses filter 0. InitPost then selects the entry for Post, or the
            // all-posts entry when Post is not in FPostList, and ProgrammeComboBoxChange fills the
            // lists again.
            SelectionMainComboBoxChange(this);
            InitPost(false, false);
            ResetCheckBoxes();
        }
        /// <summary>
        /// Resets the filter to the full list. For a single post it makes that post current and
        /// fills its full view. For the all-posts entry it clears both lists and fills each post
        /// with the fifth filter (fromAllDiffer), leaving the filter combo box on index 4. Marks,
        /// the update button and the select box are reset afterwards.
        /// </summary>
        public void ProgrammeComboBoxChange(object Sender)
        {
            LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{D79C2C5F-C7CA-42EC-BA4A-3A5248C7DFCE}", LogNetUnit.TLogLevel.llNormal,
                LogNetUnit.TLogType.ltInfo, "TUpdateAuditForm.ProgrammeComboBoxChange START");
            SelectionMainComboBox.ItemIndex = 0;
            AuditAppUnit.Units.AuditAppUnit.NewMainForm.ViewLocked = false;
            if (ProgrammeComboBox.ItemIndex != 0)
            {
                // The index is reduced by 1 because item 0 is the all-posts entry. Example: item 3
                // selects FPostList[2].
                Post = FPostList.get_Strings(ProgrammeComboBox.ItemIndex - 1);
                CurrPost = Post;
                AuditAppUnit.Units.AuditAppUnit.NewMainForm.ViewLocked = false;
                ProgrammeComboBox.Enabled = true;
                SelectionMainComboBox.Enabled = true;
            }
            Forms.Screen.Cursor = TCursor.crHourGlass;
            if (ProgrammeComboBox.ItemIndex == 0)
            {
                MainListBox.Clear();
                StepsListBox.Clear();
                FList.Clear();
                FListCommon.Clear();
                TTimer Timer = new TTimer(null);
                Timer.Enabled = true;
                for (int A_I = 0; A_I < FPostList.Count; A_I++)
                {
                    Post = FPostList.get_Strings(A_I);
                    CurrPost = Post;
                    SelectionMainComboBox.ItemIndex = 4;
                    UpdateLists(FAuditStorageUnit, TSelection.fromAllDiffer);
                }
                Timer.Free();
                Forms.Screen.Cursor = TCursor.crHourGlass;
            }
            else
                UpdateLists(FAuditStorageUnit, TSelection.fromFormShow);
            LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{282115D7-0F22-4D9F-BDF7-FDB6BEDC6C4A}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "CurrPost: " + CurrPost + "  TUpdateAuditForm.ProgrammeComboBoxChange");


            Forms.Screen.Cursor = TCursor.crDefault;
            ResetCheckBoxes();
            UpdateHeaderBitBtn.Enabled = false;
            SelectCheckBox.Checked = false;
            LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{971BD3EF-7D3E-477F-9C98-C402AED7C040}", LogNetUnit.TLogLevel.llNormal,
    LogNetUnit.TLogType.ltInfo, "TUpdateAuditForm.ProgrammeComboBoxChange END");
        }

        /// <summary>
        /// Takes the template version for the selected file step's Guid, then moves the selection
        /// to a neighbouring row that holds a step.
        /// </summary>
        public void VersionNrButtonClick(object Sender)
        {
            int Index;
            int Before;
            MvAuditStepModelsUnit.TStepMd Step;
            string VersMic;
            int StepVers, MicVers;

            Index = StepsListBox.ItemIndex;
            if (Index >= 0)
            {
                Step = (FList.get_Items(StepsListBox.ItemIndex) as TRow).StepModel;
                VersMic = FindStepModelCommonVersNr(Step.Guid);
                // Only plain integer version strings are compared; otherwise VersNr is kept.
                if (SysUtils.TryStrToInt(Step.VersNr, out StepVers) && SysUtils.TryStrToInt(VersMic, out MicVers) && StepVers < MicVers)
                    Step.VersNr = VersMic;

                // Looks for the nearest step row above first. If there is none, FindNextStep
                // starts at the current index itself, so the selection stays put when that row
                // holds a step. Example: at index 0 no row is above, so FindNextStep(0) returns 0.
                Before = FindPrevStep(Index);
                if (Before == -1)
                    Before = FindNextStep(Index);
                if (Before != -1)
                    StepsListBox.ItemIndex = Before;

            }


        }

        /// <summary>
        /// First resets the view through ProgrammeComboBoxChange and edits the programme list.
        /// Then, for each post, it deletes steps whose Guid already occurs earlier in the same
        /// post's step list.
        /// </summary>
        public void RemoveDblButtonClick(object Sender)
        {
            int FoundIndex = 0;
            int GridMdInd, DupInd;
            MvModelUnit.TMd PostListModel, StepListModel;
            TStringList SortList, DuplicateSortList;
            string SStepGuid, PostId;

            LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{0C5FB989-5E4C-4B58-828B-D97FD3533040}", LogNetUnit.TLogLevel.llNormal,
                LogNetUnit.TLogType.ltInfo, "TUpdateAuditForm.RemoveDblButtonClick START");
            ProgrammeComboBoxChange(null);

            PostListModel = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditPostList(FAuditStorageUnit, 1);

            if((PostListModel !=null)){

                for(int PostInd = PostListModel.ModelCount() - 1;PostInd >= 44;PostInd--){
                    var PostMd = (MvAuditStepModelsUnit.TPostMd)PostListModel.GetModel(PostInd);
                    if (SysUtils.CompareStr(PostMd.Id, "20") == 0)
                        PostListModel.DeleteModel(PostInd, true);
                    else if (SysUtils.CompareStr(PostMd.Id, "22A") == 0)
                        PostListModel.DeleteModel(PostInd, true);
                    else if (SysUtils.CompareStr(PostMd.Id, "22B") == 0)
                        PostListModel.DeleteModel(PostInd, true);
                    else if (SysUtils.CompareStr(PostMd.Id, "22C") == 0)
                        PostListModel.DeleteModel(PostInd, true);
                    else if (SysUtils.CompareStr(PostMd.Id, "23A") == 0)
                        PostListModel.DeleteModel(PostInd, true);
                    else if (SysUtils.CompareStr(PostMd.Id, "23B") == 0)
                        PostListModel.DeleteModel(PostInd, true);
                    else if (SysUtils.CompareStr(PostMd.Id, "24A") == 0)
                        PostListModel.DeleteModel(PostInd, true);
                    else if (SysUtils.CompareStr(PostMd.Id, "24B") == 0)
                        PostListModel.DeleteModel(PostInd, true);
                    else if (SysUtils.CompareStr(PostMd.Id, "25A") == 0)
                        PostListModel.DeleteModel(PostInd, true);
                    else if (SysUtils.CompareStr(PostMd.Id, "25B") == 0)
                        PostListModel.DeleteModel(PostInd, true);
                    else if (SysUtils.CompareStr(PostMd.Id, "27A") == 0)
                        PostListModel.DeleteModel(PostInd, true);
                    else if (SysUtils.CompareStr(PostMd.Id, "27B") == 0)
                        PostListModel.DeleteModel(PostInd, true);
                    else if (SysUtils.CompareStr(PostMd.Id, "28") == 0)
                        PostListModel.DeleteModel(PostInd, true);
                    else if (SysUtils.CompareStr(PostMd.Id, "30A") == 0)
                        PostListModel.DeleteModel(PostInd, true);
                    else if (SysUtils.CompareStr(PostMd.Id, "30B") == 0)
                        PostListModel.DeleteModel(PostInd, true);
                    else if (SysUtils.CompareStr(PostMd.Id, "40A") == 0)
                        PostListModel.DeleteModel(PostInd, true);
                    else if (SysUtils.CompareStr(PostMd.Id, "40B") == 0)
                        PostListModel.DeleteModel(PostInd, true);
                    else if (SysUtils.CompareStr(PostMd.Id, "50") == 0)
                        PostListModel.DeleteModel(PostInd, true);
                    else if (SysUtils.CompareStr(PostMd.Id, "60A") == 0)
                        PostListModel.DeleteModel(PostInd, true);
                    else if (SysUtils.CompareStr(PostMd.Id, "70") == 0)
                        PostListModel.DeleteModel(PostInd, true);
                    else if (SysUtils.CompareStr(PostMd.Id, "80") == 0)
                        PostListModel.DeleteModel(PostInd, true);
                    else if (SysUtils.CompareStr(PostMd.Id, "81") == 0)
                        PostListModel.DeleteModel(PostInd, true);
                    else if (SysUtils.CompareStr(PostMd.Id, "82A") == 0)
                        PostListModel.DeleteModel(PostInd, true);
                    else if (SysUtils.CompareStr(PostMd.Id, "82B") == 0)
                        PostListModel.DeleteModel(PostInd, true);
                    else if (SysUtils.CompareStr(PostMd.Id, "90") == 0)
                        PostListModel.DeleteModel(PostInd, true);
                }
            }
            // The programme list is fetched again after the deletions above, before the duplicate
            // scan starts.
            PostListModel = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditPostList(FAuditStorageUnit, 1);
            // Both lists are sorted, so Find is a binary search. SortList holds the Guids seen in
            // the current post and DuplicateSortList those seen more than once. Both are cleared
            // after each post, so a Guid that appears in two different posts is not treated as a
            // duplicate here.
            SortList = new TStringList();
            SortList.Sorted = true;
            DuplicateSortList = new TStringList();
            DuplicateSortList.Sorted = true;

            if (PostListModel != null)
            {
                for (int PostMdInd = PostListModel.ModelCount() - 1; PostMdInd >= 0; PostMdInd--)
                {
                    PostId = PostListModel.GetModel(PostMdInd).Id;
                    StepListModel = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditStepListModelUnderPost(FAuditStorageUnit, PostId, 1);
                    // The scan runs from the last step to the first. Only membership matters, so
                    // the scan order does not change which Guids are marked.
                    for (GridMdInd = StepListModel.ModelCount() - 1; GridMdInd >= 0; GridMdInd--)
                    {
                        SStepGuid = ((MvAuditStepModelsUnit.TStepMd)StepListModel.GetModel(GridMdInd)).Guid;
                        if (SortList.Find(SStepGuid, ref FoundIndex))
                        {
                            if (!DuplicateSortList.Find(SStepGuid, ref FoundIndex))
                                DuplicateSortList.Add(SStepGuid);
                        }
                        else
                            SortList.Add(SStepGuid);
                    }
                    // Deletes from the end every step whose Guid also occurs at a lower index, so
                    // the first copy is kept. Example: steps A, B, A give one duplicate, the
                    // second A is deleted and B is kept, leaving A, B.
                    for (DupInd = StepListModel.ModelCount() - 1; DupInd >= 1; DupInd--)
                    {
                        SStepGuid = ((MvAuditStepModelsUnit.TStepMd)StepListModel.GetModel(DupInd)).Guid;
                        if (DuplicateSortList.Find(SStepGuid, ref FoundIndex))
                            for (GridMdInd = 0; GridMdInd < DupInd; GridMdInd++)
                                if (SysUtils.CompareStr(((MvAuditStepModelsUnit.TStepMd)StepListModel.GetModel(GridMdInd)).Guid, SStepGuid) == 0)
                                {
                                    StepListModel.DeleteModel(DupInd, true);
                                    break;
                                }
                    }
                    // The Guid lists are emptied before the next post so that duplicates are
                    // counted within one post only.
                    if (DuplicateSortList != null)
                        DuplicateSortList.Clear();
                    if (SortList != null)
                        SortList.Clear();
                }
            }
            // Both sorted lists are freed after all posts are processed.
            DuplicateSortList.Free();
            SortList.Free();

            LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{CA1B136E-3EB1-4F05-8532-6FD53BB6DC03}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "TUpdateAuditForm.RemoveDblButtonClick END");

        }

        /// <summary>
        /// Disables the timer on its first tick, so each restart runs it for one interval only.
        /// </summary>
        public void SearchTimerTimer(object Sender)
        {
            SearchTimer.Enabled = false;
        }

        internal void Init(bool InCreate)
        {
            InitVisual();
        }
        /// <summary>
        /// Applies the main-panel colour from ColorStyleUnit to the form and the top-panel colour
        /// to Top_Panel.
        /// </summary>
        internal void InitVisual()
        {
            this.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
            Top_Panel.Color =
                ColorStyleUnit.TColorStyle.GetTopPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
        }
        internal void SetPost(string Value)
        {
            FPost = Value;
        }

        /// <summary>
        /// Rebuilds ProgrammeComboBox and FPostList together from the programme list under the
        /// first year node. Item 0 is "Alla poster" (all posts), so post i sits at combo index i+1
        /// and at FPostList index i. When a post Id equals CurrPost, its programme index is stored
        /// in both CurrentIndex and CurrentIndexMain.
        /// </summary>
        internal void UpdateProgrammeList(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            ProgrammeComboBox.Clear();
            FPostList.Clear();
            ProgrammeComboBox.Items.Add("Alla poster");
            MvModelUnit.TMd PostList;
            PostList = MvUtilsUnit.TMvUtil.GetModel(FAuditStorageUnit, "/root/years[1]/", "audit-template/audit-programme-list");
            if (PostList != null)
            {
                for (int A_I = 0; A_I < PostList.ModelCount(); A_I++){
                    string Post = PostList.GetModel(A_I).Id;
                    if (SysUtils.CompareStr(Post, CurrPost) == 0){
                        CurrentIndex = A_I;
                        CurrentIndexMain = A_I;

                    }
                    FPostList.Add(Post);
                    ProgrammeComboBox.Items.Add(CompDataUnit.TAccountConnections.GetVisualPostAndName(FAuditStorageUnit, Post));
                }
            }
        }

        /// <summary>
        /// Fills the row lists for CurrPost, or only syncs the selection, according to From.
        /// fromFormShow lists every file step in black and every template step. fromChanged lists
        /// Guid pairs whose Text, Header or ReviewType differ as paired red rows. fromDeleted lists
        /// template steps with no file step of that Guid, and fromAdded lists file steps with no
        /// template step in blue. fromAllDiffer does the last three in that order. fromClient and
        /// fromMain only select the partner row.
        /// </summary>
        internal void UpdateLists(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TSelection From)
        {
            TLoadedTemplateRec Loaded = new TLoadedTemplateRec();
            string Name = "";
            MvAuditStepModelsUnit.TStepMd StepModel = null, StepModelCommon = null;
            MvModelUnit.TMd Model, LoadModel;
            TRowCommon RowC;
            TRow R;
            TStream DataStream;
            MvModelUnit.TModelManager Manager;

            // The lists are cleared only when a single post is shown and the call is a fill. This
            // lets the all-posts loops in the callers append rows post by post, and keeps a click
            // from wiping the rows it is syncing.
            if (ProgrammeComboBox.ItemIndex != 0)
            {
                if ((From != TSelection.fromClient && From != TSelection.fromMain))
                {
                    ResetLists();
                }
            }
            if (From == TSelection.fromFormShow)
            {
                StepModel = null;
                Model = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditStepListModelUnderPost(AppStorageUnit, CurrPost, 1);
                if (Model != null)
                    StepModel = FillFList(Model);
                // Template rows are added only when the post has at least one file step. FillFList
                // returns null for an empty step list, and StepModel stays null when the post has
                // no step list.
                if (StepModel != null)
                {
                    GetLoadedTemplateStepList(ref Loaded, this);
                    if (Loaded.AuditStepListCurrentPostModel_LoadedTemplate != null)
                        StepModelCommon = FillFListCommon(Loaded.AuditStepListCurrentPostModel_LoadedTemplate);
                }
            }
            // Reads the row at CurrentIndex, which the click handler has just set, and selects the
            // template row that has the selected step's Guid.
            if (From == TSelection.fromClient)
            {
                R = FList.get_Items(CurrentIndex) as TRow;
                Model = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditStepListModelUnderPost(FAuditStorageUnit, R.FPost, 1);
                StepModel = (FList.get_Items(StepsListBox.ItemIndex) as TRow).StepModel;
                UpdateMainFromClient(StepModel.Guid);
            }
            else if (From == TSelection.fromMain)
            {
                RowC = FListCommon.get_Items(CurrentIndexMain) as TRowCommon;
                if ((TemplateSelectionComboBox.Items.get_Objects(TemplateSelectionComboBox.ItemIndex) as
                    TTemplate).OwnTemplate)
                {
                    // FileNameComplete is filled once with the master template file name and
                    // reused on later clicks.
                    if (SysUtils.CompareStr(FileNameComplete, "") == 0)
                        FileNameComplete = TemplatesUnit.TTemplateHandler.GetMasterFileName(TemplatesUnit.TTemplateHandler.hj.bop, TemplatesUnit.TTemplate.tpAuditStepTemplate);
                    DataStream = TemplatesUnit.TTemplateHandler.GetDataStreamFromFile(TemplatesUnit.TTemplateHandler.hj.bop, FileNameComplete);
                    if (DataStream != null)
                    {
                        Manager = new MvModelUnit.TModelManager(null);
                        try
                        {
                            Manager.LoadFromStream("", DataStream);
                            LoadModel = Manager.LoadModel("", DataStream, out Name);
                        }
                        finally
                        {
                            Manager.Free();
                        }
                    }
                    GetLoadedTemplateStepList(ref Loaded, this);
                }

                StepModelCommon = (FListCommon.get_Items(MainListBox.ItemIndex) as TRowCommon).StepModelCommon;
                UpdateClientFromMain(StepModelCommon.Guid);
            }
            // Changed rows are added in pairs, one to each list, so each pair shares an index.
            // Example: template step G with Text "a" and file step G with Text "b" give one red
            // file row and one template row at the same position.
            if (From == TSelection.fromChanged || From == TSelection.fromAllDiffer)
            {
                Model = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditStepListModelUnderPost(FAuditStorageUnit, CurrPost, 1);
                GetLoadedTemplateStepList(ref Loaded, this);
                if (Loaded.AuditStepListCurrentPostModel_LoadedTemplate != null)
                {
                    for (int A_I = 0; A_I < Loaded.AuditStepListCurrentPostModel_LoadedTemplate.ModelCount(); A_I++)
                    {
                        StepModelCommon = (MvAuditStepModelsUnit.TStepMd)Loaded.AuditStepListCurrentPostModel_LoadedTemplate.GetModel(A_I);
                        // TestIfGuidPair first confirms that the Guid exists in the file's step
                        // list, then the inner loop finds the step. If the file list holds the
                        // Guid twice, each differing copy gets its own pair of rows.
                        if (Model != null && TestIfGuidPair(StepModelCommon.Guid, Model))
                        {
                            for (int B_I = 0; B_I < Model.ModelCount(); B_I++)
                            {
                                StepModel = (MvAuditStepModelsUnit.TStepMd)Model.GetModel(B_I);
                                if (SysUtils.CompareStr(StepModelCommon.Guid, StepModel.Guid) == 0)
                                {
                                    if (SysUtils.CompareStr(StepModelCommon.Text, StepModel.Text) != 0 || SysUtils.CompareStr(StepModelCommon.Header, StepModel.Header) != 0 || StepModelCommon.ReviewType != StepModel.ReviewType)
                                    {
                                        FList.Add(new TRow("", StepModel, TColor.clRed, CurrPost, FAppStorageUnit));
                                        StepsListBox.Items.Add("");
                                        FListCommon.Add(new TRowCommon("", StepModelCommon, CurrPost, FAppStorageUnit, default(TRowCommon.aez)));
                                        MainListBox.Items.Add("");
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // In fromAllDiffer, the template-only and file-only rows are each added to one list
            // only, so after this point the two lists are no longer index-aligned. Selection sync
            // relies on Guid matching instead.
            switch (From)
            {
                case TSelection.fromAdded:
                case TSelection.fromDeleted:
                case TSelection.fromAllDiffer:
                    Model = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditStepListModelUnderPost(FAuditStorageUnit, CurrPost, 1);
                    GetLoadedTemplateStepList(ref Loaded, this);
                    if (From == TSelection.fromDeleted || From == TSelection.fromAllDiffer)
                        if (Loaded.AuditStepListCurrentPostModel_LoadedTemplate != null)
                        {
                            for (int A_I = 0; A_I < Loaded.AuditStepListCurrentPostModel_LoadedTemplate.ModelCount(); A_I++)
                            {
                                StepModelCommon = (MvAuditStepModelsUnit.TStepMd)Loaded.AuditStepListCurrentPostModel_LoadedTemplate.GetModel(A_I);
                                // A post without a file step list counts as no match for every
                                // template step.
                                if (Model == null || TestIfGuidPair(StepModelCommon.Guid, Model) == false)
                                {
                                    FListCommon.Add(new TRowCommon("", StepModelCommon, CurrPost, FAppStorageUnit, default(TRowCommon.aez)));
                                    MainListBox.Items.Add("");
                                }
                            }
                        }
                    if (From == TSelection.fromAdded || From == TSelection.fromAllDiffer)
                        if (Model != null)
                        {
                            for (int A_I = 0; A_I < Model.ModelCount(); A_I++)
                            {
                                StepModel = (MvAuditStepModelsUnit.TStepMd)Model.GetModel(A_I);
                                // When the template has no step list for this post, every file
                                // step counts as added and is shown in blue.
                                if (Loaded.AuditStepListCurrentPostModel_LoadedTemplate != null)
                                {
                                    if (TestIfGuidPair(StepModel.Guid, Loaded.AuditStepListCurrentPostModel_LoadedTemplate) == false)
                                    {
                                        FList.Add(new TRow("", StepModel, TColor.clBlue, CurrPost, FAppStorageUnit));
                                        StepsListBox.Items.Add("");
                                    }
                                }
                                else
                                {
                                    FList.Add(new TRow("", StepModel, TColor.clBlue, CurrPost, FAppStorageUnit));
                                    StepsListBox.Items.Add("");
                                }
                            }
                        }
                    break;
            }
            StepModel = null;
            StepModelCommon = null;
        }
        /// <summary>
        /// Clears both row lists and both list boxes together, which keeps the index alignment.
        /// </summary>
        internal void ResetLists()
        {
            FList.Clear();
            FListCommon.Clear();
            MainListBox.Clear();
            StepsListBox.Clear();
        }

        /// <summary>
        /// Appends one black row per child step of Model to FList and StepsListBox, with CurrPost
        /// as the row's post. It returns the last step added, or null when Model has no children.
        /// </summary>
        internal MvAuditStepModelsUnit.TStepMd FillFList(MvModelUnit.TMd Model)
        {
            MvAuditStepModelsUnit.TStepMd StepMs = null;
            for (int A_I = 0; A_I < Model.ModelCount(); A_I++)
            {
                StepMs = (MvAuditStepModelsUnit.TStepMd)Model.GetModel(A_I);
                if (ProgrammeComboBox.ItemIndex != 0)
                {
                    FList.Add(new TRow("", StepMs, TColor.clBlack, CurrPost, FAppStorageUnit));
                    StepsListBox.Items.Add("");
                }
                else if (FList != null)
                {
                    FList.Add(new TRow("", StepMs, TColor.clBlack, CurrPost, FAppStorageUnit));
                    StepsListBox.Items.Add("");
                }
            }
            MvAuditStepModelsUnit.TStepMd Result = StepMs;
            StepMs = null;
            return Result;
        }

        /// <summary>
        /// Template counterpart of FillFList. It appends one row per child of ModelCommon to
        /// FListCommon and MainListBox and returns the last step, or null when there is none.
        /// </summary>
        internal MvAuditStepModelsUnit.TStepMd FillFListCommon(MvModelUnit.TMd ModelCommon)
        {
            MvAuditStepModelsUnit.TStepMd StepMs = null;
            for (int A_I = 0; A_I < ModelCommon.ModelCount(); A_I++)
            {
                StepMs = (MvAuditStepModelsUnit.TStepMd)ModelCommon.GetModel(A_I);
                if (ProgrammeComboBox.ItemIndex != 0)
                {
                    FListCommon.Add(new TRowCommon("", StepMs, CurrPost, FAppStorageUnit, default(TRowCommon.aez)));
                    MainListBox.Items.Add("");
                }
                else if (FListCommon != null)
                {
                    FListCommon.Add(new TRowCommon("", StepMs, CurrPost, FAppStorageUnit, default(TRowCommon.aez)));
                    MainListBox.Items.Add("");
                }
            }
            MvAuditStepModelsUnit.TStepMd Result = StepMs;
            StepMs = null;
            return Result;
        }

        /// <summary>
        /// Copies the selected index of each list box into CurrentIndex and CurrentIndexMain. A
        /// list with nothing selected gives -1.
        /// </summary>
        internal void UpdateSelectedStepsViewData()
        {

            int NewcurrentIndex = StepsListBox.ItemIndex;
            int NewCurrentIndexMain = MainListBox.ItemIndex;
            if (CurrentIndex != NewcurrentIndex)
                CurrentIndex = NewcurrentIndex;
            if (CurrentIndexMain != NewCurrentIndexMain)
                CurrentIndexMain = NewCurrentIndexMain;
        }

        /// <summary>
        /// Selects the template row with the given Guid, but only when the chosen template is not
        /// an own template. ItemIndex is set to -1 on every non-matching row before the match, so
        /// with no match the template list ends unselected. With an empty template list, the
        /// selection is left as it was.
        /// </summary>
        internal void UpdateMainFromClient(string ClientGuid)
        {
            int A_I;
            MvAuditStepModelsUnit.TStepMd StepClient;
            string ClientToMainGuid, StepCommon;
            ClientToMainGuid = ClientGuid;
            if (!(TemplateSelectionComboBox.Items.get_Objects(TemplateSelectionComboBox.ItemIndex) as TTemplate).OwnTemplate)
            {
                for (A_I = 0; A_I < MainListBox.Count; A_I++)
                {
                    StepClient = (FListCommon.get_Items(A_I) as TRowCommon).StepModelCommon;
                    StepCommon = StepClient.Guid;
                    if (SysUtils.CompareStr(ClientToMainGuid, StepCommon) == 0)
                    {
                        CurrentIndexMain = A_I;
                        MainListBox.ItemIndex = CurrentIndexMain;
                        break;
                    }
                    MainListBox.ItemIndex = -1;
                }
            }

        }

        /// <summary>
        /// Selects the file row with the given Guid, with no own-template check. Each non-matching
        /// row before the match resets ItemIndex to -1, so when no row matches the file list ends
        /// unselected.
        /// </summary>
        internal void UpdateClientFromMain(string MainGuid)
        {
            int A_I;
            MvAuditStepModelsUnit.TStepMd StepMain;
            string MainToClientGuid, StepClient;
            MainToClientGuid = MainGuid;
            for (A_I = 0; A_I < StepsListBox.Count; A_I++)
            {
                StepMain = (FList.get_Items(A_I) as TRow).StepModel;
                StepClient = StepMain.Guid;
                if (SysUtils.CompareStr(StepClient, MainToClientGuid) == 0)
                {
                    CurrentIndex = A_I;
                    StepsListBox.ItemIndex = CurrentIndex;
                    break;
                }
                StepsListBox.ItemIndex = -1;
            }
        }

        /// <summary>
        /// Measure-and-paint routine for file rows. With Calc true it returns the row height for
        /// MeasureItem, and with Calc false it paints into R and returns the same sum. A step row's
        /// height is its bold header line plus the word-wrapped body plus the bottom margin, capped
        /// at 255. A row without a step uses a size 10 bold caption plus twice the vertical margin.
        /// </summary>
        internal int PrintOrCalcHeight(TWinControl Control, bool Calc, int RowIndex, TRect R, TOwnerDrawState State)
        {
            int result = 0;
            if (!MultipleDeleteProcess)
            {
                // A rectangle taller than 254 pixels can only belong to a row whose height hit the
                // 255 cap. For such a row the text area is cut 20 pixels short, and "..." marks
                // the cut.
                bool LImage = R.Bottom - R.Top > 254;
                TRow Row = (FList.get_Items(RowIndex) as TRow);
                TCanvas LCanvas = (Control as TListBox).Canvas;
                TRect TextR;

                if (!Calc) LCanvas.FillRect(R);

                LCanvas.Font.Name = "Arial";
                // Each call also sets several labels, combo boxes and the update button to black
                // text.
                Label3.Font.Color = TColor.clBlack;
                Label2.Font.Color = TColor.clBlack;
                SelectionMainComboBox.Font.Color = TColor.clBlack;
                ProgrammeComboBox.Font.Color = TColor.clBlack;
                TemplateSelectionComboBox.Font.Color = TColor.clBlack;
                UpdateHeaderBitBtn.Font.Color = TColor.clBlack;
                // A selected row keeps the current canvas font colour. Other rows use the row's
                // own colour, which UpdateLists sets to black, red or blue.
                if ((State & TOwnerDrawState.odSelected) != 0)
                { 
                    MainListBox.ShowHint = true;
                    StepsListBox.ShowHint = true;
                }
                else
                    LCanvas.Font.Color = Row.TestColor;
                if (Row.StepModel == null)
                {
                    // A row without a step is drawn as a bold caption. When the row is not
                    // selected, it gets a btnFace band, and the brush colour is restored
                    // afterwards for the next row.
                    LCanvas.Font.Style = LCanvas.Font.Style | TFontStyles.fsBold;
                    LCanvas.Font.Size = 10;
                    result = LCanvas.TextHeight(Row.Header);
                    result += 2 * UpdateAuditFormUnit.Units.UpdateAuditFormUnit.cRevMalVerticalMargin;
                    if (!Calc)
                        if ((State & TOwnerDrawState.odSelected) == 0)
                        {
                            TColor OldColor = LCanvas.Brush.Color;
                            LCanvas.Brush.Color = TColor.clBtnFace;
                            LCanvas.FillRect(R);
                            LCanvas.TextOut(R.Left + UpdateAuditFormUnit.Units.UpdateAuditFormUnit.cRevMalLeftMargin,
                                R.Top + UpdateAuditFormUnit.Units.UpdateAuditFormUnit.cRevMalVerticalMargin, Row.Header);
                            LCanvas.Brush.Color = OldColor;
                        }
                        else
                            LCanvas.TextOut(R.Left + UpdateAuditFormUnit.Units.UpdateAuditFormUnit.cRevMalLeftMargin,
                                R.Top + UpdateAuditFormUnit.Units.UpdateAuditFormUnit.cRevMalVerticalMargin, Row.Header);
                    LCanvas.Font.Style = LCanvas.Font.Style & ~TFontStyles.fsBold;
                    LCanvas.Font.Size = 8;
                }
                else
                {
                    LCanvas.Font.Size = 8;
                    LCanvas.Font.Style = LCanvas.Font.Style | TFontStyles.fsBold;
                    result = LCanvas.TextHeight(Row.StepModel.Header);

                    if (!Calc)
                    {
                        LCanvas.TextOut(R.Left + UpdateAuditFormUnit.Units.UpdateAuditFormUnit.cTextLeftMargin,
                            R.Top, Row.StepModel.Header);

                        // In the all-posts view, each step row also shows its post-type list and
                        // post Id, placed so the type list ends one text-left-margin from the
                        // right edge.
                        if (ProgrammeComboBox.ItemIndex == 0)
                        {
                            string TypeList = MvAuditStepModelsUnit.TAuditStepHandler.GetPostTypeListText(FAuditStorageUnit, Row.Post, Row.StepModel);
                            LCanvas.TextOut(R.Right - UpdateAuditFormUnit.Units.UpdateAuditFormUnit.cTextLeftMargin - LCanvas.TextWidth(TypeList),
                                R.Top, TypeList + " " + Row.Post);
                        }
                        TBitmap bmp = new TBitmap();
                        try{
                            // GetStatusIconIndex gives the icon index: 2 for a checked step, 1
                            // otherwise. The icon is drawn one pixel inside the corner, which is
                            // the same square the MouseDown handlers test.
                            ImageList.GetBitmap(GetStatusIconIndex(Row.StepModel), bmp);
                            bmp.Transparent = false;
                            bmp.TransparentColor = TColor.clWhite;
                            bmp.TransparentMode = TTransparentMode.tmFixed;
                            LCanvas.Draw(R.Left + 1, R.Top + 1, bmp);
                        }
                        finally{
                            bmp.Free();
                        }
                        TextR = Types.Rect(R.Left + UpdateAuditFormUnit.Units.UpdateAuditFormUnit.cTextLeftMargin, R.Top + result,
                            R.Right - UpdateAuditFormUnit.Units.UpdateAuditFormUnit.cTextRightMargin, R.Bottom);
                    }
                    else
                    {
                        // The measuring rectangle runs from the text left margin to the client
                        // width, less the system metric with index 2 and the right margin, with
                        // zero height. DrawText with DT_CALCRECT wraps the text to that width and
                        // returns the height.
                        TextR = Types.Rect(UpdateAuditFormUnit.Units.UpdateAuditFormUnit.cTextLeftMargin, 0,
                            Control.ClientWidth - Windows.GetSystemMetrics(2) - UpdateAuditFormUnit.Units.UpdateAuditFormUnit.cTextRightMargin, 0);
                    }
                    LCanvas.Font.Style = LCanvas.Font.Style & ~TFontStyles.fsBold;

                    // Measuring keeps DT_CALCRECT, and painting clears it so the same DrawText
                    // call draws instead of measuring.
                    ushort Format = DT_CALCRECT | DT_EXTERNALLEADING | DT_NOPREFIX | DT_WORDBREAK;
                    if (!Calc)
                        Format = (ushort)(Format & ~DT_CALCRECT);

                    if (!Calc & LImage)
                    {
                       TextR.Bottom = TextR.Bottom - 20;
                       LCanvas.TextOut(TextR.Left, TextR.Bottom, "...");
                    }
                    // Example: a 13-pixel header, body text that wraps to 4 lines of 13 pixels,
                    // and a 4-pixel bottom margin give 13 + 52 + 4 = 69.
                    result = result + Windows.DrawText(LCanvas.Handle, Row.StepModel.Text, -1, ref TextR, Format);
                    result = result + UpdateAuditFormUnit.Units.UpdateAuditFormUnit.cBottomAtgMargin;
                    // Caps the height at 255. The LImage test above uses that cap to detect rows
                    // whose text no longer fits.
                    if (result > 255)
                        result = 255;
                }

            }
            return result;
        }

        /// <summary>
        /// Same layout as PrintOrCalcHeight, but for template rows from FListCommon, without the
        /// MultipleDeleteProcess check and without recolouring other controls. While
        /// FConvertToVer101 is set, the all-posts view shows "[konv...]" in place of the post-type
        /// list.
        /// </summary>
        internal int PrintOrCalcHeightCommon(TWinControl Control, bool Calc, int RowIndex, TRect R, TOwnerDrawState State)
        {
            bool LImage = R.Bottom - R.Top > 254;
            TRowCommon RowC = (FListCommon.get_Items(RowIndex) as TRowCommon);
            TCanvas LCanvas = (Control as TListBox).Canvas;
            TRect TextR;
            int result = 0;
            if(!Calc) LCanvas.FillRect(R);
            LCanvas.Font.Name = "Arial";
            if(RowC.StepModelCommon == null){
               LCanvas.Font.Style = LCanvas.Font.Style | TFontStyles.fsBold;
               LCanvas.Font.Size = 10;
               result = LCanvas.TextHeight(RowC.HeaderCommon);
               result += 2*UpdateAuditFormUnit.Units.UpdateAuditFormUnit.cRevMalVerticalMargin;
               if(!Calc){
                    if((State & TOwnerDrawState.odSelected) == 0){
                        TColor OldColor = LCanvas.Brush.Color;
                        LCanvas.Brush.Color = TColor.clBtnFace;
                        LCanvas.FillRect(R);
                        LCanvas.TextOut(R.Left + UpdateAuditFormUnit.Units.UpdateAuditFormUnit.cRevMalLeftMargin, R.Top + UpdateAuditFormUnit.Units.UpdateAuditFormUnit.cRevMalVerticalMargin,RowC.HeaderCommon);
                        LCanvas.Brush.Color = OldColor;}
                    else LCanvas.TextOut(R.Left + UpdateAuditFormUnit.Units.UpdateAuditFormUnit.cRevMalLeftMargin, R.Top + UpdateAuditFormUnit.Units.UpdateAuditFormUnit.cRevMalVerticalMargin,RowC.HeaderCommon);
               }
               LCanvas.Font.Style = LCanvas.Font.Style & ~TFontStyles.fsBold;
               LCanvas.Font.Size = 8;
            }
            else{
                LCanvas.Font.Size = 8;
                LCanvas.Font.Style = LCanvas.Font.Style | TFontStyles.fsBold;
                result = LCanvas.TextHeight(RowC.StepModelCommon.Header);
                if(!Calc){
                    LCanvas.TextOut(R.Left + UpdateAuditFormUnit.Units.UpdateAuditFormUnit.cTextLeftMargin,R.Top, RowC.StepModelCommon.Header);
                    if(ProgrammeComboBox.ItemIndex == 0){
                        string TypeList;
                        if(!FConvertToVer101)
                            TypeList = MvAuditStepModelsUnit.TAuditStepHandler.GetPostTypeListText(FAuditStorageUnit, RowC.Post, RowC.StepModelCommon);
                        else
                            TypeList = "[konv...]";
                        LCanvas.TextOut(R.Right - UpdateAuditFormUnit.Units.UpdateAuditFormUnit.cTextLeftMargin - LCanvas.TextWidth(TypeList),R.Top, TypeList + " " + RowC.Post);
                    }
                    TBitmap bmp = new TBitmap();
                    try{
                        ImageList.GetBitmap(GetStatusIconIndexCommon(RowC.StepModelCommon), bmp);
                        bmp.Transparent = false;
                        bmp.TransparentColor = TColor.clWhite;
                        bmp.TransparentMode = TTransparentMode.tmFixed;
                        LCanvas.Draw(R.Left + 1, R.Top + 1, bmp);
                    }
                    finally{
                        bmp.Free();
                    }
                    TextR = Types.Rect(R.Left + UpdateAuditFormUnit.Units.UpdateAuditFormUnit.cTextLeftMargin, R.Top + result, R.Right - UpdateAuditFormUnit.Units.UpdateAuditFormUnit.cTextRightMargin, R.Bottom);
                }else{
                    TextR = Types.Rect(UpdateAuditFormUnit.Units.UpdateAuditFormUnit.cTextLeftMargin, 0, Control.ClientWidth - Windows.GetSystemMetrics(2) - UpdateAuditFormUnit.Units.UpdateAuditFormUnit.cTextRightMargin, 0);
                }
                LCanvas.Font.Style = LCanvas.Font.Style & ~TFontStyles.fsBold;
                ushort Format = DT_CALCRECT | DT_EXTERNALLEADING | DT_NOPREFIX | DT_WORDBREAK;
                if(!Calc)
                    Format = (ushort)(Format & ~DT_CALCRECT);
                if(!Calc & LImage){
                    TextR.Bottom = TextR.Bottom - 20;
                    LCanvas.TextOut(TextR.Left, TextR.Bottom,"...");
                }
                result = result + Windows.DrawText((Control as TListBox).Canvas.Handle, RowC.StepModelCommon.Text, -1, ref TextR, Format);
                result = result + UpdateAuditFormUnit.Units.UpdateAuditFormUnit.cBottomAtgMargin;
                if(result > 255)
                    result = 255;

            }
            return result;
        }

        /// <summary>
        /// Cycles the selected file step's mark: asOf and asNone become asOn, and asOn becomes
        /// asOf. Template rows with the same Guid get the same asOn or asOf value, so
        /// UpdateHeaderBitBtnClick, which needs both sides checked, sees the pair. The update
        /// button is enabled while any row in either list is checked.
        /// </summary>
        internal void ToggleActiveOnSelectedStep(bool JumpToNext, bool FromSelectCheck)
        {
            int A_I;
            MvAuditStepModelsUnit.TStepMd StepMain;
            string MainGuid, StepClient;
            if (StepsListBox.ItemIndex >= 0)
            {
                MvAuditStepModelsUnit.TStepMd Step = (FList.get_Items(StepsListBox.ItemIndex) as TRow).StepModel;
                if (Step != null){
                    if (Step.Update == MvAuditStepModelsUnit.TUpdateStages.asOf || Step.Update == MvAuditStepModelsUnit.TUpdateStages.asNone)
                        Step.Update = MvAuditStepModelsUnit.TUpdateStages.asOn;else if (Step.Update == MvAuditStepModelsUnit.TUpdateStages.asOn)
                        Step.Update = MvAuditStepModelsUnit.TUpdateStages.asOf;}
                StepsListBox.Invalidate();

                MainGuid = Step.Guid;


                for (A_I = 0; A_I < MainListBox.Count; A_I++)
                {
                    StepMain = (FListCommon.get_Items(A_I) as TRowCommon).StepModelCommon;
                    StepClient = StepMain.Guid;
                    if (SysUtils.CompareStr(MainGuid, StepClient) == 0)
                        if (Step.Update == MvAuditStepModelsUnit.TUpdateStages.asOf)
                            StepMain.Update = MvAuditStepModelsUnit.TUpdateStages.asOf;
                        else if (Step.Update == MvAuditStepModelsUnit.TUpdateStages.asOn)
                            StepMain.Update = MvAuditStepModelsUnit.TUpdateStages.asOn;
                }
            }

            // Unless FromSelectCheck is true, both lists get SelectAll and focus, ending with the
            // file list focused.
            if (FromSelectCheck == false)
            {

                MainListBox.SelectAll();
                MainListBox.SetFocus();

                StepsListBox.SelectAll();
                StepsListBox.SetFocus();
            }
            UpdateHeaderBitBtn.Enabled = IsAnyFListCommon_Checked() || IsAnyFList_Checked();
        }
        /// <summary>
        /// Template-side counterpart of ToggleActiveOnSelectedStep. It cycles the selected template
        /// row's mark and copies asOn or asOf to every file row with the same Guid.
        /// </summary>
        internal void ToggleActiveOnSelectedStepCommon(bool JumpToNext, bool FromSelectCheck)
        {
            MvAuditStepModelsUnit.TStepMd StepClient;
            int A_I;
            string ClientGuid, MainCommonClient;
            if (MainListBox.ItemIndex >= 0)
            {
                MvAuditStepModelsUnit.TStepMd StepMainCommon = (FListCommon.get_Items(MainListBox.ItemIndex) as TRowCommon).StepModelCommon;
                if (StepMainCommon != null)
                {
                    if (StepMainCommon.Update == MvAuditStepModelsUnit.TUpdateStages.asOf || StepMainCommon.Update == MvAuditStepModelsUnit.TUpdateStages.asNone)
                        StepMainCommon.Update = MvAuditStepModelsUnit.TUpdateStages.asOn;else if (StepMainCommon.Update == MvAuditStepModelsUnit.TUpdateStages.asOn)
                        StepMainCommon.Update = MvAuditStepModelsUnit.TUpdateStages.asOf;}
                MainListBox.Invalidate();

                ClientGuid = StepMainCommon.Guid;


                for (A_I = 0; A_I < StepsListBox.Count; A_I++)
                {
                    StepClient = (FList.get_Items(A_I) as TRow).StepModel;
                    MainCommonClient = StepClient.Guid;
                    if (SysUtils.CompareStr(ClientGuid, MainCommonClient) == 0)
                        if (StepMainCommon.Update == MvAuditStepModelsUnit.TUpdateStages.asOf)
                            StepClient.Update = MvAuditStepModelsUnit.TUpdateStages.asOf;
                        else if (StepMainCommon.Update == MvAuditStepModelsUnit.TUpdateStages.asOn)
                            StepClient.Update = MvAuditStepModelsUnit.TUpdateStages.asOn;
                }
            }

            if (FromSelectCheck == false)
            {

                MainListBox.SelectAll();
                MainListBox.SetFocus();

                StepsListBox.SelectAll();
                StepsListBox.SetFocus();
            }
            UpdateHeaderBitBtn.Enabled = IsAnyFListCommon_Checked() || IsAnyFList_Checked();
        }
        /// <summary>
        /// Chooses the ProgrammeComboBox entry and fills the lists through ProgrammeComboBoxChange.
        /// With SetToAll the all-posts entry is chosen. Otherwise the entry is
        /// FPostList.IndexOf(Post) + 1, which is 0 (all posts) when Post is not in the list.
        /// Example: Post equal to FPostList[2] selects item 3.
        /// </summary>
        internal void InitPost(bool FromAPost, bool SetToAll = false)
        {
            if ((FromAPost)) FPost = (FModel as MvAuditStepUnit.TMvAuditStepModel).Post;
            if (((ProgrammeComboBox.Items.Count > -1)) & SetToAll)
                ProgrammeComboBox.ItemIndex = 0;
            else
                ProgrammeComboBox.ItemIndex = FPostList.IndexOf(Post) + 1;
            if (ProgrammeComboBox.ItemIndex < 0 && ProgrammeComboBox.Items.Count > 0)
            {
                ProgrammeComboBox.ItemIndex = 0;
                Post = FPostList.get_Strings(0);
            }

            ProgrammeComboBoxChange(null);
        }

        /// <summary>
        /// Linear search that returns true when any child of TestModel has exactly this Guid, since
        /// CompareStr is case-sensitive. It returns false for a model with no children.
        /// </summary>
        internal bool TestIfGuidPair(string GuidOne, MvModelUnit.TMd TestModel)
        {
            int A_I;
            MvAuditStepModelsUnit.TStepMd TestStepModelUnit;
            string StepGuid;
            bool Result = false;
            for (A_I = 0; A_I < TestModel.ModelCount(); A_I++)
            {
                TestStepModelUnit = (MvAuditStepModelsUnit.TStepMd)TestModel.GetModel(A_I);
                StepGuid = TestStepModelUnit.Guid;
                if (SysUtils.CompareStr(GuidOne, StepGuid) == 0)
                {
                    Result = true;
                    break;
                }
            }
            return Result;
        }

        /// <summary>
        /// Removes the step from storage by its address. MultipleDeleteProcess is set around the
        /// call, so any repaint of the file list during the removal returns 0 instead of drawing.
        /// The flag is cleared afterwards even for a null step.
        /// </summary>
        internal void DeleteAuditStep(MvAuditStepModelsUnit.TStepMd StepModel)
        {
            if (StepModel != null)
            {
                MultipleDeleteProcess = true;
                MvUtilsUnit.TMvUtil.DeleteModel(FAuditStorageUnit, StepModel.GetAddress());

            }
            MultipleDeleteProcess = false;
        }

        internal int FindPrevStep(int I)
        {
            int A_I;
            MvAuditStepModelsUnit.TStepMd Step;
            int Result = -1;
            for (A_I = I - 1; A_I >= 0; A_I--)
            {
                Step = (FList.get_Items(A_I) as TRow).StepModel;
                if (Step != null)
                {
                    Result = A_I;
                    break;
                }
            }
            return Result;
        }

        internal int FindNextStep(int I)
        {
            int A_I;
            MvAuditStepModelsUnit.TStepMd Step;
            int Result = -1;
            for (A_I = I; A_I <= FList.Count - 1; A_I++)
            {
                Step = (FList.get_Items(A_I) as TRow).StepModel;
                if (Step != null)
                {
                    Result = A_I;
                    break;
                }
            }
            return Result;
        }

        /// <summary>
        /// Creates a file step from template row J. The new step copies Guid, GuidRef, Header,
        /// Text, Active, PostTypeRefs and the ReviewType as text from StepModelCommon. It gets one
        /// when entry that refers to the template step's first when entry, so the template step
        /// needs at least one. The step is added under row J's post, and nothing is added when that
        /// post has no step list.
        /// </summary>
        internal void MakeNewAuditStepOfCurrentGuidCommon(MvAuditStepModelsUnit.TStepMd StepModelCommon, int J, string aPost)
        {
            TRowCommon RowC = (FListCommon.get_Items(J) as TRowCommon);
            string StepPost = RowC.Post;
            MvModelUnit.TMd Model = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditStepListModelUnderPost(FAuditStorageUnit, StepPost, 1);
            if (Model != null)
            {
                MvAuditStepModelsUnit.TStepMd StepModel = new MvAuditStepModelsUnit.TStepMd(
                    StepModelCommon.Guid, StepModelCommon.GuidRef, StepModelCommon.Header, StepModelCommon.Text,
                    StepModelCommon.Active, StepModelCommon.PostTypeRefs, "", MvAuditStepModelsUnit.TStepMd.ReviewTypeToStr(
                    MvAuditStepModelsUnit.TStepMd.fp.bmv, StepModelCommon.ReviewType), false, false, false);
                StepModel.AddWhen(new MvAuditStepModelsUnit.TWhen(StepModel, StepModelCommon[0].WhenRef, 
                "","","",default(ReTypes.TWhenStatusSet),"",false));
                MvUtilsUnit.TMvUtil.AddModel(FAuditStorageUnit, Model, StepModel);
            }
        }

        /// <summary>
        /// Sets every step in both lists to asNone, repaints both lists and disables the update
        /// button. The toggles treat asNone like asOf.
        /// </summary>
        internal void ResetCheckBoxes()
        {
            int A_I, I;
            MvAuditStepModelsUnit.TStepMd StepMain, StepClient;

            for (A_I = 0; A_I < MainListBox.Count; A_I++)
            {
                StepMain = (FListCommon.get_Items(A_I) as TRowCommon).StepModelCommon;
                StepMain.Update = MvAuditStepModelsUnit.TUpdateStages.asNone;
            }


            MainListBox.Invalidate();


            for (I = 0; I < StepsListBox.Count; I++)
            {
                StepClient = (FList.get_Items(I) as TRow).StepModel;
                StepClient.Update = MvAuditStepModelsUnit.TUpdateStages.asNone;
            }
            StepsListBox.Invalidate();
            UpdateHeaderBitBtn.Enabled = false;
        }
        /// <summary>
        /// Sets every step in both lists to asOn and repaints. The caller enables the update
        /// button.
        /// </summary>
        internal void FillCheckBoxes()
        {
            int A_I, I;
            MvAuditStepModelsUnit.TStepMd StepMain, StepClient;

            for (A_I = 0; A_I < MainListBox.Count; A_I++)
            {
                StepMain = (FListCommon.get_Items(A_I) as TRowCommon).StepModelCommon;
                StepMain.Update = MvAuditStepModelsUnit.TUpdateStages.asOn;

            }
            MainListBox.Invalidate();


            for (I = 0; I < StepsListBox.Count; I++)
            {
                StepClient = (FList.get_Items(I) as TRow).StepModel;
                StepClient.Update = MvAuditStepModelsUnit.TUpdateStages.asOn;

            }
            StepsListBox.Invalidate();
        }
        /// <summary>
        /// Returns the VersNr of the first template row with this Guid, or an empty string when no
        /// row matches.
        /// </summary>
        internal string FindStepModelCommonVersNr(string TestGuid)
        {
            int A_I;
            MvAuditStepModelsUnit.TStepMd StepMainCommon;
            string VersNr = "";
            for (A_I = 0; A_I < MainListBox.Count; A_I++)
            {
                StepMainCommon = (FListCommon.get_Items(A_I) as TRowCommon).StepModelCommon;
                if (SysUtils.CompareStr(TestGuid, StepMainCommon.Guid) == 0)
                {
                    VersNr = StepMainCommon.VersNr;
                    break;
                }
            }
            return VersNr;
        }
        /// <summary>
        /// Lists the standard templates found as StdAuditTemplate*.dat beside the program file,
        /// then the templates that TTemplateHandler returns for this file's template kind. Each
        /// entry carries a TTemplate with its name and path. It selects the entry whose bare file
        /// name equals TemplateFileName, or, with no name given, the entry equal to the standard
        /// template file. While WKFileName_Using is still empty, it falls back to the standard
        /// template file. Finally it loads the chosen template.
        /// </summary>
        internal bool FillTemplateSelectionComboBox(string TemplateFileName)
        {
            TemplateSelectionComboBox.Clear();
            TemplatesUnit.TTemplateFile Template;
            TTemplate NewTemplateRec;
            int Index;
            bool Found = false;
            TSearchRec SR = new TSearchRec();
            string folderenList = SysUtils.IncludeTrailingBackslash(SysUtils.ExtractFilePath(Forms.Application.ExeName));
            // FindFirst and FindNext return 0 on a match, so the loop runs while files keep being
            // found. FindClose in finally releases the search even when reading metadata raises an
            // exception.
            bool FileFound = SysUtils.FindFirst(folderenList + "StdAuditTemplate" + "*.dat", SysUtils.faArchive, ref SR) == 0;
            string fileName;
            TemplatesUnit.TTemplateMetaDataRec MetaDataRec = new TemplatesUnit.TTemplateMetaDataRec();
            try
            {
                while (FileFound)
                {
                    fileName = SysUtils.IncludeTrailingPathDelimiter(folderenList) + SR.Name;
                    // Files whose metadata cannot be read are skipped and do not appear in the
                    // combo box.
                    if (TemplatesUnit.TTemplateHandler.GetMetaDataFromFile(TemplatesUnit.TTemplateHandler.hj.bop, fileName, ref
                        MetaDataRec))
                    {
                        NewTemplateRec = new TTemplate(MetaDataRec.Name, fileName, false);
                        TemplateSelectionComboBox.AddItem(MetaDataRec.Name, NewTemplateRec);
                    LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{A5F99CE5-27D7-48FD-8A41-2E2D0D9010F7}", 
                    LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, 
                    "No " + SysUtils.IntToStr(TemplateSelectionComboBox.ItemIndex) + " FileName in TemplateSelectionComboBox : " +
                    fileName + " TUpdateAuditForm.FillTemplateSelectionComboBox");}
                    FileFound = SysUtils.FindNext(ref SR) == 0;
                }
            }
            finally
            {
                SysUtils.FindClose(ref SR);
            }

            // This local FList hides the form's FList field, so the form's row list is not touched
            // here.
            TObjectList FList;
            FList = TemplatesUnit.TTemplateHandler.GetTemplateList(TemplatesUnit.TTemplateHandler.hj.bop,
            TemplatesUnit.TTemplate.tpAuditStepTemplate, TemplatesUnit.TTemplateHandler.GetLawOfTemplate(
            TemplatesUnit.TTemplateHandler.hj.bop, FAuditStorageUnit,
            TemplatesUnit.TTemplate.tpAuditStepTemplate));
            for (Index = 0; Index < FList.Count; Index++){
                Template = FList.get_Items(Index)as TemplatesUnit.TTemplateFile;
                fileName = Template.FileName;
                NewTemplateRec = new TTemplate(Template.TemplateMetaDataRec.Name, fileName, false);
                TemplateSelectionComboBox.AddItem(Template.TemplateMetaDataRec.Name, NewTemplateRec);
                LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{A5F99CE5-27D7-48FD-8A41-2E2D0D9010F7}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "No " + SysUtils.IntToStr(TemplateSelectionComboBox.ItemIndex) + " FileName in TemplateSelectionComboBox (OWN Template) : " + fileName + " TUpdateAuditForm.FillTemplateSelectionComboBox");

            }
            if (SysUtils.CompareStr(TemplateFileName, "") != 0)
            {

                for (Index = 0; Index < TemplateSelectionComboBox.Items.Count; Index++)
                {
                    // Compares only the file name without its folder against the name stored in
                    // the audit file's metadata, case-sensitively.
                    if (SysUtils.CompareStr(SysUtils.ExtractFileName((TemplateSelectionComboBox.Items.get_Objects(Index) as TTemplate).TemplateFile), TemplateFileName) == 0)
                    {
                        WKFileName_Using = (TemplateSelectionComboBox.Items.get_Objects(Index) as TTemplate).TemplateFile;
                        TemplateSelectionComboBox.ItemIndex = Index;
                        break;
                    }
                }
            }
            else
            {

                for (Index = 0; Index < TemplateSelectionComboBox.Items.Count; Index++)
                {
                    if (SysUtils.CompareStr((TemplateSelectionComboBox.Items.get_Objects(Index) as TTemplate).TemplateFile, TemplatesUnit.TTemplateHandler.GetStandardTemplateFile(TemplatesUnit.TTemplateHandler.hj.bop, FAppStorageUnit, TemplatesUnit.TTemplate.tpAuditStepTemplate)) == 0)
                    {
                        WKFileName_Using = TemplatesUnit.TTemplateHandler.GetStandardTemplateFile(TemplatesUnit.TTemplateHandler.hj.bop, FAppStorageUnit, TemplatesUnit.TTemplate.tpAuditStepTemplate);
                        TemplateSelectionComboBox.ItemIndex = Index;
                        break;
                    }
                }
            }
            if (SysUtils.CompareStr(WKFileName_Using, "") == 0)
            {
                WKFileName_Using = TemplatesUnit.TTemplateHandler.GetStandardTemplateFile(TemplatesUnit.TTemplateHandler.hj.bop, FAppStorageUnit, TemplatesUnit.TTemplate.tpAuditStepTemplate);
                LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{14B66850-85C6-4220-A5BA-5D09C4DD9966}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "Template file was not found!  WKFileName_Using: " + WKFileName_Using + " TUpdateAuditForm.FillTemplateSelectionComboBox");

            }
            LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{A5F99CE5-27D7-48FD-8A41-2E2D0D9010F7}", LogNetUnit.TLogLevel.llNormal,
            LogNetUnit.TLogType.ltInfo, "WKFileName_Using: " + WKFileName_Using + " TUpdateAuditForm.FillTemplateSelectionComboBox");
            if (LoadTemplateDataModel())
                LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{10AF26CE-D0BA-4F29-9400-5FF4A8A82093}", LogNetUnit.TLogLevel.llNormal,
                LogNetUnit.TLogType.ltInfo, "LoadTemplateDataModel = TRUE TUpdateAuditForm.FillTemplateSelectionComboBox");
            return Found;
        }

        /// <summary>
        /// Returns true as soon as one template row has Update asOn, and false for an empty list.
        /// </summary>
        internal bool IsAnyFListCommon_Checked()
        {
            int A_I;
            bool Result = false;
            int LastIndex;
            if (FListCommon.Count > 0)
            {
                LastIndex = FListCommon.Count - 1;
                for (A_I = 0; A_I <= LastIndex; A_I++)
                {
                    if ((FListCommon.get_Items(A_I) as TRowCommon).StepModelCommon.Update == MvAuditStepModelsUnit.TUpdateStages.asOn)
                    {
                        Result = true;
                        break;
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// Returns true as soon as one file row has Update asOn, and false for an empty list.
        /// </summary>
        internal bool IsAnyFList_Checked()
        {
            int A_I, LastIndex;
            bool Result = false;
            if (FList.Count > 0)
            {
                LastIndex = FList.Count - 1;
                for (A_I = 0; A_I <= LastIndex; A_I++)
                {
                    if ((FList.get_Items(A_I) as TRow).StepModel.Update == MvAuditStepModelsUnit.TUpdateStages.asOn)
                    {
                        Result = true;
                        break;
                    }
                }
            }
            return Result;
        }
        /// <summary>
        /// Rebuilds after a template change. It reloads the post list and runs the fifth filter
        /// (fromAllDiffer). Then InitPost with SetToAll selects all posts and fills every post
        /// again through ProgrammeComboBoxChange.
        /// </summary>
        internal void BaseUpdateLists()
        {
            UpdateProgrammeList(FAuditStorageUnit);
            SelectionMainComboBox.ItemIndex = 4;
            SelectionMainComboBoxChange(this);
            SelectionMainComboBox.ItemIndex = 4;
            InitPost(false, true);
            ResetCheckBoxes();
        }

        /// <summary>
        /// Converts the post-type references of the file steps under every post in the programme
        /// list. Each post's account type decides between the RR and BR codes.
        /// </summary>
        internal bool ConvertAuditstepTemplate(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            MvAuditStepModelsUnit.TPostMd PostListMd;
            MvModelUnit.TMd PostListModel;
            int PostMdInd;
            bool Result = false;
            PostListModel = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditPostList(AppStorageUnit, 1);
            if (PostListModel != null)
            {
                for (PostMdInd = 0; PostMdInd < PostListModel.ModelCount(); PostMdInd++)
                {
                    PostListMd = (MvAuditStepModelsUnit.TPostMd)PostListModel.GetModel(PostMdInd);
                    if (PostListMd != null)
                        ConvertPostTypeRefsOnPost(AppStorageUnit, PostListMd.Id);
                }
            }
            return Result;
        }
        /// <summary>
        /// Replaces the children of the "p1" node in the post-type list with the twelve 1.0.1
        /// codes: d1 to d6 marked [RR] and d7 to d12 marked [BR], each with a short abbreviation.
        /// These are the codes that PostTypeRefConvertVer100ToVer101 and ResetAccountClaimList
        /// produce.
        /// </summary>
        internal bool UpdatePostTypeList(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            MvModelUnit.TMd PostListModel;
            bool Result = false;
            PostListModel = MvAuditStepModelsUnit.TAuditStepHandler.FindPostTypeList(FAppStorageUnit, 1);
            if (PostListModel != null)
                PostListModel.FindModel("p1", ref PostListModel, false);
            while (PostListModel.ModelCount() > 0)
                PostListModel.DeleteModel(0, true);
            PostListModel.AddModel(new MvAuditStepModelsUnit.TShortStrMd("d1", "Förekomst[RR]", "FÖ"),true);
            PostListModel.AddModel(new MvAuditStepModelsUnit.TShortStrMd("d2", "Fullständighet[RR]", "FU"),true);
            PostListModel.AddModel(new MvAuditStepModelsUnit.TShortStrMd("d3", "Riktighet[RR]", "RI"),true);
            PostListModel.AddModel(new MvAuditStepModelsUnit.TShortStrMd("d4", "Avklipp[RR]", "A"),true);
            PostListModel.AddModel(new MvAuditStepModelsUnit.TShortStrMd("d5", "Klassificering[RR]", "K"),true);
            PostListModel.AddModel(new MvAuditStepModelsUnit.TShortStrMd("d6", "Presentation[RR]", "P"),true);
            PostListModel.AddModel(new MvAuditStepModelsUnit.TShortStrMd("d7", "Existens[BR]", "E"),true);
            PostListModel.AddModel(new MvAuditStepModelsUnit.TShortStrMd("d8", "Rättigheter och förpliktelser[BR]", "RF"),true);
            PostListModel.AddModel(new MvAuditStepModelsUnit.TShortStrMd("d9", "Fullständighet[BR]", "FU"),true);
            PostListModel.AddModel(new MvAuditStepModelsUnit.TShortStrMd("d10", "Värdering och allokering[BR]", "V"),true);
            PostListModel.AddModel(new MvAuditStepModelsUnit.TShortStrMd("d11", "Klassificering[BR]", "K"),true);
            PostListModel.AddModel(new MvAuditStepModelsUnit.TShortStrMd("d12", "Presentation[BR]", "P"),true);
            return Result;
        }

        /// <summary>
        /// Appends a "w3" entry named "Test av kontroller" with an empty short text to the file's
        /// when list.
        /// </summary>
        internal bool UpdateWhenlist(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {

            MvModelUnit.TMd WhenListModel;
            bool Result = false;
            WhenListModel = MvAuditStepModelsUnit.TAuditStepHandler.FindWhenList(FAuditStorageUnit, 1);
            WhenListModel.AddModel(new MvAuditStepModelsUnit.TShortStrMd("w3", "Test av kontroller", ""), true);
            return Result;
        }
        /// <summary>
        /// Runs the risk conversion on the group-sorted company description forms and then on the
        /// routine description forms of the file.
        /// </summary>
        internal bool ConvertAllRisks(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            RiskFrameUnit.TRisk_Frame.ConvertRisks(AppStorageUnit, MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetGroupSortedFormList(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, AppStorageUnit));
            RiskFrameUnit.TRisk_Frame.ConvertRisks(AppStorageUnit, MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetGroupSortedFormList(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh, AppStorageUnit));
            return false;
        }
        /// <summary>
        /// For every WCGW entry of every process in the template's process list, replaces the comma
        /// list of claim refs with the RR conversion, a comma, and the BR conversion. Example:
        /// "d1,d4,d7" becomes "d2,d3,d5,d6" + "," + "d7,d9,d11,d12". Entries whose list is empty
        /// are left unchanged.
        /// </summary>
        internal bool ConvertProcesses(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            TStringList WCGWList;

            int PrIndex, GwInd;
            MvAuditStepModelsUnit.TProcessMd Process;
            string OldGw, NewGw;
            bool Result = false;
            MvModelUnit.TMd AuditTemplateModel = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditStepTemplate(AppStorageUnit);
            if (AuditTemplateModel != null)
            {
                MvModelUnit.TMd ProcessListModel = AuditTemplateModel.FindModel("audit-process-list", false);
                if (ProcessListModel != null)
                {
                    for (PrIndex = 0; PrIndex < ProcessListModel.ModelCount(); PrIndex++)
                    {
                        Process = (MvAuditStepModelsUnit.TProcessMd)ProcessListModel.GetModel(PrIndex);
                        WCGWList = new TStringList();
                        try
                        {
                            for (GwInd = 0; GwInd < Process.WcgwCount; GwInd++)
                            {
                                WCGWList.CommaText = Process.get_Wcgws(GwInd).AccountClaimRefs;
                                if ((WCGWList.Count > 0))
                                {
                                    OldGw = PostTypeRefConvertVer100ToVer101(TUpdateAuditForm.ne.buf, AppStorageUnit, WCGWList.CommaText, "", TForceRRBR.foasRR);
                                    NewGw = OldGw + "," + PostTypeRefConvertVer100ToVer101(TUpdateAuditForm.ne.buf, AppStorageUnit, WCGWList.CommaText, "", TForceRRBR.foasBR);
                                    Process.get_Wcgws(GwInd).AccountClaimRefs = NewGw;
                                }
                            }
                        }
                        finally { WCGWList.Free(); }
                    }
                }
            }
            return Result;
        }
        /// <summary>
        /// Replaces every post's claim list with the default 1.0.1 set through
        /// ResetAccountClaimList.
        /// </summary>
        internal bool ConvertAccountClaimListOnPost(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            MvAuditStepModelsUnit.TPostMd PostListMd;
            MvModelUnit.TMd PostListModel;
            int PostMdInd;
            bool Result = false;
            PostListModel = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditPostList(AppStorageUnit, 1);
            if (PostListModel != null)
            {
                for (PostMdInd = 0; PostMdInd < PostListModel.ModelCount(); PostMdInd++)
                {
                    PostListMd = (MvAuditStepModelsUnit.TPostMd)PostListModel.GetModel(PostMdInd);
                    if (PostListMd != null)
                        ResetAccountClaimList(AppStorageUnit, PostListMd);
                }
            }
            return Result;
        }
 

        /// <summary>
        /// Reads the template file in WKFileName_Using into a model and keeps its
        /// audit-programme-list node in AuditProgrammeListModel_LoadedTemplate, returning true when
        /// that node exists. It reads metadata/file-version into FTemplateVersion. It sets
        /// FConvertToVer101 only when the file's step version is 1.0.0 and the template says
        /// exactly "1.0.1". With no stream, no field changes and the result is false.
        /// </summary>
        internal bool LoadTemplateDataModel()
        {
            TStream DataStream;
            MvModelUnit.TModelManager Manager;
            MvModelUnit.TMd LoadModel;
            string LName = "";
            bool Result = false;
            DataStream = TemplatesUnit.TTemplateHandler.GetDataStreamFromFile(TemplatesUnit.TTemplateHandler.hj.bop, WKFileName_Using);
            MvModelUnit.TMd MDMdList;
            if (DataStream != null)
            {
                Manager = new MvModelUnit.TModelManager(null);
                try
                {
                    Manager.LoadFromStream("", DataStream);
                    LoadModel = Manager.LoadModel("", DataStream, out LName);
                    if (LoadModel != null)
                    {
                        FConvertToVer101 = false;
                        if (LoadModel != null)
                        {
                            MDMdList = LoadModel.GetModelWithAddress("metadata");
                            if (MDMdList != null)
                            {
                                MvModelUnit.TMd FileVerMd = MDMdList.FindModel("file-version", false);
                                FTemplateVersion = ((MvModelUnit.TStrMd)FileVerMd).Value;
                                if (MvAuditStepModelsUnit.TAuditStepHandler.GetAuditStepVersion(FAuditStorageUnit) == ReTypes.TAuditStepTempVersion.astvVer100)
                                {
                                    if (SysUtils.CompareStr("1.0.1", FTemplateVersion) == 0)
                                        FConvertToVer101 = true;
                                }
                            }
                        }
                        AuditProgrammeListModel_LoadedTemplate = LoadModel.GetModelWithAddress("audit-programme-list");
                        if (AuditProgrammeListModel_LoadedTemplate != null)
                            Result = true;
                    }
                }
                finally {Manager.Free(); }
            }
            return Result;
        }

        
        /// <summary>
        /// Maps a comma list of 1.0.0 post-type codes to 1.0.1 codes. ForceAsRR picks the RR or BR
        /// side, or for foasPost the post's account type decides, with income meaning RR. BR side:
        /// d1→d7, d2→d8, d4→d9, d5→d10, d7→d11,d12. RR side: d3→d1, d4→d2,d3, d6→d4, d7→d5,d6.
        /// Other codes are dropped. Output follows the order of these checks without repeats, and
        /// an empty input gives an empty string.
        /// </summary>
        [TMethod(4u)]
        public static string PostTypeRefConvertVer100ToVer101(TUpdateAuditForm.ne Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string PostTypeRefList, string Post, TForceRRBR ForceAsRR = TForceRRBR.foasPost)
        {
            TResultRec A = new TResultRec();
            bool PostIsIncome;
            string Result = "";
            TStringList SplitList = new TStringList();
            SplitList.CommaText = PostTypeRefList;
            A.ResultList = new TStringList();
            try
            {
                if (ForceAsRR == TForceRRBR.foasRR)
                    PostIsIncome = true;
                else if (ForceAsRR == TForceRRBR.foasBR)
                    PostIsIncome = false;
                else
                    PostIsIncome = AccountUnit.TAccountManager.GetPostAccountType(AccountUnit.TAccountManager.hp.bov, AppStorageUnit, Post) == ReTypes.TPostAccountType.pacIncome;
                // Example for an income post: "d3,d6" gives "d1,d4". For a balance post the same
                // input gives an empty string, because neither code maps on the BR side.
                if (SplitList.Count > 0)
                {
                    if (SplitList.IndexOf("d1") != -1)
                        if (PostIsIncome == false)
                            ResultHelper(ref A, "d7"); //[BR] Existens
                    if (SplitList.IndexOf("d2") != -1)
                        if (PostIsIncome == false)
                            ResultHelper(ref A, "d8"); //[BR] Rättigheter och förpliktelser
                    if (SplitList.IndexOf("d3") != -1)
                        if (PostIsIncome == true)
                            ResultHelper(ref A, "d1"); //[RR] Förekomst
                    if (SplitList.IndexOf("d4") != -1)
                        if (PostIsIncome == true)
                        {
                            ResultHelper(ref A, "d2"); //[RR] Fullständighet
                            ResultHelper(ref A, "d3"); //[RR] Riktighet
                        }
                        else
                            ResultHelper(ref A, "d9"); //[BR] Fullständighet
                    if (SplitList.IndexOf("d5") != -1)
                        if (PostIsIncome == false)
                            ResultHelper(ref A, "d10"); //[BR] Värdering och allokering
                    if (SplitList.IndexOf("d6") != -1)
                        if (PostIsIncome == true)
                            ResultHelper(ref A, "d4"); //[RR] Avklipp
                    if (SplitList.IndexOf("d7") != -1)
                        if (PostIsIncome)
                        {
                            ResultHelper(ref A, "d5"); //[RR] Klassificering
                            ResultHelper(ref A, "d6"); //[RR] Presentation
                        }
                        else
                        {
                            ResultHelper(ref A, "d11"); //[BR] Klassificering
                            ResultHelper(ref A, "d12"); //[BR] Presentation
                        }
                    Result = A.ResultList.CommaText;
                }
            }
            finally { SplitList.Free();A.ResultList.Free(); }
            return Result;
        }
        
        /// <summary>
        /// Asks the user to accept that the file is saved first and that later changes go straight
        /// into it. On OK it builds the form and saves through WriteAll. Only if the save succeeds
        /// does it initialise and show the form modally. Afterwards, a pending 1.0.1 conversion
        /// adds the when entry, converts risks, claim lists and process refs, and stamps the file
        /// 1.0.1. A 1.0.1 file then gets its post-type list rebuilt.
        /// </summary>
        [TMethod(4u)]
        public static bool ShowDlg(TUpdateAuditForm.ne Self, CYVEVIAModelUnit.TMEPModel CyveviaModel, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string cPost)
        {
            TStorageRec A = new TStorageRec();
            A.AppStorageUnit = AppStorageUnit;
            TUpdateAuditForm Form;
            bool Result = false;
            if (CYVEVIAMessagesUnit.TMEPMessages.AskMsg(4971, "Din revisionsfil kommer automatiskt att sparas innan du kan uppdatera åtgärdsbanken. Vill du det, välj OK. Annars välj Avbryt" + StrConstUnit.CrLf +
                 StrConstUnit.CrLf + "OBS! När du har påbörjat uppdatering av åtgärdsbanken, så sparas ändringarna direkt i revisionsfilen och går inte att ångra." + StrConstUnit.CrLf + "Vill du ångra dina gjorda uppdateringar av åtgärdsbanken, måste du i stället stänga revisionsfilen utan att spara den."
                , CYVEVIAMessagesUnit.TAskMsgBtn.AskOKCANCEL) == CYVEVIAMessagesUnit.TAskMsgResult.ARESULTOK)
            {
                Form = new TUpdateAuditForm(null);
                try
                {
                    Form.FAppStorageUnit = A.AppStorageUnit;
                    Form.FAuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit)A.AppStorageUnit;
                    LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{9D891355-53FC-4E2E-835D-F033BF70CA09}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "TUpdateAuditForm.ShowDlg START");
                    // BureauWrite is false only when the file is not a bureau file and the bureau
                    // connection is up, and true otherwise.
                    bool BureauWrite = !(!Form.FAuditStorageUnit.IsBureauFile && AuditAppUnit.Units.AuditAppUnit.AuditApp.BurauIsConnected);
                    if (AuditAppUnit.Units.AuditAppUnit.AuditApp.WriteAll(true, false, Form.FAppStorageUnit, BureauWrite))
                    {
                        Form.Init(true);
                        AuditAppUnit.Units.AuditAppUnit.NewMainForm.AnalyticSendSingleEvent("UpdateAuditstepTemplate", "", "", "");
                        Form.CurrPost = cPost;
                        Form.TemplateSelectionComboBox.Enabled = true;
                        Form.ConvertAuditstepTemplateDone = false;
                        Form.UpdateHeaderBitBtn.Enabled = false;
                        Form.SelectCheckBox.Checked = false;
                        Form.FModel = CyveviaModel;
                        // RemoveDblButton is enabled only when some step Guid occurs more than
                        // once across all posts.
                        Form.RemoveDblButton.Enabled = HasDuplicateSteps(ref A);
                        Result = Form.ShowModal() == (int)TModalResult.mrOk;
                        Form.RemoveDblButton.Enabled = HasDuplicateSteps(ref A);
                        if (Form.FConvertToVer101 == true)
                        {
                            Form.UpdateWhenlist(Form.FAuditStorageUnit);
                            Form.ConvertAllRisks(Form.FAuditStorageUnit);
                            Form.ConvertAccountClaimListOnPost(Form.FAuditStorageUnit);
                            Form.ConvertProcesses(Form.FAuditStorageUnit);
                            MvAuditStepModelsUnit.TAuditStepHandler.SetAuditStepVersion(Form.FAuditStorageUnit, ReTypes.TAuditStepTempVersion.astvVer101);

                        }
                        if (MvAuditStepModelsUnit.TAuditStepHandler.GetAuditStepVersion(Form.FAuditStorageUnit) == ReTypes.TAuditStepTempVersion.astvVer101)
                            Form.UpdatePostTypeList(Form.FAuditStorageUnit);
                    }
                }
                finally
                {
                    Form.Free();
                    LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{EE4C2563-6B04-4ACD-B72A-74B616D6AF39}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "TUpdateAuditForm.ShowDlg END");
                    Result = true;
                }
            }
            return Result;
        }

        /// <summary>
        /// Post reads FPost and writes through SetPost, and is hidden from the designer's property
        /// list.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string Post {get{return FPost;} set{SetPost(value);}}
        public TUpdateAuditForm(System.ComponentModel.Component AOwner) : base(AOwner){
        }
        [TIdentifier("CreateNew")]
        public TUpdateAuditForm(System.ComponentModel.Component AOwner, int Dummy = 0, TCustomForm.__n0be0df517a220723ab663310 CreateMode = default(TCustomForm.__n0be0df517a220723ab663310)) : base(AOwner, Dummy, CreateMode){
        }
        /// <summary>
        /// Collects every step Guid of every post into one sorted list. A Guid met again is
        /// recorded once in DuplicateSortList, and the result is true when that list is not empty.
        /// Unlike RemoveDblButtonClick, the lists are not cleared per post, so a Guid shared by two
        /// posts also counts.
        /// </summary>
        private static bool HasDuplicateSteps(ref TStorageRec Storage)
        {
            int FoundIndex = 0;
            MvModelUnit.TMd PostListModel, GridListModel;
            int PostMdInd, GridMdInd;
            string PostId, GuidRef;
            TStringList SortList;
            TStringList DuplicateSortList;
            AuditStorageUnit.TAuditStorageUnit AuditStorage = (AuditStorageUnit.TAuditStorageUnit)Storage.AppStorageUnit;
            PostListModel = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditPostList(AuditStorage, 1);
            SortList = new TStringList();
            SortList.Sorted = true;
            DuplicateSortList = new TStringList();
            DuplicateSortList.Sorted = true;
            for (PostMdInd = 0; PostMdInd < PostListModel.ModelCount(); PostMdInd++)
            {
                PostId = PostListModel.GetModel(PostMdInd).Id;
                GridListModel = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditStepListModelUnderPost(AuditStorage, PostId, 1);
                for (GridMdInd = 0; GridMdInd < GridListModel.ModelCount(); GridMdInd++)
                {
                    GuidRef = ((MvAuditStepModelsUnit.TStepMd)GridListModel.GetModel(GridMdInd)).Guid;
                    if (SortList.Find(GuidRef, ref FoundIndex))
                    {
                        if (!DuplicateSortList.Find(GuidRef, ref FoundIndex))
                            DuplicateSortList.Add(GuidRef);
                    }
                    else
                        SortList.Add(GuidRef);
                }
            }
            return DuplicateSortList.Count > 0;
        }
        /// <summary>
        /// Adds aRef only when the list does not already hold it, which keeps the converted code
        /// list free of repeats.
        /// </summary>
        private static void ResultHelper(ref TResultRec A, string aRef)
        {
            if (A.ResultList.IndexOf(aRef) == -1) A.ResultList.Add(aRef);
        }
        /// <summary>
        /// Empties the post's claim list and adds six claims: d1 to d6 for an income post, d7 to
        /// d12 otherwise. Each claim has irlFR and crlFR risk levels and an empty text, and every
        /// claim's Date is then set to 0.
        /// </summary>
        private static bool ResetAccountClaimList(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvAuditStepModelsUnit.TPostMd PostListMd)
        {
            while (PostListMd.AccountClaimList.Count > 0)
                PostListMd.AccountClaimList.Delete(0);
            if (AccountUnit.TAccountManager.GetPostAccountType(AccountUnit.TAccountManager.hp.bov, AppStorageUnit, PostListMd.Id) == ReTypes.TPostAccountType.pacIncome)
            {
                // Income Statement(RR)
                PostListMd.AccountClaimList.Add(new MvAuditStepModelsUnit.TAccountClaim(PostListMd, "d1",false, MvAuditStepModelsUnit.TInherentRisk.irlFR
                ,MvAuditStepModelsUnit.TControlRisk.crlFR, ""));
                PostListMd.AccountClaimList.Add(new MvAuditStepModelsUnit.TAccountClaim(PostListMd, "d2",false, MvAuditStepModelsUnit.TInherentRisk.irlFR
                ,MvAuditStepModelsUnit.TControlRisk.crlFR, ""));
                PostListMd.AccountClaimList.Add(new MvAuditStepModelsUnit.TAccountClaim(PostListMd, "d3",false, MvAuditStepModelsUnit.TInherentRisk.irlFR
                ,MvAuditStepModelsUnit.TControlRisk.crlFR, ""));
                PostListMd.AccountClaimList.Add(new MvAuditStepModelsUnit.TAccountClaim(PostListMd, "d4",false, MvAuditStepModelsUnit.TInherentRisk.irlFR
                , MvAuditStepModelsUnit.TControlRisk.crlFR, ""));
                PostListMd.AccountClaimList.Add(new MvAuditStepModelsUnit.TAccountClaim(PostListMd, "d5",false, MvAuditStepModelsUnit.TInherentRisk.irlFR
                ,MvAuditStepModelsUnit.TControlRisk.crlFR, ""));
                PostListMd.AccountClaimList.Add(new MvAuditStepModelsUnit.TAccountClaim(PostListMd, "d6",false, MvAuditStepModelsUnit.TInherentRisk.irlFR
                ,MvAuditStepModelsUnit.TControlRisk.crlFR, ""));

            }
            else
            {
                // Balance Statement(BR)
                PostListMd.AccountClaimList.Add(new MvAuditStepModelsUnit.TAccountClaim(PostListMd, "d7",false,  MvAuditStepModelsUnit.TInherentRisk.irlFR
                     , MvAuditStepModelsUnit.TControlRisk.crlFR, ""));

                PostListMd.AccountClaimList.Add(new MvAuditStepModelsUnit.TAccountClaim(PostListMd, "d8",false,  MvAuditStepModelsUnit.TInherentRisk.irlFR
                    , MvAuditStepModelsUnit.TControlRisk.crlFR, ""));
                PostListMd.AccountClaimList.Add(new MvAuditStepModelsUnit.TAccountClaim(PostListMd, "d9",false,  MvAuditStepModelsUnit.TInherentRisk.irlFR
                    , MvAuditStepModelsUnit.TControlRisk.crlFR, ""));
                PostListMd.AccountClaimList.Add(new MvAuditStepModelsUnit.TAccountClaim(PostListMd, "d10",false,  MvAuditStepModelsUnit.TInherentRisk.irlFR
                    , MvAuditStepModelsUnit.TControlRisk.crlFR, ""));
                PostListMd.AccountClaimList.Add(new MvAuditStepModelsUnit.TAccountClaim(PostListMd, "d11",false,  MvAuditStepModelsUnit.TInherentRisk.irlFR
                    , MvAuditStepModelsUnit.TControlRisk.crlFR, ""));
                PostListMd.AccountClaimList.Add(new MvAuditStepModelsUnit.TAccountClaim(PostListMd, "d12",false,  MvAuditStepModelsUnit.TInherentRisk.irlFR
                    , MvAuditStepModelsUnit.TControlRisk.crlFR, ""));
            }
            for (int ClaimInd = 0;ClaimInd < PostListMd.AccountClaimList.Count;ClaimInd++)
               PostListMd.AccountClaimList[ClaimInd].Date = 0;
            return false;}
        /// <summary>
        /// Rewrites the PostTypeRefs of each step under Post with the 1.0.1 codes for that post's
        /// account type. Posts without a post node or step list are skipped. The field is cleared
        /// before the converted list is assigned.
        /// </summary>
        private static bool ConvertPostTypeRefsOnPost(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string Post)
        {
            MvAuditStepModelsUnit.TStepMd StepMd;
            int GridMdInd;
            MvModelUnit.TMd gridListModel;
            bool Result = false;
            gridListModel = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditStepListModelUnderPost(AppStorageUnit, Post, 1);
            MvAuditStepModelsUnit.TPostMd PostListMd = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditPostModel(AppStorageUnit, Post, 1);
            if((PostListMd !=null)&&(gridListModel !=null)){
                for(GridMdInd = 0; GridMdInd < gridListModel.ModelCount(); GridMdInd++){
                    StepMd = gridListModel.GetModel(GridMdInd) as MvAuditStepModelsUnit.TStepMd;
                    string NewPostTypeList = PostTypeRefConvertVer100ToVer101(TUpdateAuditForm.ne.buf, AppStorageUnit, StepMd.PostTypeRefs, Post, TForceRRBR.foasPost);
                    StepMd.PostTypeRefs = "";
                    StepMd.PostTypeRefs = NewPostTypeList;
                }
            }
            return Result;}
        /// <summary>
        /// Looks up CurrPost under the loaded template's programme list, then that node's
        /// audit-step-list child. A field of Loaded keeps its earlier value when its lookup is
        /// skipped.
        /// </summary>
        private static void GetLoadedTemplateStepList(ref TLoadedTemplateRec Loaded, TUpdateAuditForm Form)
        {
            if (Form.AuditProgrammeListModel_LoadedTemplate != null)
                Loaded.CurrentPostModel_LoadedTemplate = Form.AuditProgrammeListModel_LoadedTemplate.GetModelWithAddress(Form.CurrPost);
            if (Loaded.CurrentPostModel_LoadedTemplate != null)
                Loaded.AuditStepListCurrentPostModel_LoadedTemplate = Loaded.CurrentPostModel_LoadedTemplate.GetModelWithAddress("audit-step-list");
        }
        private static MvAuditStepModelsUnit.TWhen FindWhen(MvAuditStepModelsUnit.TStepMd StepModel, string Ref)
        {
            int I;
            MvAuditStepModelsUnit.TWhen Result = null;
            for (I = 0; I < StepModel.WhenListCount(); I++)
            {
                if(SysUtils.CompareStr(StepModel[I].WhenRef, Ref) == 0){
                    Result = StepModel[I];
                    break;}}
            return Result;
        }
        /// <summary>
        /// Returns ImageList index 2 for a checked step (asOn) and 1 for asOf or asNone. The
        /// template version below gives the same result.
        /// </summary>
        private static int GetStatusIconIndex(MvAuditStepModelsUnit.TStepMd Step)
        {
            if (Step.Update == MvAuditStepModelsUnit.TUpdateStages.asOn)
                return 2;
            return 1;}
        private static int GetStatusIconIndexCommon(MvAuditStepModelsUnit.TStepMd Step)
        {
            if (Step.Update == MvAuditStepModelsUnit.TUpdateStages.asOn)
                return 2;
            return 1;}
    }
}
