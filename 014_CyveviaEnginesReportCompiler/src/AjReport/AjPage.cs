/*
 * Lays out one report page in three vertical bands: header items, body items and footer items,
 * each a list of print objects. setPages stores the page number and page count, and print passes
 * them on to every item so that page-number fields can fill them in. print draws borders and
 * background through the parent report, then prints each band from its own origin. Within a band
 * it stacks items by adding the height each printToReport returns. Band sizes come from the header
 * and footer heights and margins, kept in centimetres and converted to 1/72-inch units on demand.
 */
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

namespace Cyvevia.Engines.ReportCompiler.AjReport
{
	public class AjPage:AjPrintable
	{
		public virtual double HeaderBottomMarginCm
		{
			get
			{
				return headerBottomMarginCm;
			}
			
			set
			{
				headerBottomMarginCm = value;
			}
			
		}
		public virtual double HeaderBottomMarginDpi
		{
			get
			{
				return AjPaperSize.getDpiFromCm(headerBottomMarginCm);
			}
			
		}
		public virtual double FooterTopMarginCm
		{
			get
			{
				return footerTopMarginCm;
			}
			
			set
			{
				footerTopMarginCm = value;
			}
			
		}
		public virtual double FooterTopMarginDpi
		{
			get
			{
				return AjPaperSize.getDpiFromCm(footerTopMarginCm);
			}
			
		}
		/// <summary>
		/// Distance the body starts below the header origin; with the defaults, 1.0 cm height plus
		/// 0.5 cm margin gives 1.5 / 2.54 * 72 ≈ 42.5 units.
		/// </summary>
		public virtual double HeaderSizeWithMarginDpi
		{
			get
			{
				return AjPaperSize.getDpiFromCm(headerHeightCm + headerBottomMarginCm);
			}
			
		}
		/// <summary>
		/// print places the footer band by taking the page bottom, subtracting this value and
		/// adding the top margin back, which leaves the footer origin one footer height above the
		/// bottom.
		/// </summary>
		public virtual double FooterSizeWithMarginDpi
		{
			get
			{
				return AjPaperSize.getDpiFromCm(footerHeightCm + footerTopMarginCm);
			}
			
		}
		public virtual bool UseDifferentHeaderFooterOnFirstPage
		{
			get
			{
				return useDifferentHeaderFooterOnFirstPage;
			}
			
			// Turning the option on replaces any existing first-page lists with new empty ones,
			// and turning it off drops them, so items must be added after it is enabled.
			set
			{
				useDifferentHeaderFooterOnFirstPage = value;
				if (value)
				{
					headerFirstPage = new ArrayList();
					footerFirstPage = new ArrayList();
				}
				else
				{
					headerFirstPage = null;
					footerFirstPage = null;
				}
			}
			
		}
		public virtual ArrayList Header
		{
			get
			{
				return header;
			}
			
		}
		public virtual ArrayList HeaderFirstPage
		{
			get
			{
				return headerFirstPage;
			}
			
		}
		public virtual ArrayList Footer
		{
			get
			{
				return footer;
			}
			
		}
		public virtual ArrayList FooterFirstPage
		{
			get
			{
				return footerFirstPage;
			}
			
		}
		public virtual ArrayList Body
		{
			get
			{
				return body;
			}
			
		}
		public virtual AjReport ParentReport
		{
			get
			{
				return parentReport;
			}
			
		}
		public virtual double FooterHeightCm
		{
			get
			{
				return footerHeightCm;
			}
			
			set
			{
				footerHeightCm = value;
			}
			
		}
		public virtual double HeaderHeightCm
		{
			get
			{
				return headerHeightCm;
			}
			
			set
			{
				headerHeightCm = value;
			}
			
		}
		private ArrayList header;
		private ArrayList body;
		private ArrayList footer;
		//-------------
		private bool useDifferentHeaderFooterOnFirstPage;
		private ArrayList headerFirstPage;
		private ArrayList footerFirstPage;
		private double headerBottomMarginCm;
		private double footerTopMarginCm;
		private double headerHeightCm;
		private double footerHeightCm;
		/// <summary>
		/// Set through setPages and handed unchanged to each item's printToReport.
		/// </summary>
		public int pageNo, noOfPages;
		
