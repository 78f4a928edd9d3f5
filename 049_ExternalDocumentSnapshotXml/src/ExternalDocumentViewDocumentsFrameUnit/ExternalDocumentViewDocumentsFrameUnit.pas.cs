/*
 * Shows the external documents of a document manager as a tree built from their group names, and
 * lets the user add, delete, edit, embed, extract, export, print and open them from a tab strip, a
 * popup menu or a double click. Each action reads the selected node's Data as a TExternalDocument
 * and works through the manager or the document itself. Tab actions, and the add and delete menu
 * items, then rebuild the tree with FillTreeWithData, which does nothing until Init has supplied a
 * manager. SelectedExternalDocument carries the document to reselect across a rebuild: actions set
 * it, and FindAndMarkSelectedExternalDocument looks for it among the new nodes. Settings, loaded
 * in the constructor and freed in Destroy, supply defaults for new documents, the group filter,
 * the tree depth and the status icons, and remember the last folder and link choice.
 */
namespace ExternalDocumentViewDocumentsFrameUnit
{
    using Borland.Delphi;
    using Borland.Vcl;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using Borland.Vcl.Design;
    using ExternalDocumentAddFileFormUnit;
    using ExternalDocumentEditEmbeddedDocumentFormUnit;
    using ExternalDocumentEditLinkedDocumentFormUnit;
    using ExternalDocumentResourceStringsUnit;
    using ExternalDocumentUnit;
    using CYVEVIAMessagesUnit;
    using Borland.Vcl.Units;
    
    [TUnitName("ExternalDocumentViewDocumentsFrameUnit")]
    public partial class TExternalDocumentViewFrame : Borland.Vcl.TFrame
    {
        public Borland.Vcl.TTreeView TreeView;
        public Borland.Vcl.TImageList IconImageList;
        public Borland.Vcl.TImageList StatusImageList;
        public Borland.Vcl.TTabControl TabControl;
        public Borland.Vcl.TImageList ButtonsImageList;
        public Borland.Vcl.TOpenDialog OpenDialog;
        public Borland.Vcl.TSaveDialog ExtractSaveDialog;
        public Borland.Vcl.TPopupMenu TreeViewPopupMenu;
        public Borland.Vcl.TMenuItem Adddocument1;
        public Borland.Vcl.TMenuItem Addurl1;
        public Borland.Vcl.TMenuItem Deletedocumenturl1;
        public Borland.Vcl.TMenuItem Editinformationurl1;
        public Borland.Vcl.TMenuItem Embeddlinkeddocument1;
        public Borland.Vcl.TMenuItem Extractembeddeddocument1;
        public Borland.Vcl.TMenuItem Opendocumenturl1;
        public Borland.Vcl.TMenuItem Exportembeddeddocument1;
        public Borland.Vcl.TMenuItem N1;
        public Borland.Vcl.TMenuItem N2;
        public Borland.Vcl.TMenuItem N3;
        public Borland.Vcl.TMenuItem Printdocument1;
        /// <summary>
        /// Created in the constructor and freed in Destroy; GetSettings hands out this same object,
        /// so its lifetime is tied to the frame.
        /// </summary>
        internal TExternalDocumentViewFrameSettings Settings; // settings object
        
        /// <summary>
        /// Userd to prevent window from being to small initially
        /// </summary>
        internal bool OKToResize;
        
        /// <summary>
        /// Document to reselect after the next FillTreeWithData; when null, the first node is
        /// selected instead.
        /// </summary>
        internal TExternalDocument SelectedExternalDocument;
        
