/*
 * Turns a pair of OpenOffice XML documents, one holding styles and one holding content, into
 * objects added to an AjReport. The constructor reads every style, page master and master page
 * into lists, then copies the margins and paper size of the master page named "Standard" onto the
 * report. Callers then run header, footer or body. Each walks one XML subtree through
 * checkChildElements and checkElement, building paragraphs, tables, table-of-content entries,
 * images and bookmarks. The walk keeps shared state in fields: the current table, row, cell and
 * paragraph, a stack of styles and a bookmark cache. It looks styles up first in whichever
 * automatic style list is active.
 */
using System;
using System.Xml;
using System.Collections;
using Cyvevia.Engines.ReportCompiler;
using Cyvevia.Engines.ReportCompiler.AjReport;
using SupportClass = Cyvevia.Engines.ReportCompiler.SupportClass;
namespace Cyvevia.Engines.ReportCompiler.AjReport
{
	
	/// <summary> Summary description for XmlToAjReport.
	/// 
	/// </summary>
	public class XmlToAjReport
	{
		/// <summary>
		/// Write-only. When set before the walk, images anchored as characters are built from their
		/// link and this owner instead of from the compiled documents' file URL.
		/// </summary>
		public virtual ResourceOwnerInterface ResourceOwner
		{
			set
			{
				this.resourceOwner = value;
			}
			
		}
        /// <summary>
        /// The table, row and cell being built. Each is non-null only while checkElement is inside
        /// the matching element. A non-null cellData makes new paragraphs go into the cell rather
        /// than into the report.
        /// </summary>
        internal AjTable table = null;
        internal AjRowData rowData = null;
        internal AjCellData cellData = null;
        /// <summary>
        /// Paragraph currently being filled. It is set when a p element starts and reset to null
        /// once added, so tabs, breaks, page numbers and bookmarks outside a paragraph see null.
        /// </summary>
        internal AjParagraph p;
        internal AjReport report;
        /// <summary>
        /// Table of content most recently started. The source, entry-template, tab-stop,
        /// page-number and source-style elements all write into it, so they rely on a
        /// table-of-content element having come first.
        /// </summary>
        internal AjTableOfContent toc = null;
        /// <summary>
        /// Counts table-header-columns elements seen in the current table. It is reset for each
        /// table and decides the value passed to each body row.
        /// </summary>
        internal int tableHeaderRowCount = 0;
        /// <summary>
        /// True only while the children of table-header-rows or table-header-columns are visited,
        /// which routes rows to the table header.
        /// </summary>
        internal bool inTableHeader = false;
        internal OpenOfficeCompiledDocuments openOfficeCompiledDocs;
        /// <summary>
        /// Bookmarks met while no paragraph is open. They are held until the next paragraph starts
        /// or the current block ends.
        /// </summary>
        internal ArrayList bookmarkCache = new ArrayList();
        /// <summary>
        /// Names of bookmarks whose start has been seen and whose end has not. A bookmark-end is
        /// kept only if its name is here.
        /// </summary>
        internal Hashtable startBookmarkIds = new Hashtable();
        /// <summary>
        /// Stack of the paragraph style and any nested span styles enclosing the current text. The
        /// last entry is the innermost element.
        /// </summary>
        internal ArrayList paragraphStyleStack;
        internal string defaultFieldFormat;
        /// <summary>
        /// Set from a default-style element of family paragraph. It is the base for paragraph
        /// styles whose parent is not found, and the fallback when the style stack holds no
        /// paragraph template.
        /// </summary>
        internal AjParagraphTemplate defaultParagraphTemplate = null;
        /// <summary>
        /// The URI fields are matched against element and attribute namespaces in the OpenOffice
        /// XML read below.
        /// </summary>
        internal string officeNamespacePrefix = "office";
        internal string officeNamespaceURI = "http://openoffice.org/2000/office";
        internal string styleNamespacePrefix = "style";
        internal string styleNamespaceURI = "http://openoffice.org/2000/style";
        internal string textNamespacePrefix = "text";
        internal string textNamespaceURI = "http://openoffice.org/2000/text";
        internal string tableNamespacePrefix = "table";
        internal string tableNamespaceURI = "http://openoffice.org/2000/table";
        internal string foNamespacePrefix = "fo";
        internal string foNamespaceURI = "http://www.w3.org/1999/XSL/Format";
        internal string xlinkNamespacePrefix = "xlink";
        internal string xlinkNamespaceURI = "http://www.w3.org/1999/xlink";
        internal string drawNamespacePrefix = "draw";
        internal string drawNamespaceURI = "http://openoffice.org/2000/drawing";
        internal string svgNamespacePrefix = "svg";
        internal string svgNamespaceURI = "http://www.w3.org/2000/svg";
        internal CompilerAddressInterface addressInterface;
        /// <summary>
        /// styleList holds named styles from the styles document. The two automatic lists hold
        /// automatic styles from the styles and content documents, and activeStyleList points at
        /// one of them.
        /// </summary>
        internal ArrayList styleList;
        internal ArrayList activeStyleList;
        internal ArrayList automaticStyleListStyles;
        internal ArrayList automaticStyleListContent;
        /// <summary>
        /// Page masters (PageFormatTemplate) are gathered from all three style sections. Master
        /// pages (PageContent) each pair a page master with its header and footer elements.
        /// </summary>
        internal ArrayList pageMasterStyles;
        internal ArrayList masterPageStyles;
        internal ResourceOwnerInterface resourceOwner;

        /// <summary>
        /// compiledDocs must carry both Styles and Content, since generateStyleList reads both
        /// right away. The report's margins and paper size change only if a master page named
        /// "Standard" exists and has a page format.
        /// </summary>
        public XmlToAjReport(AjReport report, OpenOfficeCompiledDocuments compiledDocs)
        {
            this.report = report;
            this.openOfficeCompiledDocs = compiledDocs;
            this.paragraphStyleStack = new ArrayList();
            this.styleList = null;
            this.activeStyleList = null;
            this.automaticStyleListStyles = null;
            this.automaticStyleListContent = null;
            this.resourceOwner = null;
            // Must run before FindMasterPageWithName, which enumerates masterPageStyles; that list
            // is still null until generateStyleList creates it.
            this.generateStyleList();
			PageContent content = FindMasterPageWithName("Standard");
			
			if (content != null)
			{
				PageFormatTemplate template = content.PageFormatTemplate;
				
				if (template != null)
				{
					report.MarginLeftCm = template.PageLeftMarginCm;
					report.MarginTopCm = template.PageTopMarginCm;
					report.MarginRightCm = template.PageRightMarginCm;
					report.MarginBottomCm = template.PageBottomMarginCm;
					report.HeaderBottomMarginCm = template.HeaderMarginBottomCm;
					report.HeaderHeightCm = template.HeaderMinHeightCm;
					report.FooterHeightCm = template.FooterMinHeightCm;
					report.FooterTopMarginCm = template.FooterMarginTopCm;
					report.PaperSize.setPaperSize(template.PageWidthCm, template.PageHeightCm);
				}
			}
        }

