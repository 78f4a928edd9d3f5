/*
 * Gives previewers a shared base that serves as an IPageRenderer. Its print-job hooks report
 * success and do no work, and rendering is handed to the subclass's ShowPreview. RenderPages takes
 * only the first report from the container and sets up its page sequence. It then raises the
 * manager's pre-render, shall-render and post-render events around the preview, and finishes the
 * report in a finally block. Subclasses supply ShowPreview, InitEmptyOnPreviewPrint and the
 * StartPageIndex and ExportMethods properties.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using ReportTypesUnit;
using ReportGeneratorManagerUnit;

namespace PreviewGeneratorUnit
{
	[TUnitNameAttribute("PreviewGeneratorUnit")]
    
	public abstract partial class TBasePreviewGenerator : IPageRenderer, IDisposable
	{    
        internal string         FPageSequenceId;
	    internal Component FPreviewFormOwner;
		
		protected internal bool Disposed_;

		public TBasePreviewGenerator() : base()
		{
            FPageSequenceId = "";
			FPreviewFormOwner = null;
		}
				
		public virtual void Dispose()
		{
			if (Disposed_)
			{
				return;
			}
			Disposed_ = true;
		}
		
		public object GetAsObject()
		{
			return this;
		}
		
   		public bool StartPrintJob()
		{
			return true;
		}
		
		public bool EndPrintJob()
		{
			return true;
		}
		
		public void AbortPrintJob()
		{
		}
		
		public bool Printing()
		{
			return true;
		}

            #region  interface IPageRenderer --------------------------
		public void RenderPages(IRendableReportContainer RendableReportContainer)
		{
			RendableReportContainer.InitReportLoop();
			// Only the first report from the loop is handled, and no further reports are requested
			// here.
			IRendableReportData ReportData = RendableReportContainer.GetNextReport();
			if (ReportData != null)
			{
				// The id returned here is passed by ref to InitPageSequence, which may replace it
				// before the later page-count and DoneReport calls use it.
				FPageSequenceId = ReportData.InitReport();
			    TReportGeneratorManager tmp = TReportGeneratorManager.GetInstance();
				try
				{
                    tmp.DoPreRenderReportEvent(this, ReportData);
			        tmp.Options.SetPageSequence(ReportData.GetActivePageSequence());
			        // If the page sequence cannot be set up, rendering stops early, but the
			        // finally block still raises the post-render event and calls DoneReport.
			        if (!ReportData.InitPageSequence(ref FPageSequenceId, tmp.Options.PageSequence, false))
					{
						return;
					}
					tmp.PrinterDevice.LoadPrinterInfo(true);
                    tmp.Options.MaxPageNo = ReportData.GetPageCount(FPageSequenceId);
					// An out-of-range start page falls back to 1. For example, with 10 pages a
					// start of 0 or 11 becomes 1, while 5 is kept.
					if (StartPageIndex <= 0 || StartPageIndex > ReportData.GetPageCount(FPageSequenceId))
					{
						StartPageIndex = 1;
					}
                    // The preview opens only when the shall-render event handlers of the singleton
                    // manager return true.
                    if (tmp.DoShallRenderReportEvent(this, ReportData.GetId(), false, -1, TPrintPageOption.ppoAll))
                    {
                        ShowPreview(ReportData, FPageSequenceId);
                    }
				}
				finally
				{
                    // This runs whether the preview was shown, skipped or left by an exception, so
                    // each InitReport that found a report is paired with a DoneReport.
                    TReportGeneratorManager.GetInstance().DoPostRenderReportEvent(this, ReportData);
					ReportData.DoneReport(FPageSequenceId);
				}
			}
		}
		#endregion ------------------------------------------
		
		public bool IsPreviewer()
		{
			return true;
		}
		
		public bool IsExportFilter()
		{
			return false;
		}
        
		[Browsable(false)]
		public Component PreviewFormOwner
		{
			get
			{
				return FPreviewFormOwner;
			}
			set
			{
				FPreviewFormOwner = value;
			}
		}

		public abstract void InitEmptyOnPreviewPrint();
		
		public abstract void ShowPreview(IRendableReportData ReportData, string PageSequenceId);
		
		[Browsable(false)]
		protected internal abstract int StartPageIndex
		{
            get;
            set;
        }
		
		[Browsable(false)]
		protected internal abstract string ExportMethods
		{
            get;
            set;
        }
	}
}
