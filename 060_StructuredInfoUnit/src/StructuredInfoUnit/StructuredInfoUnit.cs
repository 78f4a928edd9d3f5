/*
 * Loads and caches structured-info models, indexes the entry names of zip archives, and hands
 * expression and parameter evaluation to handlers supplied by the caller. GetInstance returns one
 * shared manager. For each non-.mdb archive, Init stores a string list of the archive's entry
 * names as the object of a list item named after that archive, and the lookup methods search those
 * lists without regard to case. GetModel builds a TStructuredInfo with a format handler, the
 * manager's own by default. When caching is on, the model stays in a name-keyed list until
 * CloseModel, FreeCachedModel, FreeCache or Dispose frees it. TFormatHandler turns numbers, dates
 * and booleans into text and falls back to default conversions when the format is blank, while
 * TCyveviaData is the abstract result of an evaluation that carries a data type and an empty flag.
 */
namespace StructuredInfoUnit {
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Resources;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Text;
    using Borland.Vcl;
    using Borland.Delphi;
    using Borland.Vcl.Units;
    
    
    /// <summary>
    ///Manager
    ///<para>
    ///This is the manager class. If you want manage some mdb or zip datasets, it is the right place
    ///</para>
    ///</summary>
    [TUnitName("StructuredInfoUnit")]
    public partial class TStructuredInfoManager : System.IDisposable {
        /// <summary>
        ///Manager.UseCache
        ///<para>
        ///If true, loaded datasets are held in a cache. Otherwise they are loaded/generated from disk/archive each time.
        ///</para>
        ///</summary>
        [Browsable(false)]
        public bool UseCache {
            get {
                return FUseCache;
            }
            set {
                // Goes through SetUseCache, so switching caching off also frees every model
                // already cached.
                SetUseCache(value);
            }
        }
        /// <summary>
        /// Adding a handler replaces any previous one through set_OnEvalExpression, so only one
        /// handler is held at a time; EvalExpression calls it.
        /// </summary>
        [Browsable(false)]
        public event TEvalExpression OnEvalExpression {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.set_OnEvalExpression(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                
            }
        }
        /// <summary>
        /// As with OnEvalExpression, adding replaces the single stored handler, which EvalParameter
        /// then calls.
        /// </summary>
        [Browsable(false)]
        public event TEvalParameter OnEvalParameter {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.set_OnEvalParameter(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                
            }
        }
        /// <summary>
        /// Global caching switch; GetModel uses the cache only when this and its own AUseCache
        /// argument are both true.
        /// </summary>
        internal bool FUseCache;
        
        /// <summary>
        /// Cached models: each item's string is the model's FFileName and its object is the
        /// TStructuredInfo, which is freed by FreeCache, FreeCachedModel, or CloseModel with
        /// RemoveFromCache.
        /// </summary>
        internal TStringList FCacheList;
        
        /// <summary>
        /// Single handler used by EvalExpression; while it is null, evaluation throws.
        /// </summary>
        internal TEvalExpression FOnEvalExpression;
        
        internal TEvalParameter FOnEvalParameter;
        
        /// <summary>
        /// Created in the constructor and freed in Dispose; GetModel uses it when the caller passes
        /// no handler.
        /// </summary>
        internal TFormatHandler FDefaultFormatHandler;
        
        /// <summary>
        /// Each item's string is an archive file name and its object is a TStringList of that
        /// archive's entry names; a null object marks an archive whose entry list was freed by
        /// DeleteZipArchive.
        /// </summary>
        internal TStringList FZipArchiveFileNameList;
        
        /// <summary>
        /// Filled by AddMdbSearchPath and freed in Dispose.
        /// </summary>
        internal TStringList FMdbSearchPaths;
        
        /// <summary>
        /// Set once Dispose has freed the owned objects, so a second Dispose does nothing.
        /// </summary>
        protected internal bool Disposed_;
        
        internal void SetUseCache(bool Value) {
            if ( !Value ) {
                this.FreeCache();
            }
            this.FUseCache = Value;
        }
        