        /// <summary>
        /// Entry for selecting tabs
        /// </summary>
        public void TabControlChange(object Sender)
        {
            // Find selected document in tree
            if (TreeView.Selected != null && TreeView.Selected.Data != null)
            {
                // The as cast yields null for Data that is not a TExternalDocument, the same
                // result as having no selection.
                SelectedExternalDocument = TreeView.Selected.Data as TExternalDocument;
            }
            else
            {
                SelectedExternalDocument = null;
            }
            
            // The tab strip works as a row of command buttons: index 0 adds a document, 1 a URL, 2
            // deletes, 3 edits, 4 embeds, 5 extracts, 6 prints, 7 exports and 8 opens; any other
            // index, including -1, runs nothing.
            switch (TabControl.TabIndex)
            {
                
                case 0:
                    AddDocument();
                    break;
                case 1:
                    AddUrl();
                    break;
                case 2:
                    DeleteDocumentOrUrl();
                    break;
                case 3:
                    EditInformation();
                    break;
                case 4:
                    EmbeddLinkedDocument();
                    break;
                case 5:
                    ExtractEmbeddedDocument();
                    break;
                case 6:
                    PrintDocument();
                    break;
                case 7:
                    ExportEmbeddedDocument();
                    break;
                case 8:
                    OpenDocument();
                    break;
            }
            
            // Clearing the index leaves no tab pressed, so the next click, even on the same tab,
            // changes the index again and runs its action.
            TabControl.TabIndex = -1;
            
            // Rebuilds after every tab action, even one that changed nothing; the
            // SelectedExternalDocument set above, or by the action itself, decides which node is
            // selected afterwards.
            FillTreeWithData();
        }
        
        public void TabControlResize(object Sender)
        {
            // Despite its name this is the number of tabs that fit on one row, e.g. width 400 and
            // TabWidth 90 give 4; Max keeps it at least 1 when the control is narrower than a tab,
            // which also keeps the next division from dividing by zero.
            int TabRows = Borland.Vcl.Units.Math.Max(1, TabControl.Width / TabControl.TabWidth);
            // With 9 tabs and 4 per row this gives 9 / 4 + 1 = 3 rows.
            int Rows = (TabControl.Tabs.Count / TabRows) + 1;
            
            // Each row gets 5 extra pixels, so 3 rows with TabHeight 20 make the strip 75 high.
            TabControl.Height = Rows * (TabControl.TabHeight + 5);
            
            
            // Off until Init has run, so resizes during construction cannot grow the frame.
            if (OKToResize)
            {
                // Changing the frame height below may resize the tree as well; its height is saved
                // here and put back afterwards so that only the frame grows.
                int TempHeight = TreeView.Height;
                
                // The frame only grows, to fit the bottom of the tab strip; it is never made
                // smaller here.
                if (TabControl.Top + TabControl.Height > Height)
                {
                    Height = TabControl.Top + TabControl.Height;
                }
                TreeView.Height = TempHeight;
            }
        }
        /// <summary>
        /// The add and delete menu items rebuild the tree so the new or removed node shows at once.
        /// </summary>
        public void Adddocument1Click(object Sender)
        {
            AddDocument();
            FillTreeWithData();
        }
        
        public void Addurl1Click(object Sender)
        {
            AddUrl();
            FillTreeWithData();
        }
        
        public void Deletedocumenturl1Click(object Sender)
        {
            DeleteDocumentOrUrl();
            FillTreeWithData();
        }
        
        /// <summary>
        /// Edit, embed, extract, open, export and print from the menu do not rebuild the tree, so
        /// captions and status icons keep their old state until the next rebuild.
        /// </summary>
        public void Editinformationurl1Click(object Sender)
        {
            EditInformation();
        }
        
        public void Embeddlinkeddocument1Click(object Sender)
        {
            EmbeddLinkedDocument();
        }
        
        public void Extractembeddeddocument1Click(object Sender)
        {
            ExtractEmbeddedDocument();
        }
        
        public void Opendocumenturl1Click(object Sender)
        {
            OpenDocument();
        }
        
        /// <summary>
        /// Empty selection or a group node (Data null) does nothing.
        /// </summary>
        public void TreeViewDblClick(object Sender)
        {
            if ((TreeView.Selected == null) || (TreeView.Selected.Data == null))
            {}
            else 
            {
                TExternalDocument TempExternalDocument =
                    TreeView.Selected.Data as TExternalDocument;
                
                // A link whose target is not valid opens the edit dialog so the link can be
                // changed; every other document, valid links included, is opened.
                if (TempExternalDocument.IsLink 
                    && TempExternalDocument.IsLinkValid() == false)
                {
                    EditInformation();
                }
                else
                {
                    OpenDocument();
                }
            }
        }
        
        public void Exportembeddeddocument1Click(object Sender)
        {
            ExportEmbeddedDocument();
        }
        
