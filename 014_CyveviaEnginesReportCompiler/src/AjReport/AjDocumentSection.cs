/*
 * Describes one document section: its page height, width and four margins in centimetres, all
 * read-write. It also holds an id and an AjPage built for the parent report, and both of these are
 * fixed at construction.
 */
namespace Cyvevia.Engines.ReportCompiler.AjReport 
{
    public class AjDocumentSection
    {
        public virtual double PageBottomMarginCm
        {
            get
            {
                return pageBottomMarginCm;
            }
            set
            {
                pageBottomMarginCm = value;
            }
        }

        public virtual double PageLeftMarginCm
        {
            get
            {
                return pageLeftMarginCm;
            }
            set
            {
                pageLeftMarginCm = value;
            }
        }

        public virtual double PageRightMarginCm
        {
            get
            {
                return pageRightMarginCm;
            }
            set
            {
                pageRightMarginCm = value;
            }
        }

        public virtual double PageTopMarginCm
        {
            get
            {
                return pageTopMarginCm;
            }
            set
            {
                pageTopMarginCm = value;
            }
        }

        public virtual string SectionId
        {
            get
            {
                return sectionId;
            }
        }

        public virtual AjPage Page
        {
            get
            {
                return page;
            }
        }

        public virtual double PageHeightCm
        {
            get
            {
                return pageHeightCm;
            }
            set
            {
                pageHeightCm = value;
            }
        }

        public virtual double PageWidthCm
        {
            get
            {
                return pageWidthCm;
            }
            set
            {
                pageWidthCm = value;
            }
        }

        /// <summary>
        /// All sizes and margins start at 0 until set, and nothing here checks that the margins fit
        /// inside the page.
        /// </summary>
        private string sectionId;
        private double pageLeftMarginCm;
        private double pageTopMarginCm;
        private double pageRightMarginCm;
        private double pageBottomMarginCm;
        private double pageHeightCm;
        private double pageWidthCm;
        /// <summary>
        /// Assigned once in the constructor. Page has no setter, so the section keeps this page for
        /// its whole lifetime.
        /// </summary>
        private AjPage page = null;

        /// <summary>
        /// The parent report is only handed to the new AjPage; the section keeps no reference to
        /// it. The parameter SectionId shares the property's name, but this line stores the
        /// parameter in the field.
        /// </summary>
        public AjDocumentSection(string SectionId, AjReport parentReport)
        {
            sectionId = SectionId;
            page = new AjPage(parentReport);
        }
    }
}
