/*
 * Declares the command set a document-generator view offers and the owner interface that enables,
 * checks and runs those commands. The owner also exposes tree operations such as saving the
 * current node, refilling the tree around a focus node and flagging the model as changed.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using TreeNodeDataUnit;

namespace DocGenViewCommandsUnit
{
    [TUnitName("DocGenViewCommandsUnit")]
    [Guid("9127EFC2-7A00-40AF-A22A-C5473C9B176A")]
    public interface IDocGenViewCommandsOwner
    {
        bool SaveCurrentNode();
        void FillTree(TTreeNodeData FocusNode);
        void SetModelAnythingChanged(bool Value);
        TTreeNodeData SelectedNode();
        bool ShowHelp();
        bool CanExecuteCommand(TDocGenViewCommand aCommand);
        /// <summary>
        /// Checked is passed by ref, so one call reports both whether the command is enabled and
        /// the checked state of toggle-style commands.
        /// </summary>
        bool CanExecuteCheckedCommand(TDocGenViewCommand aCommand, ref bool Checked);
        void ExecuteCommand(TDocGenViewCommand aCommand);
    }

    [TUnitName("DocGenViewCommandsUnit")]
    public enum TDocGenViewCommand : byte
    {
        dgvcAddTableRow,
        dgvcInsertField,
        dgvcInsertEnumeratField,
        dgvcInsertSumField,
        dgvcInsertTotalSumField,
        dgvcInsertTOCField,
        dgvcInsertPageNumberField,
        dgvcModifyField,
        dgvcModifyEnumeratField,
        dgvcModifyTOCField,
        dgvcDeleteField,
        dgvcInsertSection,
        dgvcModifySection,
        dgvcDeleteSection,
        dgvcEditNodeSettings,
        dgvcEditTableColumnSettings,
        dgvcRenameNode,
        dgvcInsertTableRow,
        dgvcDeleteTableRow,
        dgvcInsertPageBreak,
        dgvcInsertPicture,
        dgvcRestoreFromTemplate,
        dgvcShowCellDialog,
        dgvcShowFontDialog,
        dgvcShowParagraphDialog,
        dgvcShowTabDialog,
        dgvcShowHelp,
        dgvcUsePageBreakNode,
        dgvcToggleUsePageBreakNode,
        dgvcUseTableHeader,
        dgvcToggleUseTableHeader,
        dgvcDelete,
        dgvcCut,
        dgvcCopy,
        dgvcPaste
    }
}
