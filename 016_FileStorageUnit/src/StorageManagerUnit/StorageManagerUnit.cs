/*
 * Tracks which files are held locked, allowing at most one lock per file name, compared without
 * regard to case. TLockedFileList holds TLockedFile objects. LockFile opens a stream on the file
 * and appends it, and UnlockFile deletes it again by its index. Both methods look names up through
 * FindFile and throw EStorageException on misuse. TLockedFile owns its stream and frees it once on
 * Dispose.
 */
using System;
using System.Reflection;

#region Unit StorageManagerUnit
namespace StorageManagerUnit
{
    using Borland.Delphi;
    using Borland.Vcl;
    using StorageTypes;

	#region Class TLockedFileList
    /// <summary>
    /// Each entry is expected to be a TLockedFile, and FindFile casts every item to that type.
    /// </summary>
    internal class TLockedFileList : Borland.Vcl.TObjectList
    {
       /// <summary>
       /// Scans in list order and returns the first index whose name matches under AnsiSameText, or
       /// -1 when none does. Example: for entries "a.dat" and "B.DAT", FindFile("b.dat") returns 1.
       /// </summary>
       internal int FindFile(string aFileName)
        {
            int i;
            int result = -1;
            // search for existing file
            for (i = 0; i <= Count - 1; i += 1)
            {
                if (Borland.Vcl.Units.SysUtils.AnsiSameText(aFileName, (get_Items(i) as TLockedFile).FFileName))
                {
                    result = i;
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// The TLockedFile constructor opens the file before Add runs, so an exception from opening
        /// leaves the list unchanged.
        /// </summary>
        public void LockFile(string aFileName)
        {
            int FIndex = FindFile(aFileName);
            if (FIndex == -1)
            {
                Add(new TLockedFile(aFileName));
            }
            else
            {
                // A second lock on the same name, even with different letter case, is refused
                // instead of being added.
                throw new EStorageException(string.Format("TLockedFileList.LockFile called twice with filename {0}", aFileName));
            }
        }
        /// <summary>
        /// The name must match a current entry under the same case-insensitive comparison that
        /// FindFile uses.
        /// </summary>
        public void UnlockFile(string aFileName)
        {
            int FIndex = FindFile(aFileName);
            if (FIndex != -1)
            {
                Delete(FIndex);
            }
            else
            {
                throw new EStorageException(string.Format("TLockedFileList.UnlockFile called with not locked filename {0}", aFileName));
            }
        }
        #region Constructors and Destructors
        public TLockedFileList() 
        {
        }
        /// <summary>
        /// AOwnsObjects is passed through unchanged to the TObjectList base.
        /// </summary>
        public TLockedFileList(bool AOwnsObjects) : base(AOwnsObjects) 
        {
        }
        #endregion new Constructors and Destructors
    }
	#endregion Class TLockedFileList

	#region Class TLockedFile
    internal partial class TLockedFile : System.IDisposable
    {
        #region Fields
        internal string FFileName;
        internal Borland.Vcl.TFileStream FStream;
        protected internal bool Disposed_;
        #endregion new Fields 
        #region Constructors and Destructors
        /// <summary>
        /// The stream is opened at once, so a file that cannot be opened with mode 32 makes the
        /// constructor throw.
        /// </summary>
        public TLockedFile(string aFileName)
        {
            FFileName = aFileName;
            // open for reading, deny write to others
            FStream = new Borland.Vcl.TFileStream(aFileName, 32);
        }

        public virtual void Dispose() 
        {
            // The Disposed_ guard makes sure the stream is freed only on the first call to
            // Dispose.
            if (!Disposed_)
            {
                FStream.Free();
                Disposed_ = true;
            }
        }
		public void Free() { TObjectHelper.Free(this); } // Delphi compatibility
        public TClassType ClassType() { return TObjectHelper.ClassType(this); } //Delphi Compatibility
        public static string ClassName(TLockedFile.x Self) { return TObjectHelper.ClassName(Self); }
        public static bool ClassNameIs(TLockedFile.x Self, string Name) { return TObjectHelper.ClassNameIs(Self, Name); }
        public static TClassType ClassParent(TLockedFile.x Self) { return TObjectHelper.ClassParent(Self); }
        public static Type ClassInfo(TLockedFile.x Self) { return TObjectHelper.ClassInfo(Self); }
        public static bool InheritsFrom(TLockedFile.x Self, TClassType AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }
        public static MemberInfo MethodAddress(TLockedFile.x Self, string AName) { return TObjectHelper.MethodAddress(Self, AName); }
        public static string MethodName(TLockedFile.x Self, MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }
        public object FieldAddress(string AName) { return TObjectHelper.FieldAddress(this, AName); }
        public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }
        #endregion new Constructors and Destructors
    }
	#endregion Class TLockedFile
}
#endregion Unit StorageManagerUnit