		//parent
		protected internal AjReport parentReport;
		
		public AjPage(AjReport parentReport):base()
		{
			header = new ArrayList();
			body = new ArrayList();
			footer = new ArrayList();
			//-------------
			useDifferentHeaderFooterOnFirstPage = false;
			headerFirstPage = null;
			footerFirstPage = null;
			headerBottomMarginCm = 0.5;
			footerTopMarginCm = 0.5;
			headerHeightCm = 1.0;
			footerHeightCm = 1.0;
			//----------------
			
			this.parentReport = parentReport;
		}

    /// <summary>
    /// Always reports that the page exists; pageIndex is not consulted.
    /// </summary>
    public virtual AjPrintableConstants print(System.Drawing.Graphics graphics, PageSettings pageFormat, int pageIndex) {
      Graphics g = graphics;
      parentReport.initGraphicDevice(g);
      System.Collections.IEnumerator i;
      double addvert;
	  // Kept so each band can restart from the untranslated transform instead of adding its offset
	  // to the previous band's.
	  Matrix theOriginalMatrix = g.Transform;

      //Set clip area
	  g.SetClip(new Rectangle(0, 0,pageFormat.PaperSize.Width*72/100,pageFormat.PaperSize.Height*72/100));
 
      //Print borders
      parentReport.drawBorders(g, pageFormat, this);

      //Print background
	  parentReport.background(graphics, pageFormat, pageNo, noOfPages);

      // Translate origin to account for margins:
	  g.TranslateTransform(AjPaperSize.getDpiFromPt(pageFormat.Bounds.X), AjPaperSize.getDpiFromPt(pageFormat.Bounds.Y));
	  //Header
      addvert = 0;
      for (i = header.GetEnumerator(); i.MoveNext(); ) {
		AjPrintObjectInterface tpo =(AjPrintObjectInterface) i.Current;
		// Each item is printed at the running offset and returns its height, so the next item
		// starts below it. The width is the printable width in hundredths of an inch, scaled by
		// 72/100 to points and then to centimetres: 650 gives 468 pt, which gives 16.51 cm.
		addvert += tpo.printToReport(g, 0, addvert, AjPaperSize.getCmFromPt((pageFormat.Bounds.Width*72/100)), pageNo, noOfPages);
      }

	  g.Transform = theOriginalMatrix;
	  // Translate origin also to height of header
	  g.TranslateTransform(AjPaperSize.getDpiFromPt(pageFormat.Bounds.X), (float)(AjPaperSize.getDpiFromPt(pageFormat.Bounds.Y) + HeaderSizeWithMarginDpi));
	  //Body
	  addvert = 0;
      for (i = body.GetEnumerator(); i.MoveNext(); ) {
		  AjPrintObjectInterface tpo =(AjPrintObjectInterface) i.Current;
		  addvert += tpo.printToReport(g, 0, addvert, AjPaperSize.getCmFromPt((pageFormat.Bounds.Width*72/100)), pageNo, noOfPages);
      }
	  
	  g.Transform = theOriginalMatrix;
	  // Places the footer origin at the bottom of the printable area minus the footer height, so
	  // footer items start there and grow downward.
	  g.TranslateTransform(AjPaperSize.getDpiFromPt(pageFormat.Bounds.X), (float)(AjPaperSize.getDpiFromPt((double)pageFormat.Bounds.Y + pageFormat.Bounds.Height*72/100) - FooterSizeWithMarginDpi + AjPaperSize.getDpiFromCm(footerTopMarginCm)));
	  //Footer
	  addvert = 0;
      for (i = footer.GetEnumerator(); i.MoveNext(); ) {
		  AjPrintObjectInterface tpo =(AjPrintObjectInterface) i.Current;
		  addvert += tpo.printToReport(g, 0, addvert, AjPaperSize.getCmFromPt((pageFormat.Bounds.Width*72/100)), pageNo, noOfPages);
      }
      
      return (AjPrintableConstants.PAGE_EXISTS);
    }

		//================ AjPage =====================================

		public virtual bool anythingInBody()
		{
			return body.Count > 0;
		}

		public virtual void  setPages(int page, int maxPage)
		{
			this.pageNo = page;
			this.noOfPages = maxPage;
		}
	}
}
