/*
 * Routes editor commands for a document-generator tree view to the object that owns it.
 * Tree-structure commands (add group, header/footer group or node; delete, copy and paste a node)
 * act directly on the owner's selected TTreeNodeData, then ask the owner to rebuild the tree and
 * mark the model changed. Most other commands are passed as TDocGenViewCommand values to the
 * owner's ExecuteCommand, with availability asked through CanExecuteCommand. The address report
 * gathers text into a string-list field that exists only while ReportAddressesOnNode runs and its
 * callback is invoked.
 */
namespace DocGenViewCommandsUnit
{
    using AddGroupFormUnit;
    using AddNodeFormUnit;
    using Borland.Delphi;
    using Borland.Vcl;
    using ExecuteExternalUnit;
    using CyveviaSystemUtils;
    using NjXMLAddressManagerUnit;
    using NjXMLStyleManagerUnit;
    using ScreenCursorStackUnit;
    using SysUtils = Borland.Vcl.Units.SysUtils;
    using TreeNodeDataUnit;
    using TreeNodeHeadFootGroupDataUnit;

    public class TDocGenViewCommands
    {
        /// <summary>
        /// Set once by the constructor; every selection lookup, command and availability query goes
        /// through it.
        /// </summary>
        internal IDocGenViewCommandsOwner FOwner;
        /// <summary>
        /// Non-null only during ReportAddressesOnNode, where the callback appends one line per
        /// address; that method's finally block frees it and sets it to null.
        /// </summary>
        internal TStringList FReportAddressesOnNodeStrList;

        public TDocGenViewCommands(IDocGenViewCommandsOwner aOwner)
        {
            this.FOwner = aOwner;
        }

        public void AddGroup()
        {
            // The && short-circuits, so SaveCurrentNode runs only when a group may be added, and
            // the dialog opens only if the save succeeds.
            if (this.CanAddGroup() && this.FOwner.SaveCurrentNode())
            {
                TTreeNodeData data = TAddGroupForm.ShowDlg(TAddGroupForm.cf.kl, this.SelectedNode());
                // A null result from the dialog leaves the tree and the changed flag as they were.
                if (data != null)
                {
                    // The new node's parent is notified, then the new node itself is passed to
                    // FillTree.
                    data.ParentNode.NotifyNodeModified();
                    this.FOwner.FillTree(data);
                    this.FOwner.SetModelAnythingChanged(true);
                }
            }
        }

        public void AddHeadFootGroup()
        {
            if (this.CanAddHeadFootGroup() && this.FOwner.SaveCurrentNode())
            {
                // Same flow as AddGroup, but the node comes from CreateHeaderFooter with no
                // dialog.
                TTreeNodeData data = TTreeNodeHeadFootGroupData.CreateHeaderFooter(this.SelectedNode());
                if (data != null)
                {
                    data.ParentNode.NotifyNodeModified();
                    this.FOwner.FillTree(data);
                    this.FOwner.SetModelAnythingChanged(true);
                }
            }
        }

        /// <summary>
        /// TextNode and NodeName go unchanged to the add-node dialog; with the defaults it gets
        /// true and an empty name.
        /// </summary>
        public void AddNode(bool TextNode = true, string NodeName = "")
        {
            if (this.CanAddNode() && this.FOwner.SaveCurrentNode())
            {
                TTreeNodeData data = TAddNodeForm.ShowDlg(TAddNodeForm.cg.km, this.SelectedNode(), TextNode, NodeName);
                if (data != null)
                {
                    data.ParentNode.NotifyNodeModified();
                    this.FOwner.FillTree(data);
                    this.FOwner.SetModelAnythingChanged(true);
                }
            }
        }

        public void AddTableRow()
        {
            // Gated on the owner's own availability answer for the same command value, as are the
            // other gated forwarders below.
            if (this.CanAddTableRow())
            {
                this.FOwner.ExecuteCommand(TDocGenViewCommand.dgvcAddTableRow);
            }
        }

        public bool CanAddGroup()
        {
            TTreeNodeData data = this.SelectedNode();
            // No selection yields false, so the node-level check is never made on a null node.
            return ((data != null) && data.CanAddGroup());
        }

        public bool CanAddHeadFootGroup()
        {
            TTreeNodeData data = this.SelectedNode();
            return ((data != null) && data.CanAddHeadFootGroup());
        }

        public bool CanAddNode()
        {
            TTreeNodeData data = this.SelectedNode();
            return ((data != null) && data.CanAddNode());
        }

        public bool CanAddTableRow() =>
            this.FOwner.CanExecuteCommand(TDocGenViewCommand.dgvcAddTableRow);