        /// <summary>
        /// Nodes with children (groups) sort before nodes without (documents); two nodes of the
        /// same kind are ordered by their text upper-cased in the user locale and compared
        /// ordinally, so the order ignores case.
        /// </summary>
        public void TreeViewCompare(object Sender, TTreeNode Node1, TTreeNode Node2, int Data, ref int Compare)
        {
            // if a group and a document then put group on top!
            if ((Node1.HasChildren) && (Node2.HasChildren == false))
            {
                Compare = -1;
            }
            else if ((Node1.HasChildren == false) && (Node2.HasChildren))
            {
                Compare = 1;
            }
            else if (String.CompareOrdinal(SysUtils.UpperCase(Node1.Text, TLocaleOptions.loUserLocale), SysUtils.UpperCase(Node2.Text, TLocaleOptions.loUserLocale)) > 0)
            {
                Compare = 1;
            }
            else
            {
                Compare = -1;
            }
        }
        
        public void Printdocument1Click(object Sender)
        {
            PrintDocument();
        }
        
        protected internal virtual void AddDocument()
        {
            // add new document
            // Save the new defaults in settings
            // ease of use: use default information from settings when adding documents
            string NewDocDescr = Settings.DefaultDescriptionOfDocument;
            // The description and link flag start from the settings and are passed by ref to the
            // add form, which may change both.
            bool NewIsLink = Settings.AsLinkCheckedByDefault;
            
            OpenDialog.InitialDir = Settings.DefaultDirectory;
            // Cancelling the file dialog leaves documents and settings as they were.
            if (OpenDialog.Execute(Borland.Vcl.Units.Forms.Application.Handle))
            {
                // If the add form is cancelled nothing is added, but the folder is still stored
                // below because a file was picked.
                if (TExternalDocumentAddFileForm.ShowDlg(TExternalDocumentAddFileForm.Exec, OpenDialog.FileName, ref NewDocDescr, ref NewIsLink))
                {
                    // ok hit, store selected file in database
                    if (NewIsLink)
                    {
                        // The new document becomes the selection, so the rebuild that follows
                        // selects its node.
                        SelectedExternalDocument = 
                            ExternalDocumentManager.AddLinked(OpenDialog.FileName, 
                                                              Settings.GroupNameForNewDocuments, 
                                                              Settings.MetaDataForNewDocuments, 
                                                              NewDocDescr);
                    }
                    else
                    {
                        SelectedExternalDocument = 
                            ExternalDocumentManager.AddEmbedded(OpenDialog.FileName, 
                                                                Settings.GroupNameForNewDocuments, 
                                                                Settings.MetaDataForNewDocuments, 
                                                                false, 
                                                                NewDocDescr);
                    }
                    // The user's link choice becomes the new default only when SaveAsLinkSetting
                    // is on.
                    if (Settings.SaveAsLinkSetting)
                    {
                        Settings.AsLinkCheckedByDefault = NewIsLink;
                    }
                }
                
                // Runs whenever a file was picked, whether or not the add form was confirmed.
                Settings.DefaultDirectory = OpenDialog.InitialDir;
            }
        }
        
        protected internal virtual void AddUrl()
        {
            // add Url
            string NewDocDescr = Settings.DefaultDescriptionOfDocument;
            // The URL starts empty and the embedded-document edit form, called with a URL and a
            // description by ref, serves as the entry dialog.
            string NewUrl="";
            
            if (TExternalDocumentEditEmbeddedDocumentForm.ShowDlg(TExternalDocumentEditEmbeddedDocumentForm.Exec, ref NewUrl, ref NewDocDescr))
            {
                // The URL goes into the group for new documents and becomes the selection for the
                // following rebuild.
                SelectedExternalDocument = ExternalDocumentManager.AddUrl(NewUrl, Settings.GroupNameForNewDocuments, NewDocDescr);
            }
        }
        
