/*
 * Declares internal value types for scanning, searching and walking paths, plus three callback
 * types. These are an abort check, a factory that turns a path and search record into a TFileInfo,
 * and a per-item notice carrying a directory flag and a counter.
 */
namespace FileListFormUnit {
    using Borland.Vcl;
    using SortedObjectListUnit;
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct ScanContext {
        
        /// <summary>
        /// In a default struct both delegate fields are null, and invoking a null delegate throws
        /// NullReferenceException.
        /// </summary>
        public TOnInsertFileInfo OnInsertFileInfo;
        
        public string SearchPath;
        
        public TSearchRec SearchRec;
        
        public TSortedObjectList FileInfoList;
        
        public TOnItemScand OnFileScand;
    }
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct SearchContext {
        
        public TReFileInfo ReFileInfo;
        
        public string ChkStr;
        
        public string SearchStr;
    }
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct PathContext {
        
        public int I;
        
        public string CurrentPath;
    }
    
    [Borland.Delphi.TUnitNameAttribute("FileListFormUnit")]
    public delegate bool TOnCheckAbort();
    
    /// <summary>
    /// Returns a TFileInfo built for the path and search record passed in.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("FileListFormUnit")]
    public delegate TFileInfo TOnInsertFileInfo(string Path, TSearchRec SearchRec);
    
    [Borland.Delphi.TUnitNameAttribute("FileListFormUnit")]
    public delegate void TOnItemScand(bool IsDir, int Counter);
}
