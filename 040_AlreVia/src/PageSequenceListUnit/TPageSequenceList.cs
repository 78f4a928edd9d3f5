/*
 * Keeps page sequence items in a string list, each stored under its Id with the item as the
 * entry's object, so callers can step through them by index or look them up by Id. AddIfNotExists
 * and Find both scan the list linearly, comparing text without regard to case. AddIfNotExists
 * avoids duplicates by handing back an already stored item with the same sequence text and
 * FolderPages setting. Items passed in become owned by the list, which frees them when it is
 * disposed.
 */
namespace PageSequenceListUnit
{
    using System;
    using System.Reflection;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    
    /// <summary>This object is implemented for applications that require page iterations. Key activity is to kepp track of
    /// active page for renderpage and to loop is pagesequence for handling display info on toolbars</summary>
    [TUnitName("PageSequenceListUnit")]
    public partial class TPageSequenceList : IDisposable
    {
        [Browsable(false)]
        public int Count {
            get {
                return GetCount();
            }
        }
        
        [Browsable(false)]
        [IndexerName("Items")]
        public TPageSequenceItem this[int Index] {
            get {
                return GetItem(Index);
            }
        }
        
        /// <summary>
        /// Each entry pairs an item's Id string with the item itself as the entry's object; Id
        /// order is not kept sorted, so entries stay in insertion order.
        /// </summary>
        internal TStringList FList;
        
        protected internal bool Disposed_;
        
        internal TPageSequenceItem GetItem(int Index)
        {
            // The as cast yields null if the entry's object is not a TPageSequenceItem.
            return (FList.get_Objects(Index) as TPageSequenceItem);
        }
        
        internal int GetCount()
        {
            return FList.Count;
        }
        
        public TPageSequenceList()
        {
            FList = new TStringList();
        }
        
        /// <summary>Releases all memory allocated for data members.</summary>
        public virtual void Dispose()
        {
            // The Disposed_ flag makes a second Dispose call do nothing, so items are never freed
            // twice.
            if ((Disposed_ == false)) {
                // Frees the owned items first, because freeing the list alone would not release
                // the objects it references.
                TStringListHelper.FreeObjects(FList);
                FList.Free();
                Disposed_ = true;
            }
        }
        
        /// <summary>Add page sequence item. Items 0 id StringList item ( Object ) beginning 0 and first item with FirstSerial =
        /// 0</summary>
        public void Add(TPageSequenceItem PageSequenceItem)
        {
            // No duplicate check is made here, so two entries can share an Id; Find then returns
            // the earlier one.
            FList.AddObject(PageSequenceItem.Id, PageSequenceItem);
        }
        
        /// <summary>Add page sequence item if it does not exist. Items 0 id StringList item ( Object ) beginning 0 and first
        /// item with FirstSerial = 0</summary>
        public TPageSequenceItem AddIfNotExists(TPageSequenceItem PageSequenceItem)
        {
            TPageSequenceItem _result = default(TPageSequenceItem);
            int i = 0;
            int UpperBnd = 0;
            // UpperBnd starts at Count - 1, so an empty list gives -1 and the loop is skipped;
            // otherwise it becomes Count, and with Count 3 the loop visits i = 0, 1, 2.
            UpperBnd = (FList.Count - 1);
            i = 0;
            if ((UpperBnd >= i)) {
                UpperBnd = (UpperBnd + 1);
                do {
                    // A match needs case-insensitive equal sequence text and the same FolderPages
                    // value; "1-3" with FolderPages true does not match a stored "1-3" with false.
                    if (((Borland.Delphi.Units.System.CompareText(this[i].PageSequence, PageSequenceItem.PageSequence) == 0) 
                                && (this[i].FolderPages == PageSequenceItem.FolderPages))) {
                        _result = this[i];
                        // The passed-in item is freed on a match, so callers must continue with
                        // the returned reference, never their own.
                        PageSequenceItem.Free();
                        return _result;
                    }
                    i = (i + 1);
                }
                while ((i != UpperBnd));
            }
            _result = PageSequenceItem;
            // The new item is stored and the list takes ownership of it.
            Add(_result);
            return _result;
        }
        
        /// <summary>Clear the pagesequencelist.</summary>
        public void Clear()
        {
            FList.Clear();
        }
        
        /// <summary>Find pagesequeceitem with given Id ( return null if not found ).</summary>
        public TPageSequenceItem Find([In()] string Id)
        {
            TPageSequenceItem _result = default(TPageSequenceItem);
            int i = 0;
            int UpperBnd = 0;
            // Stays null when the list is empty or no Id matches; the first case-insensitive match
            // ends the search.
            _result = null;
            UpperBnd = (FList.Count - 1);
            i = 0;
            if ((UpperBnd >= i)) {
                UpperBnd = (UpperBnd + 1);
                do {
                    if ((Borland.Delphi.Units.System.CompareText(this[i].Id, Id) == 0)) {
                        _result = this[i];
                        break;
                    }
                    i = (i + 1);
                }
                while ((i != UpperBnd));
            }
            return _result;
        }
        
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        
        [return: TAliasType(typeof(Borland.Delphi.TClass))]
        public Borland.Delphi.TClass ClassType()
        {
            return TObjectHelper.ClassType(this);
        }
        
        [TMethod(4)]
        public static string ClassName(MetaClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        
        [TMethod(4)]
        public static bool ClassNameIs(MetaClass Self, [In()] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [TMethod(4)]
        [return: TAliasType(typeof(Borland.Delphi.TClass))]
        public static Borland.Delphi.TClass ClassParent(MetaClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        
        [TMethod(4)]
        public static Type ClassInfo(MetaClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        
        [TMethod(4)]
        public static bool InheritsFrom(MetaClass Self, Borland.Delphi.TClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [TMethod(4)]
        public static MemberInfo MethodAddress(MetaClass Self, [In()] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        
        [TMethod(4)]
        public static string MethodName(MetaClass Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress([In()] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
        
        static TPageSequenceList()
        {
            // Runs the unit's type initializer before this class is first used, so any unit-level
            // setup is in place.
            RuntimeHelpers.RunClassConstructor(typeof(PageSequenceListUnit.Units.PageSequenceListUnit).TypeHandle);
        }
    }
}