        protected internal virtual void DeleteDocumentOrUrl()
        {
            // Delete Document or URL
            TExternalDocumentType DocType;
            TAskMsgResult Answer;
            
            if ((TreeView.Selected == null) || (TreeView.Selected.Data == null))
            {}
            else 
            {
                // Data is not null here, so this is the document to delete.
                TExternalDocument TempExternalDocument =
                    TreeView.Selected.Data as TExternalDocument;
                
                // handle selection after delete
                if (TreeView.Selected.GetPrev() != null 
                    && TreeView.Selected.GetPrev().Data != null)
                {
                    SelectedExternalDocument = 
                        TreeView.Selected.GetPrev().Data as TExternalDocument;
                }
                else if (TreeView.Selected.GetNext() != null 
                         && TreeView.Selected.GetNext().Data != null)
                {
                    SelectedExternalDocument = 
                        TreeView.Selected.GetNext().Data as TExternalDocument;
                }
                
                // Each document type gets its own confirmation text with the document's ToString
                // inserted; edtNone and any other type count as No, so they are never deleted.
                DocType = TempExternalDocument.DocumentType;
                switch (DocType)
                {
                    
                    case TExternalDocumentType.edtNone:
                        Answer = TAskMsgResult.amrNo;
                        break;
                    case TExternalDocumentType.edtEmbedded:
                        Answer = TMEPMessages.AskMsg(2803, SysUtils.Format(ExternalDocumentResourceStringsUnit.Units.ExternalDocumentResourceStringsUnit.rsRemoveEmbeddedDocumentQuestion, new object[]{TempExternalDocument.ToString()}), TAskMsgBtn.ambYes_No);
                        break;
                    case TExternalDocumentType.edtLinkToFile:
                        Answer = TMEPMessages.AskMsg(2804, SysUtils.Format(ExternalDocumentResourceStringsUnit.Units.ExternalDocumentResourceStringsUnit.rsRemoveLinkToFileQuestion, new object[]{TempExternalDocument.ToString()}), TAskMsgBtn.ambYes_No);
                        break;
                    case TExternalDocumentType.edtUrl:
                        Answer = TMEPMessages.AskMsg(2805, SysUtils.Format(ExternalDocumentResourceStringsUnit.Units.ExternalDocumentResourceStringsUnit.rsRemoveUrlQuestion, new object[]{TempExternalDocument.ToString()}), TAskMsgBtn.ambYes_No);
                        break;
                    default:
                        Answer = TAskMsgResult.amrNo;
                        break;
                }
                
                // Only a Yes answer deletes; any other answer leaves the document in place.
                if (Answer == TAskMsgResult.amrYes)
                {
                    ExternalDocumentManager.Delete(TempExternalDocument, true);
                }
            }
        }
        
        protected internal virtual void EditInformation()
        {
            // Edit
            if ((TreeView.Selected == null) || (TreeView.Selected.Data == null))
            {}
            else 
            {
                TExternalDocument TempExternalDocument =
                    TreeView.Selected.Data as TExternalDocument;
                
                // Embedded documents and URLs share the embedded-document edit form, linked files
                // have their own form, and any other type opens nothing.
                switch (TempExternalDocument.DocumentType)
                {
                    case TExternalDocumentType.edtEmbedded:
                        TExternalDocumentEditEmbeddedDocumentForm.ShowDlg(TExternalDocumentEditEmbeddedDocumentForm.Exec, TempExternalDocument);
                        break;
                    case TExternalDocumentType.edtLinkToFile:
                        TExternalDocumentEditLinkedDocumentForm.ShowDlg(TExternalDocumentEditLinkedDocumentForm.Exec, TempExternalDocument);
                        break;
                    case TExternalDocumentType.edtUrl:
                        TExternalDocumentEditEmbeddedDocumentForm.ShowDlg(TExternalDocumentEditEmbeddedDocumentForm.Exec, TempExternalDocument);
                        break;
                }
            }
        }
        
        protected internal virtual void EmbeddLinkedDocument()
        {
            // Embedd
            if ((TreeView.Selected == null) || (TreeView.Selected.Data == null))
            {}
            else 
            {
                // Type checks are left to the manager; the selected document is passed as it is.
                ExternalDocumentManager.EmbeddLinkedDocument(TreeView.Selected.Data as TExternalDocument
                                                             );
            }
        }
        