        /// <summary>
        /// Keys the item by the model's own FFileName, which GetCachedModel later matches against
        /// the name given to GetModel.
        /// </summary>
        internal void AddToCache(TStructuredInfo Model) {
            this.FCacheList.AddObject(Model.FFileName, Model);
        }
        
        internal TStructuredInfo GetCachedModel(string FileName) {
            int Index;
            TStructuredInfo Result = null;
            // A miss gives -1 and leaves Result null, which makes GetModel build a new model.
            Index = this.FCacheList.IndexOf(FileName);
            if ( Index > -1 ) {
                Result = this.FCacheList.get_Objects(Index) as TStructuredInfo;
            }
            return Result;
        }
        
        /// <summary>
        /// Returns the name of the first archive whose entry list holds FileName, ignoring case, or
        /// an empty string when none does; archives whose list was freed are skipped.
        /// </summary>
        internal string GetZipArchiveFileName(string FileName) {
            int i;
            int j;
            string Result = "";
            i = 0;
            for (; i <= this.FZipArchiveFileNameList.Count - 1; i++) {
                if ( this.FZipArchiveFileNameList.get_Objects(i) == null ) {
                    continue;
                }
                j = 0;
                for (; j <= (this.FZipArchiveFileNameList.get_Objects(i) as TStringList).Count - 1; j++) {
                    if ( SysUtils.AnsiSameText((this.FZipArchiveFileNameList.get_Objects(i) as TStringList).get_Strings(j), FileName) ) {
                        Result = this.FZipArchiveFileNameList.get_Strings(i);
                        return Result;
                    }
                }
            }
            return Result;
        }
        
        /// <summary>
        /// Frees every entry list still present and then drops all archive names, so afterwards no
        /// archive is known.
        /// </summary>
        internal void FreeZipArchiveList() {
            int i;
            for (i = (0); i <= (this.FZipArchiveFileNameList.Count - 1); i++) {
                if ( this.FZipArchiveFileNameList.get_Objects(i) != null ) {
                    this.FreeZipArchive(i);
                }
            }
            this.FZipArchiveFileNameList.Clear();
        }
        
        /// <summary>
        /// Frees one archive's entry list but keeps its name with a null object; callers check for
        /// a non-null object before calling.
        /// </summary>
        internal void FreeZipArchive(int Index) {
            (this.FZipArchiveFileNameList.get_Objects(Index) as TStringList).Clear();
            (this.FZipArchiveFileNameList.get_Objects(Index) as TStringList).Free();
            // Clearing the slot keeps later lookups and FreeZipArchiveList from touching the freed
            // list.
            this.FZipArchiveFileNameList.set_Objects(Index, null);
        }
        
        /// <summary>
        /// Passes the model, row and column straight to the registered handler; with none
        /// registered it throws TStructuredInfoExpressionException rather than returning an empty
        /// value.
        /// </summary>
        internal TCyveviaData EvalExpression(TStructuredInfo SI, TStructuredInfoRow Row, TStructuredInfoColumn Column) {
            if ( this.FOnEvalExpression != null ) {
                return this.FOnEvalExpression(SI, Row, Column);
            }
            else {
                throw new StructuredInfoMisc.TStructuredInfoExpressionException("Can not evaluate expression");
            }
        }
        
        /// <summary>
        /// Like EvalExpression, but reads the handler through the synchronized getter, and when
        /// none is set the exception names the parameter and the model's Caption.
        /// </summary>
        internal TCyveviaData EvalParameter(TStructuredInfo SI, TStructuredInfoRow Row, TStructuredInfoColumn Column, string Parameter) {
            if ( this.get_OnEvalParameter() != null ) {
                return this.get_OnEvalParameter()(SI, Row, Column, Parameter);
            }
            else {
                throw new StructuredInfoMisc.TStructuredInfoExpressionException(SysUtils.Format("Can not evaluate parameter \"%s\" in \"%s\"", new Object[] {
                            Parameter, SI.Caption}));
            }
        }
        