        public bool CanCopyNode()
        {
            TTreeNodeData data = this.SelectedNode();
            return ((data != null) && data.CanCopyNode());
        }

        public bool CanDeleteField() =>
            this.FOwner.CanExecuteCommand(TDocGenViewCommand.dgvcDeleteField);

        public bool CanDeleteNode()
        {
            TTreeNodeData data = this.SelectedNode();
            return ((data != null) && data.CanDeleteNode());
        }

        public bool CanDeleteSection() =>
            this.FOwner.CanExecuteCommand(TDocGenViewCommand.dgvcDeleteSection);

        public bool CanDeleteTableRow() =>
            this.FOwner.CanExecuteCommand(TDocGenViewCommand.dgvcDeleteTableRow);

        public bool CanEditNodeSettings() =>
            this.FOwner.CanExecuteCommand(TDocGenViewCommand.dgvcEditNodeSettings);

        public bool CanEditTableColumnSettings() =>
            this.FOwner.CanExecuteCommand(TDocGenViewCommand.dgvcEditTableColumnSettings);

        public bool CanInsertEnumeratField() =>
            this.FOwner.CanExecuteCommand(TDocGenViewCommand.dgvcInsertEnumeratField);

        public bool CanInsertField() =>
            this.FOwner.CanExecuteCommand(TDocGenViewCommand.dgvcInsertField);

        public bool CanInsertPageBreak() =>
            this.FOwner.CanExecuteCommand(TDocGenViewCommand.dgvcInsertPageBreak);

        public bool CanInsertPicture() =>
            this.FOwner.CanExecuteCommand(TDocGenViewCommand.dgvcInsertPicture);

        public bool CanInsertSection() =>
            this.FOwner.CanExecuteCommand(TDocGenViewCommand.dgvcInsertSection);

        public bool CanInsertSumField() =>
            this.FOwner.CanExecuteCommand(TDocGenViewCommand.dgvcInsertSumField);

        public bool CanInsertTableRow() =>
            this.FOwner.CanExecuteCommand(TDocGenViewCommand.dgvcInsertTableRow);

        public bool CanInsertTOCField() =>
            this.FOwner.CanExecuteCommand(TDocGenViewCommand.dgvcInsertTOCField);

        public bool CanInsertTotalSumField() =>
            this.FOwner.CanExecuteCommand(TDocGenViewCommand.dgvcInsertTotalSumField);

        public bool CanModifyField() =>
            this.FOwner.CanExecuteCommand(TDocGenViewCommand.dgvcModifyField);

        public bool CanModifySection() =>
            this.FOwner.CanExecuteCommand(TDocGenViewCommand.dgvcModifySection);

        public bool CanPasteNode()
        {
            TTreeNodeData data = this.SelectedNode();
            return ((data != null) && data.CanPasteNode());
        }

        public bool CanRenameNode()
        {
            TTreeNodeData data = this.SelectedNode();
            return ((data != null) && data.CanRenameNode());
        }

        public bool CanRestoreFromTemplate() =>
            this.FOwner.CanExecuteCommand(TDocGenViewCommand.dgvcRestoreFromTemplate);

        public bool CanShowCellDialog() =>
            this.FOwner.CanExecuteCommand(TDocGenViewCommand.dgvcShowCellDialog);

        public bool CanShowFontDialog() =>
            this.FOwner.CanExecuteCommand(TDocGenViewCommand.dgvcShowFontDialog);

        public bool CanShowParagraphDialog() =>
            this.FOwner.CanExecuteCommand(TDocGenViewCommand.dgvcShowParagraphDialog);

        public bool CanShowTabDialog() =>
            this.FOwner.CanExecuteCommand(TDocGenViewCommand.dgvcShowTabDialog);

        /// <summary>
        /// Checked is cleared first, so the caller sees false whenever the owner leaves it unset;
        /// the return value says whether the command may run, Checked gives its current on/off
        /// state.
        /// </summary>
        public bool CanUsePageBreakNode(ref bool Checked)
        {
            Checked = false;
            return this.FOwner.CanExecuteCheckedCommand(TDocGenViewCommand.dgvcUsePageBreakNode, ref Checked);
        }

        public bool CanUseTableHeader(ref bool Checked)
        {
            Checked = false;
            return this.FOwner.CanExecuteCheckedCommand(TDocGenViewCommand.dgvcUseTableHeader, ref Checked);
        }

        public void ChangeInstanceOnNode(TIterateAddressesExCallback aCallBack, TNjXMLStyleManager StyleManager)
        {
            // The converter wraps the callback for the iteration and is freed in finally even if
            // IterateAddressesEx throws.
            TNjXmlAddressConverter converter = new TNjXmlAddressConverter(aCallBack);
            try
            {
                this.SelectedNode().IterateAddressesEx(converter, StyleManager);
            }
            finally
            {
                converter.Free();
            }
        }

