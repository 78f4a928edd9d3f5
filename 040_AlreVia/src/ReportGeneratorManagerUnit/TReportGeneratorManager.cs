/*
 * Coordinates report output: it keeps lists of registered page renderers and export filters,
 * tracks at most one open print job and one open export job, and raises optional callbacks around
 * each stage. Print and PrintContainer either render into an open job or open a local job around a
 * single container, and Export and ExportContainer do the same with an export filter; a print job
 * whose renderer is an export filter runs as an export job. Starting a job reads the current
 * printout options so that ending it can put them back when AutoRereadOptions is on, and the
 * document name chosen for a job is cleared when it ends or aborts. Preview renders through a
 * previewer without opening a job, and the text helpers set up a canvas font scaled to a given
 * resolution.
 */
namespace ReportGeneratorManagerUnit {
    [Borland.Delphi.TUnitNameAttribute("ReportGeneratorManagerUnit")]
    public partial class TReportGeneratorManager : System.IDisposable {
        /// <summary>
        /// Shared instance that GetInstance creates on its first call and returns on every later
        /// call.
        /// </summary>
        internal static TReportGeneratorManager FManager;
        /// <summary>
        /// Render options owned by this manager; the same instance is passed to the printer device
        /// in the constructor.
        /// </summary>
        internal RenderOptionsUnit.TRenderOptions FOptions;
        internal PrinterDeviceUnit.TPrinterDevice FPrinterDevice;
        /// <summary>
        /// Printer settings handed in by callers through PrinterSettings; null until a caller
        /// assigns one.
        /// </summary>
        internal ReportTypesUnit.IPrinterSettings FPrinterSettings;
        /// <summary>
        /// Printout options read from FOptions when a print or export job starts; when
        /// FAutoRereadOptions is on, ending the job writes them back into FOptions.
        /// </summary>
        internal ReportTypesUnit.TPrintoutOptions FOriginalPrintoutOptions;
        /// <summary>
        /// Registered page renderers in registration order; GetRenderer returns the first one that
        /// is an instance of the requested type, so order decides between two matching renderers.
        /// </summary>
        internal Borland.Vcl.TInterfaceList FRendererList;
        /// <summary>
        /// Registered export filters in registration order; GetExportMethod returns the first one
        /// whose id matches.
        /// </summary>
        internal Borland.Vcl.TInterfaceList FExportMethodList;
        internal OffsetListUnit.TOffsetList FOffsetList;
        internal bool FPreviewing;
        /// <summary>
        /// Renderer of the open print job; non-null means a job is open, and it stays set after an
        /// abort until EndPrintJob clears it.
        /// </summary>
        internal ReportTypesUnit.IPageRenderer FPrintingRenderer;
        /// <summary>
        /// Set by AbortPrintJob and cleared when a job starts or ends; while it is set, InPrintJob
        /// reports false and PrintContainer and PreviewContainer decline to render.
        /// </summary>
        internal bool FAbortingPrintJob;
        /// <summary>
        /// Filter of the open export job, with the same open, abort and end lifecycle as
        /// FPrintingRenderer.
        /// </summary>
        internal ReportTypesUnit.IExportFilter FExportingMethod;
        /// <summary>
        /// Options given to StartExportJob; Print reuses them when it forwards a report into the
        /// running export job, and EndExportJob clears them.
        /// </summary>
        internal object FExportJobOptions;
        internal bool FAbortingExportJob;
        /// <summary>
        /// When true, EndPrintJob and EndExportJob restore FOriginalPrintoutOptions into FOptions.
        /// </summary>
        internal bool FAutoRereadOptions;
        internal bool FUseReportPrintoutOptions;
        internal bool FIncludeInactivePagesInSequence;
        /// <summary>
        /// When true and a container holds exactly one report, SetDocumentName uses that report's
        /// id as the document name.
        /// </summary>
        internal bool FUseSingleReportIdAsTitle;
        /// <summary>
        /// Set by PrintContainer and ExportContainer when a local job's document name came from a
        /// single report id; InLocalPrintJobWithOneReport reads it only while a print job is live.
        /// </summary>
        internal bool FInLocalPrintJobWithOneReport;
        /// <summary>
        /// Fallback name used whenever no single-report id applies or the current name is empty.
        /// </summary>
        internal string FDefaultDocumentName;
        /// <summary>
        /// Name for the current job; set by SetDocumentName and cleared when a job ends or aborts.
        /// </summary>
        internal string FDocumentName;
        /// <summary>
        /// Single handler consulted by DoShowPrinterSettingsDialogEvent; while null that method
        /// returns true.
        /// </summary>
        internal TShowPrinterSettingsDialogEvent FOnShowPrinterSettingsDialogEvent;
        internal TFontListInitiatedEvent FOnFontListInitiatedEvent;
        internal TPreStartPrintJobEvent FOnPreStartPrintJobEvent;
        internal TPostStartPrintJobEvent FOnPostStartPrintJobEvent;
        internal TPreEndPrintJobEvent FOnPreEndPrintJobEvent;
        internal TPostEndPrintJobEvent FOnPostEndPrintJobEvent;
        internal TPreStartExportJobEvent FOnPreStartExportJobEvent;
        internal TPostStartExportJobEvent FOnPostStartExportJobEvent;
        internal TPreEndExportJobEvent FOnPreEndExportJobEvent;
        internal TPostEndExportJobEvent FOnPostEndExportJobEvent;
        internal TPreRenderContainerEvent FOnPreRenderContainerEvent;
        internal TPostRenderContainerEvent FOnPostRenderContainerEvent;
        internal TPreExportContainerEvent FOnPreExportContainerEvent;
        internal TPostExportContainerEvent FOnPostExportContainerEvent;
        internal TPreRenderReportEvent FOnPreRenderReportEvent;
        internal TPostRenderReportEvent FOnPostRenderReportEvent;
        internal TPreRenderPageEvent FOnPreRenderPageEvent;
        internal TPostRenderPageEvent FOnPostRenderPageEvent;
        /// <summary>
        /// Single handler that decides whether a report renders; while null
        /// DoShallRenderReportEvent returns true.
        /// </summary>
        internal TShallRenderReportEvent FOnShallRenderReportEvent;
        internal TShallRenderPageEvent FOnShallRenderPageEvent;
        protected internal bool Disposed_;
        /// <summary>
        /// Creates the owned options, printer device and lists, and starts with no job open, no
        /// handlers and empty document names.
        /// </summary>
        public TReportGeneratorManager() {
            FOptions = new RenderOptionsUnit.TRenderOptions();
            // The printer device is built on the same options object this manager exposes through
            // Options.
            FPrinterDevice = new PrinterDeviceUnit.TPrinterDevice( FOptions );
            FPrinterSettings = null;
            FRendererList = new Borland.Vcl.TInterfaceList();
            FExportMethodList = new Borland.Vcl.TInterfaceList();
            FOffsetList = new OffsetListUnit.TOffsetList();
            FPrintingRenderer = null;
            FAbortingPrintJob = false;
            FExportingMethod = null;
            FAbortingExportJob = false;
            FPreviewing = false;
            FAutoRereadOptions = false;
            FUseReportPrintoutOptions = false;
            // This flag and FUseSingleReportIdAsTitle start true; every other flag starts false.
            FIncludeInactivePagesInSequence = true;
            FUseSingleReportIdAsTitle = true;
            FInLocalPrintJobWithOneReport = false;
            FDefaultDocumentName = "";
            FDocumentName = "";
            FOnShowPrinterSettingsDialogEvent = null;
            FOnFontListInitiatedEvent = null;
            FOnPreRenderReportEvent = null;
            FOnPostRenderReportEvent = null;
            FOnPreRenderPageEvent = null;
            FOnPostRenderPageEvent = null;
            FOnPreStartPrintJobEvent = null;
            FOnPostStartPrintJobEvent = null;
            FOnPreEndPrintJobEvent = null;
            FOnPostEndPrintJobEvent = null;
            FOnPreStartExportJobEvent = null;
            FOnPostStartExportJobEvent = null;
            FOnPreEndExportJobEvent = null;
            FOnPostEndExportJobEvent = null;
            FOnPreRenderContainerEvent = null;
            FOnPostRenderContainerEvent = null;
            FOnPreExportContainerEvent = null;
            FOnPostExportContainerEvent = null;
            FOnShallRenderReportEvent = null;
            FOnShallRenderPageEvent = null;
        }
        /// <summary>
        /// Frees the owned objects once; Disposed_ turns any later call into a no-op. FreeAndNil
        /// takes an object variable by reference, so each field is moved into a local of type
        /// object, freed and nulled there, and the null is cast back into the field.
        /// </summary>
        public virtual void Dispose() {
            if( !Disposed_ ) {
                {
                    object Options = FOptions;
                    Borland.Vcl.Units.SysUtils.FreeAndNil( ref Options );
                    FOptions = Options as RenderOptionsUnit.TRenderOptions;
                }
                {
                    object RendererList = FRendererList;
                    Borland.Vcl.Units.SysUtils.FreeAndNil( ref RendererList );
                    FRendererList = RendererList as Borland.Vcl.TInterfaceList;
                }
                {
                    object OffsetList = FOffsetList;
                    Borland.Vcl.Units.SysUtils.FreeAndNil( ref OffsetList );
                    FOffsetList = OffsetList as OffsetListUnit.TOffsetList;
                }
                {
                    object PrinterDevice = FPrinterDevice;
                    Borland.Vcl.Units.SysUtils.FreeAndNil( ref PrinterDevice );
                    FPrinterDevice = PrinterDevice as PrinterDeviceUnit.TPrinterDevice;
                }
                FExportMethodList.Free();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Returns the renderer at position I, which is the index RegisterRenderer returned for it;
        /// the entry is cast with as, so an entry of another type yields null.
        /// </summary>
        public ReportTypesUnit.IPageRenderer get_Renderer( int I ) {
            return ( FRendererList.get_Items( I ) as ReportTypesUnit.IPageRenderer );
        }

        [System.ComponentModel.Browsable( false )]
        public int RendererCount {
            get {
                return FRendererList.Count;
            }
        }

        [System.ComponentModel.Browsable( false )]
        public ReportTypesUnit.IPrinterSettings PrinterSettings {
            get {
                return FPrinterSettings;
            }
            set {
                FPrinterSettings = value;
            }
        }

        /// <summary>
        /// Null when no job is open; after an abort it still returns the renderer until EndPrintJob
        /// runs.
        /// </summary>
        [System.ComponentModel.Browsable( false )]
        public ReportTypesUnit.IPageRenderer PrintingRenderer {
            get {
                ReportTypesUnit.IPageRenderer Result = null;
                if( FPrintingRenderer != null ) {
                    Result = FPrintingRenderer;
                }
                return Result;
            }
        }

        /// <summary>
        /// Finds the first registered renderer whose object is an instance of RendererType,
        /// scanning in registration order, and returns null when none matches or the list is empty.
        /// </summary>
        public ReportTypesUnit.IPageRenderer GetRenderer( System.Type RendererType ) {
            int Index, StopIndex;
            ReportTypesUnit.IPageRenderer Result = null;
            // A null type means the printout generator, so callers that pass no type print through
            // it.
            if( ( (object) RendererType == null ) ) {
                RendererType = typeof( PrintoutGeneratorUnit.TPrintoutGenerator );
            }
            {
                int FirstIndex = 0;
                StopIndex = ( FRendererList.Count - 1 );
                Index = FirstIndex;
                // With an empty list StopIndex is -1 and the loop is skipped. Otherwise StopIndex
                // becomes Count, so with 3 renderers the loop visits indexes 0, 1 and 2 and stops
                // when Index reaches 3.
                if( StopIndex >= Index ) {
                    StopIndex++;
                    do {
                        // IsInstanceOfType is applied to the renderer's underlying object, so a
                        // subclass of the requested type also matches.
                        if( RendererType.IsInstanceOfType( ( FRendererList.get_Items( Index ) as ReportTypesUnit.IPageRenderer ).GetAsObject() ) ) {
                            Result = ( FRendererList.get_Items( Index ) as ReportTypesUnit.IPageRenderer );
                            break;
                        }
                        Index++;
                    } while( Index != StopIndex );
                }
            }
            return Result;
        }

        /// <summary>
        /// Picks the name for the next job: the id of the only report when the container is
        /// non-null, holds exactly one report and FUseSingleReportIdAsTitle is on, and
        /// FDefaultDocumentName otherwise.
        /// </summary>
        public void SetDocumentName( ReportTypesUnit.IRendableReportContainer ReportContainer ) {
            if( ReportContainer != null && ReportContainer.GetReportCount() == 1 && FUseSingleReportIdAsTitle ) {
                // Resets the container's report iteration so GetNextReport returns its first
                // report.
                ReportContainer.InitReportLoop();
                FDocumentName = ReportContainer.GetNextReport().GetId();
            } else {
                // Reached for a null container, a container with zero or several reports, or when
                // the single-report option is off.
                FDocumentName = FDefaultDocumentName;
            }
        }

        /// <summary>
        /// Falls back to FDefaultDocumentName when the current name is null or empty, as it is
        /// between jobs.
        /// </summary>
        public string GetDocumentName() {
            string Result;
            if( string.IsNullOrEmpty( FDocumentName ) ) {
                Result = FDefaultDocumentName;
            } else {
                Result = FDocumentName;
            }
            return Result;
        }

        /// <summary>
        /// Builds a file-name-friendly form of GetDocumentName by turning apostrophes, backslashes,
        /// slashes and colons into underscores; other characters pass through. For example "Q1/2:
        /// Sales" becomes "Q1_2_ Sales".
        /// </summary>
        public string GetDocumentFileName() {
            string Result = GetDocumentName();
            Result = Borland.Vcl.Units.StrUtils.ReplaceStr( Result, "'", "_" );
            Result = Borland.Vcl.Units.StrUtils.ReplaceStr( Result, "\\", "_" );
            Result = Borland.Vcl.Units.StrUtils.ReplaceStr( Result, "/", "_" );
            Result = Borland.Vcl.Units.StrUtils.ReplaceStr( Result, ":", "_" );
            return Result;
        }

        /// <summary>
        /// Appends the renderer without checking for duplicates and returns its index, which is
        /// Count - 1 after the Add; the third registration returns 2.
        /// </summary>
        public int RegisterRenderer( ReportTypesUnit.IPageRenderer PageRenderer ) {
            FRendererList.Add( PageRenderer );
            return ( FRendererList.Count - 1 );
        }

        /// <summary>
        /// True only while a print job renderer is set and its object is an instance of
        /// RendererType or a subclass; it does not look at the abort flag.
        /// </summary>
        public bool IsPrintingRenderer( System.Type RendererType ) {
            int Matches;
            if( FPrintingRenderer == null || !RendererType.IsInstanceOfType( FPrintingRenderer.GetAsObject() ) ) {
                Matches = 0;
            } else {
                Matches = 1;
            }
            return ( Matches != 0 );
        }

        /// <summary>
        /// Opens a print job with the first renderer of RendererType (the printout generator when
        /// null) and returns whether the renderer started it. It returns false without side effects
        /// when a renderer is already set.
        /// </summary>
        public bool StartPrintJob( [System.Runtime.InteropServices.DefaultParameterValue( null )] System.Type RendererType ) {
            // A renderer is still set after an abort until EndPrintJob, so an aborted job also
            // blocks a new start here.
            bool Result = !( FPrintingRenderer != null );
            if( Result ) {
                // Clears any abort flag left from an earlier job before the new one is set up.
                FAbortingPrintJob = false;
                FPrintingRenderer = GetRenderer( RendererType );
                // A type with no registered renderer gives false, and the null renderer stays in
                // place.
                Result = ( FPrintingRenderer != null );
                if( Result ) {
                    try {
                        // Read before the pre-start handler and the renderer run, so changes they
                        // make to the printout options during the job can be undone by EndPrintJob
                        // when FAutoRereadOptions is on.
                        FOriginalPrintoutOptions = FOptions.GetPrintoutOptions();
                        DoPreStartPrintJobEvent();
                        Result = FPrintingRenderer.StartPrintJob();
                        DoPostStartPrintJobEvent();
                    } catch( System.Exception ) {
                        FPrintingRenderer = null;
                        throw;
                    }
                }
                // A renderer that declines to start also leaves no job open.
                if( !Result ) {
                    FPrintingRenderer = null;
                }
            }
            return Result;
        }

        /// <summary>
        /// Opens a print job whose renderer must be an export filter and runs it as an export job
        /// with the given options; the printout options are read by StartExportJob rather than
        /// here.
        /// </summary>
        public bool StartPrintJob( System.Type RendererType, object ExportOptions ) {
            bool Result = !( FPrintingRenderer != null );
            if( Result ) {
                FAbortingPrintJob = false;
                FPrintingRenderer = GetRenderer( RendererType );
                int IsExporter;
                // A renderer that is missing or is not an export filter makes the call return
                // false and clears the job below.
                if( FPrintingRenderer == null || !FPrintingRenderer.IsExportFilter() ) {
                    IsExporter = 0;
                } else {
                    IsExporter = 1;
                }
                Result = ( IsExporter != 0 );
                if( Result ) {
                    try {
                        DoPreStartPrintJobEvent();
                        // The filter's own id is used to start the export job, so both
                        // FPrintingRenderer and FExportingMethod end up set. StartExportJob
                        // catches its own exceptions and reports them, so a failed start usually
                        // arrives here as false.
                        Result = StartExportJob( ( (ReportTypesUnit.IExportFilter) FPrintingRenderer ).get_Id(), ExportOptions );
                        DoPostStartPrintJobEvent();
                    } catch( System.Exception ) {
                        FPrintingRenderer = null;
                        throw;
                    }
                }
                if( !Result ) {
                    FPrintingRenderer = null;
                }
            }
            return Result;
        }

        /// <summary>
        /// Marks the open print job as aborting and asks the renderer to stop; export-filter
        /// renderers are stopped through AbortExportJob. The renderer stays set, so EndPrintJob
        /// must still be called before a new job can start.
        /// </summary>
        public void AbortPrintJob() {
            if( FPrintingRenderer != null ) {
                FAbortingPrintJob = true;
                if( FPrintingRenderer.IsExportFilter() ) {
                    AbortExportJob();
                } else {
                    FPrintingRenderer.AbortPrintJob();
                }
                // Clearing the name makes GetDocumentName fall back to the default for anything
                // that runs before EndPrintJob.
                FDocumentName = "";
            }
        }

        /// <summary>
        /// Closes the open print job, raising the pre- and post-end callbacks around the renderer's
        /// own end step, then restores options and clears all job state. It returns false when no
        /// job is open, otherwise the renderer's result.
        /// </summary>
        public bool EndPrintJob() {
            bool Result = FPrintingRenderer != null;
            if( Result ) {
                DoPreEndPrintJobEvent();
                // A renderer that is an export filter ends through EndExportJob, which also closes
                // the matching export job.
                if( FPrintingRenderer.IsExportFilter() ) {
                    Result = EndExportJob();
                } else {
                    Result = FPrintingRenderer.EndPrintJob();
                }
                DoPostEndPrintJobEvent();
                if( FAutoRereadOptions ) {
                    // Compared before the restore on the next line, since after it the options
                    // would always match the snapshot.
                    bool OptionsDiffer = PrinterDevice.AnyPrintoutOptionDiffer( FOriginalPrintoutOptions );
                    FOptions.SetPrintoutOptions( FOriginalPrintoutOptions );
                    // The printer is reconfigured only when something changed and the job ran
                    // through the printout generator or a subclass; other renderers only get
                    // FOptions restored.
                    if( OptionsDiffer && IsPrintingRenderer( typeof( PrintoutGeneratorUnit.TPrintoutGenerator ) ) ) {
                        PrinterDevice.SetPrinterOptions();
                    }
                }
                // After these resets StartPrintJob can open a new job and
                // InLocalPrintJobWithOneReport reads false.
                FPrintingRenderer = null;
                FAbortingPrintJob = false;
                FInLocalPrintJobWithOneReport = false;
                FDocumentName = "";
            }
            return Result;
        }

        /// <summary>
        /// True while a print renderer is set and no abort is pending.
        /// </summary>
        [System.ComponentModel.Browsable( false )]
        public bool InPrintJob {
            get {
                int Active;
                if( FPrintingRenderer == null || FAbortingPrintJob ) {
                    Active = 0;
                } else {
                    Active = 1;
                }
                return ( Active != 0 );
            }
        }

        [System.ComponentModel.Browsable( false )]
        public bool Printing {
            get {
                int Active;
                // The renderer is asked only when InPrintJob holds, so the call never runs on a
                // null renderer.
                if( !InPrintJob || !FPrintingRenderer.Printing() ) {
                    Active = 0;
                } else {
                    Active = 1;
                }
                return ( Active != 0 );
            }
        }

        /// <summary>
        /// The getter adds the InPrintJob check, so a stale flag reads false outside a live job;
        /// the setter writes the field directly.
        /// </summary>
        [System.ComponentModel.Browsable( false )]
        public bool InLocalPrintJobWithOneReport {
            get {
                int Active;
                if( !InPrintJob || !FInLocalPrintJobWithOneReport ) {
                    Active = 0;
                } else {
                    Active = 1;
                }
                return ( Active != 0 );
            }
            set {
                FInLocalPrintJobWithOneReport = value;
            }
        }

        /// <summary>
        /// Sends one report to the open export job when there is one, using the options and filter
        /// id of that job, and to PrintContainer otherwise. The report must also be a container; a
        /// failed cast, like any other exception, turns into false.
        /// </summary>
        public bool Print( ReportTypesUnit.IRendableReportData RendableReport, [System.Runtime.InteropServices.DefaultParameterValue( null )] System.Type RendererType ) {
            bool Result;
            try {
                if( InExportJob ) {
                    Result = ExportContainer( (ReportTypesUnit.IRendableReportContainer) RendableReport, FExportJobOptions, FExportingMethod.get_Id() );
                } else {
                    Result = PrintContainer( (ReportTypesUnit.IRendableReportContainer) RendableReport, RendererType );
                }
            } catch( System.Exception ) {
                Result = false;
            }
            return Result;
        }

        /// <summary>
        /// Renders a container into the open print job, or opens a local job for it when none is
        /// open and ends it afterwards. Returns true only when rendering completed.
        /// </summary>
        public bool PrintContainer( ReportTypesUnit.IRendableReportContainer ReportContainer, [System.Runtime.InteropServices.DefaultParameterValue( null )] System.Type RendererType ) {
            bool Result;
            bool LocalJob = false;
            int Active;
            // Result starts true only when an open, non-aborted job can take the pages.
            if( FPrintingRenderer == null || FAbortingPrintJob ) {
                Active = 0;
            } else {
                Active = 1;
            }
            Result = ( Active != 0 );
            // With no job open, the job is local to this call: its document name comes from the
            // container and it is ended in the finally block below.
            if( FPrintingRenderer == null ) {
                SetDocumentName( ReportContainer );
                // True exactly when SetDocumentName chose a report id that differs from the
                // default. With default "Reports" and one report with id "R1" the flag is true; if
                // that id were also "Reports" it would stay false.
                FInLocalPrintJobWithOneReport = ( FDocumentName ?? "" ) != ( FDefaultDocumentName ?? "" );
                LocalJob = true;
                Result = StartPrintJob( RendererType );
            }
            // A job that was aborted but not yet ended gives false here, so nothing is rendered
            // and no local job is started.
            if( Result ) {
                try {
                    Result = false;
                    DoPreRenderContainerEvent( FPrintingRenderer, ReportContainer );
                    FPrintingRenderer.RenderPages( ReportContainer );
                    DoPostRenderContainerEvent( FPrintingRenderer, ReportContainer );
                    Result = true;
                } finally {
                    // The local job is ended even when rendering throws, so an exception does not
                    // leave it open; a job that was already open is left for its owner to end.
                    if( LocalJob ) {
                        EndPrintJob();
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// Previews from the first page with the default previewer type.
        /// </summary>
        public bool Preview( ReportTypesUnit.IRendableReportData RendableReport ) {
            return Preview( RendableReport, 1 );
        }

        /// <summary>
        /// Previews from the given start page with the default previewer type.
        /// </summary>
        public bool Preview( ReportTypesUnit.IRendableReportData RendableReport, int AStartPageIndex ) {
            return Preview( RendableReport, AStartPageIndex, null );
        }

        /// <summary>
        /// Casts the report to a container and previews it; a failed cast or any exception during
        /// preview yields false.
        /// </summary>
        public bool Preview( ReportTypesUnit.IRendableReportData RendableReport, int AStartPageIndex, System.Type RendererType ) {
            bool Result;
            try {
                Result = PreviewContainer( (ReportTypesUnit.IRendableReportContainer) RendableReport, AStartPageIndex, RendererType );
            } catch( System.Exception ) {
                Result = false;
            }
            return Result;
        }

        /// <summary>
        /// Renders a container through a previewer without opening a print job, so
        /// FPrintingRenderer is not touched; returns true once the pages were rendered.
        /// </summary>
        public bool PreviewContainer( ReportTypesUnit.IRendableReportContainer ReportContainer, [System.Runtime.InteropServices.DefaultParameterValue( 1 )] int AStartPageIndex, [System.Runtime.InteropServices.DefaultParameterValue( null )] System.Type RendererType ) {
            if( ( (object) RendererType == null ) ) {
                // A null type selects the base preview generator, and GetRenderer also accepts its
                // subclasses.
                RendererType = typeof( PreviewGeneratorUnit.TBasePreviewGenerator );
            }
            bool Result;
            PreviewGeneratorUnit.TBasePreviewGenerator PreviewGenerator;
            ReportTypesUnit.IPageRenderer Renderer = GetRenderer( RendererType );
            int CanPreview;
            // Preview needs a registered renderer that reports being a previewer, and is refused
            // while a print job abort is pending.
            if( Renderer == null || !Renderer.IsPreviewer() || FAbortingPrintJob ) {
                CanPreview = 0;
            } else {
                CanPreview = 1;
            }
            Result = ( CanPreview != 0 );
            if( Result ) {
                try {
                    PreviewGenerator = Renderer.GetAsObject() as PreviewGeneratorUnit.TBasePreviewGenerator;
                    ( (PreviewGeneratorUnit.TBasePreviewGenerator) Renderer.GetAsObject() ).InitEmptyOnPreviewPrint();
                    // Overloads that omit the index pass 1.
                    PreviewGenerator.StartPageIndex = AStartPageIndex;
                    DoPreRenderContainerEvent( Renderer, ReportContainer );
                    Renderer.RenderPages( ReportContainer );
                    DoPostRenderContainerEvent( Renderer, ReportContainer );
                    Result = true;
                } catch( System.Exception ) {
                    Result = false;
                }
            }
            return Result;
        }

        /// <summary>
        /// Draws one line of text on a canvas in pixel coordinates: sets the font from Font at the
        /// given resolution, places the text inside the Left..Left+Width-1 span by Alignment and
        /// draws it at Top + AddToTop. A null Font draws nothing.
        /// </summary>
        public void DrawText( int Left, int Top, int Width, int AddToTop, ReportCommonUnit.TFontItem Font, Borland.Vcl.TAlignment Alignment, Borland.Vcl.TCanvas Canvas, int Dpi, string Text ) {
            if( Font != null ) {
                Canvas.Font.Name = Font.Name;
                // Point size to pixels at Dpi: 10 pt at 300 dpi gives 10 / 72 * 300 = 41.67,
                // rounded to 42, so Height is -42; a negative VCL height asks for that character
                // height rather than the cell height.
                Canvas.Font.Height = (int) ( -System.Math.Round( Font.get_Size() / 72.0 * Dpi ) );
                Canvas.Font.Style = Font.Style;
                Canvas.Font.Color = Font.Color;
                // The two Courier font names get fixed pitch and all others variable pitch.
                if( Font.Name == "Courier New" || Font.Name == "Courier" ) {
                    Canvas.Font.Pitch = Borland.Vcl.TFontPitch.fpFixed;
                } else {
                    Canvas.Font.Pitch = Borland.Vcl.TFontPitch.fpVariable;
                }
                uint OldTextAlign;
                int TextLeft;
                switch( Alignment ) {
                    case Borland.Vcl.TAlignment.taLeftJustify: {
                            TextLeft = Left;
                            break;
                        }
                    case Borland.Vcl.TAlignment.taRightJustify: {
                            // Right edge of the text lands on the last pixel of the span: Left
                            // 100, Width 200 and a text width of 50 give 100 + 200 - 1 - 50 = 249.
                            TextLeft = Left + Width - 1 - Canvas.TextWidth( Text );
                            break;
                        }
                    case Borland.Vcl.TAlignment.taCenter: {
                            // Integer division halves the spare room: Left 100, Width 200, text
                            // width 50 give 100 + (199 - 50) / 2 = 100 + 74 = 174.
                            TextLeft = Left + ( Width - 1 - Canvas.TextWidth( Text ) ) / 2;
                            break;
                        }
                    default: {
                            // Any other alignment value throws with a formatted message holding
                            // its number and the text, before anything is drawn.
                            string ErrMsg = ReportGeneratorStrings.Units.ReportGeneratorStrings.Manager_DrawTextAlignment_ErrMsg;
                            object[] Args = new object[2];
                            Args[0] = Borland.Vcl.Units.SysUtils.IntToStr( (int) Alignment );
                            Args[1] = Text;
                            throw new System.Exception( Borland.Vcl.Units.SysUtils.Format( ErrMsg, Args ) );
                        }
                }
                // Text alignment is set for the TextOut call and the previous value returned here
                // is restored right after, leaving the canvas as the caller had it.
                OldTextAlign = Borland.Vcl.Units.Windows.SetTextAlign( Canvas.Handle, 0 );
                Borland.Vcl.Units.Windows.SetBkMode( Canvas.Handle, 1 );
                Canvas.TextOut( TextLeft, Top + AddToTop, Text );
                Borland.Vcl.Units.Windows.SetTextAlign( Canvas.Handle, OldTextAlign );
            }
        }

        /// <summary>
        /// Measures Text with the same font setup as DrawText except for color and returns the
        /// pixel width and height through the ref parameters. Unlike DrawText, Font must not be
        /// null.
        /// </summary>
        public void GetTextWidthHeight( [System.Runtime.InteropServices.In] ReportCommonUnit.TFontItem Font, Borland.Vcl.TCanvas Canvas, int Dpi, string Text, ref int Width, ref int Height ) {
            Canvas.Font.Name = Font.Name;
            Canvas.Font.Height = (int) ( -System.Math.Round( Font.get_Size() / 72.0 * Dpi ) );
            Canvas.Font.Style = Font.Style;
            if( Font.Name == "Courier New" || Font.Name == "Courier" ) {
                Canvas.Font.Pitch = Borland.Vcl.TFontPitch.fpFixed;
            } else {
                Canvas.Font.Pitch = Borland.Vcl.TFontPitch.fpVariable;
            }
            Width = Canvas.TextWidth( Text );
            Height = Canvas.TextHeight( Text );
        }

        /// <summary>
        /// Looks only at the printer list as the device last loaded it; it does not reload the
        /// list.
        /// </summary>
        public bool AnyPrinterInstalled() {
            return FPrinterDevice.Printers.Count > 0;
        }

        /// <summary>
        /// Lets the handler decide whether to go on with the printer settings dialog; with no
        /// handler the answer is true.
        /// </summary>
        public bool DoShowPrinterSettingsDialogEvent() {
            bool Result;
            if( FOnShowPrinterSettingsDialogEvent != null ) {
                Result = FOnShowPrinterSettingsDialogEvent.Invoke();
            } else {
                Result = true;
            }
            return Result;
        }

        /// <summary>
        /// Device name of the selected printer entry; if the lookup throws, for example because the
        /// entry is missing or holds no device data, the result is the empty string.
        /// </summary>
        public string GetPrinterName() {
            string Result;
            try {
                Result = ( FPrinterDevice.Printers.get_Objects( FPrinterDevice.PrinterIndex ) as PrinterDeviceUnit.TPrinterDeviceData ).Device;
            } catch( System.Exception ) {
                Result = Borland.Vcl.Units.SysUtils.EmptyStr;
            }
            return Result;
        }

        /// <summary>
        /// Reloads the printer list, then formats the selected printer's name and port into a
        /// message. A blank part is shown as "?", so name "P1" with no port gives the message for
        /// "P1" and "?"; when both are unknown the result is empty.
        /// </summary>
        public string GetPrinterNameAndPort() {
            FPrinterDevice.LoadPrinters();
            string Result;
            string PrinterName = GetPrinterName();
            string PrinterPort = GetPrinterPort();
            if( string.IsNullOrEmpty( PrinterName ) ) {
                PrinterName = "?";
            }
            if( string.IsNullOrEmpty( PrinterPort ) ) {
                PrinterPort = "?";
            }
            if( PrinterPort != "?" || PrinterName != "?" ) {
                string Msg = ReportGeneratorStrings.Units.ReportGeneratorStrings.PrintDeviceCreateMsg;
                object[] Args = new object[2];
                Args[0] = PrinterName;
                Args[1] = PrinterPort;
                Result = Borland.Vcl.Units.SysUtils.Format( Msg, Args );
            } else {
                Result = Borland.Vcl.Units.SysUtils.EmptyStr;
            }
            return Result;
        }

        /// <summary>
        /// Port of the selected printer entry, with the same empty-string fallback as
        /// GetPrinterName.
        /// </summary>
        public string GetPrinterPort() {
            string Result;
            try {
                Result = ( FPrinterDevice.Printers.get_Objects( FPrinterDevice.PrinterIndex ) as PrinterDeviceUnit.TPrinterDeviceData ).Port;
            } catch( System.Exception ) {
                Result = Borland.Vcl.Units.SysUtils.EmptyStr;
            }
            return Result;
        }

        /// <summary>
        /// Calls the pre-start print job handler when one is set and returns whether a handler
        /// existed, not anything the handler decided; the other Do...Event methods returning bool
        /// follow the same rule unless noted.
        /// </summary>
        public bool DoPreStartPrintJobEvent() {
            bool Result = FOnPreStartPrintJobEvent != null;
            if( Result ) {
                FOnPreStartPrintJobEvent.Invoke();
            }
            return Result;
        }

        /// <summary>
        /// Raised by StartPrintJob after the renderer or export job has started.
        /// </summary>
        public bool DoPostStartPrintJobEvent() {
            bool Result = FOnPostStartPrintJobEvent != null;
            if( Result ) {
                FOnPostStartPrintJobEvent.Invoke();
            }
            return Result;
        }

        /// <summary>
        /// Raised by EndPrintJob before the renderer's end step.
        /// </summary>
        public bool DoPreEndPrintJobEvent() {
            bool Result = FOnPreEndPrintJobEvent != null;
            if( Result ) {
                FOnPreEndPrintJobEvent.Invoke();
            }
            return Result;
        }

        /// <summary>
        /// Raised by EndPrintJob after the renderer's end step and before any options are restored.
        /// </summary>
        public bool DoPostEndPrintJobEvent() {
            bool Result = FOnPostEndPrintJobEvent != null;
            if( Result ) {
                FOnPostEndPrintJobEvent.Invoke();
            }
            return Result;
        }

        /// <summary>
        /// Raised by PrintContainer and PreviewContainer before RenderPages, with the renderer in
        /// use.
        /// </summary>
        public bool DoPreRenderContainerEvent( ReportTypesUnit.IPageRenderer PageRenderer, ReportTypesUnit.IRendableReportContainer RendableContainer ) {
            bool Result = FOnPreRenderContainerEvent != null;
            if( Result ) {
                FOnPreRenderContainerEvent.Invoke( PageRenderer, RendableContainer );
            }
            return Result;
        }

        /// <summary>
        /// Raised after RenderPages returns; it is skipped when rendering throws.
        /// </summary>
        public bool DoPostRenderContainerEvent( ReportTypesUnit.IPageRenderer PageRenderer, ReportTypesUnit.IRendableReportContainer RendableContainer ) {
            bool Result = FOnPostRenderContainerEvent != null;
            if( Result ) {
                FOnPostRenderContainerEvent.Invoke( PageRenderer, RendableContainer );
            }
            return Result;
        }

        /// <summary>
        /// Passes the renderer and one report to the handler before that report is rendered.
        /// </summary>
        public bool DoPreRenderReportEvent( ReportTypesUnit.IPageRenderer PageRenderer, ReportTypesUnit.IRendableReportData RendableData ) {
            bool Result = FOnPreRenderReportEvent != null;
            if( Result ) {
                FOnPreRenderReportEvent.Invoke( PageRenderer, RendableData );
            }
            return Result;
        }

        public bool DoPostRenderReportEvent( ReportTypesUnit.IPageRenderer PageRenderer, ReportTypesUnit.IRendableReportData RendableData ) {
            bool Result = FOnPostRenderReportEvent != null;
            if( Result ) {
                FOnPostRenderReportEvent.Invoke( PageRenderer, RendableData );
            }
            return Result;
        }

        /// <summary>
        /// Passes the page number along with the renderer and report to the handler.
        /// </summary>
        public bool DoPreRenderPageEvent( ReportTypesUnit.IPageRenderer PageRenderer, ReportTypesUnit.IRendableReportData RendableData, int PageNo ) {
            bool Result = FOnPreRenderPageEvent != null;
            if( Result ) {
                FOnPreRenderPageEvent.Invoke( PageRenderer, RendableData, PageNo );
            }
            return Result;
        }

        public bool DoPostRenderPageEvent( ReportTypesUnit.IPageRenderer PageRenderer, ReportTypesUnit.IRendableReportData RendableData, int PageNo ) {
            bool Result = FOnPostRenderPageEvent != null;
            if( Result ) {
                FOnPostRenderPageEvent.Invoke( PageRenderer, RendableData, PageNo );
            }
            return Result;
        }

        /// <summary>
        /// Passes the font list and the class and method name strings through to the handler
        /// unchanged.
        /// </summary>
        public bool DoFontListInitiatedEvent( ReportCommonUnit.TFontList FontList, string Classname, string MethodName ) {
            bool Result = FOnFontListInitiatedEvent != null;
            if( Result ) {
                FOnFontListInitiatedEvent.Invoke( FontList, Classname, MethodName );
            }
            return Result;
        }

        /// <summary>
        /// Asks the handler whether a report should render; with no handler the report always
        /// renders. ActivePageNo defaults to -1 and PrintPageOption to all pages.
        /// </summary>
        public bool DoShallRenderReportEvent( ReportTypesUnit.IPageRenderer PageRenderer, string ReportName, bool InPrintJob, [System.Runtime.InteropServices.DefaultParameterValue( -1 )] int ActivePageNo, [System.Runtime.InteropServices.DefaultParameterValue( ReportTypesUnit.TPrintPageOption.ppoAll )] ReportTypesUnit.TPrintPageOption PrintPageOption ) {
            bool Result;
            if( FOnShallRenderReportEvent != null ) {
                Result = FOnShallRenderReportEvent.Invoke( PageRenderer, ReportName, InPrintJob, ActivePageNo, PrintPageOption );
            } else {
                Result = true;
            }
            return Result;
        }

        /// <summary>
        /// Asks the handler whether one page should render, passing its numbers, size, orientation
        /// and margins; with no handler the page renders.
        /// </summary>
        public bool DoShallRenderPageEvent( ReportTypesUnit.IPageRenderer PageRenderer, string ReportName, int PageNo, int CountedPageNo, ReportTypesUnit.TPaperSize PageSize, Borland.Vcl.TPrinterOrientation PageOrientation, ReportTypesUnit.TPageMarginsMM PageMarginsMM ) {
            bool Result;
            if( FOnShallRenderPageEvent != null ) {
                Result = FOnShallRenderPageEvent.Invoke( PageRenderer, ReportName, PageNo, CountedPageNo, PageSize, PageOrientation, PageMarginsMM );
            } else {
                Result = true;
            }
            return Result;
        }

        /// <summary>
        /// The options object owned by this manager; the printer device was built on it as well.
        /// </summary>
        [System.ComponentModel.Browsable( false )]
        public RenderOptionsUnit.TRenderOptions Options {
            get {
                return FOptions;
            }
        }

        /// <summary>
        /// Options read at the start of the most recent print or export job; ending a job does not
        /// clear them.
        /// </summary>
        [System.ComponentModel.Browsable( false )]
        public ReportTypesUnit.TPrintoutOptions OriginalPrintoutOptions {
            get {
                return FOriginalPrintoutOptions;
            }
        }

        [System.ComponentModel.Browsable( false )]
        public PrinterDeviceUnit.TPrinterDevice PrinterDevice {
            get {
                return FPrinterDevice;
            }
        }

        [System.ComponentModel.Browsable( false )]
        public OffsetListUnit.TOffsetList OffsetList {
            get {
                return FOffsetList;
            }
        }

        /// <summary>
        /// Indexer over the renderer list, exposed to other languages under the name RendererItems.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName( "RendererItems" )]
        [System.ComponentModel.Browsable( false )]
        public ReportTypesUnit.IPageRenderer this[int I] {
            get {
                return get_Renderer( I );
            }
        }

        /// <summary>
        /// Plain flag for callers; PreviewContainer does not change it.
        /// </summary>
        [System.ComponentModel.Browsable( false )]
        public bool Previewing {
            get {
                return FPreviewing;
            }
            set {
                FPreviewing = value;
            }
        }

        /// <summary>
        /// True from AbortPrintJob until EndPrintJob or the next StartPrintJob.
        /// </summary>
        [System.ComponentModel.Browsable( false )]
        public bool AbortingPrintJob {
            get {
                return FAbortingPrintJob;
            }
        }

        [System.ComponentModel.Browsable( false )]
        public bool AutoRereadOptions {
            get {
                return FAutoRereadOptions;
            }
            set {
                FAutoRereadOptions = value;
            }
        }

        [System.ComponentModel.Browsable( false )]
        public bool UseReportPrintoutOptions {
            get {
                return FUseReportPrintoutOptions;
            }
            set {
                FUseReportPrintoutOptions = value;
            }
        }

        [System.ComponentModel.Browsable( false )]
        public bool IncludeInactivePagesInSequence {
            get {
                return FIncludeInactivePagesInSequence;
            }
            set {
                FIncludeInactivePagesInSequence = value;
            }
        }

        [System.ComponentModel.Browsable( false )]
        public bool UseSingleReportIdAsTitle {
            get {
                return FUseSingleReportIdAsTitle;
            }
            set {
                FUseSingleReportIdAsTitle = value;
            }
        }

        /// <summary>
        /// Name used when no single report id applies, and by GetDocumentName whenever the current
        /// name is empty.
        /// </summary>
        [System.ComponentModel.Browsable( false )]
        public string DefaultDocumentName {
            get {
                return FDefaultDocumentName;
            }
            set {
                FDefaultDocumentName = value;
            }
        }

        /// <summary>
        /// Synchronized accessors lock on this instance, so reads and writes of the handler do not
        /// interleave.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
        public TShowPrinterSettingsDialogEvent get_OnShowPrinterSettingsDialogEvent() {
            return FOnShowPrinterSettingsDialogEvent;
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
        public void set_OnShowPrinterSettingsDialogEvent( TShowPrinterSettingsDialogEvent Value ) {
            FOnShowPrinterSettingsDialogEvent = Value;
        }

        /// <summary>
        /// Holds one handler only: add replaces any earlier handler and remove clears it whatever
        /// handler is passed, so only the last subscriber is called.
        /// </summary>
        [System.ComponentModel.Browsable( false )]
        public event TShowPrinterSettingsDialogEvent OnShowPrinterSettingsDialogEvent {
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
            add {
                set_OnShowPrinterSettingsDialogEvent( value );
            }
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
            remove {
                set_OnShowPrinterSettingsDialogEvent( null );
            }
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
        public TFontListInitiatedEvent get_OnFontListInitiatedEvent() {
            return FOnFontListInitiatedEvent;
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
        public void set_OnFontListInitiatedEvent( TFontListInitiatedEvent Value ) {
            FOnFontListInitiatedEvent = Value;
        }

        /// <summary>
        /// Same single-handler rule: the last added handler replaces earlier ones.
        /// </summary>
        [System.ComponentModel.Browsable( false )]
        public event TFontListInitiatedEvent OnFontListInitiatedEvent {
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
            add {
                set_OnFontListInitiatedEvent( value );
            }
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
            remove {
                set_OnFontListInitiatedEvent( null );
            }
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
        public TPreStartPrintJobEvent get_OnPreStartPrintJobEvent() {
            return FOnPreStartPrintJobEvent;
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
        public void set_OnPreStartPrintJobEvent( TPreStartPrintJobEvent Value ) {
            FOnPreStartPrintJobEvent = Value;
        }

        /// <summary>
        /// Single handler; add replaces and remove clears.
        /// </summary>
        [System.ComponentModel.Browsable( false )]
        public event TPreStartPrintJobEvent OnPreStartPrintJobEvent {
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
            add {
                set_OnPreStartPrintJobEvent( value );
            }
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
            remove {
                set_OnPreStartPrintJobEvent( null );
            }
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
        public TPostStartPrintJobEvent get_OnPostStartPrintJobEvent() {
            return FOnPostStartPrintJobEvent;
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
        public void set_OnPostStartPrintJobEvent( TPostStartPrintJobEvent Value ) {
            FOnPostStartPrintJobEvent = Value;
        }

        /// <summary>
        /// Single handler; add replaces and remove clears.
        /// </summary>
        [System.ComponentModel.Browsable( false )]
        public event TPostStartPrintJobEvent OnPostStartPrintJobEvent {
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
            add {
                set_OnPostStartPrintJobEvent( value );
            }
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
            remove {
                set_OnPostStartPrintJobEvent( null );
            }
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
        public TPreEndPrintJobEvent get_OnPreEndPrintJobEvent() {
            return FOnPreEndPrintJobEvent;
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
        public void set_OnPreEndPrintJobEvent( TPreEndPrintJobEvent Value ) {
            FOnPreEndPrintJobEvent = Value;
        }

        /// <summary>
        /// Single handler; add replaces and remove clears.
        /// </summary>
        [System.ComponentModel.Browsable( false )]
        public event TPreEndPrintJobEvent OnPreEndPrintJobEvent {
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
            add {
                set_OnPreEndPrintJobEvent( value );
            }
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
            remove {
                set_OnPreEndPrintJobEvent( null );
            }
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
        public TPostEndPrintJobEvent get_OnPostEndPrintJobEvent() {
            return FOnPostEndPrintJobEvent;
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
        public void set_OnPostEndPrintJobEvent( TPostEndPrintJobEvent Value ) {
            FOnPostEndPrintJobEvent = Value;
        }

        /// <summary>
        /// Single handler; add replaces and remove clears.
        /// </summary>
        [System.ComponentModel.Browsable( false )]
        public event TPostEndPrintJobEvent OnPostEndPrintJobEvent {
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
            add {
                set_OnPostEndPrintJobEvent( value );
            }
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
            remove {
                set_OnPostEndPrintJobEvent( null );
            }
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
        public TPreRenderContainerEvent get_OnPreRenderContainerEvent() {
            return FOnPreRenderContainerEvent;
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
        public void set_OnPreRenderContainerEvent( TPreRenderContainerEvent Value ) {
            FOnPreRenderContainerEvent = Value;
        }

        /// <summary>
        /// Single handler shared by printing and previewing; add replaces and remove clears.
        /// </summary>
        [System.ComponentModel.Browsable( false )]
        public event TPreRenderContainerEvent OnPreRenderContainerEvent {
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
            add {
                set_OnPreRenderContainerEvent( value );
            }
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
            remove {
                set_OnPreRenderContainerEvent( null );
            }
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
        public TPostRenderContainerEvent get_OnPostRenderContainerEvent() {
            return FOnPostRenderContainerEvent;
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
        public void set_OnPostRenderContainerEvent( TPostRenderContainerEvent Value ) {
            FOnPostRenderContainerEvent = Value;
        }

        /// <summary>
        /// Single handler shared by printing and previewing; add replaces and remove clears.
        /// </summary>
        [System.ComponentModel.Browsable( false )]
        public event TPostRenderContainerEvent OnPostRenderContainerEvent {
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
            add {
                set_OnPostRenderContainerEvent( value );
            }
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
            remove {
                set_OnPostRenderContainerEvent( null );
            }
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
        public TPreRenderReportEvent get_OnPreRenderReportEvent() {
            return FOnPreRenderReportEvent;
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
        public void set_OnPreRenderReportEvent( TPreRenderReportEvent Value ) {
            FOnPreRenderReportEvent = Value;
        }

        /// <summary>
        /// Single handler; add replaces and remove clears.
        /// </summary>
        [System.ComponentModel.Browsable( false )]
        public event TPreRenderReportEvent OnPreRenderReportEvent {
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
            add {
                set_OnPreRenderReportEvent( value );
            }
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
            remove {
                set_OnPreRenderReportEvent( null );
            }
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
        public TPostRenderReportEvent get_OnPostRenderReportEvent() {
            return FOnPostRenderReportEvent;
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
        public void set_OnPostRenderReportEvent( TPostRenderReportEvent Value ) {
            FOnPostRenderReportEvent = Value;
        }

        /// <summary>
        /// Single handler; add replaces and remove clears.
        /// </summary>
        [System.ComponentModel.Browsable( false )]
        public event TPostRenderReportEvent OnPostRenderReportEvent {
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
            add {
                set_OnPostRenderReportEvent( value );
            }
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
            remove {
                set_OnPostRenderReportEvent( null );
            }
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
        public TPreRenderPageEvent get_OnPreRenderPageEvent() {
            return FOnPreRenderPageEvent;
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
        public void set_OnPreRenderPageEvent( TPreRenderPageEvent Value ) {
            FOnPreRenderPageEvent = Value;
        }

        /// <summary>
        /// Single handler; add replaces and remove clears.
        /// </summary>
        [System.ComponentModel.Browsable( false )]
        public event TPreRenderPageEvent OnPreRenderPageEvent {
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
            add {
                set_OnPreRenderPageEvent( value );
            }
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
            remove {
                set_OnPreRenderPageEvent( null );
            }
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
        public TPostRenderPageEvent get_OnPostRenderPageEvent() {
            return FOnPostRenderPageEvent;
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
        public void set_OnPostRenderPageEvent( TPostRenderPageEvent Value ) {
            FOnPostRenderPageEvent = Value;
        }

        /// <summary>
        /// Single handler; add replaces and remove clears.
        /// </summary>
        [System.ComponentModel.Browsable( false )]
        public event TPostRenderPageEvent OnPostRenderPageEvent {
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
            add {
                set_OnPostRenderPageEvent( value );
            }
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
            remove {
                set_OnPostRenderPageEvent( null );
            }
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
        public TShallRenderReportEvent get_OnShallRenderReportEvent() {
            return FOnShallRenderReportEvent;
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
        public void set_OnShallRenderReportEvent( TShallRenderReportEvent Value ) {
            FOnShallRenderReportEvent = Value;
        }

        /// <summary>
        /// Replacing this handler changes which reports render; removing it lets every report
        /// render.
        /// </summary>
        [System.ComponentModel.Browsable( false )]
        public event TShallRenderReportEvent OnShallRenderReportEvent {
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
            add {
                set_OnShallRenderReportEvent( value );
            }
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
            remove {
                set_OnShallRenderReportEvent( null );
            }
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
        public TShallRenderPageEvent get_OnShallRenderPageEvent() {
            return FOnShallRenderPageEvent;
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
        public void set_OnShallRenderPageEvent( TShallRenderPageEvent Value ) {
            FOnShallRenderPageEvent = Value;
        }

        /// <summary>
        /// Replacing this handler changes which pages render; removing it lets every page render.
        /// </summary>
        [System.ComponentModel.Browsable( false )]
        public event TShallRenderPageEvent OnShallRenderPageEvent {
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
            add {
                set_OnShallRenderPageEvent( value );
            }
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
            remove {
                set_OnShallRenderPageEvent( null );
            }
        }

        public ReportTypesUnit.IExportFilter get_ExportMethod( int I ) {
            return (ReportTypesUnit.IExportFilter) FExportMethodList.get_Items( I );
        }

        [System.ComponentModel.Browsable( false )]
        public int ExportMethodCount {
            get {
                return FExportMethodList.Count;
            }
        }

        /// <summary>
        /// Null when no export job is open; after an abort it still returns the filter until
        /// EndExportJob.
        /// </summary>
        [System.ComponentModel.Browsable( false )]
        public ReportTypesUnit.IExportFilter ExportingMethod {
            get {
                ReportTypesUnit.IExportFilter Result = null;
                if( FExportingMethod != null ) {
                    Result = FExportingMethod;
                }
                return Result;
            }
        }

        /// <summary>
        /// True while an export filter is set and no export abort is pending.
        /// </summary>
        [System.ComponentModel.Browsable( false )]
        public bool InExportJob {
            get {
                int Active;
                if( FExportingMethod == null || FAbortingExportJob ) {
                    Active = 0;
                } else {
                    Active = 1;
                }
                return ( Active != 0 );
            }
        }

        [System.ComponentModel.Browsable( false )]
        public bool Exporting {
            get {
                int Active;
                // The filter is asked only when InExportJob holds, so the call never runs on a
                // null filter.
                if( !InExportJob || !FExportingMethod.Exporting() ) {
                    Active = 0;
                } else {
                    Active = 1;
                }
                return ( Active != 0 );
            }
        }

        /// <summary>
        /// True whenever a filter is set, including while an abort is pending, unlike InExportJob.
        /// </summary>
        public bool IsExportingMethod() {
            return FExportingMethod != null;
        }

        /// <summary>
        /// Appends without a duplicate check and returns no index; when two filters share an id,
        /// GetExportMethod finds the earlier one.
        /// </summary>
        public void RegisterExportMethod( ReportTypesUnit.IExportFilter ExportFilter ) {
            FExportMethodList.Add( ExportFilter );
        }

        /// <summary>
        /// Looks up a registered filter by exact, case-sensitive id and returns null when none
        /// matches. An empty or null id returns the filter of the open export job instead, which is
        /// null when none is open.
        /// </summary>
        public ReportTypesUnit.IExportFilter GetExportMethod( string ExportMethodId ) {
            int Index, StopIndex;
            ReportTypesUnit.IExportFilter Result = null;
            if( string.IsNullOrEmpty( ExportMethodId ) ) {
                Result = ExportingMethod;
            } else {
                int FirstIndex = 0;
                StopIndex = ( FExportMethodList.Count - 1 );
                Index = FirstIndex;
                if( StopIndex >= Index ) {
                    StopIndex++;
                    do {
                        // The first filter in registration order with an equal id wins.
                        if( ExportMethodId == ( FExportMethodList.get_Items( Index ) as ReportTypesUnit.IExportFilter ).get_Id() ) {
                            Result = ( FExportMethodList.get_Items( Index ) as ReportTypesUnit.IExportFilter );
                            break;
                        }
                        Index++;
                    } while( Index != StopIndex );
                }
            }
            return Result;
        }

        /// <summary>
        /// Opens an export job with the filter named by ExportMethodId and the given options, and
        /// returns whether the filter started it. When a job is already open it returns false at
        /// once, without an error message.
        /// </summary>
        public bool StartExportJob( string ExportMethodId, object ExportOptions ) {
            bool Result = !( FExportingMethod != null );
            if( Result ) {
                FAbortingExportJob = false;
                // This runs only when no export job is open, so an empty id finds no filter here
                // and the start fails.
                FExportingMethod = GetExportMethod( ExportMethodId );
                Result = FExportingMethod != null;
                if( Result ) {
                    {
                        try {
                            // Stored before the filter starts so Print can forward later reports
                            // into this job with the same options.
                            FExportJobOptions = ExportOptions;
                            // Read so EndExportJob can restore the options when FAutoRereadOptions
                            // is on.
                            FOriginalPrintoutOptions = FOptions.GetPrintoutOptions();
                            DoPreStartExportJobEvent( ExportMethodId, ExportOptions );
                            Result = FExportingMethod.StartExportJob( ExportOptions );
                            DoPostStartExportJobEvent( ExportMethodId, ExportOptions );
                        } catch( System.Exception ) {
                            Result = false;
                        }
                    }
                }
                // Any failed start after the refusal check, including an unknown id, shows the
                // error message and leaves no export job open.
                if( !Result ) {
                    CYVEVIAMessagesUnit.TMEPMessages.ErrMsg( CYVEVIAMessagesUnit.TErrMsgKind.ekError, 0, ReportGeneratorStrings.Units.ReportGeneratorStrings.ExportToPDF_Failed_Error, "", "" );
                    FExportingMethod = null;
                }
            }
            return Result;
        }

        /// <summary>
        /// Marks the export job as aborting and tells the filter to stop; the filter stays set
        /// until EndExportJob, so a new export job cannot start before then.
        /// </summary>
        public void AbortExportJob() {
            if( FExportingMethod != null ) {
                FAbortingExportJob = true;
                FExportingMethod.AbortExportJob();
                FDocumentName = "";
            }
        }

        /// <summary>
        /// Closes the open export job between the pre- and post-end callbacks and clears all job
        /// state; returns false when none is open, otherwise the filter's result.
        /// </summary>
        public bool EndExportJob() {
            bool Result = FExportingMethod != null;
            if( Result ) {
                DoPreEndExportJobEvent();
                Result = FExportingMethod.EndExportJob();
                DoPostEndExportJobEvent();
                if( FAutoRereadOptions ) {
                    // Only FOptions is restored here; reconfiguring the printer happens in
                    // EndPrintJob for the printout generator.
                    FOptions.SetPrintoutOptions( FOriginalPrintoutOptions );
                }
                // After these resets StartExportJob can open a new job and Print goes back to the
                // print path.
                FExportingMethod = null;
                FAbortingExportJob = false;
                FInLocalPrintJobWithOneReport = false;
                FDocumentName = "";
                FExportJobOptions = null;
            }
            return Result;
        }

        /// <summary>
        /// Casts the report to a container and exports it; a failed cast or any exception yields
        /// false.
        /// </summary>
        public bool Export( ReportTypesUnit.IRendableReportData RendableReport, object ExportOptions, [System.Runtime.InteropServices.DefaultParameterValue( "" )] string ExportMethodId ) {
            bool Result;
            try {
                Result = ExportContainer( (ReportTypesUnit.IRendableReportContainer) RendableReport, ExportOptions, ExportMethodId );
            } catch( System.Exception ) {
                Result = false;
            }
            return Result;
        }

        /// <summary>
        /// Exports a container with the filter named by ExportMethodId, inside the open export job
        /// or a local job that is ended afterwards. Returns true only when the filter's Execute
        /// completed.
        /// </summary>
        public bool ExportContainer( ReportTypesUnit.IRendableReportContainer ReportContainer, object ExportOptions, [System.Runtime.InteropServices.DefaultParameterValue( "" )] string ExportMethodId ) {
            bool Result = false;
            // An empty or null id returns false at once; the filter of a running job is not used
            // as a default here.
            if( !string.IsNullOrEmpty( ExportMethodId ) ) {
                bool LocalJob = false;
                ReportTypesUnit.IExportFilter ExportFilter = GetExportMethod( ExportMethodId );
                int CanExport;
                // An unknown id or a pending export abort gives false without starting anything.
                if( ExportFilter == null || FAbortingExportJob ) {
                    CanExport = 0;
                } else {
                    CanExport = 1;
                }
                Result = ( CanExport != 0 );
                // With no export job open, a local one is started for this container and named
                // from it. When a job is already open, the filter named here runs inside it even
                // if that job was started with another id.
                if( Result && FExportingMethod == null ) {
                    SetDocumentName( ReportContainer );
                    // True exactly when the document name came from a single report id that
                    // differs from the default, as in PrintContainer.
                    FInLocalPrintJobWithOneReport = ( FDocumentName ?? "" ) != ( FDefaultDocumentName ?? "" );
                    Result = StartExportJob( ExportMethodId, ExportOptions );
                    LocalJob = true;
                }
                if( Result ) {
                    try {
                        Result = false;
                        DoPreExportContainerEvent( ExportFilter, ReportContainer );
                        // The options passed to this call are used, not the ones stored for the
                        // job.
                        ExportFilter.Execute( ReportContainer, ExportOptions );
                        DoPostExportContainerEvent( ExportFilter, ReportContainer );
                        Result = true;
                    } finally {
                        // The local export job is ended even when Execute throws; a job that was
                        // already open is left for its owner to end.
                        if( LocalJob ) {
                            EndExportJob();
                        }
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// Raised by StartExportJob with the requested id and options before the filter starts.
        /// </summary>
        public bool DoPreStartExportJobEvent( string ExportMethodId, object ExportOptions ) {
            bool Result = FOnPreStartExportJobEvent != null;
            if( Result ) {
                FOnPreStartExportJobEvent.Invoke( ExportMethodId, ExportOptions );
            }
            return Result;
        }

        /// <summary>
        /// Raised after the filter has started, with the same id and options.
        /// </summary>
        public bool DoPostStartExportJobEvent( string ExportMethodId, object ExportOptions ) {
            bool Result = FOnPostStartExportJobEvent != null;
            if( Result ) {
                FOnPostStartExportJobEvent.Invoke( ExportMethodId, ExportOptions );
            }
            return Result;
        }

        /// <summary>
        /// Raised by EndExportJob before the filter's end step.
        /// </summary>
        public bool DoPreEndExportJobEvent() {
            bool Result = FOnPreEndExportJobEvent != null;
            if( Result ) {
                FOnPreEndExportJobEvent.Invoke();
            }
            return Result;
        }

        /// <summary>
        /// Raised by EndExportJob after the filter's end step and before options are restored.
        /// </summary>
        public bool DoPostEndExportJobEvent() {
            bool Result = FOnPostEndExportJobEvent != null;
            if( Result ) {
                FOnPostEndExportJobEvent.Invoke();
            }
            return Result;
        }

        /// <summary>
        /// Raised by ExportContainer before the filter runs on the container.
        /// </summary>
        public bool DoPreExportContainerEvent( ReportTypesUnit.IExportFilter ExportFilter, ReportTypesUnit.IRendableReportContainer RendableContainer ) {
            bool Result = FOnPreExportContainerEvent != null;
            if( Result ) {
                FOnPreExportContainerEvent.Invoke( ExportFilter, RendableContainer );
            }
            return Result;
        }

        /// <summary>
        /// Raised after the filter's Execute returns; skipped when it throws.
        /// </summary>
        public bool DoPostExportContainerEvent( ReportTypesUnit.IExportFilter ExportFilter, ReportTypesUnit.IRendableReportContainer RendableContainer ) {
            bool Result = FOnPostExportContainerEvent != null;
            if( Result ) {
                FOnPostExportContainerEvent.Invoke( ExportFilter, RendableContainer );
            }
            return Result;
        }

        /// <summary>
        /// Alias of get_ExportMethod with the same index and cast rules.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public ReportTypesUnit.IExportFilter get_ExportMethods( int I ) {
            return get_ExportMethod( I );
        }

        /// <summary>
        /// True from AbortExportJob until EndExportJob or the next StartExportJob.
        /// </summary>
        [System.ComponentModel.Browsable( false )]
        public bool AbortingExportJob {
            get {
                return FAbortingExportJob;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
        public TPreStartExportJobEvent get_OnPreStartExportJobEvent() {
            return FOnPreStartExportJobEvent;
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
        public void set_OnPreStartExportJobEvent( TPreStartExportJobEvent Value ) {
            FOnPreStartExportJobEvent = Value;
        }

        /// <summary>
        /// Single handler; add replaces and remove clears.
        /// </summary>
        [System.ComponentModel.Browsable( false )]
        public event TPreStartExportJobEvent OnPreStartExportJobEvent {
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
            add {
                set_OnPreStartExportJobEvent( value );
            }
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
            remove {
                set_OnPreStartExportJobEvent( null );
            }
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
        public TPostStartExportJobEvent get_OnPostStartExportJobEvent() {
            return FOnPostStartExportJobEvent;
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
        public void set_OnPostStartExportJobEvent( TPostStartExportJobEvent Value ) {
            FOnPostStartExportJobEvent = Value;
        }

        /// <summary>
        /// Single handler; add replaces and remove clears.
        /// </summary>
        [System.ComponentModel.Browsable( false )]
        public event TPostStartExportJobEvent OnPostStartExportJobEvent {
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
            add {
                set_OnPostStartExportJobEvent( value );
            }
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
            remove {
                set_OnPostStartExportJobEvent( null );
            }
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
        public TPreEndExportJobEvent get_OnPreEndExportJobEvent() {
            return FOnPreEndExportJobEvent;
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
        public void set_OnPreEndExportJobEvent( TPreEndExportJobEvent Value ) {
            FOnPreEndExportJobEvent = Value;
        }

        /// <summary>
        /// Single handler; add replaces and remove clears.
        /// </summary>
        [System.ComponentModel.Browsable( false )]
        public event TPreEndExportJobEvent OnPreEndExportJobEvent {
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
            add {
                set_OnPreEndExportJobEvent( value );
            }
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
            remove {
                set_OnPreEndExportJobEvent( null );
            }
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
        public TPostEndExportJobEvent get_OnPostEndExportJobEvent() {
            return FOnPostEndExportJobEvent;
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
        public void set_OnPostEndExportJobEvent( TPostEndExportJobEvent Value ) {
            FOnPostEndExportJobEvent = Value;
        }

        /// <summary>
        /// Single handler; add replaces and remove clears.
        /// </summary>
        [System.ComponentModel.Browsable( false )]
        public event TPostEndExportJobEvent OnPostEndExportJobEvent {
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
            add {
                set_OnPostEndExportJobEvent( value );
            }
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
            remove {
                set_OnPostEndExportJobEvent( null );
            }
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
        public TPreExportContainerEvent get_OnPreExportContainerEvent() {
            return FOnPreExportContainerEvent;
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
        public void set_OnPreExportContainerEvent( TPreExportContainerEvent Value ) {
            FOnPreExportContainerEvent = Value;
        }

        /// <summary>
        /// Single handler; add replaces and remove clears.
        /// </summary>
        [System.ComponentModel.Browsable( false )]
        public event TPreExportContainerEvent OnPreExportContainerEvent {
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
            add {
                set_OnPreExportContainerEvent( value );
            }
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
            remove {
                set_OnPreExportContainerEvent( null );
            }
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
        public TPostExportContainerEvent get_OnPostExportContainerEvent() {
            return FOnPostExportContainerEvent;
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
        public void set_OnPostExportContainerEvent( TPostExportContainerEvent Value ) {
            FOnPostExportContainerEvent = Value;
        }

        /// <summary>
        /// Single handler; add replaces and remove clears.
        /// </summary>
        [System.ComponentModel.Browsable( false )]
        public event TPostExportContainerEvent OnPostExportContainerEvent {
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
            add {
                set_OnPostExportContainerEvent( value );
            }
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
            remove {
                set_OnPostExportContainerEvent( null );
            }
        }

        /// <summary>
        /// Creates the shared manager on the first call and returns that same instance on every
        /// later call; the check and creation are not locked.
        /// </summary>
        public static TReportGeneratorManager GetInstance() {
            if( FManager == null ) {
                FManager = new TReportGeneratorManager();
            }
            return FManager;
        }

    }
}