        /// <summary>
        /// Protected internal, so outside code obtains the shared manager through GetInstance;
        /// caching starts on and both evaluation handlers start unset.
        /// </summary>
        protected internal TStructuredInfoManager() {
            this.FUseCache = true;
            this.FCacheList = new TStringList();
            this.FMdbSearchPaths = new TStringList();
            this.FDefaultFormatHandler = new TFormatHandler();
            this.FZipArchiveFileNameList = new TStringList();
            this.FOnEvalExpression = null;
            this.FOnEvalParameter = null;
        }
        
        /// <summary>
        /// Models and entry lists are freed through the lists that hold them, so each list is
        /// emptied before the list itself is freed: cached models first, then archive entry lists.
        /// </summary>
        public virtual void Dispose() {
            if ( !this.Disposed_ ) {
                {
                    // FreeAndNil takes a variable of type object, so the field is copied to a
                    // local, freed and nilled there, and the resulting null is written back.
                    object Handler = this.FDefaultFormatHandler;
                    SysUtils.FreeAndNil(ref Handler);
                    this.FDefaultFormatHandler = Handler as TFormatHandler;
                }
                this.FreeCache();
                {
                    object CacheList = this.FCacheList;
                    SysUtils.FreeAndNil(ref CacheList);
                    this.FCacheList = CacheList as TStringList;
                }
                this.FreeZipArchiveList();
                {
                    object ArchiveList = this.FZipArchiveFileNameList;
                    SysUtils.FreeAndNil(ref ArchiveList);
                    this.FZipArchiveFileNameList = ArchiveList as TStringList;
                }
                {
                    object SearchPaths = this.FMdbSearchPaths;
                    SysUtils.FreeAndNil(ref SearchPaths);
                    this.FMdbSearchPaths = SearchPaths as TStringList;
                }
                this.Disposed_ = true;
            }
        }
        