        protected internal virtual void ExtractEmbeddedDocument()
        {
            // Extract
            if ((TreeView.Selected == null) || (TreeView.Selected.Data == null))
            {}
            else 
            {
                TExternalDocument TempExternalDocument =
                    TreeView.Selected.Data as TExternalDocument;
                
                // Only embedded documents can be extracted; for other types nothing happens.
                if (TempExternalDocument.DocumentType == TExternalDocumentType.edtEmbedded)
                {
                    
                    
                    // An open embedded document is refused with a validation message instead of
                    // showing the save dialog.
                    if (TempExternalDocument.IsOpen())
                    {
                        TMEPMessages.ErrMsg(TErrMsgKind.ekmValidation, 
                                            2806, 
                                            ExternalDocumentResourceStringsUnit.Units.ExternalDocumentResourceStringsUnit.rsCannotExtractOpenFile, 
                                            "", "");
                    }
                    else
                    {
                        
                        // The save dialog proposes the original file name and the last used
                        // folder.
                        ExtractSaveDialog.FileName = 
                            TempExternalDocument.OriginalFilename;
                        ExtractSaveDialog.InitialDir = 
                            Settings.DefaultDirectory;
                        // The default extension is taken from the temporary copy with its dots
                        // removed, e.g. a temp file ending ".pdf" gives "pdf".
                        ExtractSaveDialog.DefaultExt = 
                            SysUtils.StringReplace(SysUtils.ExtractFileExt(TempExternalDocument.TempFile), ".", "", TReplaceFlags.rfReplaceAll);
                        
                        if (ExtractSaveDialog.Execute())
                        {
                            ExternalDocumentManager.ExtractEmbeddedDocument(TempExternalDocument, ExtractSaveDialog.FileName, false);
                            
                            // The folder of the chosen file becomes the default for the next
                            // extract, export or add.
                            Settings.DefaultDirectory = 
                                SysUtils.ExtractFilePath(ExtractSaveDialog.FileName);
                        }
                    }
                }
            }
        }
        
        protected internal virtual void PrintDocument()
        {
            // Print selected document
            if ((TreeView.Selected == null) || (TreeView.Selected.Data == null))
            {}
            else 
            {
                TExternalDocument TempExternalDocument =
                    TreeView.Selected.Data as TExternalDocument;
                
                // Only embedded and linked files are printed; URLs and other types are ignored.
                if ((TempExternalDocument.DocumentType == TExternalDocumentType.edtEmbedded) 
                    || (TempExternalDocument.DocumentType == TExternalDocumentType.edtLinkToFile))
                {
                    TempExternalDocument.Print();
                }
            }
        }
        
        protected internal virtual void ExportEmbeddedDocument()
        {
            // Export
            if ((TreeView.Selected == null) || (TreeView.Selected.Data == null))
            {}
            
            else 
            {
                TExternalDocument TempExternalDocument =
                    TreeView.Selected.Data as TExternalDocument;
                
                // Same dialog setup as extracting, but without the open-document check, and the
                // manager's export call is used instead.
                if (TempExternalDocument.DocumentType == TExternalDocumentType.edtEmbedded)
                {
                    
                    ExtractSaveDialog.FileName = 
                        TempExternalDocument.OriginalFilename;
                    ExtractSaveDialog.InitialDir = 
                        Settings.DefaultDirectory;
                    ExtractSaveDialog.DefaultExt = 
                        SysUtils.StringReplace(SysUtils.ExtractFileExt(TempExternalDocument.TempFile), ".", "", TReplaceFlags.rfReplaceAll);
                    
                    if (ExtractSaveDialog.Execute())
                    {
                        ExternalDocumentManager.ExportEmbeddedDocument(
                                                                       TempExternalDocument, 
                                                                       ExtractSaveDialog.FileName, 
                                                                       false);
                        
                        // The folder of the chosen file becomes the default for the next extract,
                        // export or add.
                        Settings.DefaultDirectory = 
                            SysUtils.ExtractFilePath(ExtractSaveDialog.FileName);
                    }
                }
            }
        }
        
        protected internal virtual void OpenDocument()
        {
            // Open
            if ((TreeView.Selected == null) || (TreeView.Selected.Data == null))
            {}
            else
            {
                TExternalDocument TempExternalDocument =
                    TreeView.Selected.Data as TExternalDocument;
                
                // Opens any document type with the same call; the type-specific handling is left
                // to the document.
                TempExternalDocument.Open(false);
            }
        }
        
        protected internal virtual void FindAndMarkSelectedExternalDocument()
        {
            // With nothing to reselect, the first node is selected and the tree gets focus if it
            // is visible.
            if (SelectedExternalDocument == null)
            {
                if (TreeView.Items.Count > 0)
                {
                    TreeView.Items[0].Selected = true;
                }
                if (TreeView.Showing)
                {
                    TreeView.SetFocus();
                }
                return;
            }

            bool FoundDocument;
            FoundDocument = false;
            // Walks the tree's items, comparing each node's Data with the wanted document through
            // Object.Equals, and searches the children of unmatched nodes with
            // FindAndMarkInChildNodes.
            for (int I = 0; I < TreeView.Items.Count; I++)
            {
                if (TreeView.Items[I].Data != null && Object.Equals(TreeView.Items[I].Data as TExternalDocument, SelectedExternalDocument))
                {
                    TreeView.Items[I].Selected = true;
                    I = TreeView.Items.Count;
                    FoundDocument = true;
                }
                
                if ((FoundDocument == false) && TreeView.Items[I].HasChildren)
                {
                    FindAndMarkInChildNodes(ref FoundDocument, TreeView.Items[I]);
                }
            }
            
            // Focus is set only after a match and only when the tree is showing, since VCL raises
            // an error when focusing a control that is not visible.
            if (FoundDocument && TreeView.Showing)
            {
                TreeView.SetFocus();
            }
        }
        
