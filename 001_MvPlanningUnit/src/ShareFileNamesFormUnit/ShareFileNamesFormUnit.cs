/*
 * Shows one file name per user in a virtual list view and lets each name be renamed in place.
 * TShareFileNameItems keeps the rows in a TList and sets the view's item count. The view then asks
 * for each caption by row index through FilesListViewData. Each item adds itself to its collection
 * in its constructor and removes itself in Dispose. Setting FileName rebuilds every row's name
 * from the base name, the row's user name and the extension, and in-place edits then overwrite
 * single names.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace ShareFileNamesFormUnit
{
    [TUnitName("ShareFileNamesFormUnit")]
    public class TShareFileNamesForm : TForm
    {
        // COMPONENTS
        public TBevel Bevel1 = null;
        public TShape PageOneShape = null;
        public TLabel LblAtgBank = null;
        public TLabel Label1 = null;
        public TPanel Panel1 = null;
        public TPanel Panel2 = null;
        public TListView FilesListView = null;
        public TButton ShareButton = null;
        public TButton CancelButton = null;
        public TImageList ImageList1 = null;
        public TButton RenameButton = null;

        /// <summary>
        /// Created in FormCreate and freed in FormDestroy. Rows read from it by index, so the list
        /// view row index and the collection index must stay in step.
        /// </summary>
        internal TShareFileNameItems FFiles;
        internal string FFileName;


        // COMPONENT EVENT HANDLERS

        public void FilesListViewEditing(object Sender, TListItem Item, ref bool AllowEdit)
        {
            // The share button stops being the default while a caption is edited, so Enter ends
            // the edit instead of also clicking that button.
            ShareButton.Default = false;
        }

        public void FilesListViewEdited(object Sender, TListItem Item, ref string S)
        {
            // The edited text goes into the collection item at the same index, which
            // FilesListViewData shows afterwards; the share button then becomes the default again.
            Files[Item.Index].FileName = S;
            ShareButton.Default = true;
        }

        public void FilesListViewData(object Sender, TListItem Item)
        {
            // Captions come from the collection on demand by row index, and every row uses image
            // index 0.
            Item.Caption = Files[Item.Index].FileName;
            Item.ImageIndex = 0;
        }

        public void FormDestroy(object Sender)
        {
            // Freeing the collection disposes it, which frees every item and sets the list view's
            // item count back to zero.
            FFiles.Free();
        }

        public void FormCreate(object Sender)
        {
            // The collection takes this form as owner so it can update FilesListView, so it must
            // exist before any row is added or drawn.
            FFiles = new TShareFileNameItems(this);
            RenameButton.OnClick = RenameButtonClick;
        }

        // COMPONENT METHODS

        internal void SetFileName([In] string Value)
        {
            // Nulls compare as empty, so assigning the same text, or switching between null and
            // empty, leaves the row names untouched. Add builds no name, so rows added after
            // FileName is set stay unnamed until FileName changes again.
            if (!string.Equals(FFileName ?? "", Value ?? ""))
            {
                FFileName = Value;
                // ExtractFileExt returns the extension with its dot, and the base is the text
                // before it. For example, "Report.doc" with user name "u1" gives "Report
                // (u1).doc", and "Report" with no extension gives "Report (u1)".
                string Head = SysUtils.ExtractFileExt(FFileName);
                string File_Remaining = FileName == null ? "" : FileName.Substring(0, FileName.Length - (Head == null ? 0 : Head.Length));
                for (int i = 0; i < Files.Count; i++)
                    Files[i].FileName = SysUtils.Format("%s (%s)%s", new object[] { File_Remaining, Files[i].UserName, Head });
            }
        }

        internal void RenameButtonClick(object Sender)
        {
            // Does nothing when no row is selected. Otherwise it focuses the list and opens the
            // in-place editor on the selected caption, and FilesListViewEdited stores the result.
            if (FilesListView.Selected != null)
            {
                FilesListView.SetFocus();
                FilesListView.Selected.EditCaption();
            }
        }


        // PROPERTIES

        [Browsable(false)]
        public string FileName { get { return FFileName; } set { SetFileName(value); } }

        [Browsable(false)]
        public TShareFileNameItems Files { get { return FFiles; } }

        /// <summary>
        /// Forces the unit's class constructor to run before this form type is first used; both
        /// item types below do the same.
        /// </summary>
        static TShareFileNamesForm()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ShareFileNamesFormUnit.Units.ShareFileNamesFormUnit).TypeHandle);
        }

        public TShareFileNamesForm(Component AOwner) : base(AOwner)
        {
        }

        /// <summary>
        /// Exposed under the identifier CreateNew, it passes the dummy and signature values
        /// unchanged to the base form constructor.
        /// </summary>
        [TIdentifier("CreateNew")]
        public TShareFileNamesForm(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310)0)] TCustomForm.__n0be0df517a220723ab663310 Signature) : base(AOwner, Dummy, Signature)
        {
        }
    }

    /// <summary>
    /// Holds the rows in insertion order and keeps the owner form's virtual list view count in step
    /// with them.
    /// </summary>
    [TUnitName("ShareFileNamesFormUnit")]
    public class TShareFileNameItems : IDisposable
    {
        internal TList FItems;
        internal TShareFileNamesForm FOwner;

        /// <summary>
        /// Set once Dispose has run, so a second Dispose or Free call does nothing.
        /// </summary>
        protected internal bool Disposed_;

        internal int GetCount()
        {
            int Count = default(int);

            Count = FItems.Count;

            return Count;
        }

        internal TShareFileNameItem GetItem(int Index)
        {
            TShareFileNameItem Item = default(TShareFileNameItem);

            // The as cast gives null for an entry that is not a TShareFileNameItem.
            Item = FItems.get_Items(Index) as TShareFileNameItem;

            return Item;
        }

        /// <summary>
        /// The item constructor and Dispose call these two methods, so an item belongs to FItems
        /// for exactly as long as it is alive.
        /// </summary>
        protected internal void InternalAdd(TShareFileNameItem Item)
        {
            FItems.Add(Item);
        }

        protected internal void InternalRemove(TShareFileNameItem Item)
        {
            FItems.Remove(Item);
        }

        public TShareFileNameItems(TShareFileNamesForm AOwner)
        {
            FOwner = AOwner;
            FItems = new TList();
        }

        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                // Clear runs before the list is freed because it still reads FItems through Count
                // while freeing each item.
                Clear();
                FItems.Free();
                Disposed_ = true;
            }
        }

        public TShareFileNameItem Add(string AUserName, string AUserGuid)
        {
            TShareFileNameItem Result = default(TShareFileNameItem);

            Result = null;
            // A null or empty GUID, or one already present, returns null and adds nothing.
            // Otherwise the new item joins FItems in its own constructor, and setting the view's
            // count to the new total makes its row appear.
            if (!string.IsNullOrEmpty(AUserGuid) && Find(AUserGuid) == null)
            {
                Result = new TShareFileNameItem(this);
                Result.UserName = AUserName;
                Result.UserGuid = AUserGuid;
                FOwner.FilesListView.Items.Count = Count;
            }

            return Result;
        }

        public void BeginUpdate()
        {
            // Wrap a run of Add calls in BeginUpdate and EndUpdate so the list view repaints once
            // at the end instead of after each call.
            FOwner.FilesListView.Items.BeginUpdate();
        }

        public void Clear()
        {
            // Each Free disposes item 0, and its Dispose removes it from FItems, so Count falls by
            // one per pass and the loop stops at zero.
            while (Count > 0)
                this[0].Free();
            FOwner.FilesListView.Items.Count = 0;
        }

        public void EndUpdate()
        {
            FOwner.FilesListView.Items.EndUpdate();
        }

        public TShareFileNameItem Find(string AUserGuid)
        {
            TShareFileNameItem Result = default(TShareFileNameItem);

            Result = null;
            for (int i = 0; i < Count; i++)
            {
                // Linear search that returns the first match; null and empty GUIDs compare as
                // equal.
                if (string.Equals(this[i].UserGuid ?? "", AUserGuid ?? ""))
                {
                    Result = this[i];
                    break;
                }
            }

            return Result;
        }

        [Browsable(false)]
        public int Count { get { return GetCount(); } }

        [System.Runtime.CompilerServices.IndexerName("Items")]
        [Browsable(false)]
        public TShareFileNameItem this[int Index] { get { return GetItem(Index); } }

        // TObject
        public void Free() { TObjectHelper.Free(this); }

        public TClass ClassType() { return TObjectHelper.ClassType(this); }

        public static string ClassName(TClass Self) { return TObjectHelper.ClassName(Self); }

        public static bool ClassNameIs(TClass Self, [In] string Name) { return TObjectHelper.ClassNameIs(Self, Name); }

        public static TClass ClassParent(TClass Self) { return TObjectHelper.ClassParent(Self); }

        public static Type ClassInfo(TClass Self) { return TObjectHelper.ClassInfo(Self); }

        public static bool InheritsFrom(TClass Self, TClass AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }

        public static System.Reflection.MemberInfo MethodAddress(TClass Self, [In] string AName) { return TObjectHelper.MethodAddress(Self, AName); }

        public static string MethodName(TClass Self, System.Reflection.MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }

        public object FieldAddress([In] string AName) { return TObjectHelper.FieldAddress(this, AName); }
        public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }

        static TShareFileNameItems()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ShareFileNamesFormUnit.Units.ShareFileNamesFormUnit).TypeHandle);
        }
    }

    /// <summary>
    /// One row, holding a user name, a user GUID and the file name shown for that user.
    /// </summary>
    [TUnitName("ShareFileNamesFormUnit")]
    public class TShareFileNameItem : IDisposable
    {
        internal TShareFileNameItems FOwner;
        internal string FFileName;
        internal string FUserGuid;
        internal string FUserName;

        protected internal bool Disposed_;

        public TShareFileNameItem(TShareFileNameItems AOwner)
        {
            FOwner = AOwner;
            // The item joins its owner's list as soon as it is built, before UserName or UserGuid
            // are set.
            FOwner.InternalAdd(this);
        }

        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                // Leaves the owner's list once. The list view count is not changed here; Clear
                // resets it after removing all items.
                FOwner.InternalRemove(this);
                Disposed_ = true;
            }
        }

        [Browsable(false)]
        public string FileName { get { return FFileName; } set { FFileName = value; } }
        [Browsable(false)]
        public string UserName { get { return FUserName; } set { FUserName = value; } }
        [Browsable(false)]
        public string UserGuid { get { return FUserGuid; } set { FUserGuid = value; } }

        // TObject
        public void Free() { TObjectHelper.Free(this); }

        public TClass ClassType() { return TObjectHelper.ClassType(this); }

        public static string ClassName(TClass Self) { return TObjectHelper.ClassName(Self); }

        public static bool ClassNameIs(TClass Self, [In] string Name) { return TObjectHelper.ClassNameIs(Self, Name); }

        public static TClass ClassParent(TClass Self) { return TObjectHelper.ClassParent(Self); }

        public static Type ClassInfo(TClass Self) { return TObjectHelper.ClassInfo(Self); }

        public static bool InheritsFrom(TClass Self, TClass AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }

        public static System.Reflection.MemberInfo MethodAddress(TClass Self, [In] string AName) { return TObjectHelper.MethodAddress(Self, AName); }

        public static string MethodName(TClass Self, System.Reflection.MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }

        public object FieldAddress([In] string AName) { return TObjectHelper.FieldAddress(this, AName); }
        public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }

        static TShareFileNameItem()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ShareFileNamesFormUnit.Units.ShareFileNamesFormUnit).TypeHandle);
        }
    }
}
