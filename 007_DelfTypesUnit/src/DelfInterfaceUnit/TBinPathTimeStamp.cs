/*
 * Keeps a list of entries, each pairing its own copy of a binary path with an integer time stamp.
 * Add duplicates the given path, so the caller keeps its original and each entry frees its copy on
 * Dispose. ClearRoot drops every entry whose path has a given Root, and Count and the Items
 * indexer expose the list.
 */
using System;
using System.ComponentModel;
using Delphi = Borland.Delphi;
using Borland.Vcl;
using DelfTypesUnit;
namespace DelfInterfaceUnit
{
    [Delphi.TUnitName("DelfInterfaceUnit")]
    public partial class TBinPathTimeStampList : System.IDisposable
    {
        internal TObjectList FList;
        internal TBinPathTimeStamp GetItem (System.Int32 I)
        {
            return FList[I] as TBinPathTimeStamp;
        }
        internal System.Int32 GetCount ()
        {
            return FList.Count;
        }

        public TBinPathTimeStampList ()
        {
            FList = new TObjectList();
        }

        protected internal bool Disposed_;
        public virtual void Dispose ()
        {
            if (!Disposed_)
            {
                FList.Free();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// No check is made for an existing entry with the same path, so repeated adds create
        /// separate entries.
        /// </summary>
        public TBinPathTimeStamp Add (TBinPathObj BinPath, System.Int32 TimeStamp)
        {
            TBinPathTimeStamp Result;
            Result = new TBinPathTimeStamp(BinPath, TimeStamp);
            FList.Add(Result);
            return Result;
        }

        public void Delete (System.Int32 I)
        {
            FList.Delete(I);
        }

        /// <summary>
        /// Walks from the last index down to 0 so that a deletion never shifts an entry still to be
        /// visited; an empty list gives Q = -1 and skips the loop. For example, roots 1, 2, 1 with
        /// ClearRoot(1) delete index 2, keep index 1 and delete index 0, leaving one entry.
        /// </summary>
        public void ClearRoot (System.Int32 Root)
        {
            int Q;
            Q = Count - 1;
            if (Q >= 0)
            do 
            {
            if (this[Q].FBinPath.Root == Root)
              Delete(Q);
            Q--;
            }
            while (!(Q == -1));
        }

        [Browsable(false)]
        public System.Int32 Count
        {
            get
            {
                return GetCount();
            }
        }

        [System.Runtime.CompilerServices.IndexerName("Items")]
        [Browsable(false)]
        public TBinPathTimeStamp this[int I] => GetItem(I);
    }

    [Delphi.TUnitName("DelfInterfaceUnit")]
    public partial class TBinPathTimeStamp : System.IDisposable
    {
        /// <summary>
        /// Duplicate gives the entry a path object of its own, which Dispose later frees without
        /// touching the caller's object.
        /// </summary>
        public TBinPathTimeStamp (TBinPathObj BinPath, System.Int32 TimeStamp)
        {
            FBinPath = BinPath.Duplicate();
            FTimeStamp = TimeStamp;
        }

        internal TBinPathObj FBinPath;
        internal System.Int32 FTimeStamp;
        protected internal bool Disposed_;
        public virtual void Dispose ()
        {
            if (!Disposed_)
            {
                FBinPath.Free();
                Disposed_ = true;
            }
        }

        [Browsable(false)]
        public TBinPathObj BinPath
        {
            get
            {
                return FBinPath;
            }
        }

        [Browsable(false)]
        public System.Int32 TimeStamp
        {
            get
            {
                return FTimeStamp;
            }
        }
    }
}