        /// <summary>
        /// Copy, Cut, Delete, DeleteField and Paste forward straight to the owner without
        /// consulting a Can method first.
        /// </summary>
        public void Copy()
        {
            this.FOwner.ExecuteCommand(TDocGenViewCommand.dgvcCopy);
        }

        public void CopyNode()
        {
            // Acts on the selected node directly, with no CanCopyNode check, no tree refresh and
            // no change flag.
            this.SelectedNode().CopyNode();
        }

        public void Cut()
        {
            this.FOwner.ExecuteCommand(TDocGenViewCommand.dgvcCut);
        }

        public void Delete()
        {
            this.FOwner.ExecuteCommand(TDocGenViewCommand.dgvcDelete);
        }

        public void DeleteField()
        {
            this.FOwner.ExecuteCommand(TDocGenViewCommand.dgvcDeleteField);
        }

        public void DeleteNode()
        {
            if (this.CanDeleteNode())
            {
                // The parent is read before DeleteNode so it is still at hand to be notified after
                // the node is removed; if DeleteNode returns false nothing else happens.
                TTreeNodeData parentNode = this.SelectedNode().ParentNode;
                if (this.SelectedNode().DeleteNode())
                {
                    parentNode.NotifyNodeModified();
                    // FillTree gets null here, whereas the add commands pass the new node.
                    this.FOwner.FillTree(null);
                    this.FOwner.SetModelAnythingChanged(true);
                }
            }
        }

        public void DeleteSection()
        {
            this.FOwner.ExecuteCommand(TDocGenViewCommand.dgvcDeleteSection);
        }

        public void DeleteTableRow()
        {
            if (this.CanDeleteTableRow())
            {
                this.FOwner.ExecuteCommand(TDocGenViewCommand.dgvcDeleteTableRow);
            }
        }

        public void EditNodeSettings()
        {
            if (this.CanEditNodeSettings())
            {
                this.FOwner.ExecuteCommand(TDocGenViewCommand.dgvcEditNodeSettings);
            }
        }