        /// <summary>
        /// Recursive search through Node's children; FoundDocument is shared by ref, so a match
        /// found at any depth stops the calling loops from descending further.
        /// </summary>
        private void FindAndMarkInChildNodes(ref bool FoundDocument, TTreeNode Node)
        {
            for (int I = 0; I < Node.Count; I++)
            {
                if (Node[I].Data != null && Object.Equals(Node[I].Data as TExternalDocument, SelectedExternalDocument))
                {
                    Node[I].Selected = true;
                    I = Node.Count;
                    FoundDocument = true;
                }
                
                if ((FoundDocument == false) && Node[I].HasChildren)
                {
                    FindAndMarkInChildNodes(ref FoundDocument, Node[I]);
                }
            }
        }
        
        //********************************************************************
        // Constructor, destructor etc.
        //********************************************************************
        
        public TExternalDocumentViewFrame(System.ComponentModel.Component aOwner) : 
                base(aOwner)
        {
            // load settings from permanent storage
            Settings = TExternalDocumentViewFrameSettings.GetDefaultSettings(TExternalDocumentViewFrameSettings.Exec);
            
            // No tab starts pressed, so the first click on any tab fires the change handler.
            TabControl.TabIndex = -1;
            // Resizing is held back until Init has filled the tree.
            OKToResize = false;
        }
        
        public override void Destroy()
        {
            // Disposed_ makes a second Destroy call do nothing, so Settings is freed at most once.
            if (!Disposed_)
            {
                Settings.Free();
                base.Destroy();
                Disposed_ = true;
            }
        }
        
        //********************************************************************
        // Methods
        //********************************************************************
        
        public void Init(TExternalDocumentManager aExternalDocumentManager)
        {
            // Initialize document frame with external document object
            ExternalDocumentManager = aExternalDocumentManager;
            
            // Clearing the selection makes the first fill select the first node.
            SelectedExternalDocument = null;
            
            FillTreeWithData();
            
            // Resizing is allowed only after the first fill, so the tab strip can now grow the
            // frame.
            OKToResize = true;
        }
        
