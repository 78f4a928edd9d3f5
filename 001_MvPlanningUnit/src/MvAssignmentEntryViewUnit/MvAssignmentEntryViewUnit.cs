/*
 * Tracks a set of files to be merged and whether each merge has finished. TMergeFiles owns a list
 * of TMergeFile entries, and each entry adds itself to that list when it is constructed and
 * removes itself when it is disposed. Callers create entries through Add, set FileName and Result
 * on each, and then ask the owner for CompletedCount or AllCompleted. Disposing the owner frees
 * every remaining entry before freeing the list itself.
 */
namespace MvAssignmentEntryViewUnit
{
    [Borland.Delphi.TUnitNameAttribute("MvAssignmentEntryViewUnit")]
    public partial class TMergeFiles : System.IDisposable
    {
        /// <summary>
        /// Backing list of TMergeFile entries. Entries enter through InternalAdd, which the
        /// TMergeFile constructor calls, and leave through InternalRemove, which TMergeFile.Dispose
        /// calls.
        /// </summary>
        internal Borland.Vcl.TList FItems;
        /// <summary>
        /// Set once Dispose has run, so that a second Dispose call does nothing.
        /// </summary>
        protected internal bool Disposed_;
        /// <summary>
        /// Counts the entries whose Result is mrCompleted by walking indexes 0 to Count-1. For
        /// example, results [mrCompleted, mrNone, mrCompleted] give 2, and an empty list gives 0.
        /// </summary>
        internal int GetCompletedCount()
        {
            int last, i;
            int result = 0;
            int first = 0;
            last = Count - 1;
            i = first;
            // The guard skips the loop on an empty list. Raising last by one turns the inclusive
            // bound into an exclusive one, so Count 3 gives last 2, then 3, and visits i = 0, 1,
            // 2.
            if (last >= i) { last++; do { if (this[i].Result == TMergeResult.mrCompleted) result++; i++; } while (i != last); }
            return result;
        }
        internal int GetCount() => FItems.Count;
        /// <summary>
        /// The as cast yields null for any entry in the list that is not a TMergeFile.
        /// </summary>
        internal TMergeFile GetItem([System.Runtime.InteropServices.In] int Index) => FItems[Index] as TMergeFile;
        protected internal void InternalAdd([System.Runtime.InteropServices.In] TMergeFile Item) => FItems.Add(Item);
        protected internal void InternalRemove([System.Runtime.InteropServices.In] TMergeFile Item) => FItems.Remove(Item);
        public TMergeFiles()
        {
            FItems = new Borland.Vcl.TList();
        }
        /// <summary>
        /// Frees all entries and then the list, guarded by Disposed_ so that repeated calls are
        /// harmless.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                // Clear must run before FItems.Free, because each entry's Dispose calls back into
                // InternalRemove on this same list.
                Clear();
                FItems.Free();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// The new entry is already in the list with an empty FileName and Result mrNone, because
        /// its constructor registers it with this owner.
        /// </summary>
        public TMergeFile Add() => new TMergeFile(this);
        /// <summary>
        /// Frees the first entry until Count reaches 0. The loop ends only because each freed entry
        /// removes itself from FItems through Dispose and InternalRemove, and Count would not drop
        /// without that.
        /// </summary>
        public void Clear()
        {
            while (Count > 0) this[0].Free();
        }
        /// <summary>
        /// True only when at least one entry is mrCompleted and no entry is still mrNone. Results
        /// other than these two do not affect the outcome. [mrCompleted, mrCompleted] gives true,
        /// [mrCompleted, mrNone] gives false, and an empty list gives false.
        /// </summary>
        public bool AllCompleted()
        {
            int last, i;
            // An empty list, or a list with no completed entry, returns false at once without the
            // scan.
            bool result = CompletedCount > 0;
            if (result)
            {
                int first = 0;
                last = Count - 1;
                i = first;
                // Stops at the first mrNone entry, since a single one decides the result.
                if (last >= i) { last++; do { if (this[i].Result == TMergeResult.mrNone) { result = false; break; } i++; } while (i != last); }
            }
            return result;
        }
        [System.ComponentModel.Browsable(false)]
        public int Count { get => GetCount(); }
        [System.ComponentModel.Browsable(false)]
        public int CompletedCount { get => GetCompletedCount(); }
        [System.Runtime.CompilerServices.IndexerName("Items")]
        [System.ComponentModel.Browsable(false)]
        public TMergeFile this[[System.Runtime.InteropServices.In] int Index] { get => GetItem(Index); }