        public void EditTableColumnSettings()
        {
            if (this.CanEditTableColumnSettings())
            {
                this.FOwner.ExecuteCommand(TDocGenViewCommand.dgvcEditTableColumnSettings);
            }
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        public void InsertEnumeratField()
        {
            this.FOwner.ExecuteCommand(TDocGenViewCommand.dgvcInsertEnumeratField);
        }

        public void InsertField()
        {
            this.FOwner.ExecuteCommand(TDocGenViewCommand.dgvcInsertField);
        }

        public void InsertPageBreak()
        {
            if (this.CanInsertPageBreak())
            {
                this.FOwner.ExecuteCommand(TDocGenViewCommand.dgvcInsertPageBreak);
            }
        }

        /// <summary>
        /// Gated by CanInsertField, the same test InsertField uses, while executing the page-number
        /// command value.
        /// </summary>
        public void InsertPageNumberField()
        {
            if (this.CanInsertField())
            {
                this.FOwner.ExecuteCommand(TDocGenViewCommand.dgvcInsertPageNumberField);
            }
        }

        public void InsertPicture()
        {
            if (this.CanInsertPicture())
            {
                this.FOwner.ExecuteCommand(TDocGenViewCommand.dgvcInsertPicture);
            }
        }

        public void InsertSection()
        {
            if (this.CanInsertSection())
            {
                this.FOwner.ExecuteCommand(TDocGenViewCommand.dgvcInsertSection);
            }
        }

        public void InsertSumField()
        {
            if (this.CanInsertSumField())
            {
                this.FOwner.ExecuteCommand(TDocGenViewCommand.dgvcInsertSumField);
            }
        }

        public void InsertTableRow()
        {
            if (this.CanInsertTableRow())
            {
                this.FOwner.ExecuteCommand(TDocGenViewCommand.dgvcInsertTableRow);
            }
        }

        public void InsertTOCField()
        {
            if (this.CanInsertTOCField())
            {
                this.FOwner.ExecuteCommand(TDocGenViewCommand.dgvcInsertTOCField);
            }
        }

        /// <summary>
        /// Unlike most insert commands, this one forwards without calling its Can method.
        /// </summary>
        public void InsertTotalSumField()
        {
            this.FOwner.ExecuteCommand(TDocGenViewCommand.dgvcInsertTotalSumField);
        }

        public void ModifyField()
        {
            if (this.CanModifyField())
            {
                this.FOwner.ExecuteCommand(TDocGenViewCommand.dgvcModifyField);
            }
        }

        public void ModifySection()
        {
            if (this.CanModifySection())
            {
                this.FOwner.ExecuteCommand(TDocGenViewCommand.dgvcModifySection);
            }
        }

        public void Paste()
        {
            this.FOwner.ExecuteCommand(TDocGenViewCommand.dgvcPaste);
        }

        public void PasteNode()
        {
            if (this.CanPasteNode())
            {
                // The selected node is the paste target and is the node notified, whereas the add
                // commands notify the parent of the new node.
                TTreeNodeData data = this.SelectedNode();
                data.PasteNode();
                data.NotifyNodeModified();
                this.FOwner.FillTree(null);
                this.FOwner.SetModelAnythingChanged(true);
            }
        }

        /// <summary>
        /// Forwards without calling CanRenameNode.
        /// </summary>
        public void RenameNode()
        {
            this.FOwner.ExecuteCommand(TDocGenViewCommand.dgvcRenameNode);
        }

        public void ReportAddressesOnNode(TNjXMLStyleManager StyleManager)
        {
            // Must exist before the iteration starts, because ReportAddressesOnNodeCallback
            // appends to this field.
            this.FReportAddressesOnNodeStrList = new TStringList();
            TNjXmlAddressConverter converter = new TNjXmlAddressConverter(ReportAddressesOnNodeCallback);
            // The hourglass pushed here is popped in finally, so the cursor is restored even when
            // iteration, saving or opening the file fails.
            TScreenCursorStack.PushScreenCursor(Borland.Vcl.Units.Controls.crHourGlass);
            try
            {
                this.SelectedNode().IterateAddressesEx(converter, StyleManager);
                // Each address becomes one line of a temporary text file, which is then opened in
                // Notepad for viewing.
                string path = TFileUtils.GetTempFileName(true, "");
                this.FReportAddressesOnNodeStrList.SaveToFile(path);
                TExecuteExternal.OpenWithNotepad(path);
            }
            finally
            {
                TScreenCursorStack.PopScreenCursor();
                converter.Free();
                // FreeAndNil takes an object variable by reference, so the field is copied to an
                // object local, freed, and the nulled local written back, leaving the field null
                // after every report.
                object strList = this.FReportAddressesOnNodeStrList;
                SysUtils.FreeAndNil(ref strList);
                this.FReportAddressesOnNodeStrList = strList as TStringList;
            }
        }

        /// <summary>
        /// Called once per address during the iteration; Kinds is ignored and the result is true
        /// for every address.
        /// </summary>
        internal bool ReportAddressesOnNodeCallback(TAddressKinds Kinds, TXMLAddress Address)
        {
            this.FReportAddressesOnNodeStrList.Add(Address.ToDebugString());
            return true;
        }

        public void RestoreFromTemplate()
        {
            if (this.CanRestoreFromTemplate())
            {
                this.FOwner.ExecuteCommand(TDocGenViewCommand.dgvcRestoreFromTemplate);
            }
        }

        /// <summary>
        /// Node-level methods call this instead of caching the selection, so each call reflects the
        /// owner's current selection.
        /// </summary>
        internal TTreeNodeData SelectedNode() => 
            this.FOwner.SelectedNode();

        public void ShowCellDialog()
        {
            if (this.CanShowCellDialog())
            {
                this.FOwner.ExecuteCommand(TDocGenViewCommand.dgvcShowCellDialog);
            }
        }

        public void ShowFontDialog()
        {
            if (this.CanShowFontDialog())
            {
                this.FOwner.ExecuteCommand(TDocGenViewCommand.dgvcShowFontDialog);
            }
        }

        public bool ShowHelp() => 
            this.FOwner.ShowHelp();

        public void ShowParagraphDialog()
        {
            if (this.CanShowParagraphDialog())
            {
                this.FOwner.ExecuteCommand(TDocGenViewCommand.dgvcShowParagraphDialog);
            }
        }

        public void ShowTabDialog()
        {
            if (this.CanShowTabDialog())
            {
                this.FOwner.ExecuteCommand(TDocGenViewCommand.dgvcShowTabDialog);
            }
        }

        /// <summary>
        /// Forwards without an availability check.
        /// </summary>
        public void ToggleUsePageBreakNode()
        {
            this.FOwner.ExecuteCommand(TDocGenViewCommand.dgvcToggleUsePageBreakNode);
        }

        public void ToggleUseTableHeader()
        {
            // Only the return value of CanUseTableHeader decides; the checked state written into
            // flag is not used here.
            bool flag = false;
            if (this.CanUseTableHeader(ref flag))
            {
                this.FOwner.ExecuteCommand(TDocGenViewCommand.dgvcToggleUseTableHeader);
            }
        }
    }
}