        /// <summary>
        /// Returns the first child that is an element, skipping text, whitespace and comment nodes,
        /// or null when there is none.
        /// </summary>
        private XmlElement FirstChildElement(XmlElement e)
        {
            int i;
            for (i = 0; i < e.ChildNodes.Count; i++)
            {
                if (e.ChildNodes[i] is XmlElement) return (XmlElement)e.ChildNodes[i];
            }
            return null;
        }
		/// <summary>
		/// The list findFormatStyle consults before the named styles; switched by
		/// activateStyleList.
		/// </summary>
		private ArrayList ActiveStyleList
		{
			get
			{
				return activeStyleList;
			}
			
		}
		private AjFontTemplate ParagraphTemplate
		{
			get
			{
				// Walks the stack from the top down and returns the nearest paragraph template, so
				// text inside nested spans still gets the enclosing paragraph's style. With no
				// paragraph template on the stack it falls back to defaultParagraphTemplate.
				int i = paragraphStyleStack.Count - 1;
				while (!(i < 0))
				{
					AjFontTemplate styleSheet = (AjFontTemplate) paragraphStyleStack[i];
					if (styleSheet is AjParagraphTemplate)
						return styleSheet;
					i--;
				}
				return defaultParagraphTemplate;
			}
			
		}
		private AjFontTemplate ConcatLinkedTemplate
		{
			get
			{
				// Gives the span styling for the current text, or null when the stack is empty or
				// its top is a paragraph template.
				int i = paragraphStyleStack.Count - 1;
				
				if (!(i < 0))
				{
					// With stack [P, S1] the second test returns S1 itself, with no copy made.
					if (paragraphStyleStack[i] is AjParagraphTemplate)
						return null;
					else if (i >= 1 && paragraphStyleStack[i - 1] is AjParagraphTemplate)
						return (AjFontTemplate) paragraphStyleStack[i];
					else
					{
						// With [P, S1, S2] control reaches this loop: S1 is cloned, then S2 is
						// merged in through concatAttributes. Every paragraph template is skipped,
						// and the result is a fresh object.
						i = 0;
						AjFontTemplate res = null;
						while (i < paragraphStyleStack.Count)
						{
							if (!(paragraphStyleStack[i] is AjParagraphTemplate))
								res = (res == null)?((AjFontTemplate)((AjFontTemplate) paragraphStyleStack[i]).Clone()):res.concatAttributes((AjFontTemplate) paragraphStyleStack[i]);
							i++;
						}
						return res;
					}
				}
				else
				{
					return null;
				}
			}
			
		}
		
		//*****************************************************************************
        // Sets fields in report with page-header
        //*****************************************************************************
		public virtual void  header(bool firstPage)
		{
			// Always reads the header of the master page named "Standard".
			XmlElement block = getHeaderElement("Standard");
			
			if (block != null)
			{
				// Header and footer elements come from the styles document, so its automatic
				// styles must be active while they are walked. The content list is restored
				// afterwards, ready for body.
				activateStyleList(automaticStyleListStyles);
				generateReportFromXmlDoomTree(block);
				activateStyleList(automaticStyleListContent);
			}
		}
		
		public virtual void  header(System.String sectionId)
		{
			// Uses the header of the master page named sectionId, or the "Standard" one when no
			// master page has that name.
			XmlElement block = getHeaderElement(sectionId);
			
			if (block != null)
			{
				activateStyleList(automaticStyleListStyles);
				generateReportFromXmlDoomTree(block);
				activateStyleList(automaticStyleListContent);
			}
		}
		
		//*****************************************************************************
        // Sets fields in report with page-footer
        //*****************************************************************************
		public virtual void  footer(bool firstPage)
		{
			// Always reads the footer of the master page named "Standard", switching style lists
			// the same way as header.
			XmlElement block = getFooterElement("Standard");
			
			if (block != null)
			{
				activateStyleList(automaticStyleListStyles);
				generateReportFromXmlDoomTree(block);
				activateStyleList(automaticStyleListContent);
			}
		}
		public virtual void  footer(System.String sectionId)
		{
			// Uses the footer of the master page named sectionId, or the "Standard" one when the
			// name is unknown.
			XmlElement block = getFooterElement(sectionId);
			
			if (block != null)
			{
				activateStyleList(automaticStyleListStyles);
				generateReportFromXmlDoomTree(block);
				activateStyleList(automaticStyleListContent);
			}
		}
		
		public virtual void  body()
		{
			// Nothing is produced unless both documents are loaded.
			if (openOfficeCompiledDocs != null && openOfficeCompiledDocs.Content != null && openOfficeCompiledDocs.Styles != null)
			{
				// The body is walked with the content document's automatic styles active. If the
				// content has no single body element, FindElement gives null and
				// generateReportFromXmlDoomTree does nothing.
				XmlElement body = FindElement(openOfficeCompiledDocs.Content, officeNamespaceURI, "body");
				activateStyleList(automaticStyleListContent);
				generateReportFromXmlDoomTree(body);
			}
		}
        private XmlElement FindElement(XmlDocument document, System.String namespaceURI, System.String elementString)
        {
            // Searches all descendants of the document element. Zero matches and several matches
            // both give null.
            XmlNodeList nl = document.DocumentElement.GetElementsByTagName(elementString, namespaceURI);

            if (nl.Count == 1)
                return (XmlElement)nl.Item(0);
            else
                return null;
        }
        //***********************************************************************************
        // Methods to generate the AjReport, reading from the openoffice XmlDocument read from ui
        //***********************************************************************************
        private XmlElement getHeaderElement(System.String sectionId)
        {
            // With no styles document there are no master pages and so no header.
            if (openOfficeCompiledDocs == null || openOfficeCompiledDocs.Styles == null) return null;
            PageContent masterPage = FindMasterPageWithName(sectionId);

            // A master page that exists but has no header gives null here without trying
            // "Standard". Only an unknown name triggers the fallback.
            if (masterPage != null)
            {
                return masterPage.Header;
            }
            else
            {
                masterPage = FindMasterPageWithName("Standard");
                return (masterPage != null) ? masterPage.Header : null;
            }
        }
        private XmlElement getFooterElement(System.String sectionId)
        {
            // Same lookup as getHeaderElement, returning the footer element instead.
            if (openOfficeCompiledDocs == null || openOfficeCompiledDocs.Styles == null) return null;
            PageContent masterPage = FindMasterPageWithName(sectionId);

            if (masterPage != null)
            {
                return masterPage.Footer;
            }
            else
            {
                masterPage = FindMasterPageWithName("Standard");
                return (masterPage != null) ? masterPage.Footer : null;
            }
        }
        private PageContent FindMasterPageWithName(System.String name)
        {
            IEnumerator mpc;

            // Linear search by exact, case-sensitive name; the first match wins if names repeat.
            mpc = masterPageStyles.GetEnumerator();

            while (mpc.MoveNext())
            {
                PageContent curr = (PageContent)mpc.Current;
                if (curr.Name.Equals(name))
                    return curr;
            }
            return null;
        }
        private void generateReportFromXmlDoomTree(XmlElement block)
        {
            // Walks one header, footer or body subtree, then flushes any bookmarks still cached
            // because no paragraph followed them.
            if (block != null && report != null)
            {
                checkChildElements(block);
                for (int i = 0; i < bookmarkCache.Count; i++)
                {
                    // Only starts (kind 0) are flushed, and cached ends are dropped by the Clear
                    // below. A start goes to the open paragraph if there is one, otherwise
                    // straight to the report.
                    if (((AjBookmark)bookmarkCache[i]).Kind == 0)
                    {
						if (p != null)
						{
							p.addBookmark((AjBookmark)bookmarkCache[i]);
						}
						else
						{
							report.addBookmark((AjBookmark)bookmarkCache[i]);
						}
					}
                }
                // Clearing both collections keeps bookmark state from one block, such as a header,
                // out of the next walk.
                bookmarkCache.Clear();
                startBookmarkIds.Clear();
            }
        }
        private double getCm(System.String s)
        {
            // Converts an OpenOffice length to centimetres by its unit suffix. "2.5cm" gives 2.5,
            // "10mm" goes through getCmFromMm, and "1inch" strips four characters before
            // getCmFromInch. Null, an empty string or an unknown unit such as "12px" gives 0. A
            // known suffix on text that is not a number makes double.Parse throw.
            if (s == null) return 0;
            if (s.EndsWith("cm")) return double.Parse(s.Substring(0, (s.Length - 2) - (0)), AjNumberFormatInfo.INSTANCE.NumberFormatInfo);
            if (s.EndsWith("mm")) return (AjPaperSize.getCmFromMm(double.Parse(s.Substring(0, (s.Length - 2) - (0)), AjNumberFormatInfo.INSTANCE.NumberFormatInfo)));
            if (s.EndsWith("inch")) return (AjPaperSize.getCmFromInch(double.Parse(s.Substring(0, (s.Length - 4) - (0)), AjNumberFormatInfo.INSTANCE.NumberFormatInfo)));
            if (s.EndsWith("pt")) return (AjPaperSize.getCmFromPt(double.Parse(s.Substring(0, (s.Length - 2) - (0)), AjNumberFormatInfo.INSTANCE.NumberFormatInfo)));

            return 0;
        }

