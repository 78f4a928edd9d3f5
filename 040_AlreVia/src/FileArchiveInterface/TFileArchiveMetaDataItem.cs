/*
 * Keeps a directory name together with a sorted list of file names, without duplicates, that
 * callers grow and shrink by passing comma-separated strings. The constructor stores the name,
 * creates the list and passes the initial string through AddFiles. AddFiles and RemoveFiles parse
 * their input the same way. Each quotes every entry, loads the text into a temporary TStringList
 * through CommaText and strips leftover quotes, then adds names not yet held or deletes names it
 * finds. Dispose frees the owned list, after which the item must not be used.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace FileArchiveInterface
{
    [TUnitName("FileArchiveInterface")]
    public partial class TFileArchiveMetaDataItem : IDisposable
    {
        internal string FFileDirName;
        internal TStringList FFiles;
        /// <exclude/>
        protected internal bool Disposed_;

        public TFileArchiveMetaDataItem(string FileDirName, string FilesStr)
        {
            FFileDirName = FileDirName;
            FFiles = new TStringList();
            // The list must stay sorted because RemoveFiles looks names up with Find, which relies
            // on sorted order.
            FFiles.Sorted = true;
            AddFiles(FilesStr);
        }

        public virtual void Dispose()
        {
            // Guards against freeing the list twice; later calls do nothing.
            if (!Disposed_)
            {
                FFiles.Free();
                Disposed_ = true;

            }
        }

        [Browsable(false)]
        public TStrings Files
        {
            get
            {
                // Hands out the owned list itself, so changes made through it skip the duplicate
                // check in AddFiles.
                return FFiles;
            }
        }

        public void AddFiles(string FilesStr)
        {
            TStringList FilesList;
            string FileName;
            int i;
            
            FilesList = new TStringList();
            try
            {
                // Input that is empty or only whitespace skips the quoting and reaches CommaText
                // unchanged; an empty string yields no entries, so nothing is added.
                if (!string.IsNullOrEmpty(SysUtils.Trim(FilesStr)))
                {
                    // Example: a,b c becomes "a","b c", giving two entries. Already quoted input
                    // such as "x y",z first becomes ""x y"","z", and the next line collapses the
                    // doubled quotes back to "x y","z".
                    FilesStr = "\"" + StrUtils.ReplaceStr(FilesStr, ",","\",\"") + "\"";
                    FilesStr = StrUtils.ReplaceStr(FilesStr, "\"\"", "\"");
                }
                FilesList.CommaText = FilesStr;
                i = 0;
                if (FilesList.Count - 1 >= i)
                {
                    int FileCount = FilesList.Count;
                    do
                    {
                        // Removes any quote characters still left in the entry, so stored names
                        // never contain them.
                        FileName = StrUtils.ReplaceStr(FilesList.get_Strings(i), "\"", "");
                        // Skips names already held, so overlapping calls keep one copy of each
                        // name.
                        if (FFiles.IndexOf(FileName) < 0)
                            FFiles.Add(FileName);
                        i++;
                    }
                    while (i != FileCount);
                }
            }
            finally
            {
                FilesList.Free();
            }
        }
        
        public void RemoveFiles(string FilesStr)
        {
            TStringList FilesList;
            int i;
            int Index = default(int);
            FilesList = new TStringList();
            try
            {
                // As in AddFiles, every comma-separated entry is put in quotes so that a name
                // with a space stays whole in CommaText.
                if (!string.IsNullOrEmpty(SysUtils.Trim(FilesStr)))
                {
                    FilesStr = "\"" + StrUtils.ReplaceStr(FilesStr, ",","\",\"") + "\"";
                    FilesStr = StrUtils.ReplaceStr(FilesStr, "\"\"", "\"");
                }
                FilesList.CommaText = FilesStr;
                i = 0;
                if (FilesList.Count - 1 >= i)
                {
                    int FileCount = FilesList.Count;
                    do
                    {
                        // Find sets Index only when the name is present; names not in the list are
                        // ignored.
                        if (FFiles.Find(StrUtils.ReplaceStr(FilesList.get_Strings(i), "\"", ""), ref Index))
                            FFiles.Delete(Index);
                        i++;
                    }
                    while (i != FileCount);
                }
            }
            finally
            {
                FilesList.Free();
            }
        }

        [Browsable(false)]
        public string FileDirName
        {
            get
            {
                return FFileDirName;
            }
        }

        /// <exclude/>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        /// <exclude/>
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        /// <exclude/>
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
        
        static TFileArchiveMetaDataItem()
        {        
            // Forces the unit's class constructor to run before this type is first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.FileArchiveInterface).TypeHandle);
        }
    }

}