        public void Free() => Borland.Delphi.TObjectHelper.Free(this);
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() => Borland.Delphi.TObjectHelper.ClassType(this);
        [Borland.Delphi.TMethodAttribute(4u)]
        public static string ClassName(ws Self) => Borland.Delphi.TObjectHelper.ClassName(Self);
        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(ws Self, [System.Runtime.InteropServices.In] string Name) => Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        [Borland.Delphi.TMethodAttribute(4u)]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(ws Self) => Borland.Delphi.TObjectHelper.ClassParent(Self);
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Type ClassInfo(ws Self) => Borland.Delphi.TObjectHelper.ClassInfo(Self);
        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(ws Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass) => Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(ws Self, [System.Runtime.InteropServices.In] string AName) => Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        [Borland.Delphi.TMethodAttribute(4u)]
        public static string MethodName(ws Self, System.Reflection.MemberInfo ACode) => Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        public object FieldAddress([System.Runtime.InteropServices.In] string AName) => Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        public void Dispatch(ref object Message) => Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);

        /// <summary>
        /// Runs the static constructor of MvAssignmentEntryViewUnit.Units.MvAssignmentEntryViewUnit
        /// before this class is first used.
        /// </summary>
        static TMergeFiles() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAssignmentEntryViewUnit.Units.MvAssignmentEntryViewUnit).TypeHandle);
    }

    [Borland.Delphi.TUnitNameAttribute("MvAssignmentEntryViewUnit")]
    public partial class TMergeFile : System.IDisposable
    {
        /// <summary>
        /// The collection this entry registered with, and the one it removes itself from on
        /// Dispose.
        /// </summary>
        internal TMergeFiles FOwner;
        internal string FFileName;
        internal TMergeResult FResult;
        protected internal bool Disposed_;
        /// <summary>
        /// AOwner must not be null, because it is dereferenced at once to register the entry.
        /// </summary>
        public TMergeFile([System.Runtime.InteropServices.In] TMergeFiles AOwner)
        {
            FOwner = AOwner;
            // Registration happens before FileName and Result are initialised, so the owner
            // already counts this entry when the constructor returns.
            FOwner.InternalAdd(this);
            FFileName = "";
            FResult = TMergeResult.mrNone;
        }
        /// <summary>
        /// Removes the entry from its owner's list once only, which is what lets TMergeFiles.Clear
        /// terminate.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FOwner.InternalRemove(this);
                Disposed_ = true;
            }
        }


        [System.ComponentModel.Browsable(false)]
        public string FileName
        {
            get => FFileName;
            set => FFileName = value;
        }
        [System.ComponentModel.Browsable(false)]
        public TMergeResult Result
        {
            get => FResult;
            set => FResult = value;
        }
        public void Free() => Borland.Delphi.TObjectHelper.Free(this);
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() => Borland.Delphi.TObjectHelper.ClassType(this);
        [Borland.Delphi.TMethodAttribute(4u)]
        public static string ClassName(wt Self) => Borland.Delphi.TObjectHelper.ClassName(Self);
        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(wt Self, [System.Runtime.InteropServices.In] string Name) => Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        [Borland.Delphi.TMethodAttribute(4u)]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(wt Self) => Borland.Delphi.TObjectHelper.ClassParent(Self);
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Type ClassInfo(wt Self) => Borland.Delphi.TObjectHelper.ClassInfo(Self);
        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(wt Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass) => Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(wt Self, [System.Runtime.InteropServices.In] string AName) => Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        [Borland.Delphi.TMethodAttribute(4u)]
        public static string MethodName(wt Self, System.Reflection.MemberInfo ACode) => Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        public object FieldAddress([System.Runtime.InteropServices.In] string AName) => Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        public void Dispatch(ref object Message) => Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);

        /// <summary>
        /// Runs the unit's static constructor before this class is first used, as TMergeFiles does.
        /// </summary>
        static TMergeFile() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAssignmentEntryViewUnit.Units.MvAssignmentEntryViewUnit).TypeHandle);
    }
}
