/*
 * Dialog that collects a new group's name, kind and optional data, and turns them into a
 * TTreeNodeData. ShowDlg builds the form, syncs the control states through UpdateVisualState and
 * shows it modally. On OK it asks GetData to create a normal, external or import group under the
 * given node. OkButtonClick sets the modal result only once the input passes its checks, so
 * invalid input keeps the dialog open.
 */
namespace AddGroupFormUnit {
    using Borland.Delphi;
    using HelpSystemUnit;
    [Borland.Delphi.TUnitNameAttribute("AddGroupFormUnit")]
    public partial class TAddGroupForm : Borland.Vcl.TForm {
        public Borland.Vcl.TRadioButton NormalRadioButton;
        public Borland.Vcl.TRadioButton ExternalRadioButton;
        public Borland.Vcl.TRadioButton ImportRadioButton;
        public Borland.Vcl.TEdit NameEdit;
        public Borland.Vcl.TLabel NameLabel;
        public Borland.Vcl.TButton OkButton;
        public Borland.Vcl.TButton CancelButton;
        public Borland.Vcl.TLabel ExternalAddressLabel;
        public Borland.Vcl.TLabel FileNameLabel;
        public Borland.Vcl.TEdit DataEdit;
        public Borland.Vcl.TButton HelpButton;
        public TAddGroupForm(System.ComponentModel.Component AOwner) : base(AOwner) {
        }
        public void OkButtonClick(System.Object Sender) {
            // A name made only of spaces is refused, and the modal result is left unset so the
            // dialog stays open for correction.
            if (Borland.Vcl.Units.SysUtils.Trim(NameEdit.Text) == "") {
                Borland.Vcl.Units.Dialogs.ShowMessage("You must enter a name");
            }
            else {
                // Only an exactly empty data field is checked, and only external and import groups
                // need one; a normal group closes and its data field is ignored.
                if (DataEdit.Text == "") {
                    if (ExternalRadioButton.Checked) {
                        Borland.Vcl.Units.Dialogs.ShowMessage("Must enter an adress");
                        return;
                    }
                    if (ImportRadioButton.Checked) {
                        Borland.Vcl.Units.Dialogs.ShowMessage("Must enter a filename");
                        return;
                    }
                }
                ModalResult = Borland.Vcl.TModalResult.mrOk;
            }
        }
        public void ImportRadioButtonClick(System.Object Sender) {
            UpdateVisualState();
        }
        public void HelpButtonClick(System.Object Sender) {
            THelpSystem.ShowHelp("AddGroup");
        }
        /// <summary>
        /// Normal mode shows the address label greyed out and locks the data edit with the
        /// button-face color. The other two modes enable the edit and show whichever label matches.
        /// </summary>
        internal void UpdateVisualState() {
            if (NormalRadioButton.Checked) {
                ExternalAddressLabel.Visible = true;
                ExternalAddressLabel.Enabled = false;
                FileNameLabel.Visible = false;
                DataEdit.Enabled = false;
                DataEdit.Color = Borland.Vcl.TColor.clBtnFace;
            }
            else {
                if (ExternalRadioButton.Checked) {
                    ExternalAddressLabel.Enabled = true;
                    ExternalAddressLabel.Visible = true;
                    FileNameLabel.Visible = false;
                }
                else {
                    FileNameLabel.Enabled = true;
                    FileNameLabel.Visible = true;
                    ExternalAddressLabel.Visible = false;
                }
                DataEdit.Enabled = true;
                DataEdit.Color = Borland.Vcl.TColor.clWindow;
            }
        }
        /// <summary>
        /// The checked radio button picks the factory. With neither external nor import checked, a
        /// plain group is made and DataEdit is not read. The import factory gets an empty fourth
        /// argument.
        /// </summary>
        internal TreeNodeDataUnit.TTreeNodeData GetData(TreeNodeDataUnit.TTreeNodeData CurrentNodeData) {
            TreeNodeDataUnit.TTreeNodeData result;
            if (ExternalRadioButton.Checked) {
                result = TreeNodeDataUnit.TTreeNodeData.CreateExternalGroup(CurrentNodeData, NameEdit.Text, DataEdit.Text);
            }
            else {
                if (ImportRadioButton.Checked) {
                    result = TreeNodeDataUnit.TTreeNodeData.CreateImportGroup(CurrentNodeData, NameEdit.Text, DataEdit.Text, "");
                }
                else {
                    result = TreeNodeDataUnit.TTreeNodeData.CreateGroup(CurrentNodeData, NameEdit.Text);
                }
            }
            return result;
        }
        [Borland.Delphi.TMethodAttribute(4u)]
        public static TreeNodeDataUnit.TTreeNodeData ShowDlg(TAddGroupForm.ClassFields Self, TreeNodeDataUnit.TTreeNodeData CurrentNodeData) {
            TreeNodeDataUnit.TTreeNodeData result = null;
            // The form is created without an owner, so the finally block is the only place it is
            // freed.
            TAddGroupForm AddGroupForm = new TAddGroupForm(null);
            try {
                // Called before showing so the labels and the data edit match the radio button
                // that is checked at start.
                AddGroupForm.UpdateVisualState();
                // Cancelling or closing the dialog leaves the result null.
                if (AddGroupForm.ShowModal() == Borland.Vcl.TModalResult.mrOk) {
                    result = AddGroupForm.GetData(CurrentNodeData);
                }
            }
            finally {
                AddGroupForm.Free();
            }
            return result;
        }
    }
}
