/*
 * Dialog that picks a child node kind (text, table or TOC) and a name, then builds the node
 * through TTreeNodeData.CreateNode. InitForm presets the name and picks the kind from the class of
 * the current node. ShowDlg skips the modal step entirely when a name is supplied and creates the
 * node straight from those presets.
 */
namespace AddNodeFormUnit {
    using Borland.Delphi;
    using System;
    using HelpSystemUnit;
    using TreeNodeDataUnit;
    [Borland.Delphi.TUnitNameAttribute("AddNodeFormUnit")]
    public partial class TAddNodeForm : Borland.Vcl.TForm {
        public Borland.Vcl.TLabel NameLabel;
        public Borland.Vcl.TEdit NameEdit;
        public Borland.Vcl.TButton OkButton;
        public Borland.Vcl.TButton CancelButton;
        public Borland.Vcl.TRadioButton TextRadioButton;
        public Borland.Vcl.TRadioButton TableRadioButton;
        public Borland.Vcl.TButton HelpButton;
        public Borland.Vcl.TRadioButton TOCRadioButton;
        public TAddNodeForm(System.ComponentModel.Component AOwner) : base(AOwner) {
        }
        public void HelpButtonClick(System.Object Sender) {
            THelpSystem.ShowHelp("AddNode");
        }
        public void TOCRadioButtonClick(System.Object Sender) {
            // Uses the TOC button's caption as the node name, with the '&' accelerator markers
            // removed.
            NameEdit.Text = Borland.Vcl.Units.SysUtils.StringReplace(TOCRadioButton.Caption, "&", "", default(Borland.Vcl.TReplaceFlags));
        }
        internal void InitForm(TreeNodeDataUnit.TTreeNodeData CurrentNodeData, String aNodeName) {
            NameEdit.Text = aNodeName;
            // Text is checked first so it stays selected when the current node is neither table
            // data nor TOC data.
            TextRadioButton.Checked = true;
            TableRadioButton.Checked = (CurrentNodeData is TreeNodeXMLTableDataUnit.TTreeNodeXMLTableData);
            TOCRadioButton.Checked = (CurrentNodeData is TreeNodeTOCDataUnit.TTreeNodeTOCData);
        }
        internal TreeNodeDataUnit.TTreeNodeData GetData(TreeNodeDataUnit.TTreeNodeData CurrentNodeData) {
            TTreeNodeData result;
            TTreeNodeDataType NodeType;
            // Text takes precedence over table, and TOC is the fallback when neither is checked.
            // The node is created with an empty fourth argument.
            if (TextRadioButton.Checked) {
                NodeType = TTreeNodeDataType.tndtText;
            }
            else {
                if (TableRadioButton.Checked) {
                    NodeType = TTreeNodeDataType.tndtTable;
                }
                else {
                    NodeType = TTreeNodeDataType.tndtTOC;
                }
            }
            result = TreeNodeDataUnit.TTreeNodeData.CreateNode(CurrentNodeData, NodeType, NameEdit.Text, "");
            return result;
        }
        [Borland.Delphi.TMethodAttribute(4u)]
        public static TreeNodeDataUnit.TTreeNodeData ShowDlg(TAddNodeForm.ClassFields Self, TreeNodeDataUnit.TTreeNodeData CurrentNodeData, bool aTextNode, String aNodeName) {
            TreeNodeDataUnit.TTreeNodeData result = null;
            TAddNodeForm AddNodeForm = new TAddNodeForm(null);
            try {
                AddNodeForm.InitForm(CurrentNodeData, aNodeName);
                bool Then;
                // A non-empty name counts as an accepted dialog without showing it, so the kind
                // comes only from InitForm. An empty or null name shows the dialog, and cancelling
                // it returns null.
                if (!string.IsNullOrEmpty(aNodeName)) {
                    Then = true;
                }
                else {
                    Then = (AddNodeForm.ShowModal() == Borland.Vcl.TModalResult.mrOk);
                }
                if (Then) {
                    result = AddNodeForm.GetData(CurrentNodeData);
                }
            }
            finally {
                AddNodeForm.Free();
            }
            return result;
        }
    }
}
