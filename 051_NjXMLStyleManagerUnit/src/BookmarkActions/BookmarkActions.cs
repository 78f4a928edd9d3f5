/*
 * Defines bookmark actions that change the document node a bookmark points to: toggling a page
 * break at a section start, adding an empty line before or after a paragraph, removing an empty
 * line, and modifying table columns. Each Execute asks the base class's GetNode for the bookmarked
 * object and dispatches on its concrete type, TTreeNodeXMLTableData or TTreeNodeWpToolData. The
 * first three actions then mark the storage unit as changed when the update succeeds. A class's
 * one boolean option round-trips through GetDataStr and SetDataStr as "1" or "0". Each class
 * passes a short constant Id to the base constructor.
 */
namespace BookmarkActions
{
    #region Imports

    using System;

    #endregion Imports

    [Borland.Delphi.TUnitName("BookmarkActions")]
    public partial class TInsertPageBreakBookmarkAction: BookmarkManagerUnit.TBookmarkAction
    {
        /// <summary>
        /// True means the action removes the section-start page break. Execute passes the negation
        /// of this flag, so false asks the node to start with a page break.
        /// </summary>
        internal global::System.Boolean FRemovePageBreak;
        public const string Id = "IPB";
        /// <summary>
        /// The caption follows the flag, so this must run again whenever FRemovePageBreak changes.
        /// The RemovePageBreak property writes the field directly without calling it.
        /// </summary>
        internal void InitCaption()
        {
            if (FRemovePageBreak) {
                FCaption = DocumentGeneratorStrings.Units.DocumentGeneratorStrings.RemoveStartSectionWithPageBreak;
            } else {
                FCaption = DocumentGeneratorStrings.Units.DocumentGeneratorStrings.StartSectionWithPageBreak;
            }
        }
        /// <summary>
        /// Used when restoring an action from storage. The class Id is passed to the base instead
        /// of aId, and no caption is set until SetDataStr restores the flag.
        /// </summary>
        public TInsertPageBreakBookmarkAction([global::System.Runtime.InteropServices.In]string aId, BookmarkManagerUnit.TBookmark aBookmark) : base(TInsertPageBreakBookmarkAction.Id, aBookmark)
        {
        }

        /// <summary>
        /// The flag is stored before InitCaption runs, so the caption matches it.
        /// </summary>
        public TInsertPageBreakBookmarkAction(global::System.Boolean aRemovePageBreak, BookmarkManagerUnit.TBookmark aBookmark) : base(TInsertPageBreakBookmarkAction.Id, aBookmark)
        {
            FRemovePageBreak = aRemovePageBreak;
            InitCaption();
        }

        /// <summary>
        /// Returns true only when the bookmark resolves to one of the two handled node types. The
        /// table node also needs the storage unit's style manager, while the other type is updated
        /// without one. Any other object, or a failed GetNode, leaves storage untouched and returns
        /// false.
        /// </summary>
        public override global::System.Boolean Execute(PelviZo.TMEPStorageUnit aStorageUnit, [global::System.Runtime.InteropServices.In]string aBookmarkId)
        {
            global::System.Boolean Result = false;
            NjXMLStyleManagerUnit.TNjXMLStyleManager aStyleManager;
            object curObject;
            if (GetNode(out curObject)) {
                Result = true;
                if (curObject is TreeNodeXMLTableDataUnit.TTreeNodeXMLTableData) {
                    aStyleManager = DGDStyleModelManagerUnit.TDGDStyleModelManager.GetStyleManager(aStorageUnit);
                    ((TreeNodeXMLTableDataUnit.TTreeNodeXMLTableData)curObject).UpdateStartWithPageBreak(!FRemovePageBreak, aStyleManager);
                } else if (curObject is TreeNodeWpToolDataUnit.TTreeNodeWpToolData) {
                    ((TreeNodeWpToolDataUnit.TTreeNodeWpToolData)curObject).UpdateStartWithPageBreak(!FRemovePageBreak);
                } else {
                    Result = false;
                }
                // Only a successful update marks the storage unit as modified.
                if (Result) {
                    aStorageUnit.SetAnythingChanged(true);
                }
            }
            return Result;
        }

        /// <summary>
        /// Stores "1" for remove and "0" for insert, which is the format SetDataStr reads back.
        /// </summary>
        public override string GetDataStr()
        {
            string Result;
            if (FRemovePageBreak) {
                Result = "1";
            } else {
                Result = "0";
            }
            return Result;
        }

        public override void SetDataStr(string Value)
        {
            // Anything other than exactly "1", including an empty string, means insert; for
            // example "true" yields false.
            FRemovePageBreak = (Value == "1");
            InitCaption();
        }

