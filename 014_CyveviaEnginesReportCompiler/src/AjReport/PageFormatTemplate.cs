/*
 * Holds a named page format: page width and height, the four page margins, and the minimum height
 * and spacing of the header and footer, all in centimetres. The name is fixed at construction.
 * Every other value has a plain getter and setter that stores the value as given, with no unit
 * conversion, range check or link between fields. Any layout that combines these values into a
 * printable area must do so itself, because nothing here computes it.
 */
namespace Cyvevia.Engines.ReportCompiler.AjReport {
    #region using directives
    using System.Resources;
    #endregion
    
    /// <summary>
    /// Defines a named page format with its size, margins and header and footer spacing in centimetres.
    /// </summary>
    public class PageFormatTemplate
	{
        /// <summary>
        /// Only the constructor assigns this, since the property has no setter, so a template's
        /// name cannot change after creation.
        /// </summary>
        private string name;
        private double pageWidthCm;
        private double pageHeightCm;
        private double pageLeftMarginCm;
        private double pageTopMarginCm;
        private double pageRightMarginCm;
        private double pageBottomMarginCm;
        /// <summary>
        /// The header and footer values are independent of the page margins. Nothing here adds them
        /// together or checks that they fit within the page height.
        /// </summary>
        private double headerMinHeightCm;
        private double headerMarginBottomCm;
        private double footerMinHeightCm;
        private double footerMarginTopCm;

        public virtual string Name
        {
            get
            {
                return name;
            }
        }
        
        /// <summary>
        /// Like the other setters, this accepts any double, including a negative value or one
        /// larger than the page, and stores it unchanged.
        /// </summary>
        public virtual double PageLeftMarginCm
        {
            set
            {
                pageLeftMarginCm = value;
            }
            get
            {
                return pageLeftMarginCm;
            }
            
        }
        public virtual double PageTopMarginCm
        {
            set
            {
                pageTopMarginCm = value;
            }
            get
            {
                return pageTopMarginCm;
            }
        }
        public virtual double PageRightMarginCm
        {
            set
            {
                pageRightMarginCm = value;
            }
            get
            {
                return pageRightMarginCm;
            }
            
        }
        public virtual double PageBottomMarginCm
        {
            set
            {
                pageBottomMarginCm = value;
            }
            get
            {
                return pageBottomMarginCm;
            }
        }
        public virtual double HeaderMinHeightCm
        {
            set
            {
                headerMinHeightCm = value;
            }
            get
            {
                return headerMinHeightCm;
            }
        }
        public virtual double HeaderMarginBottomCm
        {
            set
            {
                headerMarginBottomCm = value;
            }
            get
            {
                return headerMarginBottomCm;
            }
            
        }
        public virtual double FooterMinHeightCm
        {
            set
            {
                footerMinHeightCm = value;
            }
            get
            {
                return footerMinHeightCm;
            }
        }
        public virtual double FooterMarginTopCm
        {
            set
            {
                footerMarginTopCm = value;
            }
            get
            {
                return footerMarginTopCm;
            }
        }
        /// <summary>
        /// Page size is set only through these two setters; the name has no effect on it.
        /// </summary>
        public virtual double PageHeightCm
        {
            set
            {
                pageHeightCm = value;
            }
            get
            {
                return pageHeightCm;
            }
        }
        public virtual double PageWidthCm
        {
            set
            {
                pageWidthCm = value;
            }
            get
            {
                return pageWidthCm;
            }
        }
        
        /// <summary>
        /// Only the four margins are set to 0 here. Page size and the header and footer values keep
        /// the double default, which is also 0, so a new template has zero width and height until
        /// its setters are called.
        /// </summary>
        public PageFormatTemplate(string name)
        {
            this.name = name;
            pageLeftMarginCm = 0;
            pageTopMarginCm = 0;
            pageRightMarginCm = 0;
            pageBottomMarginCm = 0;
        }
    }
}
