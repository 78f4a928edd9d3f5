namespace RendableReportUnit
{
    using System;
    using System.Reflection;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    
    /// <summary>Baseclass for TRendableClasses.</summary>
    [TUnitName("RendableReportUnit")]
    public abstract partial class TRendableReport : ReportTypesUnit.IRendableReportData, ReportTypesUnit.IRendableReportContainer, IDisposable
    {
        [Browsable(false)]
        public DataProviderInterfaceUnit.IDataProvider DataProvider {
            get {
                return FDataProvider;
            }
        }
        
        protected internal DataProviderInterfaceUnit.IDataProvider FDataProvider;
        
        [Browsable(false)]
        public string Id {
            get {
                return GetId();
            }
            set {
                FId = value;
            }
        }
        
        protected internal string FId;
        
        [Browsable(false)]
        public string ReportName {
            get {
                return GetReportName();
            }
            set {
                FReportName = value;
            }
        }
        
        protected internal string FReportName;
        
        protected internal ReportTypesUnit.TPrintoutOptions FPrintoutOptions;
        
        protected internal PageSequenceListUnit.TPageSequenceList FPageSequenceList;
        
        protected internal PageSequenceListUnit.TPageSequenceItem FPageSequenceItem;
        
        protected internal string FActivePageSequence;
        
        protected internal ReportTypesUnit.TRendableOptions FRendableOptions;
        
        [Browsable(false)]
        public ReportCommonUnit.TBooleanPropertyList Properties {
            get {
                return GetProperties();
            }
        }
        
        protected internal ReportCommonUnit.TBooleanPropertyList FProperties;
        
        protected internal bool FLockedFormat;
        
        protected internal bool FIsTreatedInLoop;
        
        protected internal ReportTypesUnit.TViewportDpiAndScale FViewPortScale;
        
        protected internal List<string> FOutlinePath;
        
        protected internal bool Disposed_;
        
        /// <summary>GetAsInterface must be defined in the derived classes and shall only return self as an interface. This is
        /// needed by function GetNextReport in which it is used to minimize the code needed to implement valid
        /// implementations from all kind of the derived classes.</summary>
        protected internal abstract ReportTypesUnit.IRendableReportData GetAsInterface();
        
        /// <summary>GetAsObject should return the rendablereport as a TObject.</summary>
        public abstract object GetAsObject();
        
        /// <summary>By default all pages but page one are rendered. Decendents might have other knowledge. In most cases first
        /// rendered page is inialted at constructor. If this method return CNoRendablePages, then the decendent will
        /// never create any pages to be rendered.</summary>
        protected internal virtual int GetFirstRendablePageNo() {
            // The -1 start marks "no rendable pages", which InitPageSequence tests for; this base
            // always returns 1, so pages are rendered from page one unless a descendant overrides
            // it.
            return 1;
        }
        
        /// <summary>Create the reportbase.</summary>
        /// <param name="DataProvider">The string manager for the report.</param>
        public TRendableReport(DataProviderInterfaceUnit.IDataProvider DataProvider)
        {
            // A data provider is required; without one construction fails with the CreateForm
            // error text instead of leaving a report with no provider.
            if ((DataProvider == null)) {
                throw (new Exception(Borland.Delphi.Units.System.LoadResourceString(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings), "ReportGeneratorStrings:CreateForm_ErrMsg")));
            }
            FDataProvider = DataProvider;
            FId = "";
            FReportName = "";
            // Printout options come from the shared report generator manager when it asks for
            // that, otherwise from the built-in defaults, so two reports built under different
            // manager settings can start with different options.
            if (ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().UseReportPrintoutOptions) {
                FPrintoutOptions = ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Options.GetPrintoutOptions();
            }
            else {
                FPrintoutOptions = ReportTypesUnit.Units.ReportTypesUnit.cDefaultPrintoutOptions;
            }
            FPageSequenceList = new PageSequenceListUnit.TPageSequenceList();
            FPageSequenceItem = null;
            FActivePageSequence = "";
            FRendableOptions = ReportTypesUnit.TRendableOptions.roAllowedToUse_SetTextAlign;
            FProperties = new ReportCommonUnit.TBooleanPropertyList();
            FLockedFormat = false;
            FIsTreatedInLoop = false;
            // The viewport scale is a value field, so it is initialised in place rather than
            // assigned a new object.
            FViewPortScale.Init();
            FOutlinePath = null;
        }
        
        /// <summary>Free the reportbase.</summary>
        public virtual void Dispose()
        {
            // Guarded so a second Dispose does not free the property list or page sequence list
            // twice.
            if ((Disposed_ == false)) {
                FProperties.Free();
                // Freeing the list also frees every page sequence item it owns, including the one
                // FPageSequenceItem points at, so that field must not be used after Dispose.
                FPageSequenceList.Free();
                Disposed_ = true;
            }
        }
        
        /// <summary>This method can be overridden for initalize any report that requires some preparations before print
        /// routines can be called. This might be width/hight of reports. @PageSequenceId Is the identifier for the
        /// report.</summary>
        public virtual string InitReport()
        {
            return "";
        }
        
        /// <summary>This function will be overrided in user classes for final report cleanup @PageSequenceId Is the
        /// identifier for the report.</summary>
        public virtual void DoneReport(string PageSequenceId)
        {
        }
        
        /// <summary>
        /// Parses a page sequence for this report and makes it the current one. Returns false and
        /// clears PageSequenceId when the report has no rendable pages or the sequence text is
        /// rejected.
        /// </summary>
        public virtual bool InitPageSequence(ref string PageSequenceId, string PageSequence, bool FolderPages)
        {
            bool _result = false;
            PageSequenceListUnit.TPageSequenceItem PageSequenceItem = null;
            int FirstPageNo = 0;
            FirstPageNo = GetFirstRendablePageNo();
            // A first page number of -1 means this report never renders pages, so no item is
            // built.
            _result = (FirstPageNo != -1);
            string Error = default(string);
            if ((_result == false)) {
                PageSequenceId = "";
            }
            else {
                PageSequenceItem = new PageSequenceListUnit.TPageSequenceItem();
                // The page count is asked for with an empty sequence id, so the sequence is
                // checked against the report's total page count. Any message from a rejected
                // sequence is kept in Error and not passed on.
                _result = PageSequenceItem.SetPageSequence(PageSequence, FolderPages, FirstPageNo, GetPageCount(""), ref Error);
                if ((_result == false)) {
                    // A rejected item was never added to the list, so it is freed here to avoid
                    // leaking it.
                    PageSequenceItem.Free();
                    PageSequenceId = "";
                }
                else {
                    // AddIfNotExists may free the new item and return an equal one already in the
                    // list, so only the returned reference is kept. Init then resets that item's
                    // position, so asking again for a known sequence restarts it.
                    FPageSequenceItem = FPageSequenceList.AddIfNotExists(PageSequenceItem);
                    PageSequenceId = FPageSequenceItem.Id;
                    FPageSequenceItem.Init();
                }
            }
            return _result;
        }
        
        public virtual bool GetNextPage(ref int SerialPageNo)
        {
            bool _result = false;
            // SerialPageNo is reset to -1 first, so a caller sees -1 whenever false is returned,
            // including when no sequence has been set up.
            SerialPageNo = -1;
            if ((((FPageSequenceItem != null) 
                        && FPageSequenceItem.GetNextPage(ref SerialPageNo)) == false)) {
                _result = false;
            }
            else {
                _result = true;
            }
            return _result;
        }
        
        public virtual bool GetPreviousPage(ref int SerialPageNo)
        {
            bool _result = false;
            SerialPageNo = -1;
            if ((((FPageSequenceItem != null) 
                        && FPageSequenceItem.GetPreviousPage(ref SerialPageNo)) == false)) {
                _result = false;
            }
            else {
                _result = true;
            }
            return _result;
        }
        
        /// <summary>Tells the number of pages that will be rendered.</summary>
        public virtual int GetSerialPageCount()
        {
            // With no sequence set up the count is 0, not the -1 start value.
            int _result = -1;
            if ((FPageSequenceItem != null)) {
                _result = FPageSequenceItem.GetSerialPageCount();
            }
            else {
                _result = 0;
            }
            return _result;
        }
        
        public virtual bool GetSerialPage(ref int SerialPageNo, int PageIndex)
        {
            bool _result = false;
            SerialPageNo = -1;
            if ((((FPageSequenceItem != null) 
                        && FPageSequenceItem.GetSerialPage(ref SerialPageNo, PageIndex)) == false)) {
                _result = false;
            }
            else {
                _result = true;
            }
            return _result;
        }
        
        /// <summary>Gets the current apgeindex that will be rendered.</summary>
        public virtual int GetActivePageIndex()
        {
            // With no sequence set up the active index is 0, which is also a valid index, so
            // callers must check for a sequence themselves.
            int _result = -1;
            if ((FPageSequenceItem != null)) {
                _result = FPageSequenceItem.GetActivePageIndex();
            }
            else {
                _result = 0;
            }
            return _result;
        }
        
        /// <summary>Sets pagesequence.</summary>
        public virtual void SetPrintoutPageSequence(string Value)
        {
            // While the format is locked the new page sequence is silently ignored.
            if ((FLockedFormat == false)) {
                FPrintoutOptions.PageSequence = Value;
            }
        }
        
        /// <summary>Gets pagesequence.</summary>
        public virtual string GetActivePageSequence()
        {
            return FActivePageSequence;
        }
        
        public virtual void SetActivePageSequence(string Value)
        {
            FActivePageSequence = Value;
        }
        
        /// <summary>This will be overriden in all descended classes to handle pagerendering.
        /// GetFirstRendablePageNo/GetFirstSerialPageNo can be used to get pageindeces as required by the app.</summary>
        public virtual void RenderPage(string PageSequenceId, int PageIndex, TCanvas Canvas, int ZoomState)
        {
        }
        
        /// <summary>Must return Id for the report.</summary>
        public string GetId()
        {
            return FId;
        }
        
        /// <summary>Must return reportname for the report.</summary>
        public string GetReportName()
        {
            return FReportName;
        }
        
        public virtual int GetReportDpi()
        {
            int _result = 0;
            // Fixed at 300 dpi unless a descendant overrides it.
            _result = 300;
            return _result;
        }
        
        /// <summary>Returns the current viewport scale and dpi.</summary>
        public ReportTypesUnit.TViewportDpiAndScale GetViewPortCurrentScale()
        {
            return FViewPortScale;
        }
        
        /// <summary>Sets the current viewport scale for the application.</summary>
        public void SetViewPortCurrentScale(ReportTypesUnit.TViewportDpiAndScale Scale)
        {
            FViewPortScale = Scale;
        }
        
        /// <summary>Forward a request of the report's printout options to the rendableclass.</summary>
        public ReportTypesUnit.TPrintoutOptions GetPrintoutOptions()
        {
            return FPrintoutOptions;
        }
        
        /// <summary>Forward a request form a number of pages in a single named page sequence to the rendableclass.</summary>
        public virtual int GetPageCount([DefaultParameterValue("")] string PageSequenceId)
        {
            return 0;
        }
        
        /// <summary>Forward a request of the page size for a specifik page to the rendableclass.</summary>
        public virtual ReportTypesUnit.TPaperSize GetPageSize(string PageSequenceId, int PageIndex)
        {
            return ReportTypesUnit.Units.ReportTypesUnit.cDefaultPaperSize;
        }
        
        /// <summary>Forward a request of the page margins for a specifik page to the rendableclass.</summary>
        public virtual ReportTypesUnit.TPageMarginsMM GetPageMargins(string PageSequenceId, int PageIndex)
        {
            return ReportTypesUnit.Units.ReportTypesUnit.cZeroMarginsMM;
        }
        
        /// <summary>Forward a request of the page orientation for a specifik page to the rendableclass.</summary>
        public virtual TPrinterOrientation GetPageOrientation(string PageSequenceId, int PageIndex)
        {
            TPrinterOrientation _result = TPrinterOrientation.poPortrait;
            _result = ReportTypesUnit.Units.ReportTypesUnit.cDefaultPageOrientation;
            return _result;
        }
        
        public virtual int GetPageNumber(string PageSequenceId, int PageIndex)
        {
            return 0;
        }
        
        public virtual ReportTypesUnit.TRendableOptions GetRendableOptions()
        {
            ReportTypesUnit.TRendableOptions _result = new ReportTypesUnit.TRendableOptions();
            _result = FRendableOptions;
            return _result;
        }
        
        public virtual void SetRendableOptions(ReportTypesUnit.TRendableOptions Value)
        {
            FRendableOptions = Value;
        }
        
        public virtual List<string> get_OutlinePath()
        {
            return FOutlinePath;
        }
        
        /// <summary>Reproduces a attachment list if files are attached to the report.</summary>
        /// <returns>A list of attached files and their selected attachment names.</returns>
        public virtual List<ReportTypesUnit.IAttachment> GetAttachedFiles()
        {
            return null;
        }
        
        public virtual void InitReportLoop()
        {
            FIsTreatedInLoop = false;
        }
        
        public virtual ReportTypesUnit.IRendableReportData GetNextReport()
        {
            ReportTypesUnit.IRendableReportData _result = null;
            // Lets a single report act as a one-item report container: after InitReportLoop the
            // first call returns this report and every later call returns null, ending the loop.
            if (FIsTreatedInLoop) {
                _result = null;
            }
            else {
                _result = GetAsInterface();
                FIsTreatedInLoop = true;
            }
            return _result;
        }
        
        public virtual ReportTypesUnit.IRendableReportData FindReport([In()] string ReportName)
        {
            ReportTypesUnit.IRendableReportData _result = null;
            // The name comparison ignores case, so "Sales" and "SALES" both find this report.
            if ((Borland.Delphi.Units.System.CompareText(FReportName, ReportName) == 0)) {
                _result = GetAsInterface();
            }
            else {
                _result = null;
            }
            return _result;
        }
        
        public virtual int GetReportCount()
        {
            int _result = -1;
            // A single report always counts as one report in its container.
            _result = 1;
            return _result;
        }
        
        public virtual ReportCommonUnit.TBooleanPropertyList GetProperties()
        {
            return FProperties;
        }
        
        /// <summary>The report is not changable if it is locked.</summary>
        public virtual bool GetLockedFormat()
        {
            return FLockedFormat;
        }
        
        /// <summary>
        /// Called with no argument this locks the format, which blocks later page sequence and
        /// printout option changes.
        /// </summary>
        public virtual void SetLockedFormat([DefaultParameterValue(true)] bool Value)
        {
            FLockedFormat = Value;
        }
        
        /// <summary>Sets printout options.</summary>
        public virtual void SetPrintoutOptions(ReportTypesUnit.TPrintoutOptions Value)
        {
            // While the format is locked the new options are silently ignored.
            if ((FLockedFormat == false)) {
                FPrintoutOptions = Value;
            }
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
        
        static TRendableReport()
        {
            RuntimeHelpers.RunClassConstructor(typeof(RendableReportUnit.Units.RendableReportUnit).TypeHandle);
        }
    }
}