		internal static double getPt(System.String s)
		{
			// Same suffix rules as getCm, but the result is in points. A "pt" value is returned as
			// parsed, "12pt" giving 12, and unknown units give 0.
			if (s == null)
				return 0;
			if (s.EndsWith("cm"))
				return (AjPaperSize.getPtFromCm(double.Parse(s.Substring(0, (s.Length - 2) - (0)), AjNumberFormatInfo.INSTANCE.NumberFormatInfo)));
			if (s.EndsWith("mm"))
				return (AjPaperSize.getPtFromMm(double.Parse(s.Substring(0, (s.Length - 2) - (0)), AjNumberFormatInfo.INSTANCE.NumberFormatInfo)));
			if (s.EndsWith("inch"))
				return (AjPaperSize.getPtFromInch(double.Parse(s.Substring(0, (s.Length - 4) - (0)), AjNumberFormatInfo.INSTANCE.NumberFormatInfo)));
			if (s.EndsWith("pt"))
				return double.Parse(s.Substring(0, (s.Length - 2) - (0)), AjNumberFormatInfo.INSTANCE.NumberFormatInfo);
			
			return 0;
		}
        private void checkChildElements(XmlElement e)
        {
            // Visits every child node in document order. Text and whitespace nodes are children
            // too, so they reach the current paragraph.
            XmlNodeList nl = e.ChildNodes;
            for (int i = 0; i < nl.Count; i++)
            {
                checkElement(nl.Item(i));
            }
        }
        private void checkElement(XmlNode node)
        {
			// Dispatches on node type and, for elements, on local name alone. Only tab-stop also
			// requires the text namespace.
			if (node is XmlText)
			{
                // Text and whitespace go to the open paragraph, and generateTextInCurrentObject
                // drops them when no style is on the stack.
                generateTextInCurrentObject(((XmlText)node).Data);
			}
			else if(node is XmlWhitespace)
			{
				generateTextInCurrentObject(((XmlWhitespace)node).Data);
			}
            else if (node is XmlEntityReference)
            {
                checkEntity((XmlEntityReference)node);
            }
            else if (node is XmlElement)
            {
                XmlElement elem = (XmlElement)node;

                // A paragraph returns at once; its children are walked inside
                // getInfoFromParagraphAttributes.
                if (elem.LocalName.Equals("p"))
                {
                    getInfoFromParagraphAttributes(elem);
                    return;
                }
                if (elem.LocalName.Equals("tab-stop") && elem.NamespaceURI != null && elem.NamespaceURI.Equals(textNamespaceURI))
                {
                    // Tabs and line breaks outside an open paragraph are ignored.
                    if (p != null) p.addTab();
                    return;
                }
                if (elem.LocalName.Equals("line-break"))
                {
                    if (p != null) p.addNewLine();
                    return;
                }
                if (elem.LocalName.Equals("table"))
                {
                    // The table style must be found, since its fields are read without a null
                    // check.
                    TableTemplate t = (TableTemplate)findFormatStyle(elem.GetAttribute("style-name", tableNamespaceURI));

					// A table whose style names a master page starts a new document section. The
					// section carries that master page's margins, header and footer sizes and page
					// size.
					if (t.masterPageStyle != null && !t.masterPageStyle.Equals(""))
					{
						AjDocumentSection section = report.addDocumentSection(t.masterPageStyle);
						// The master page name must exist here, because PageFormatTemplate is read
						// from the lookup result directly.
						PageFormatTemplate pft = FindMasterPageWithName(t.masterPageStyle).PageFormatTemplate;
						
						if (section != null && pft != null)
						{
							section.Page.HeaderBottomMarginCm = pft.HeaderMarginBottomCm;
							section.Page.FooterTopMarginCm = pft.FooterMarginTopCm;
							section.Page.HeaderHeightCm = pft.HeaderMinHeightCm;
							section.Page.FooterHeightCm = pft.FooterMinHeightCm;
							
							section.PageBottomMarginCm = pft.PageBottomMarginCm;
							section.PageLeftMarginCm = pft.PageLeftMarginCm;
							section.PageRightMarginCm = pft.PageRightMarginCm;
							section.PageTopMarginCm = pft.PageTopMarginCm;
							section.PageHeightCm = pft.PageHeightCm;
							section.PageWidthCm = pft.PageWidthCm;
						}
					}
					
					// Reset per table so header counting starts fresh.
					tableHeaderRowCount = 0;
					
					
					// The table is kept in the field so column, row and cell elements among its
					// children can add to it. It joins the report only after all children are
					// visited.
					table = new AjTable();
                    table.HardPageBreakBeforeObject = t.breakBefore;
                    table.setKeepWithNext(t.keepWithNext);
                    table.BreakBetweenRows = t.breakBetweenRows;
                    table.LeftMargin = t.leftMargin;
                    table.MasterPageStyle = t.masterPageStyle;

                    checkChildElements(elem);

					// After a section-starting table, a paragraph with the "Normal" style is added
					// to the report before the table itself.
					if (t.masterPageStyle != null && !t.masterPageStyle.Equals(""))
					{
						AjParagraphTemplate defaultTemplate = (AjParagraphTemplate) findFormatStyle("Normal");
						if (defaultTemplate != null)
						{
							report.addParagraph(new AjParagraph(report, defaultTemplate));
						}
					}

					report.addTable(table);
                    // Clearing the field marks that no table is open.
                    table = null;
                    return;
                }
                if (elem.LocalName.Equals("page-number"))
                {
                    // Page number and page count become paragraph fields with the tokens "%P" and
                    // "%T". Both read p without a check, so they need an open paragraph.
                    p.addPageNo("%P");
                    return;
                }
                if (elem.LocalName.Equals("page-count"))
                {
                    p.addPageNo("%T");
                    return;
                }
                if (elem.LocalName.Equals("span"))
                {
                    // Spans push their style only for the duration of their children.
                    getInfoFromSpanAttributes(elem);
                    return;
                }
                if (elem.LocalName.Equals("image"))
                {
                    // Width and height come from the svg attributes in centimetres, 0 when absent.
                    // There is no return after this block, so control goes on through the
                    // remaining name tests, none of which match "image".
                    System.String anchorType = elem.GetAttribute("anchor-type", textNamespaceURI);
                    double width = getCm(elem.GetAttribute("width", svgNamespaceURI));
                    double height = getCm(elem.GetAttribute("height", svgNamespaceURI));

					if (anchorType != null)
					{
						System.String href = elem.GetAttribute("href", xlinkNamespaceURI);

						// A leading "#" in the link is removed, so "#Pictures/a.png" becomes
						// "Pictures/a.png".
						if (href != null && href.StartsWith("#"))
							href = href.Substring(1);

						
						// Only images anchored as characters are placed, and they need an open
						// paragraph.
						if (anchorType.Equals("as-char"))
						{
							AjImageChar imageChar;

							// With a resource owner the image is built from the link and the
							// owner; otherwise from the compiled documents' file URL and the link.
							if (resourceOwner != null)
							{
								p.addImageChar(imageChar = new AjImageChar(href, resourceOwner));
							}
							else
							{
								p.addImageChar(imageChar = new AjImageChar(openOfficeCompiledDocs.FileUrl, href));
							}
                            imageChar.goalWidthCM = width;
                            imageChar.goalHeightCM = height;
                        }
					}
				}
                // Column and row groups add nothing themselves; only their children matter.
                if (elem.LocalName.Equals("table-column-group"))
                {
                    /* Ignore, but check the children */
                    checkChildElements(elem);
                    return;
                }
                if (elem.LocalName.Equals("table-header-columns"))
                {
                    // Header columns open a new row definition and count as one header row for the
                    // body rows that follow.
                    inTableHeader = true;
                    table.addRowDefinition();
                    checkChildElements(elem);
                    tableHeaderRowCount++;
                    inTableHeader = false;
                    return;
                }
                if (elem.LocalName.Equals("table-columns"))
                {
                    // A plain column group also opens a row definition before its columns are
                    // added.
                    table.addRowDefinition();
                    checkChildElements(elem);
                    return;
                }
                if (elem.LocalName.Equals("table-column"))
                {
                    // number-columns-repeated says how many identical column definitions to add.
                    // Absent, GetAttribute gives an empty string and one column is added; "3" adds
                    // three of the style's width.
                    System.String s = elem.GetAttribute("number-columns-repeated", tableNamespaceURI);
                    int i = (s == "") ? 1 : int.Parse(s);
                    // The column style must be found, since its width is read unchecked.
                    TableColumnTemplate t = (TableColumnTemplate)findFormatStyle(elem.GetAttribute("style-name", tableNamespaceURI));

                    // Columns that appear without an enclosing table-columns element still get a
                    // row definition to go into.
                    if (table.RowColumnsDefinition.Count == 0) table.addRowDefinition();
                    for (int j = 1; j <= i; j++) table.addColumnDefinition(new AjCellDefinition(t.width));
                    checkChildElements(elem);
                    return;
                }
                if (elem.LocalName.Equals("table-row-group"))
                {
                    /* Ignore, but check the children */
                    checkChildElements(elem);
                    return;
                }
                if (elem.LocalName.Equals("table-header-rows"))
                {
                    // Rows under table-header-rows go to the table header.
                    inTableHeader = true;
                    checkChildElements(elem);
                    inTableHeader = false;
                    return;
                }
                if (elem.LocalName.Equals("table-rows"))
                {
                    checkChildElements(elem);
                    return;
                }
                if (elem.LocalName.Equals("table-row"))
                {
                    // Header rows get 0. Body rows get 1 when the table has had header columns,
                    // and 0 otherwise.
                    rowData = new AjRowData(inTableHeader ? 0 : (tableHeaderRowCount > 0 ? 1 : 0));
                    checkChildElements(elem);
                    // The row is filled by its cells first, then filed as a header or body row.
                    if (inTableHeader)
                        table.addHeaderRowData(rowData);
                    else
                        table.addBodyRowData(rowData);
                    rowData = null;
                    return;
                }
                if (elem.LocalName.Equals("covered-table-cell"))
                {
                    // Covered cells are added to the row like ordinary cells, built with true.
                    // Paragraphs among their children still go into them through cellData.
                    cellData = new AjCellData(true);
                    checkChildElements(elem);
                    rowData.addCellData(cellData);
                    cellData = null;
                    return;
                }
                if (elem.LocalName.Equals("table-cell"))
                {
                    // number-columns-spanned defaults to 1 when absent; "2" builds the cell with
                    // 2.
                    System.String s = elem.GetAttribute("number-columns-spanned", tableNamespaceURI);
                    int i = (s != "") ? int.Parse(s) : 1;
                    cellData = new AjCellData(i);
                    // Children are walked first, so paragraphs land in the cell while cellData is
                    // set. The format is attached afterwards.
                    checkChildElements(elem);
                    System.String styleName = elem.GetAttribute("style-name", tableNamespaceURI);
                    // The cell style must be found, since its fields are read unchecked.
                    TableCellTemplate t = (TableCellTemplate)findFormatStyle(styleName);
                    AjCellFormat cf = new AjCellFormat();
                    // Sides are indexed left 0, top 1, right 2, bottom 3. A border or padding of
                    // -1 in the style switches that side off, while the value is still passed on.
                    cf.VerticalJustify = t.verticalJustify;
                    cf.setLineOn(0, t.leftBorderPt != -1);
                    cf.setLineWidthPt(0, t.leftBorderPt);
                    cf.setPadOn(0, t.leftPadPt != -1);
                    cf.setPadPt(0, t.leftPadPt);
                    cf.setLineOn(1, t.topBorderPt != -1);
                    cf.setLineWidthPt(1, t.topBorderPt);
                    cf.setPadOn(1, t.topPadPt != -1);
                    cf.setPadPt(1, t.topPadPt);
                    cf.setLineOn(2, t.rightBorderPt != -1);
                    cf.setLineWidthPt(2, t.rightBorderPt);
                    cf.setPadOn(2, t.rightPadPt != -1);
                    cf.setPadPt(2, t.rightPadPt);
                    cf.setLineOn(3, t.bottomBorderPt != -1);
                    cf.setLineWidthPt(3, t.bottomBorderPt);
                    cf.setPadOn(3, t.bottomPadPt != -1);
                    cf.setPadPt(3, t.bottomPadPt);
                    cellData.CellFormat = cf;
                    rowData.addCellData(cellData);
                    cellData = null;
                    return;
                }
                if (elem.LocalName.Equals("bookmark-start"))
                {
					// A start inside a paragraph goes straight to it. Otherwise it waits in the
					// cache for the next paragraph or the end of the block.
					if (p != null)
					{
						p.addBookmark(new AjBookmark(elem.GetAttribute("name", textNamespaceURI), 0));
					}
					else
					{
						bookmarkCache.Add(new AjBookmark(elem.GetAttribute("name", textNamespaceURI), 0));
					}
                    // The name is recorded either way so the matching end is accepted.
                    startBookmarkIds[elem.GetAttribute("name", textNamespaceURI)] = elem.GetAttribute("name", textNamespaceURI);
                    return;
                }
                if (elem.LocalName.Equals("bookmark-end"))
                {
                    // An end without a recorded start is ignored. A matched end removes the name,
                    // so a second end with the same name is ignored too.
                    if (startBookmarkIds[elem.GetAttribute("name", textNamespaceURI)] != null)
                    {
                        startBookmarkIds.Remove(elem.GetAttribute("name", textNamespaceURI));

						if (p != null)
						{
							p.addBookmark(new AjBookmark(elem.GetAttribute("name", textNamespaceURI), 1));
						}
						else
						{
                        bookmarkCache.Add(new AjBookmark(elem.GetAttribute("name", textNamespaceURI), 1));
                    }
                    }
                    return;
                }
                if (elem.LocalName.Equals("table-of-content"))
                {
                    // The table of content is added to the report at once and then filled in by
                    // its children.
                    toc = new AjTableOfContent();
                    report.addTableOfContent(toc);
                    checkChildElements(elem);
                    return;
                }
                if (elem.LocalName.Equals("table-of-content-source"))
                {
                    // outline-level must be present and an integer, since int.Parse throws on an
                    // empty string.
                    toc.levels = int.Parse(elem.GetAttribute("outline-level", textNamespaceURI));
                    // Page numbers stay off unless an index-entry-page-number element comes later.
                    toc.showPageNumbers = false;
                    // Either source-style attribute set to "true" turns on useSourceStyles.
                    toc.useSourceStyles = elem.GetAttribute("use-source-styles", textNamespaceURI).Equals("true") || elem.GetAttribute("use-index-source-styles", textNamespaceURI).Equals("true");
                    toc.useIndexMarks = elem.GetAttribute("use-index-marks", textNamespaceURI).Equals("true");
                    checkChildElements(elem);
                    return;
                }
                if (elem.LocalName.Equals("table-of-content-entry-template"))
                {
                    // A missing style name falls back to "Normal". The lookup uses only the named
                    // style list.
                    System.String styleName = elem.GetAttribute("style-name", textNamespaceURI);
                    if (styleName.Length == 0) styleName = "Normal";
                    AjBaseTemplate template = findFormatStyleInList(styleList, styleName);
                    if (template == null) template = findFormatStyleInList(styleList, "Normal");
                    // When the style is not found, the "Normal" template is registered under the
                    // original name. Nothing is registered when neither exists.
                    if (template != null) toc.addFormatStyle(int.Parse(elem.GetAttribute("outline-level", textNamespaceURI)), styleName, template);
                    checkChildElements(elem);
                    return;
                }
                if (elem.LocalName.Equals("index-entry-tab-stop"))
                {
                    // Only a right tab and a "." leader are recognised; any other type or leader
                    // character sets these flags to false.
                    toc.rightAlignPageNumbers = elem.GetAttribute("type", styleNamespaceURI).Equals("right");
                    toc.showTabLeader = elem.GetAttribute("leader-char", styleNamespaceURI).Equals(".");
                    return;
                }
                if (elem.LocalName.Equals("index-entry-page-number"))
                {
                    // Page numbers in the table of content are switched on by this element alone.
                    toc.showPageNumbers = true;
                    return;
                }
                if (elem.LocalName.Equals("index-source-styles"))
                {
                    checkChildElements(elem);
                    return;
                }
                if (elem.LocalName.Equals("index-source-style"))
                {
                    XmlElement parentElement = (XmlElement)elem.ParentNode;
                    // The outline level comes from the enclosing index-source-styles element, so
                    // each listed style is registered for that level.
                    toc.addBuildStyle(int.Parse(parentElement.GetAttribute("outline-level", textNamespaceURI)), elem.GetAttribute("style-name", textNamespaceURI));
                    return;
                }
                if (elem.LocalName.Equals("toc-mark"))
                {
                    // A toc mark needs an open paragraph and an integer outline level.
                    p.addTOCIndexField(elem.GetAttribute("string-value", textNamespaceURI), int.Parse(elem.GetAttribute("outline-level", textNamespaceURI)));
                    return;
                }
            }

        }
        //************************************
        // Attribute utilities
        //************************************
        private void generateTextStyles(XmlElement e, AjFontTemplate ft)
        {
            // Copies font settings from each properties child of a style element into ft.
            // Attributes not tested below are skipped, and later properties elements overwrite
            // earlier ones.
            XmlNodeList nl = e.ChildNodes;
            for (int i = 0; i < nl.Count; i++)
            {
                if (nl.Item(i) is XmlElement)
                {
                    XmlElement el = (XmlElement)(nl.Item(i));
                    if (el.LocalName.Equals("properties"))
                    {
                        XmlNamedNodeMap nnm = el.Attributes;
                        for (int j = 0; j < nnm.Count; j++)
                        {
                            XmlAttribute xmlAttr = (XmlAttribute)nnm.Item(j);
                            System.String s = xmlAttr.LocalName;

                            if (s.Equals("font-style-name"))
                            {
                                ft.FontName = xmlAttr.Value;
                            }
                            else if (s.Equals("font-family-generic"))
                            {
                                ft.GenericFontFamily = xmlAttr.Value;
                            }
                            else if (s.Equals("font-pitch"))
                            {
                                // not supported yet -> ignore
                            }
                            else if (s.Equals("font-size"))
                            {
                                System.String str = xmlAttr.Value;
                                if (str.EndsWith("pt")) str = str.Substring(0, (str.Length - 2) - (0));
                                // Only whole points parse: "12pt" gives 12, while "10.5pt" or a
                                // percentage makes int.Parse throw.
                                ft.FontSize = int.Parse(str);
                            }
                            else if (s.Equals("font-weight"))
                            {
                                // Font flags are set or cleared by bit: bold 1, italic 2,
                                // underline 4, subscript 8, superscript 16, crossing-out 32, as
                                // the calls below pass them.
                                ft.setAttributes(xmlAttr.Value.Equals("bold"), 1);
                            }
                            else if (s.Equals("font-style"))
                            {
                                ft.setAttributes(xmlAttr.Value.Equals("italic"), 2);
                            }
                            else if (s.Equals("text-underline"))
                            {
                                // none clears flag 4. single, double and dotted set FontUnderlined
                                // to 0, 1 and 2. Any other value is treated as single.
                                if (xmlAttr.Value.Equals("none"))
                                    ft.setAttributes(false, 4);
                                else if (xmlAttr.Value.Equals("single"))
                                {
                                    ft.FontUnderlined = 0;
                                    ft.setAttributes(true, 4);
                                }
                                else if (xmlAttr.Value.Equals("double"))
                                {
                                    ft.FontUnderlined = 1;
                                    ft.setAttributes(true, 4);
                                }
                                else if (xmlAttr.Value.Equals("dotted"))
                                {
                                    ft.FontUnderlined = 2;
                                    ft.setAttributes(true, 4);
                                }
                                else
                                {
                                    ft.FontUnderlined = 0;
                                    ft.setAttributes(true, 4);
                                }
                            }
                            else if (s.Equals("text-crossing-out"))
                            {
                                // Any crossing-out value other than none turns flag 32 on.
                                ft.setAttributes(!xmlAttr.Value.Equals("none"), 32);
                            }
                            else if (s.Equals("text-position"))
                            {
                                // Only "sub" and "super" switch on 8 or 16; any other value clears
                                // both flags together.
                                if (xmlAttr.Value.Equals("sub"))
                                    ft.setAttributes(true, 8);
                                else if (xmlAttr.Value.Equals("super"))
                                    ft.setAttributes(true, 16);
                                else
                                    ft.setAttributes(false, 8 | 16);
                            }
                        }
                    }
                }
            }
        }
        private void generateParagraphStyles(XmlElement e, AjParagraphTemplate pt)
        {
            // textIndent and margin are gathered across all properties and applied together at the
            // end of the method.
            bool somethingChanged = false;
            double textIndent = 0;
            double margin = 0;

            XmlNodeList nl = e.ChildNodes;
            for (int i = 0; i < nl.Count; i++)
            {
                if (nl.Item(i) is XmlElement)
                {
                    XmlElement el = (XmlElement)(nl.Item(i));
                    if (el.LocalName.Equals("properties"))
                    {
                        XmlNamedNodeMap nnm = el.Attributes;
                        for (int j = 0; j < nnm.Count; j++)
                        {
                            XmlAttribute xmlAttr = (XmlAttribute)nnm.Item(j);
                            System.String s = xmlAttr.LocalName;

                            // Alignment is compared case-insensitively: start 0, center 1, end 2,
                            // justify 3. Any other value leaves Justify unchanged.
                            if (s.Equals("text-align"))
                            {
                                if (xmlAttr.Value.ToUpper().Equals("start".ToUpper()))
                                    pt.Justify = 0;
                                else if (xmlAttr.Value.ToUpper().Equals("end".ToUpper()))
                                    pt.Justify = 2;
                                else if (xmlAttr.Value.ToUpper().Equals("center".ToUpper()))
                                    pt.Justify = 1;
                                else if (xmlAttr.Value.ToUpper().Equals("justify".ToUpper()))
                                    pt.Justify = 3;
                            }
                            else if (s.Equals("text-indent"))
                            {
                                textIndent = getCm(xmlAttr.Value);
                                somethingChanged = true;
                            }
                            else if (s.Equals("margin-left"))
                            {
                                margin = getCm(xmlAttr.Value);
                                somethingChanged = true;
                            }
                            else if (s.Equals("margin-right"))
                            {
                                pt.IndentRightCm = getCm(xmlAttr.Value);
                            }
                            else if (s.Equals("margin-top"))
                            {
                                // Vertical spacing is stored in points: the length goes to
                                // centimetres through getCm, then to points.
                                pt.SpaceAbovePt = AjPaperSize.getPtFromCm(getCm(xmlAttr.Value));
                            }
                            else if (s.Equals("margin-bottom"))
                            {
                                pt.SpaceUnderPt = AjPaperSize.getPtFromCm(getCm(xmlAttr.Value));
                            }
                            else if (s.Equals("line-height"))
                            {
                                // "150%" gives RowSpace 1.5 with proportional spacing, and
                                // "115.5%" makes int.Parse throw. A value with "cm" becomes a
                                // point value used as exact spacing. Other units leave row spacing
                                // unchanged.
                                if (xmlAttr.Value.IndexOf("%") > -1)
                                {
                                    System.String str = xmlAttr.Value.Substring(0,(xmlAttr.Value.Length - 1) - (0));
                                    pt.RowSpace = int.Parse(str) / 100.0;
                                    pt.UseExactRowSpace = false;
                                }
                                else if (xmlAttr.Value.IndexOf("cm") > -1)
                                {
                                    pt.RowSpace = AjPaperSize.getPtFromCm(getCm(xmlAttr.Value));
                                    pt.UseExactRowSpace = true;
                                }
                            }
                            else if (s.Equals("break-before"))
                            {
                                // Only page, true and avoid set these flags; other values leave
                                // them as they were.
                                if (xmlAttr.Value.Equals("page"))
                                    pt.HardPageBreakBeforeObject = 1;
                            }
                            else if (s.Equals("keep-with-next"))
                            {
                                if (xmlAttr.Value.Equals("true"))
                                    pt.KeepWithNext = 1;
                            }
                            else if (s.Equals("break-inside"))
                            {
                                if (xmlAttr.Value.Equals("avoid"))
                                    pt.KeepTogether = 1;
                            }
                        }
                        // Tab stops sit in a tab-stops element under the same properties element.
                        // Each becomes a tab definition at its position in centimetres.
                        XmlNodeList tabNodeList = el.ChildNodes;
                        for (int k = 0; k < tabNodeList.Count; k++)
                        {
                            XmlNode tabNode = tabNodeList.Item(k);

                            if (tabNode is XmlElement)
                            {
                                XmlElement tabElement = (XmlElement)tabNode;

                                if (tabElement.LocalName.Equals("tab-stops"))
                                {
                                    XmlNodeList tabStopNodeList = tabElement.ChildNodes;

                                    for (int l = 0; l < tabStopNodeList.Count; l++)
                                    {
                                        XmlNode tabStopNode = tabStopNodeList.Item(l);

                                        if (tabStopNode is XmlElement)
                                        {
                                            XmlElement tabStopElement = (XmlElement)tabStopNode;

                                            if (tabStopElement.LocalName.Equals("tab-stop"))
                                            {
                                                int tabStopStyle;
                                                System.String type = tabStopElement.GetAttribute("type", styleNamespaceURI);
                                                // left 0, center 1, right 2, char 3; any other or
                                                // missing type counts as left.
                                                if (type.Equals("left"))
                                                    tabStopStyle = 0;
                                                else if (type.Equals("right"))
                                                    tabStopStyle = 2;
                                                else if (type.Equals("center"))
                                                    tabStopStyle = 1;
                                                else if (type.Equals("char"))
                                                {
                                                    tabStopStyle = 3;
                                                }
                                                else
                                                    tabStopStyle = 0;
                                                pt.setTabDefinition(tabStopStyle, getCm(tabStopElement.GetAttribute("position", styleNamespaceURI)));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Example: margin-left "1cm" alone gives IndentLeftCm 1 and IndentSpecialCm 0,
            // overwriting any inherited first-line indent.
            if (somethingChanged)
            {
                pt.IndentLeftCm = margin;
                pt.IndentSpecialCm = textIndent;
            }
            // Always written. A style without master-page-name gets the empty string, which the
            // paragraph and table handlers treat as no new section.
            pt.MasterPageStyle = e.GetAttribute("master-page-name", styleNamespaceURI);
        }
        private void generateTableStyles(XmlElement e, TableTemplate tt)
        {
            // This reader matches qualified names such as "style:properties" and
            // "fo:break-before", so it only recognises items written with exactly those prefixes.
            // Break and keep flags are only ever set to true here.
            tt.masterPageStyle = e.GetAttribute("master-page-name", styleNamespaceURI);
            XmlNodeList nl = e.ChildNodes;
            for (int i = 0; i < nl.Count; i++)
            {
                if (nl.Item(i) is XmlElement)
                {
                    XmlElement el = (XmlElement)(nl.Item(i));
                    if (el.Name.Equals("style:properties"))
                    {
                        XmlNamedNodeMap nnm = el.Attributes;
                        for (int j = 0; j < nnm.Count; j++)
                        {
                            XmlAttribute xmlAttr = (XmlAttribute)nnm.Item(j);

                            if (xmlAttr.Name.Equals("fo:break-before"))
                            {
                                if (xmlAttr.Value.Equals("page"))
                                    tt.breakBefore = true;
                            }
                            else if (xmlAttr.Name.Equals("fo:keep-with-next"))
                            {
                                if (xmlAttr.Value.Equals("true"))
                                    tt.keepWithNext = true;
                            }
                            else if (xmlAttr.Name.Equals("style:width"))
                            {
                                tt.width = getCm(xmlAttr.Value);
                            }
                            else if (xmlAttr.Name.Equals("fo:margin-left"))
                            {
                                tt.leftMargin = getCm(xmlAttr.Value);
                            }
                            else if (xmlAttr.Name.Equals("style:may-break-between-rows"))
                            {
                                // may-break-between-rows is taken from each occurrence, true or
                                // false.
                                tt.breakBetweenRows = xmlAttr.Value.Equals("true");
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Reads nothing; row templates keep only their name.
        /// </summary>
        private void generateTableRowStyles(XmlElement e, TableRowTemplate trt)
        {
        }
        private void generateTableColumnStyles(XmlElement e, TableColumnTemplate tct)
        {
            // Only style:column-width is read, by qualified name. A column style without it leaves
            // width untouched.
            XmlNodeList nl = e.ChildNodes;
            for (int i = 0; i < nl.Count; i++)
            {
                if (nl.Item(i) is XmlElement)
                {
                    XmlElement el = (XmlElement)(nl.Item(i));
                    if (el.Name.Equals("style:properties"))
                    {
                        XmlNamedNodeMap nnm = el.Attributes;
                        for (int j = 0; j < nnm.Count; j++)
                        {
                            XmlAttribute xmlAttr = (XmlAttribute)nnm.Item(j);
                            if (xmlAttr.Name.Equals("style:column-width"))
                            {
                                tct.width = getCm(xmlAttr.Value);
                            }
                        }
                    }
                }
            }
        }
        private void generateTableCellStyles(XmlElement e, TableCellTemplate tct)
        {
            System.String padding;
            System.String borderLine;
            System.String verticalAlign;

            XmlNodeList nl = e.ChildNodes;
            for (int i = 0; i < nl.Count; i++)
            {
                if (nl.Item(i) is XmlElement)
                {
                    XmlElement el = (XmlElement)(nl.Item(i));
                    if (el.LocalName.Equals("properties"))
                    {
                        // fo:padding and fo:border, when present, apply to all four sides, and
                        // each missing one is replaced by its per-side attributes.
                        padding = el.GetAttribute("padding", foNamespaceURI);

                        // GetAttribute gives an empty string for an absent attribute. That is
                        // turned into null here so the branches below can test presence.
                        if (padding.Equals(""))
                            padding = null;

                        borderLine = el.GetAttribute("border", foNamespaceURI);
                        if (borderLine.Equals(""))
                            borderLine = null;

                        if (padding != null && borderLine != null)
                        {
                            tct.setLeftValues(padding, borderLine);
                            tct.setTopValues(padding, borderLine);
                            tct.setRightValues(padding, borderLine);
                            tct.setBottomValues(padding, borderLine);

                        }
                        else
                        {
                            // Example: padding "0.1cm" with no shared border reads border-left,
                            // -top, -right and -bottom one by one, each possibly empty, and pairs
                            // each with the shared padding.
                            if (padding != null)
                            {
                                borderLine = el.GetAttribute("border-left", foNamespaceURI);
                                tct.setLeftValues(padding, borderLine);

                                borderLine = el.GetAttribute("border-top", foNamespaceURI);
                                tct.setTopValues(padding, borderLine);

                                borderLine = el.GetAttribute("border-right", foNamespaceURI);
                                tct.setRightValues(padding, borderLine);

                                borderLine = el.GetAttribute("border-bottom", foNamespaceURI);
                                tct.setBottomValues(padding, borderLine);
                            }
                            else
                            {
                                if (borderLine != null)
                                {
                                    padding = el.GetAttribute("padding-left", foNamespaceURI);
                                    tct.setLeftValues(padding, borderLine);

                                    padding = el.GetAttribute("padding-top", foNamespaceURI);
                                    tct.setTopValues(padding, borderLine);

                                    padding = el.GetAttribute("padding-right", foNamespaceURI);
                                    tct.setRightValues(padding, borderLine);

                                    padding = el.GetAttribute("padding-bottom", foNamespaceURI);
                                    tct.setBottomValues(padding, borderLine);
                                }
                                else
                                {
                                    padding = el.GetAttribute("padding-left", foNamespaceURI);
                                    borderLine = el.GetAttribute("border-left", foNamespaceURI);
                                    tct.setLeftValues(padding, borderLine);

                                    padding = el.GetAttribute("padding-top", foNamespaceURI);
                                    borderLine = el.GetAttribute("border-top", foNamespaceURI);
                                    tct.setTopValues(padding, borderLine);

                                    padding = el.GetAttribute("padding-right", foNamespaceURI);
                                    borderLine = el.GetAttribute("border-right", foNamespaceURI);
                                    tct.setRightValues(padding, borderLine);

                                    padding = el.GetAttribute("padding-bottom", foNamespaceURI);
                                    borderLine = el.GetAttribute("border-bottom", foNamespaceURI);
                                    tct.setBottomValues(padding, borderLine);
                                }
                            }
                        }

                        // vertical-align is read by qualified name with no namespace URI: middle
                        // gives 1, bottom gives 2, anything else or absent gives 0.
                        verticalAlign = el.GetAttribute("style:vertical-align");
                        if (verticalAlign.Equals("middle"))
                            tct.verticalJustify = 1;
                        else if (verticalAlign.Equals("bottom"))
                            tct.verticalJustify = 2;
                        else
                            tct.verticalJustify = 0;
                    }
                }
            }
        }
        private void generatePageMasterStyles(XmlElement pageMasterElement, PageFormatTemplate pft)
        {
            // Page margins and size come from the page master's properties element. Header and
            // footer sizes come from the first properties element nested anywhere in header-style
            // or footer-style. Absent values become 0 through getCm.
            XmlNodeList nl = pageMasterElement.ChildNodes;
            for (int i = 0; i < nl.Count; i++)
            {
                if (nl.Item(i) is XmlElement)
                {
                    XmlElement el = (XmlElement)(nl.Item(i));
                    if (el.LocalName.Equals("properties"))
                    {
                        pft.PageLeftMarginCm = getCm(el.GetAttribute("margin-left", foNamespaceURI));
                        pft.PageTopMarginCm = getCm(el.GetAttribute("margin-top", foNamespaceURI));
                        pft.PageRightMarginCm = getCm(el.GetAttribute("margin-right", foNamespaceURI));
                        pft.PageBottomMarginCm = getCm(el.GetAttribute("margin-bottom", foNamespaceURI));
                        pft.PageHeightCm = getCm(el.GetAttribute("page-height", foNamespaceURI));
                        pft.PageWidthCm = getCm(el.GetAttribute("page-width", foNamespaceURI));
                    }
                    else if (el.LocalName.Equals("header-style"))
                    {
                        XmlNodeList l = el.GetElementsByTagName("properties", styleNamespaceURI);

                        if (l.Count > 0)
                        {
                            XmlElement props = (XmlElement)l.Item(0);
                            pft.HeaderMinHeightCm = getCm(props.GetAttribute("min-height", foNamespaceURI));
                            pft.HeaderMarginBottomCm = getCm(props.GetAttribute("margin-bottom", foNamespaceURI));
                        }
                    }
                    else if (el.LocalName.Equals("footer-style"))
                    {
                        XmlNodeList l = el.GetElementsByTagName("properties", styleNamespaceURI);

                        if (l.Count > 0)
                        {
                            XmlElement props = (XmlElement)l.Item(0);
                            pft.FooterMinHeightCm = getCm(props.GetAttribute("min-height", foNamespaceURI));
                            pft.FooterMarginTopCm = getCm(props.GetAttribute("margin-top", foNamespaceURI));
                        }
                    }
                }
            }
        }
        private PageFormatTemplate FindPageMasterTemplate(System.String pageMasterName)
        {
            IEnumerator pfc;

            // Searches by exact name across the page masters of all three sections.
            pfc = pageMasterStyles.GetEnumerator();

            while (pfc.MoveNext())
            {
                PageFormatTemplate curr = (PageFormatTemplate)pfc.Current;
                if (curr.Name.Equals(pageMasterName))
                    return curr;
            }
            // Unlike the master page lookup, a missing page master throws, with the name appended
            // to the translated message. Every master page must therefore name a page master read
            // earlier.
            throw new System.Exception(Translator.getString("exception_can_not_find_page_master") + " " + pageMasterName);
        }
        private void generatePageContent(XmlElement styles, ArrayList masterPageStyles)
        {
            // Builds a PageContent for each master-page element in the style namespace, resolving
            // its page master by name. It keeps the header and footer elements for later walks,
            // and a second header or footer child replaces the first.
            XmlNodeList nl = styles.ChildNodes;
            for (int i = 0; i < nl.Count; i++)
            {
                if (nl.Item(i) is XmlElement)
                {
                    XmlElement el = (XmlElement)(nl.Item(i));
                    if (el.LocalName.Equals("master-page") && el.NamespaceURI != null && el.NamespaceURI.Equals(styleNamespaceURI))
                    {
                        PageContent pc = new PageContent(el.GetAttribute("name", styleNamespaceURI));
                        System.String pageMaster = el.GetAttribute("page-master-name", styleNamespaceURI);

                        pc.PageFormatTemplate = FindPageMasterTemplate(pageMaster);

                        XmlNodeList nl2 = el.ChildNodes;

                        for (int j = 0; j < nl2.Count; j++)
                        {
                            if (nl2.Item(j) is XmlElement)
                            {
                                XmlElement el2 = (XmlElement)(nl2.Item(j));
                                if (el2.LocalName.Equals("header"))
                                {
                                    pc.Header = el2;
                                }
                                else if (el2.LocalName.Equals("footer"))
                                {
                                    pc.Footer = el2;
                                }
                            }
                        }

                        masterPageStyles.Add(pc);
                    }
                }
            }
        }
        private void generateStyleListPart(XmlElement styles, ArrayList styleList, ArrayList pageMasterStyles)
        {

            // Reads one styles section into styleList and pageMasterStyles. Each parent is
            // resolved through findFormatStyle when its child is read, so it must appear earlier,
            // in this section or one read before. An unknown parent gives null as base.
            XmlNodeList nl = styles.ChildNodes;
            for (int i = 0; i < nl.Count; i++)
            {
                if (nl.Item(i).NodeType == XmlNodeType.Element)
                {
                    XmlElement el = (XmlElement)(nl.Item(i));
                    if (el.LocalName.Equals("style"))
                    {
                        System.String family = el.GetAttribute("family", styleNamespaceURI);
                        System.String name = el.GetAttribute("name", styleNamespaceURI);
                        System.String parentStyle = null;

                        if (el.HasAttribute("parent-style-name", styleNamespaceURI))
                            parentStyle = el.GetAttribute("parent-style-name", styleNamespaceURI);

                        AjBaseTemplate baseTemplate = findFormatStyle(parentStyle);

                        if (family.ToUpper().Equals("paragraph".ToUpper()))
                        {
                            // Paragraph styles whose parent is not found inherit from the default
                            // paragraph template. They take both paragraph and text properties.
                            if (baseTemplate == null)
                                baseTemplate = defaultParagraphTemplate;

                            AjParagraphTemplate pt = new AjParagraphTemplate((AjParagraphTemplate)baseTemplate, name);

                            generateParagraphStyles(el, pt);
                            generateTextStyles(el, pt);
                            styleList.Add(pt);
                        }
                        else if (family.ToUpper().Equals("text".ToUpper()))
                        {
                            // Text styles may get a null base when their parent is unknown. Styles
                            // of any other family, and elements other than style, default-style
                            // and page-master, are skipped.
                            AjFontTemplate ft = new AjFontTemplate((AjFontTemplate)baseTemplate, name);
                            generateTextStyles(el, ft);
                            styleList.Add(ft);
                        }
                        else if (family.ToUpper().Equals("table".ToUpper()))
                        {
                            TableTemplate tt = new TableTemplate(name);
                            generateTableStyles(el, tt);
                            styleList.Add(tt);
                        }
                        else if (family.ToUpper().Equals("table-row".ToUpper()))
                        {
                            TableRowTemplate trt = new TableRowTemplate(name);
                            generateTableRowStyles(el, trt);
                            styleList.Add(trt);
                        }
                        else if (family.ToUpper().Equals("table-column".ToUpper()))
                        {
                            TableColumnTemplate tct = new TableColumnTemplate(name);
                            generateTableColumnStyles(el, tct);
                            styleList.Add(tct);
                        }
                        else if (family.ToUpper().Equals("table-cell".ToUpper()))
                        {
                            TableCellTemplate tct = new TableCellTemplate(name);
                            generateTableCellStyles(el, tct);
                            styleList.Add(tct);
                        }
                    }
                    else if (el.LocalName.Equals("default-style"))
                    {
                        System.String family = el.GetAttribute("family", styleNamespaceURI);
                        System.String name = el.GetAttribute("name", styleNamespaceURI);

                        // An unnamed default style is stored as "Default".
                        if (name == null || name.Equals(""))
                            name = "Default";
                        // The parent name is read from the first child element, which must exist.
                        System.String parentStyle = this.FirstChildElement(el).GetAttribute("parent-style-name", styleNamespaceURI);

                        AjBaseTemplate baseTemplate = findFormatStyle(parentStyle);

                        // Only the paragraph family is kept, and it replaces
                        // defaultParagraphTemplate for every paragraph style read afterwards.
                        if (family.ToUpper().Equals("paragraph".ToUpper()))
                        {
                            defaultParagraphTemplate = new AjParagraphTemplate((AjParagraphTemplate)baseTemplate, name);
                            generateParagraphStyles(el, defaultParagraphTemplate);
                            generateTextStyles(el, defaultParagraphTemplate);
                            styleList.Add(defaultParagraphTemplate);
                        }
                    }
                    else if (el.LocalName.Equals("page-master"))
                    {
                        PageFormatTemplate pft = new PageFormatTemplate(el.GetAttribute("name", styleNamespaceURI));
                        generatePageMasterStyles(el, pft);
                        // Page masters from every section go into the one shared list.
                        pageMasterStyles.Add(pft);
                    }
                }
            }
        }
        private void activateStyleList(ArrayList list)
        {
            // Only selects the list findFormatStyle searches first.
            activeStyleList = list;
        }
        private void generateStyleList()
        {
            // Runs at most once per instance; the null test on styleList keeps a later call from
            // rebuilding the lists.
            if (styleList == null)
            {
                this.styleList = new ArrayList();
                this.automaticStyleListStyles = new ArrayList();
                this.automaticStyleListContent = new ArrayList();
                this.pageMasterStyles = new ArrayList();
                this.masterPageStyles = new ArrayList();

                // Order matters. Named styles come first, then the styles document's automatic
                // styles, then the content document's, each read with its own list active so
                // parents resolve there or among named styles.
                activateStyleList(automaticStyleListStyles);

                // Each section must appear exactly once in its document, or FindElement returns
                // null and reading its children fails.
                XmlElement styles = FindElement(openOfficeCompiledDocs.Styles, officeNamespaceURI, "styles");

                generateStyleListPart(styles, styleList, pageMasterStyles);

                styles = FindElement(openOfficeCompiledDocs.Styles, officeNamespaceURI, "automatic-styles");

                generateStyleListPart(styles, automaticStyleListStyles, pageMasterStyles);

                activateStyleList(automaticStyleListContent);

                styles = FindElement(openOfficeCompiledDocs.Content, officeNamespaceURI, "automatic-styles");

                generateStyleListPart(styles, automaticStyleListContent, pageMasterStyles);

                activateStyleList(automaticStyleListStyles);

                // Master pages come last because they refer to page masters gathered in all three
                // passes.
                styles = FindElement(openOfficeCompiledDocs.Styles, officeNamespaceURI, "master-styles");

                generatePageContent(styles, masterPageStyles);
            }
        }
        private AjBaseTemplate findFormatStyleInList(ArrayList list, System.String styleName)
        {
            // Linear search by exact name. A null name or list gives null, and the first match
            // wins.
            if (styleName != null && list != null)
            {
                IEnumerator styleNameListEnum = list.GetEnumerator();

                while (styleNameListEnum.MoveNext())
                {
                    AjBaseTemplate template = (AjBaseTemplate)styleNameListEnum.Current;
                    
                     if (template.Name.Equals(styleName))
	                         return template;
                }
            }
            return null;
        }
        private AjBaseTemplate findFormatStyle(System.String styleName)
        {
            // The active automatic list is searched before the named styles, so an automatic style
            // shadows a named style of the same name. With the content list active, "P1" finds the
            // content document's P1 even if the styles document has one too.
            AjBaseTemplate ret = findFormatStyleInList(ActiveStyleList, styleName);

            if (ret != null)
                return ret;
            return findFormatStyleInList(styleList, styleName);
        }
        private void getInfoFromSpanAttributes(XmlElement e)
        {
            // A span's style may be null when it is not found. ConcatLinkedTemplate reads whatever
            // sits on the stack.
            System.String styleName = e.GetAttribute("style-name", textNamespaceURI);

            paragraphStyleStack.Add(findFormatStyle(styleName));

            checkChildElements(e);

            // Pops after the children so later siblings no longer see this span's style.
            SupportClass.StackSupport.Pop(paragraphStyleStack);
        }
        private void getInfoFromParagraphAttributes(XmlElement e)
        {
            System.String styleName = e.GetAttribute("style-name", textNamespaceURI);
            // The paragraph's style must exist. A non-empty master page name in it starts a new
            // document section with that master page's settings, before the paragraph is created.
            AjParagraphTemplate pt = (AjParagraphTemplate)findFormatStyle(styleName);
            if(!pt.MasterPageStyle.Equals(""))
            {
                AjDocumentSection section = report.addDocumentSection(pt.MasterPageStyle);
                PageFormatTemplate pft = FindMasterPageWithName(pt.MasterPageStyle).PageFormatTemplate;

                if (section != null && pft != null)
                {
                    section.Page.HeaderBottomMarginCm = pft.HeaderMarginBottomCm;
                    section.Page.FooterTopMarginCm = pft.FooterMarginTopCm;
                    section.Page.HeaderHeightCm = pft.HeaderMinHeightCm;
                    section.Page.FooterHeightCm = pft.FooterMinHeightCm;

                    section.PageBottomMarginCm = pft.PageBottomMarginCm;
                    section.PageLeftMarginCm = pft.PageLeftMarginCm;
                    section.PageRightMarginCm = pft.PageRightMarginCm;
                    section.PageTopMarginCm = pft.PageTopMarginCm;
                    section.PageHeightCm = pft.PageHeightCm;
                    section.PageWidthCm = pft.PageWidthCm;
                }
            }
            // Bookmark starts cached since the last paragraph attach to this one; cached ends are
            // discarded with the cache.
            p = new AjParagraph(report, pt);
            if (bookmarkCache.Count != 0)
            {
                for (int i = 0; i < bookmarkCache.Count; i++)
                {
                    if (((AjBookmark)bookmarkCache[i]).Kind == 0)
                    {
                        p.addBookmark((AjBookmark)bookmarkCache[i]);
                    }
                }
                bookmarkCache.Clear();
            }
            // The paragraph template sits below any span styles pushed by its children, which is
            // what ParagraphTemplate and ConcatLinkedTemplate read.
            paragraphStyleStack.Add(pt);
            checkChildElements(e);

            SupportClass.StackSupport.Pop(paragraphStyleStack);
            // Inside a table cell the paragraph belongs to the cell; otherwise it goes straight
            // into the report.
            if (cellData != null)
                cellData.addParagraph(p);
            else
            {
                report.addParagraph(p);
            }
            // Clearing p marks that no paragraph is open for later siblings.
            p = null;
        }
        /// <summary>
        /// Entity references add nothing to the report.
        /// </summary>
        private void checkEntity(XmlEntityReference e)
        {
        }
        private void generateTextInCurrentObject(System.String s)
        {
            // Text is added only when the stack holds a style, which happens only inside a
            // paragraph or span. The paragraph style and the merged span style come from the two
            // properties above.
            if (paragraphStyleStack != null && paragraphStyleStack.Count > 0)
            {
                p.addText(s, ParagraphTemplate, ConcatLinkedTemplate);
            }
        }
    }
}
