/*
 * Shows a dialog for choosing a master and a slave exclusion kind from the row manager's exclusion
 * metadata. After the user confirms, each row and then the metadata receive the ecSyncronize
 * command. As a result, rows that have the master exclusion also get the slave, and rows without
 * it lose the slave. Both combo boxes are filled in metadata order, so an ItemIndex maps directly
 * to an index in Kinds.
 */
namespace RowExclusionSyncronizeFormUnit {
    using System.ComponentModel;
    using Borland.Vcl;

    public class TRowExclusionSyncronizeForm : Borland.Vcl.TForm {
        public Borland.Vcl.TButton CancelButton;
        public Borland.Vcl.TButton OKButton;
        public Borland.Vcl.TComboBox SlaveComboBox;
        public Borland.Vcl.TComboBox MasterComboBox;
        public Borland.Vcl.TLabel Label2;
        public Borland.Vcl.TLabel Label1;

        /// <summary>
        /// ModalResult is set only after validation passes; otherwise the dialog stays open.
        /// </summary>
        public void OKButtonClick(object Sender) {
            if (Validate()) {
                ModalResult = Borland.Vcl.Units.Controls.mrOk;
            }
        }

        internal void Init(CustomDataRows.TCustomDataRowManager RowManager) {
            MasterComboBox.Items.Clear();
            SlaveComboBox.Items.Clear();
            RowExclusionAttributeUnit.TRowExclusionAttributeMetaData metaData = RowExclusionAttributeUnit.TRowExclusionAttributeMetaData.GetInstance(RowManager, true);
            for (int i = 0; i <= metaData.Kinds.Count - 1; i++) {
                MasterComboBox.Items.Add(metaData.Kinds.get_ValueFromIndex(i));
                SlaveComboBox.Items.Add(metaData.Kinds.get_ValueFromIndex(i));
            }
        }

        /// <summary>
        /// Checks for a master, then a slave, then that the two differ. The confirmation question
        /// is asked only after all three checks pass, and answering No returns false.
        /// </summary>
        internal bool Validate() {
            bool result = false;
            if (MasterComboBox.ItemIndex < 0) {
                Borland.Vcl.Units.Dialogs.ShowMessage("No master exclusion selected.");
            }
            else if (SlaveComboBox.ItemIndex < 0) {
                Borland.Vcl.Units.Dialogs.ShowMessage("No slave exclusion selected.");
            }
            else if (MasterComboBox.ItemIndex == SlaveComboBox.ItemIndex) {
                Borland.Vcl.Units.Dialogs.ShowMessage("Don't select same in both droplists.");
            }
            else {
                result = true;
            }

            if (result) {
                string question = Borland.Vcl.Units.SysUtils.Format(
                    "All rows that has the exclusion %s will also get the exlusion %s. Continue?",
                    new object[] { MasterComboBox.Text, SlaveComboBox.Text });
                result = CYVEVIAMessagesUnit.TMEPMessages.AskMsg(0, question, CYVEVIAMessagesUnit.TAskMsgBtn.ambYesNo) == CYVEVIAMessagesUnit.TAskMsgResult.amrYes;
            }
            return result;
        }

        internal void UpdateExclusions(CustomDataRows.TCustomDataRowManager RowManager) {
            RowExclusionAttributeUnit.TRowExclusionAttributeMetaData metaData = RowExclusionAttributeUnit.TRowExclusionAttributeMetaData.GetInstance(RowManager, true);
            AccountRowManagerTypes.TExclusionData data = new AccountRowManagerTypes.TExclusionData();
            // Uses entry names rather than the displayed values, matching what the exclusion
            // attributes store.
            data.Kind = metaData.Kinds.get_Names(MasterComboBox.ItemIndex);
            data.NewKind = metaData.Kinds.get_Names(SlaveComboBox.ItemIndex);

            // Walks the rows starting from GetNextRow(null) until null, sending the synchronize
            // command to each.
            CustomTemplateRows.TCustomTemplateDataRow row = (CustomTemplateRows.TCustomTemplateDataRow)RowManager.GetNextRow(null);
            while (row != null) {
                row.HandleExclusion(AccountRowManagerTypes.TExclusionCommand.ecSyncronize, data);
                row = (CustomTemplateRows.TCustomTemplateDataRow)row.GetNextRow();
            }
            // The metadata receives the same command after all rows.
            RowManager.RowAttributesMetaData.HandleExclusion(AccountRowManagerTypes.TExclusionCommand.ecSyncronize, data);
        }

        /// <summary>
        /// Returns true only when OK was pressed, in which case the exclusions have already been
        /// updated.
        /// </summary>
        public static bool Execute(CustomDataRows.TCustomDataRowManager RowManager) {
            TRowExclusionSyncronizeForm form = new TRowExclusionSyncronizeForm(null);
            bool result;
            try {
                form.Init(RowManager);
                result = form.ShowModal() == Borland.Vcl.Units.Controls.mrOk;
                if (result) {
                    form.UpdateExclusions(RowManager);
                }
            }
            finally {
                form.Free();
            }
            return result;
        }

        public TRowExclusionSyncronizeForm(System.ComponentModel.Component AOwner) : base(AOwner) {
        }
    }
}