        public void FillTreeWithData()
        {
            // Load tree with data from database
            
            // Some notes on levels for print:
            // levlel 1 only documents or links (top)
            // level 2 documents, links or groups on top
            // level 3 includes groups with documents on top
            // level 4 documents or links in top level group
            
            if (ExternalDocumentManager == null)
            {
                return;
            }

            // Sorted list of group names, each holding its tree node as the object; duplicates are
            // accepted because one name can sit under different parents, e.g. "Reports" under both
            // "A" and "B".
            TStringList ParentGroups = new TStringList();
            try 
            {
                ParentGroups.Sorted = true;
                ParentGroups.Duplicates = TDuplicates.dupAccept;
                // Updates are held back until EndUpdate in the finally block, so the tree is not
                // redrawn for each added node.
                TreeView.Items.BeginUpdate();
                // Clear tree view items
                TreeView.Items.Clear();
                
                // go through records in external document list...
                
                for (int I = 0; I <= ExternalDocumentManager.Count - 1; I++)
                {
                    // The group walk starts at the document's top-level group, at level 1.
                    string GroupOnLevel = 
                        ExternalDocumentManager[I].GetTopLevelGroup();
                    int GroupLevel = 1;
                    
                    // Show group and/or document if there are no defined groups to show or if the current group is in the list
                    if ((Settings.VisibleGroups.Count == 0) 
                        || (Settings.VisibleGroups.IndexOf(
                                                           ExternalDocumentManager[I].GroupName) > -1))
                    {
                        // Starting point of the group walk; top-level groups have no parent, so a
                        // match at level 1 takes the else branch below and replaces this node.
                        TTreeNode ParentNode = TreeView.Items.GetFirstNode();
                        // Check if user wants to show documents with no group
                        if (Settings.LevelsInTree != 0)
                        {
                            // Descends through the document's group levels while the level is
                            // within LevelsInTree (-1 means no limit) and the group name is not
                            // empty, ending with ParentNode on the deepest group shown.
                            while (((GroupLevel <= Settings.LevelsInTree) || (Settings.LevelsInTree == -1)) && (String.Compare(GroupOnLevel, "") != 0))
                            {
                                // does master group exist?
                                int IndexOfGroup = ParentGroups.IndexOf(GroupOnLevel);
                                
                                // A group of this name exists; it is reused only if its parent is
                                // the current ParentNode, otherwise the duplicates are searched.
                                if (IndexOfGroup > - 1)
                                {
                                    // group exists,
                                    
                                    // get parents group or set IndexOfGroup to -1 if no parent
                                    if ((ParentGroups.get_Objects(IndexOfGroup) as TTreeNode).Parent != null
                                        && Object.Equals((ParentGroups.get_Objects(IndexOfGroup)
                                                          as TTreeNode).Parent, ParentNode) == false)
                                    {
                                        // Steps back to the first entry with this name, then one
                                        // before it, so the forward loop below sees every
                                        // duplicate.
                                        while (IndexOfGroup > 0
                                               && String.CompareOrdinal(ParentGroups.get_Strings(IndexOfGroup - 1), GroupOnLevel) == 0)
                                        {
                                            IndexOfGroup--;
                                        }
                                        IndexOfGroup--;
                                        // Tries each duplicate in turn; a match with the current
                                        // parent becomes ParentNode and IndexOfGroup is set to
                                        // Count as a found marker. Example: with A, B, R (under A)
                                        // and R (under B), a document in B, R compares R under A,
                                        // fails, then takes R under B.
                                        while (ParentGroups.Count > (IndexOfGroup + 1) 
                                               && String.CompareOrdinal(ParentGroups.get_Strings(IndexOfGroup + 1), GroupOnLevel) == 0)
                                        {
                                            IndexOfGroup++;
                                            if ((ParentGroups.get_Objects(IndexOfGroup) as TTreeNode).Parent != null
                                                && Object.Equals((ParentGroups.get_Objects(IndexOfGroup)
                                                                  as TTreeNode).Parent, ParentNode))
                                            {
                                                ParentNode = ParentGroups.get_Objects(IndexOfGroup) as TTreeNode;
                                                IndexOfGroup = ParentGroups.Count;
                                            }
                                        }
                                        // No duplicate had the current parent, so -1 makes the
                                        // code below create a new group node.
                                        if (IndexOfGroup < ParentGroups.Count)
                                        {
                                            IndexOfGroup = -1;
                                        }
                                    }
                                    else
                                    {
                                        ParentNode = ParentGroups.get_Objects(IndexOfGroup) as TTreeNode;
                                    }
                                }
                                
                                // Group nodes use image 0 and start expanded; a level-1 group is
                                // added at the root, deeper ones under the current ParentNode.
                                if (IndexOfGroup == -1)
                                {
                                    // group doesn't exist,
                                    // create group
                                    
                                    if (GroupLevel == 1)
                                    {
                                        // group is on top level, add group to top
                                        ParentNode = null;
                                    }
                                    
                                    ParentNode = 
                                        TreeView.Items.AddChild(ParentNode, GroupOnLevel);
                                    
                                    // Registered so later documents in the same group reuse this
                                    // node.
                                    ParentGroups.AddObject(GroupOnLevel, ParentNode);
                                    ParentNode.ImageIndex = 0;
                                    ParentNode.SelectedIndex = 
                                        ParentNode.ImageIndex;
                                    ParentNode.Expanded = true;
                                }
                                
                                // go to next group
                                GroupLevel++;
                                // The next group name is fetched only while GroupLevel is below
                                // LevelsInTree or the limit is -1; otherwise an empty name ends
                                // the walk. With LevelsInTree 3 this shows the groups on levels 1
                                // and 2.
                                if ((GroupLevel < Settings.LevelsInTree) || (Settings.LevelsInTree == -1))
                                {
                                    GroupOnLevel = 
                                        ExternalDocumentManager[I].GetGroupNameOnLevel(GroupLevel);
                                }
                                else
                                {
                                    GroupOnLevel = "";
                                }
                            }
                            
                            // insert document in correct group node,
                            // if the last procedure has -1 in GroupLevel then
                            // no more groups exist on lover levels and we are
                            // dealing with documents, otherwise it is a new
                            // "level" we are dealing with...
                            if (String.Compare(ExternalDocumentManager[I].GetTopLevelGroup(), "") == 0)
                            {
                                // and this is the top group - display without group
                                
                                ParentNode = 
                                    TreeView.Items.Add(null, 
                                                       ExternalDocumentManager[I].ToString());
                            }
                            else
                            {
                                // insert all "documents" in this group with parent
                                // set to be current group
                                
                                ParentNode = 
                                    TreeView.Items.AddChild(ParentNode, 
                                                            ExternalDocumentManager[I].ToString());
                            }
                        }
                        else
                        {
                            // With LevelsInTree 0 every document goes to the root and no group
                            // nodes are made.
                            ParentNode = 
                                TreeView.Items.Add(null, 
                                                   ExternalDocumentManager[I].ToString());
                        }
                        
                        // add document image index
                        ParentNode.Data = ExternalDocumentManager[I];
                        // The document's small icon is added to IconImageList and the returned
                        // index is used for both the normal and the selected image.
                        ParentNode.ImageIndex = IconImageList.AddIcon(ExternalDocumentManager[I].SmallIcon);
                        ParentNode.SelectedIndex = ParentNode.ImageIndex;
                        
                        // With type icons turned on, every document starts with state image 4,
                        // which the cases below may replace.
                        if (Settings.ShowDocumentTypeIcons != TShowDocumentTypeIcons.diNone)
                        {
                            ParentNode.StateIndex = 4;
                            
                            TShowDocumentTypeIcons LinkIcons = Settings.ShowDocumentTypeIcons;
                            // Links are handled in modes from diAll through diBrokenLinks in enum
                            // order: a valid link gets 1 unless only broken links are marked, in
                            // which case it keeps 4, and an invalid link gets 2.
                            if (ExternalDocumentManager[I].IsLink
                                && LinkIcons >= TShowDocumentTypeIcons.diAll && LinkIcons <= TShowDocumentTypeIcons.diBrokenLinks)
                            {
                                if (ExternalDocumentManager[I].IsLinkValid() && Settings.ShowDocumentTypeIcons != TShowDocumentTypeIcons.diBrokenLinks)
                                {
                                    ParentNode.StateIndex = 1;
                                }
                                else if (ExternalDocumentManager[I].IsLinkValid() == false)
                                {
                                    ParentNode.StateIndex = 2;
                                }
                            }
                            else if (ExternalDocumentManager[I].IsEmbedded)
                            {
                                // Embedded documents get 3 only in the diAll and diEmbedded modes;
                                // in other modes they keep 4.
                                TShowDocumentTypeIcons EmbeddedIcons = Settings.ShowDocumentTypeIcons;
                                if (EmbeddedIcons == TShowDocumentTypeIcons.diAll || EmbeddedIcons == TShowDocumentTypeIcons.diEmbedded)
                                {
                                    ParentNode.StateIndex = 3;
                                }
                            }
                        }
                    }
                }
                // End of I-for-loop
            }
            finally
            {
                // Runs even if building fails: updates are released, the group list is freed, all
                // levels are sorted and expanded, and the selection is restored from
                // SelectedExternalDocument.
                TreeView.Items.EndUpdate();
                ParentGroups.Free();
                TreeView.AlphaSort(true);
                TreeView.FullExpand();
                FindAndMarkSelectedExternalDocument();
            }
        }
        
        public TExternalDocument GetSelectedDocument()
        {
            // Return selected document on current position in tree.
            // If nothing selected return null.
            
            var SelectedNode = TreeView.Selected;
            // Group nodes have null Data, so selecting one returns null just as an empty selection
            // does; the hard cast throws if Data holds anything but a TExternalDocument.
            return SelectedNode == null ? null : (TExternalDocument)SelectedNode.Data;
        }
        
        /// <summary>
        /// The live object is returned, so changes to it take effect at the next FillTreeWithData
        /// and it is freed along with the frame.
        /// </summary>
        public TExternalDocumentViewFrameSettings GetSettings()
        {
            // Return reference to current settings object
            return Settings;
        }
    }
}