        [global::System.ComponentModel.Browsable(false)]
        public global::System.Boolean RemovePageBreak
        {
            get
            {
                return this.FRemovePageBreak;
            }
            set
            {
                this.FRemovePageBreak = value;
            }
        }
        /// <summary>
        /// Forces the unit-level class's static constructor to run before this type is first used.
        /// </summary>
        static TInsertPageBreakBookmarkAction ()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BookmarkActions.Units.BookmarkActions).TypeHandle);
        }
    }

    [Borland.Delphi.TUnitName("BookmarkActions")]
    public partial class TAddEmptyLineBookmarkAction: BookmarkManagerUnit.TBookmarkAction
    {
        /// <summary>
        /// True inserts the empty line before the paragraph with poAddEmptyLineBefore and binds the
        /// Enter shortcut. False inserts after it with poAddEmptyLine and sets no shortcut here.
        /// </summary>
        internal global::System.Boolean FAddBefore;
        public const string Id = "AEL";
        internal void InitCaption()
        {
            if (FAddBefore) {
                FCaption = DocumentGeneratorStrings.Units.DocumentGeneratorStrings.AddEmptyLineBeforeParagraphStr;
                FShortCut = Borland.Vcl.Units.Menus.TextToShortCut("Enter");
            } else {
                FCaption = DocumentGeneratorStrings.Units.DocumentGeneratorStrings.AddEmptyLineAfterParagraphStr;
            }
        }
        /// <summary>
        /// Passes the supplied aId through to the base. It sets no caption until SetDataStr
        /// restores the flag.
        /// </summary>
        public TAddEmptyLineBookmarkAction([global::System.Runtime.InteropServices.In]string aId, BookmarkManagerUnit.TBookmark aBookmark) : base(aId, aBookmark)
        {
        }

        public TAddEmptyLineBookmarkAction(global::System.Boolean AddBefore, BookmarkManagerUnit.TBookmark aBookmark) : base(TAddEmptyLineBookmarkAction.Id, aBookmark)
        {
            FAddBefore = AddBefore;
            InitCaption();
        }

        /// <summary>
        /// The style manager is fetched before the type check. Both node types receive the bookmark
        /// id with the chosen paragraph option; for example, FAddBefore true on a table node sends
        /// poAddEmptyLineBefore. An unmatched type leaves Result false.
        /// </summary>
        public override global::System.Boolean Execute(PelviZo.TMEPStorageUnit aStorageUnit, [global::System.Runtime.InteropServices.In]string aBookmarkId)
        {
            global::System.Boolean Result = false;
            NjXMLStyleManagerUnit.TNjXMLStyleManager aStyleManager;
            object curObject;
            if (GetNode(out curObject)) {
                aStyleManager = DGDStyleModelManagerUnit.TDGDStyleModelManager.GetStyleManager(aStorageUnit);
                if (curObject is TreeNodeWpToolDataUnit.TTreeNodeWpToolData) {
                    if (FAddBefore) {
                        ((TreeNodeWpToolDataUnit.TTreeNodeWpToolData)curObject).UpdateWithParagraphOption(DocumentGeneratorTypes.TDgdParagraphOption.poAddEmptyLineBefore, aBookmarkId, aStyleManager);
                    } else {
                        ((TreeNodeWpToolDataUnit.TTreeNodeWpToolData)curObject).UpdateWithParagraphOption(DocumentGeneratorTypes.TDgdParagraphOption.poAddEmptyLine, aBookmarkId, aStyleManager);
                    }
                    Result = true;
                } else if (curObject is TreeNodeXMLTableDataUnit.TTreeNodeXMLTableData) {
                    if (FAddBefore) {
                        ((TreeNodeXMLTableDataUnit.TTreeNodeXMLTableData)curObject).UpdateWithParagraphOption(DocumentGeneratorTypes.TDgdParagraphOption.poAddEmptyLineBefore, aBookmarkId, aStyleManager);
                    } else {
                        ((TreeNodeXMLTableDataUnit.TTreeNodeXMLTableData)curObject).UpdateWithParagraphOption(DocumentGeneratorTypes.TDgdParagraphOption.poAddEmptyLine, aBookmarkId, aStyleManager);
                    }
                    Result = true;
                }
                if (Result) {
                    aStorageUnit.SetAnythingChanged(true);
                }
            }
            return Result;
        }

        public override string GetDataStr()
        {
            string Result;
            if (FAddBefore) {
                Result = "1";
            } else {
                Result = "0";
            }
            return Result;
        }

        public override void SetDataStr(string Value)
        {
            // Only "1" selects the before variant. InitCaption then sets the caption and, for that
            // variant, the Enter shortcut.
            FAddBefore = (Value == "1");
            InitCaption();
        }
        static TAddEmptyLineBookmarkAction ()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BookmarkActions.Units.BookmarkActions).TypeHandle);
        }
    }

    [Borland.Delphi.TUnitName("BookmarkActions")]
    public partial class TRemoveLineBookmarkAction: BookmarkManagerUnit.TBookmarkAction
    {
        public const string Id = "REL";
        /// <summary>
        /// This action has no option, so its caption and Del shortcut are fixed and GetDataStr
        /// stores an empty string.
        /// </summary>
        internal void InitCaption()
        {
            FCaption = DocumentGeneratorStrings.Units.DocumentGeneratorStrings.RemoveEmptyLineParagraphStr;
            FShortCut = Borland.Vcl.Units.Menus.TextToShortCut("Del");
        }
        public TRemoveLineBookmarkAction([global::System.Runtime.InteropServices.In]string aId, BookmarkManagerUnit.TBookmark aBookmark) : base(TRemoveLineBookmarkAction.Id, aBookmark)
        {
        }

        public TRemoveLineBookmarkAction(BookmarkManagerUnit.TBookmark aBookmark) : base(TRemoveLineBookmarkAction.Id, aBookmark)
        {
            InitCaption();
        }

        /// <summary>
        /// Both node types receive poRemoveEmptyline together with the bookmark id and style
        /// manager. Result starts true and is reset only for an unmatched type.
        /// </summary>
        public override global::System.Boolean Execute(PelviZo.TMEPStorageUnit aStorageUnit, [global::System.Runtime.InteropServices.In]string aBookmarkId)
        {
            global::System.Boolean Result = false;
            NjXMLStyleManagerUnit.TNjXMLStyleManager aStyleManager;
            object curObject;
            if (GetNode(out curObject)) {
                Result = true;
                aStyleManager = DGDStyleModelManagerUnit.TDGDStyleModelManager.GetStyleManager(aStorageUnit);
                if (curObject is TreeNodeWpToolDataUnit.TTreeNodeWpToolData) {
                    ((TreeNodeWpToolDataUnit.TTreeNodeWpToolData)curObject).UpdateWithParagraphOption(DocumentGeneratorTypes.TDgdParagraphOption.poRemoveEmptyline, aBookmarkId, aStyleManager);
                } else if (curObject is TreeNodeXMLTableDataUnit.TTreeNodeXMLTableData) {
                    ((TreeNodeXMLTableDataUnit.TTreeNodeXMLTableData)curObject).UpdateWithParagraphOption(DocumentGeneratorTypes.TDgdParagraphOption.poRemoveEmptyline, aBookmarkId, aStyleManager);
                } else {
                    Result = false;
                }
                if (Result) {
                    aStorageUnit.SetAnythingChanged(true);
                }
            }
            return Result;
        }

        public override string GetDataStr()
        {
            return "";
        }

        /// <summary>
        /// Ignores Value and only sets the caption, which is how an action built by the string
        /// constructor gets its caption.
        /// </summary>
        public override void SetDataStr(string Value)
        {
            InitCaption();
        }
        static TRemoveLineBookmarkAction ()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BookmarkActions.Units.BookmarkActions).TypeHandle);
        }
    }

    [Borland.Delphi.TUnitName("BookmarkActions")]
    public partial class TModifyColumnsBookmarkAction: BookmarkManagerUnit.TBookmarkAction
    {
        /// <summary>
        /// Stores no data, and only the table node type can modify columns.
        /// </summary>
        public const string Id = "MCBM";
        internal void InitCaption()
        {
            FCaption = DocumentGeneratorStrings.Units.DocumentGeneratorStrings.ModifyColumnsActionStr;
        }
        public TModifyColumnsBookmarkAction(BookmarkManagerUnit.TBookmark aBookmark) : base(TModifyColumnsBookmarkAction.Id, aBookmark)
        {
            InitCaption();
        }

        public TModifyColumnsBookmarkAction([global::System.Runtime.InteropServices.In]string aId, BookmarkManagerUnit.TBookmark aBookmark) : base(TModifyColumnsBookmarkAction.Id, aBookmark)
        {
        }

        /// <summary>
        /// Runs only when GetNode succeeds and ParseBookmarkId can split the bookmark id. Of the
        /// parsed parts only ForExcel is used, and the node's ModifyColumns result becomes the
        /// return value.
        /// </summary>
        public override global::System.Boolean Execute(PelviZo.TMEPStorageUnit aStorageUnit, [global::System.Runtime.InteropServices.In]string aBookmarkId)
        {
            global::System.Boolean Result = false;
            object curObject;
            global::System.Int32 aBranch;
            global::System.Int32 aSubBranch;
            bool ForExcel;
            if (GetNode(out curObject) && BookmarkManagerUnit.TBookmark.ParseBookmarkId(aBookmarkId, out aBranch, out aSubBranch, out ForExcel)) {
                if (curObject is TreeNodeXMLTableDataUnit.TTreeNodeXMLTableData) {
                    Result = ((TreeNodeXMLTableDataUnit.TTreeNodeXMLTableData)curObject).ModifyColumns(ForExcel);
                }
            }
            return Result;
        }

        public override string GetDataStr()
        {
            return "";
        }

        public override void SetDataStr(string Value)
        {
        }
        static TModifyColumnsBookmarkAction ()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BookmarkActions.Units.BookmarkActions).TypeHandle);
        }
    }
}