        /// <summary>
        /// For each name not ending in .mdb (compared without case), opens the archive, reads all
        /// entry names into a new list and records it under the archive name. If listing the
        /// entries throws, that list is freed, the archive is not recorded and the exception goes
        /// no further. Adding an archive twice records a second item, but lookups return the first
        /// match.
        /// </summary>
        public void Init(TStringList ZipArchiveFileNameList) {
            if ( ZipArchiveFileNameList != null ) {
                int i;
                TStringList L;
                int i0;
                CYVEVIAZipFileUnit.IZipFile ZipFile;
                string FileName;
                for (i0 = (0); i0 <= (ZipArchiveFileNameList.Count - 1); i0++) {
                    if ( !SysUtils.AnsiSameText(SysUtils.ExtractFileExt(ZipArchiveFileNameList.get_Strings(i0)), ".mdb") ) {
                        ZipFile = CYVEVIAZipFileUnit.TZipFileFactory.GetZipFile(ZipArchiveFileNameList.get_Strings(i0));
                        try {
                            // The password is set before any entry is read.
                            ZipFile.Password = "ZIP_ARCHIVE_PASSWORD";
                            L = new TStringList();
                            try {
                                for (i = (0); i <= (ZipFile.Count - 1); i++) {
                                    FileName = ZipFile.get_Entry(i).Name;
                                    L.Add(FileName);
                                }
                                this.FZipArchiveFileNameList.AddObject(ZipArchiveFileNameList.get_Strings(i0), L);
                            } catch (Exception) {
                                L.Free();
                            }
                        } finally {
                            ZipFile = null;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Copies the names, which may be null or empty, into a temporary list for
        /// Init(TStringList) and frees that list even if Init throws.
        /// </summary>
        public void Init(params string[] ZipArchiveFileNameArray) {
            int i;
            TStringList L = new TStringList();
            try {
                for (i = (0); i <= ((ZipArchiveFileNameArray != null?ZipArchiveFileNameArray.Length:0) - 1); i++) {
                    L.Add(ZipArchiveFileNameArray[i]);
                }
                this.Init(L);
            } finally {
                L.Free();
            }
        }
        
        /// <summary>
        /// Single-archive form with the same temporary-list handling as the array overload.
        /// </summary>
        public void Init(string ZipArchiveFileName) {
            TStringList L = new TStringList();
            try {
                L.Add(ZipArchiveFileName);
                this.Init(L);
            } finally {
                L.Free();
            }
        }
        
        /// <summary>
        /// Frees the entry list of every archive whose name matches ignoring case, but keeps the
        /// names; afterwards GetArchiveFileName no longer finds that archive's files and
        /// GetFileNamesInArchive leaves the caller's list unchanged.
        /// </summary>
        public void DeleteZipArchive(string ZipArchiveFileName) {
            int i;
            for (i = (0); i <= (this.FZipArchiveFileNameList.Count - 1); i++) {
                if ( SysUtils.AnsiSameText(this.FZipArchiveFileNameList.get_Strings(i), ZipArchiveFileName) && this.FZipArchiveFileNameList.get_Objects(i) != null ) {
                    this.FreeZipArchive(i);
                }
            }
        }
        
        public void AddMdbSearchPath([In] string Path) {
            this.FMdbSearchPaths.Add(Path);
        }
        
        /// <summary>
        /// Returns a cached model when both cache switches are on and one is stored under
        /// AFileName; otherwise builds a new one with the given or default handler and caches it
        /// under the same condition. Example: with FUseCache true, a call with AUseCache false
        /// returns an uncached model the caller must close, and a later call with AUseCache true
        /// builds and caches a second one.
        /// </summary>
        public TStructuredInfo GetModel(string AFileName, [Optional, DefaultParameterValue(null)] TFormatHandler FormatHandler, [Optional, DefaultParameterValue(true)] bool AUseCache) {
            TStructuredInfo Result = null;
            if ( FormatHandler == null ) {
                FormatHandler = this.FDefaultFormatHandler;
            }
            if ( (AUseCache && this.FUseCache) ) {
                Result = this.GetCachedModel(AFileName);
            }
            if ( Result == null ) {
                Result = new TStructuredInfo(this, AFileName, FormatHandler);
                if ( (AUseCache && this.FUseCache) ) {
                    this.AddToCache(Result);
                }
            }
            return Result;
        }
        
        /// <summary>
        /// Frees SI only when it is not in the cache; a cached SI stays alive unless
        /// RemoveFromCache is true, in which case it is freed and its item deleted. Example: after
        /// m = GetModel("a") with caching on, CloseModel(m) keeps m for the next GetModel("a"),
        /// while CloseModel(m, true) frees it.
        /// </summary>
        public void CloseModel(TStructuredInfo SI, [Optional, DefaultParameterValue(false)] bool RemoveFromCache) {
            int i;
            for (i = (0); i <= (this.FCacheList.Count - 1); i++) {
                if ( object.Equals(this.FCacheList.get_Objects(i), SI) ) {
                    if ( RemoveFromCache ) {
                        (this.FCacheList.get_Objects(i) as TStructuredInfo).Free();
                        this.FCacheList.Delete(i);
                    }
                    return ;
                }
            }
            SI.Free();
        }
        
        /// <summary>
        /// Replaces the contents of FileNames with the first matching archive's entry names; if the
        /// archive is unknown or its list was freed, FileNames is left as it was.
        /// </summary>
        public void GetFileNamesInArchive(string ZipArchiveFileName, TStringList FileNames) {
            int i;
            if ( this.FZipArchiveFileNameList != null ) {
                for (i = (0); i <= (this.FZipArchiveFileNameList.Count - 1); i++) {
                    if ( SysUtils.AnsiSameText(this.FZipArchiveFileNameList.get_Strings(i), ZipArchiveFileName) ) {
                        if ( this.FZipArchiveFileNameList.get_Objects(i) != null ) {
                            FileNames.Assign(this.FZipArchiveFileNameList.get_Objects(i) as TStringList);
                        }
                        break;
                    }
                }
            }
        }
        
        /// <summary>
        /// Same search as GetZipArchiveFileName, but it also tolerates a freed archive list and
        /// skips objects that are not TStringList; it returns an empty string when no archive
        /// contains aFileName.
        /// </summary>
        public string GetArchiveFileName(string aFileName) {
            int i;
            int j;
            TStringList L;
            string Result = "";
            if ( this.FZipArchiveFileNameList != null ) {
                for (i = (0); i <= (this.FZipArchiveFileNameList.Count - 1); i++) {
                    if ( (this.FZipArchiveFileNameList.get_Objects(i) != null && this.FZipArchiveFileNameList.get_Objects(i) is TStringList) ) {
                        L = this.FZipArchiveFileNameList.get_Objects(i) as TStringList;
                        for (j = (0); j <= (L.Count - 1); j++) {
                            if ( SysUtils.AnsiSameText(L.get_Strings(j), aFileName) ) {
                                Result = this.FZipArchiveFileNameList.get_Strings(i);
                                return Result;
                            }
                        }
                    }
                }
            }
            return Result;
        }
        
        /// <summary>
        /// All cached models are freed before the list is cleared; later GetModel calls build them
        /// again.
        /// </summary>
        public void FreeCache() {
            int i;
            for (i = (this.FCacheList.Count - 1); i >= (0); i--) {
                (this.FCacheList.get_Objects(i) as TStructuredInfo).Free();
            }
            this.FCacheList.Clear();
        }
        
        /// <summary>
        /// Frees and removes SI only if it is cached; an SI not in the cache is left untouched,
        /// unlike CloseModel, which frees it.
        /// </summary>
        public void FreeCachedModel(TStructuredInfo SI) {
            int i;
            for (i = (0); i <= (this.FCacheList.Count - 1); i++) {
                if ( object.Equals(this.FCacheList.get_Objects(i), SI) ) {
                    (this.FCacheList.get_Objects(i) as TStructuredInfo).Free();
                    this.FCacheList.Delete(i);
                    return ;
                }
            }
        }
        
        /// <summary>
        /// Creates the manager on the first call and stores it in a unit-level field; later calls
        /// return that same object.
        /// </summary>
        public static TStructuredInfoManager GetInstance() {
            if ( StructuredInfoUnit.Units.StructuredInfoUnit.ManagerInstance == null ) {
                StructuredInfoUnit.Units.StructuredInfoUnit.ManagerInstance = new TStructuredInfoManager();
            }
            return StructuredInfoUnit.Units.StructuredInfoUnit.ManagerInstance;
        }
        
        /// <summary>
        /// The getters and setters lock on this instance, as the event accessors do.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TEvalExpression get_OnEvalExpression() {
            return this.FOnEvalExpression;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnEvalExpression(TEvalExpression Value) {
            this.FOnEvalExpression = Value;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TEvalParameter get_OnEvalParameter() {
            return this.FOnEvalParameter;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnEvalParameter(TEvalParameter Value) {
            this.FOnEvalParameter = Value;
        }
        
        public void Free() {
            Borland.Delphi.TObjectHelper.Free(this);
        }
    }

    [TUnitName("StructuredInfoUnit")]
    public partial class TFormatHandler {
        /// <summary>
        /// Reads strings from the StructuredInfoUnit resources in the assembly that defines the
        /// unit class; these supply the default yes/no texts.
        /// </summary>
        private static readonly ResourceManager StdResources = new ResourceManager("StructuredInfoUnit", typeof(StructuredInfoUnit.Units.StructuredInfoUnit).Assembly);
        
        private static string LoadResString(string Ident) {
            return StdResources.GetString(Ident);
        }
        
        /// <summary>
        /// A blank or whitespace-only format gives the default float conversion; otherwise Format
        /// is used as a FormatFloat pattern.
        /// </summary>
        public virtual string FormatNumber(double Number, string Format) {
            if ( string.IsNullOrEmpty(SysUtils.Trim(Format)) ) {
                return SysUtils.FloatToStr(Number);
            }
            else {
                return SysUtils.FormatFloat(Format, Number);
            }
        }
        
        /// <summary>
        /// A blank format gives the default date-only text; otherwise Format is a FormatDateTime
        /// pattern, which may include time parts.
        /// </summary>
        public virtual string FormatDate(TDateTime D, string Format) {
            if ( string.IsNullOrEmpty(SysUtils.Trim(Format)) ) {
                return SysUtils.DateToStr(D);
            }
            return SysUtils.FormatDateTime(Format, D);
        }
        
        /// <summary>
        /// A format with a semicolon holds the false text before it and the true text after it;
        /// with no semicolon, or a blank format, the resource yes/no strings are used.
        /// </summary>
        public virtual string FormatBoolean(bool B, string Format) {
            int i;
            string Result = "";
            if ( string.IsNullOrEmpty(SysUtils.Trim(Format)) ) {
                if ( B ) {
                    Result = LoadResString("StructuredInfoUnit:StdBooleanYes");
                }
                else {
                    Result = LoadResString("StructuredInfoUnit:StdBooleanNo");
                }
            }
            else {
                // Pos is 1-based and returns 0 when the semicolon is absent. Example: for
                // "No;Yes", i is 3, so true gives Substring(3) = "Yes" and false gives
                // Substring(0, 2) = "No".
                i = Borland.Delphi.Units.System.Pos(";", Format);
                if ( i > 0 ) {
                    if ( B ) {
                        Result = Format.Substring(i);
                    }
                    else {
                        Result = Format.Substring(0, i - 1);
                    }
                }
                else {
                    if ( B ) {
                        Result = LoadResString("StructuredInfoUnit:StdBooleanYes");
                    }
                    else {
                        Result = LoadResString("StructuredInfoUnit:StdBooleanNo");
                    }
                }
            }
            return Result;
        }
        
        public void Free() {
            Borland.Delphi.TObjectHelper.Free(this);
        }
    }
    
    /// <summary>
    ///CyveviaData
    ///<para>
    ///It is a fundamental class representing the result of the evaluation of an expression or a parameter
    ///</para>
    ///</summary>
    [TUnitName("StructuredInfoUnit")]
    public abstract partial class TCyveviaData {
        /// <summary>
        /// Set only by the constructor; DataType and IsEmpty expose this and FIsEmpty read-only.
        /// </summary>
        internal StructuredInfoMisc.TCyveviaDataType FDataType;
        
        internal bool FIsEmpty;
        
        /// <summary>
        ///CyveviaData.Compare
        ///<para>
        ///Compares this TCyveviaData with an other one
        ///</para>
        ///</summary>
        public abstract int Compare(TCyveviaData Data);
        
        /// <summary>
        ///CyveviaData.Compare
        ///<para>
        ///Compares this TCyveviaData with a string
        ///</para>
        ///</summary>
        public abstract int Compare(string Data);
        
        /// <summary>
        ///CyveviaData.DataType
        ///<para>
        ///Return the datatype of the result
        ///</para>
        ///</summary>
        [Browsable(false)]
        public StructuredInfoMisc.TCyveviaDataType DataType {
            get {
                return FDataType;
            }
        }
        
        /// <summary>
        ///CyveviaData.IsEmpty
        ///<para>
        ///Informs if the result is empty
        ///</para>
        ///</summary>
        [Browsable(false)]
        public bool IsEmpty {
            get {
                return FIsEmpty;
            }
        }
        
        /// <summary>
        ///CyveviaData.ToString
        ///<para>
        ///Convert the result to string using the given FormatHandler and Format
        ///</para>
        ///</summary>
        public abstract string ToString(TFormatHandler FormatHandler, string Format);
        
        /// <summary>
        /// Subclasses pass their data type and whether the value is empty.
        /// </summary>
        public TCyveviaData(StructuredInfoMisc.TCyveviaDataType DataType, bool IsEmpty) {
            FDataType = DataType;
            FIsEmpty = IsEmpty;
        }

        public void Free() {
            Borland.Delphi.TObjectHelper.Free(this);
        }
    }
}
