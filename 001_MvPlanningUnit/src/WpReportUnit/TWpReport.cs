/*
 * Presents a word processor model as a renderable report by converting it into one metafile file
 * per page and drawing those files onto a canvas. InitReport asks TWpDlg.GetWpPagesAsEmf for the
 * page files and takes the page count from them, so it must run before pages are counted or
 * rendered. Every page is reported as A4 portrait with the same margins, and Destroy deletes the
 * page files.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using AuditPrint;
using AuditWpRoutinesUnit;
using BaseAppStorageUnit;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using DataProviderInterfaceUnit;
using MvNavigationTreeUnit;
using RendableReportUnit;
using ReportTypesUnit;
using WordProcessorModelUnit;

namespace WpReportUnit
{
  [TUnitName("WpReportUnit")]
  public partial class TWpReport : TRendableReport
  {
    internal TBaseAppStorageUnit FAppStorageUnit;
    internal int FPageCount;
    internal TWordProcessorModel FWordProcessorModel;
    internal IDataProvider FDummyDataProvider;
    /// <summary>
    /// Holds the page file paths, with index 0 for page 1; Destroy deletes these files.
    /// </summary>
    internal List<string> FEmfPageList;
    internal TItemMd FItemMd;

    protected internal override IRendableReportData GetAsInterface()
    {
      return this;
    }

    public override void Destroy()
    {
      // The Disposed_ flag makes a second Destroy call do nothing.
      if (!Disposed_)
      {
        if (FEmfPageList != null)
        {
          // With 3 paths the counter becomes 2, then 3, and reaches zero after the third delete;
          // an empty list gives -1 and skips the loop.
          int _loop_cnt0 = FEmfPageList.Count - 1;
          int I = 0;
          if (_loop_cnt0 >= 0)
          {
            _loop_cnt0++;
            do
            {
              Windows.DeleteFile(FEmfPageList[I]);
              ++I;
            }
            while (!(--_loop_cnt0 == 0));
          }
        }
        FWordProcessorModel = null;
        base.Destroy();
        Disposed_ = true;
      }
    }

    public override string InitReport()
    {
      string Result;
      Result = base.InitReport();
      // The count is reset first, so a null page list leaves it at 0.
      FPageCount = 0;
      FEmfPageList = TWpDlg.GetWpPagesAsEmf(FAppStorageUnit, FWordProcessorModel);
      if (FEmfPageList != null)
        FPageCount = FEmfPageList.Count;
      return Result;
    }

    public override void RenderPage(string PageSequenceId, int PageIndex, TCanvas Canvas, int ZoomState)
    {
      int SavedDC;
      TMetafile Metafile;
      // The saved DC state undoes the viewport change even if loading the file throws.
      SavedDC = Windows.SaveDC(Canvas.Handle);
      try
      {
        Metafile = new TMetafile();
        // PageIndex is 1-based, so page 1 reads entry 0.
        Metafile.LoadFromFile(FEmfPageList[PageIndex - 1]);
        Windows.SetViewportOrgEx(Canvas.Handle, 0, 0, IntPtr.Zero);
        Canvas.Draw(0, 0, Metafile);
      }
      finally
      {
        Windows.RestoreDC(Canvas.Handle, SavedDC);
      }
    }

    public override int GetReportDpi()
    {
      int Result;
      // 1440 units per inch, i.e. twips.
      Result = 1440;
      return Result;
    }

    public override int GetPageCount(string PageSequenceId)
    {
      return FPageCount;
    }

    public override TPaperSize GetPageSize(string PageSequenceId, int PageIndex)
    {
      return TPaperSize.A4Size;
    }

    public override TPageMarginsMM GetPageMargins(string PageSequenceId, int PageIndex)
    {
      TPageMarginsMM Result;
      Result.Left = 25;
      Result.Top = 25;
      Result.Right = 25;
      Result.Bottom = 25;
      return Result;
    }

    public override TPrinterOrientation GetPageOrientation(string PageSequenceId, int PageIndex)
    {
      return TPrinterOrientation.poPortrait;
    }

    public override int GetPageNumber(string PageSequenceId, int PageIndex)
    {
      int Result;
      // Page numbers equal the 1-based page index.
      Result = PageIndex;
      return Result;
    }

    public override List<string> get_OutlinePath()
    {
      return TAuditMvPrintout.GetOutlinePath(FItemMd);
    }

    public override object GetAsObject()
    {
      Object Result;
      Result = this;
      return Result;
    }

    static TWpReport()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Units.WpReportUnit).TypeHandle);
    }

    [Browsable(false)]
    public TWordProcessorModel WordProcessorModel
    {
      get
      {
        return FWordProcessorModel;
      }
    }
  }
}
