/*
 * Shows a modal list of the cases a case limiter has recorded, with counts of used, free and
 * reusable cases. The user can hand the selected case to another dialog or, when keys are file
 * paths, delete the file a case's key names. ShowDlg creates the form and calls Init, which stores
 * the limiter and the cases document, sets up help, the column headers and the file controls, and
 * then calls FillList to build the rows from the document. Rows are added in document order, so
 * ListView.ItemIndex is used directly as an index into FCases. Every action that changes the
 * document calls FillList again so the rows and the document stay aligned.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace CaseLimiterFormUnit
{
    [TUnitName("CaseLimiterFormUnit")]
    public partial class TCaseLimiterForm : TForm
    {
        public TListView ListView;
        public TButton CloseButton;
        public TButton HelpButton;
        public TLabel Label1;
        public TLabel Label2;
        public TLabel CasesUsedLabel;
        public TLabel CasesFreeLabel;
        public TButton UnlockButton;
        public TButton DeleteFileButton;
        public TLabel ReusableCasesLabel;
        public TLabel _ReusableCasesLabel;
        /// <summary>
        /// Empty when no help system is present or no topic was given; an empty topic hides the
        /// help button and makes the help key do nothing.
        /// </summary>
        internal string FHelpTopic;
        /// <summary>
        /// Writes changes to the stored case file; the form edits FCases as well, because FCases is
        /// its own in-memory copy.
        /// </summary>
        internal CaseLimiterUnit.TCaseLimiter FCaseLimiter;
        /// <summary>
        /// The document whose entries are shown; entry i matches list row i.
        /// </summary>
        internal CaseLimiterXmlUnit.IXMLCasesType FCases;

        // procedure TCaseLimiterForm.DeleteFileButtonClick(Sender: TObject);
        public void DeleteFileButtonClick(object Sender)
        {
            string Item;

            // ItemIndex is -1 when nothing is selected, and the upper bound stops indexing past
            // the document if the rows and the document ever differ in length.
            if (ListView.ItemIndex != -1 && ListView.ItemIndex < FCases.GetCount())
            {
                #region Begin...End;
                // Here the case key is used as a file path.
                Item = FCases[ListView.ItemIndex].Key;
                // The question is asked only when the file exists, so a key whose file is already
                // gone cannot be removed through this button.
                if (SysUtils.FileExists(Item) && CYVEVIAMessagesUnit.TMEPMessages.AskMsg(
                    1509, Licensestrings.Units.Licensestrings.AskMsg_AreYouSureDeleteFile,
                    CYVEVIAMessagesUnit.TAskMsgBtn.ekAskMsgBtnYesNo, "", "",
                    CYVEVIAMessagesUnit.TAskMsgDefaultBtn.ekAskMsgDefaultBtnNo) ==
                        CYVEVIAMessagesUnit.TAskMsgResult.ekAskMsgResultYes)
                {
                    #region try...except;
                    // Any error while clearing the attribute is swallowed; whether DeleteFile then
                    // succeeds decides what happens next.
                    try
                    {
                        int Attrs = SysUtils.FileGetAttr(Item);
                        if ((Attrs & SysUtils.faReadOnly) != 0)
                        {
                            // Subtracting the flag clears it only because the test above proved
                            // the bit is set.
                            SysUtils.FileSetAttr(Item, Attrs - SysUtils.faReadOnly);
                        }
                    }
                    catch (Exception)
                    {
                    }
                    #endregion
                    // The stored record and the list change only after the file itself is gone.
                    if (SysUtils.DeleteFile(Item))
                    {
                        #region Begin...End;
                        // DeleteKey reads, edits and rewrites its own copy of the stored data, so
                        // the same entry must also be removed from FCases. UsedCases is not
                        // reduced, so after a refresh the free and reusable counts each go up by
                        // one.
                        FCaseLimiter.DeleteKey(Item);
                        FCases.Delete(ListView.ItemIndex);
                        FillList();
                        #endregion
                    }
                }
                #endregion
            }
        }

        // procedure TCaseLimiterForm.UnlockButtonClick(Sender: TObject);
        public void UnlockButtonClick(object Sender)
        {
            // A true result from the dialog means the cases may have changed, so the rows are
            // rebuilt.
            if (ListView.ItemIndex >= 0 && CaseLimiterDeleteFormUnit.TCaseLimiterDeleteForm.
                ShowDlg(CaseLimiterDeleteFormUnit.TCaseLimiterDeleteForm.aj, FCaseLimiter, 
                    FCases, ListView.ItemIndex))
            {
                FillList();
            }
        }

        // procedure TCaseLimiterForm.HelpButtonClick(Sender: TObject);
        public void HelpButtonClick(object Sender)
        {
            if (!string.IsNullOrEmpty(FHelpTopic))
            {
                HelpSystemUnit.THelpSystem.ShowHelp(FHelpTopic);
            }
        }

        // procedure TCaseLimiterForm.FormKeyDown(Sender: TObject; var Key: Word; Shift: TShiftState);
        public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift)
        {
            // Key code 112 with no modifier keys opens the same help as the button; the handler
            // ignores its Sender.
            if (Key == 112 && Shift == default(TShiftState))
            {
                HelpButtonClick(null);
            }
        }

        // procedure TCaseLimiterForm.Init(aCaseLimiter: TCaseLimiter; aCases: IXMLCasesType; const aColumnHeader1, aColumnHeader2, aHelpTopic: String; FileBasedKeys: Boolean);
        internal void Init(CaseLimiterUnit.TCaseLimiter aCaseLimiter, CaseLimiterXmlUnit.IXMLCasesType aCases,
            string aColumnHeader1, string aColumnHeader2, string aHelpTopic, bool FileBasedKeys)
        {
            // Both references must be set before FillList runs at the end of Init.
            FCaseLimiter = aCaseLimiter;
            FCases = aCases;

            if (!HelpSystemUnit.THelpSystem.IsHelpSystemPresent())
            {
                FHelpTopic = SysUtils.EmptyStr;
            }
            else
            {
                FHelpTopic = aHelpTopic;
            }

            // With no topic, the Close button is moved so its right edge lands where the hidden
            // Help button's right edge was. For example, Help at Left 300 and Width 75 with a
            // Close button 75 wide puts Close at Left 300.
            if (string.IsNullOrEmpty(FHelpTopic))
            {
                HelpButton.Visible = false;
                CloseButton.Left = HelpButton.Left + HelpButton.Width - CloseButton.Width;
            }
            // This assumes the list view was designed with at least two columns.
            ListView.Columns.get_Items(0).Caption = aColumnHeader1;
            ListView.Columns.get_Items(1).Caption = aColumnHeader2;

            // The file-related button and labels are made visible only for file-based keys;
            // otherwise they keep their designed visibility.
            if (FileBasedKeys)
            {
                DeleteFileButton.Visible = true;
                ReusableCasesLabel.Visible = true;
                _ReusableCasesLabel.Visible = true;
            }
            FillList();
        }

        // procedure TCaseLimiterForm.FillList;
        internal void FillList()
        {
            int i;
            TListItem ListItem;

            // The list is cleared first so that repeated calls rebuild it rather than append to
            // it.
            ListView.Items.Clear();

            int First = 0;
            // Count starts as the last index and becomes an exclusive bound after the emptiness
            // test. With 3 cases it is 2, then 3, and rows 0, 1 and 2 are added; with 0 cases it
            // is -1 and no row is added.
            int Count = FCases.GetCount() - 1;
            i = First;

            if (Count >= i)
            {
                Count++;
                do
                {
                    ListItem = ListView.Items.Add();
                    ListItem.Caption = FCases[i].Description1;
                    ListItem.SubItems.Add(FCases[i].Description2);
                    i++;
                } while (i != Count);
            }
            // Free is MaxCases minus the number of entries, and reusable is UsedCases minus the
            // number of entries. For example, with MaxCases 10, UsedCases 7 and 5 entries, the
            // labels read 7 used, 5 free and 2 reusable.
            CasesUsedLabel.Caption = SysUtils.IntToStr(FCases.UsedCases);
            CasesFreeLabel.Caption = SysUtils.IntToStr(FCases.MaxCases -
                FCases.GetCount());
            ReusableCasesLabel.Caption = SysUtils.IntToStr(FCases.UsedCases -
                FCases.GetCount());
        }

        // class procedure  TCaseLimiterForm.ShowDlg(aCaseLimiter: TCaseLimiter; aCases: IXMLCasesType; const aColumnHeader1, aColumnHeader2, aHelpTopic: String; FileBasedKeys: Boolean = False);
        public static void ShowDlg(TCaseLimiterFormClass Self, CaseLimiterUnit.TCaseLimiter aCaseLimiter,
            CaseLimiterXmlUnit.IXMLCasesType aCases, string aColumnHeader1, string aColumnHeader2,
            string aHelpTopic, [DefaultParameterValue(false)] bool FileBasedKeys)
        {
            // The form is created without an owner, so the finally block frees it even when Init
            // or ShowModal throws.
            TCaseLimiterForm Form = new TCaseLimiterForm(null);
            try
            {
                Form.Init(aCaseLimiter, aCases, aColumnHeader1, aColumnHeader2, aHelpTopic, FileBasedKeys);
                Form.ShowModal();
            }
            finally
            {
                Form.Free();
            }
        }

        /// <summary>
        /// Runs the unit's class constructor so that unit-level initialization happens before the
        /// form is used.
        /// </summary>
        static TCaseLimiterForm()
        {
            RuntimeHelpers.RunClassConstructor(typeof(CaseLimiterFormUnit.Units.CaseLimiterFormUnit).TypeHandle);
        }

        public TCaseLimiterForm(Component AOwner) : base(AOwner)
        {
        }

        [TIdentifier("CreateNew")]
        public TCaseLimiterForm(Component AOwner, [DefaultParameterValue(0)] int Dummy,
            [In] [DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310)0)] TCustomForm.__n0be0df517a220723ab663310 Marker)
            : base(AOwner, Dummy, Marker)
        {
        }
    }
}
