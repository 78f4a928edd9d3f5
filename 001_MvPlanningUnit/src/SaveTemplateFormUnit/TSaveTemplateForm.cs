using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TemplatesUnit;
using BaseAppStorageUnit;
using HelpSystemUnit;
using CYVEVIAMessagesUnit;

namespace SaveTemplateFormUnit {
    /// <summary>
    ///  Dialog for saving template
    /// </summary>
    [TUnitName("SaveTemplateFormUnit")]
    public partial class TSaveTemplateForm : TForm {
        /// <summary>
        ///  Dialog for saving template
        /// </summary>
        public TListBox MallNameListBox;
        /// <summary>
        ///  Dialog for saving template
        /// </summary>
        public TEdit NameEdit;
        /// <summary>
        ///  Dialog for saving template
        /// </summary>
        public TLabel NameLabel;
        /// <summary>
        ///  Dialog for saving template
        /// </summary>
        public TButton SaveButton;
        /// <summary>
        ///  Dialog for saving template
        /// </summary>
        public TButton CancelButton;
        /// <summary>
        ///  Dialog for saving template
        /// </summary>
        public TButton HelpButton;
        /// <summary>
        ///  Dialog for saving template
        /// </summary>
        public TBevel Bevel1;
        /// <summary>
        ///  Dialog for saving template
        /// </summary>
        internal TTemplateMetaDataRec FMetaData;
        /// <summary>
        ///  Dialog for saving template
        /// </summary>
        internal TObjectList FFileList;
        /// <summary>
        ///  Dialog for saving template
        /// </summary>
        internal string FFileName;
        /// <summary>
        ///  Dialog for saving template
        /// </summary>
        public void MallNameListBoxClick(object Sender) {
            // ItemIndex is -1 when nothing is selected, so a click on empty space leaves the name
            // unchanged.
            if (MallNameListBox.ItemIndex >= 0)
                NameEdit.Text = MallNameListBox.Items[MallNameListBox.ItemIndex];
        }

        /// <summary>
        ///  Dialog for saving template
        /// </summary>
        public void NameEditChange(object Sender) {
            // A name made only of spaces counts as empty, so it keeps Save disabled.
            SaveButton.Enabled = (SysUtils.Trim(NameEdit.Text)?.Length ?? 0) > 0;
        }

        /// <summary>
        ///  Dialog for saving template
        /// </summary>
        public void FormDestroy(object Sender) {
            // The form owns the template list and frees it when it is destroyed.
            FFileList?.Dispose();
        }

        /// <summary>
        ///  Dialog for saving template
        /// </summary>
        public void HelpButtonClick(object Sender) {
            THelpSystem.ShowHelp("SaveTemplate_DLG");
        }

        /// <summary>
        ///  Dialog for saving template
        /// </summary>
        public void FormShow(object Sender) {
            // The template list is loaded before the name is set, so the list box is filled when
            // the dialog first appears.
            GetMallFiles();
            NameEdit.Text = FMetaData.Name;
            NameEdit.SelectAll();
            // The handler is called directly so that the Save button state matches the starting
            // name.
            NameEditChange(null);
        }

        /// <summary>
        ///  Dialog for saving template
        /// </summary>
        public void FormCloseQuery(object Sender, ref bool CanClose) {
            // An empty FFileName after OK means a new template; a non-empty one is the path of the
            // template to overwrite.
            FFileName = "";
            if (ModalResult == TModalResult.mrOk) {
                int aFor1 = 0;
                int bFor1 = FFileList.Count - 1;
                if (bFor1 >= aFor1) {
                    for (int MallIndex = aFor1; MallIndex <= bFor1; MallIndex++) {
                        // Names are compared after trimming and without regard to case, for
                        // example "Mall " matches "mall". Declining the overwrite keeps the dialog
                        // open.
                        if (SysUtils.AnsiSameText((FFileList[MallIndex] as TTemplateFile).TemplateMetaDataRec.Name, SysUtils.Trim(NameEdit.Text)))
                            if (TMEPMessages.AskMsg(219, "Rapporten finns redan. Vill du skriva över?") == TAskMsgResult.amrOk)
                                FFileName = (FFileList[MallIndex] as TTemplateFile).FileName;
                            else
                                CanClose = false;
                    }
                }
                // The name is stored as typed, untrimmed. This runs even when closing was refused,
                // so the record already holds it.
                FMetaData.Name = NameEdit.Text;
            }
        }

        /// <summary>
        ///  Dialog for saving template
        /// </summary>
        public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift) {
            if ((Key == ((ushort)Keys.F1)) && (Shift == default(TShiftState)))
                HelpButtonClick(Sender);
        }

        /// <summary>
        ///  Dialog for saving template
        /// </summary>
        public void FormCreate(object Sender) {
            // The list starts out null so that the first GetMallFiles call has nothing to free.
            FFileList = null;
        }

        /// <summary>
        ///  Dialog for saving template
        /// </summary>
        internal void GetMallFiles() {
            // Any earlier list is freed and the list box cleared before reloading, so entries
            // never appear twice.
            FFileList?.Dispose();
            MallNameListBox.Clear();
            // Only templates of the record's type and law are listed, so name clashes are checked
            // within that set alone.
            FFileList = TTemplateHandler.GetTemplateList(FMetaData.TemplateType, FMetaData.LawOfTemplate);
            int aFor1 = 0;
            int bFor1 = FFileList.Count - 1;
            if (bFor1 >= aFor1) {
                for (int MallIndex = aFor1; MallIndex <= bFor1; MallIndex++) {
                    MallNameListBox.Items.Add((FFileList[MallIndex] as TTemplateFile).TemplateMetaDataRec.Name);
                }
            }
        }

        [Browsable(false)]
        public TTemplateMetaDataRec MetaData {
            get { return FMetaData; }
            set { FMetaData = value; }
        }

        [Browsable(false)]
        public string FileName {
            get { return FFileName; }
        }

        /// <summary>
        ///  Dialog for saving template
        /// </summary>
        public static bool ShowDlg(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, ref TTemplateMetaDataRec MetaData, ref string FileName) {
            // Returns true only when the dialog closes with OK; only then are MetaData and
            // FileName written back to the caller.
            bool Result = false;
            TSaveTemplateForm SaveTemplateForm = new(null);
            try {
                MetaData.LawOfTemplate = TTemplateHandler.GetLawOfTemplate(AppStorageUnit, MetaData.TemplateType);
                SaveTemplateForm.MetaData = MetaData;
                SaveTemplateForm.Caption = TTemplateHandler.GetTextOnSaveTemplateDlg(MetaData.TemplateType);
                if (SaveTemplateForm.ShowModal() == (int)TModalResult.mrOk) {
                    MetaData = SaveTemplateForm.MetaData;
                    // FileName is empty unless the user agreed to overwrite an existing template.
                    FileName = SaveTemplateForm.FileName;
                    Result = true;
                }
            }
            finally {
                SaveTemplateForm.Dispose();
            }
            return Result;
        }
        static TSaveTemplateForm() {
            // This forces the unit's static initialisation to run before the form is first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SaveTemplateFormUnit.Units.SaveTemplateFormUnit).TypeHandle);
        }
        public TSaveTemplateForm(Component AOwner) : base(AOwner) {
        }
    }
}
