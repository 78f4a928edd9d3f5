using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Cyvevia.Engines.ReportCompiler.AjReport
{
	/// <summary>
	/// Make an HTML file for the report.
	/// </summary>
	public class AjHtmlOutputer
		: AjOutputerInterface
	{
		private AjPage document = null;
		private bool inPage = false;
		private int indent = 0;
		private int lineLength = 0;
		private BinaryWriter os = null;
		private PageSettings pageFormat = null;
		private int pageNumber = 0;
		private double pageWidth = 19.0;
		private AjReport report = null;
		private ArrayList styleList = null;

		/**
		* Creates a new instance of <code>AjHtmlOutputer</code> that writes the generated HTML to 
		* <code>stream</code>.
		*
		*@param	stream	the output.
		*/
		public AjHtmlOutputer(Stream stream)
		{
			try
			{
				os = new BinaryWriter(stream);
			}
			catch (Exception e)
			{
                Console.WriteLine(e.StackTrace);
			}
		}

		/**
		* Creates a new instance of <code>AjHtmlOutputer</code> that writes the generated HTML to a file with 
		* name <code>fileName</code>.
		*
		*@param	fileName	the output.
		*/
		public AjHtmlOutputer(string fileName)
		{
			try
			{
				// Create replaces a file that already exists; if the file cannot be opened the error
				// is printed and passed on to the caller.
				os = new BinaryWriter(new FileStream(fileName, FileMode.Create));
			}
			catch (Exception e)
			{
                Console.WriteLine(e.StackTrace);
                throw;
			}
		}

	/// <summary>
	/// Add the paragraph style in style to the list of paragraph styles.
	/// </summary>
	/// <param name="style">The paragraph style object to be added.</param>
	private void addStyle(AjParagraphTemplate style)
	{
		// Styles are matched by name, so the first style with a given name is kept and later ones
		// with that name are dropped.
		if (indexOfStyle(style.Name) < 0)
		{
			styleList.Add(style);
		}
	}

	/// <summary>
	/// Collect the paragraph styles used in the report object
	/// </summary>
	private void collectStyles()
	{
		collectStyles(document);
	}

	/// <summary>
	/// Collect the paragraph styles used in a cell object.
	/// </summary>
	/// <param name="cell">The cell object to be inspected for used paragraph styles.</param>
	private void collectStyles(AjCellData cell)
	{
		collectStyles(cell.CellData);
	}

	/// <summary>
	/// Collect the paragraph styles used in a document section object.
	/// </summary>
	/// <param name="section">The document section to be inspected for used paragraph styles.</param>
	private void collectStyles(AjDocumentSection section)
	{
		collectStyles(section.Page);
	}

	/// <summary>
	/// Collect the paragraph styles used in a page object.
	/// </summary>
	/// <param name="page">The page object to be inspected for used paragraph styles.</param>
	private void collectStyles(AjPage page)
	{
		collectStyles(page.Body);
		// Both first-page and normal headers and footers are collected, since either may be
		// written.
		collectStyles(page.Footer);
		collectStyles(page.FooterFirstPage);
		collectStyles(page.Header);
		collectStyles(page.HeaderFirstPage);
	}

	/// <summary>
	/// Collect the paragraph styles used in a paragraph object.
	/// </summary>
	/// <param name="paragraph">The paragraph object to be inspected for used paragraph styles.</param>
	private void collectStyles(AjParagraph paragraph)
	{
		addStyle(paragraph.pt);
	}

	/// <summary>
	/// Collect the paragraph styles used in a row object.
	/// </summary>
	/// <param name="rowData">The row object to be inspected for used paragraph styles.</param>
	private void collectStyles(AjRowData rowData)
	{
		collectStyles(rowData.CellDataListIterator);
	}

	/// <summary>
	/// Collect the paragraph styles used in a table object.
	/// </summary>
	/// <param name="table">The table object to be inspected for used paragraph styles.</param>
	private void collectStyles(AjTable table)
	{
		collectStyles(table.HeaderRowData);
		collectStyles(table.BodyRowData);
	}

	/// <summary>
	/// Collect the paragraph styles used in a table of contents.
	/// </summary>
	/// <param name="toc">The table of contents to be inspected for used paragraph styles.</param>
	private void collectStyles(AjTableOfContent toc)
	{
		// Every format style of the table of contents is collected, even levels that have no
		// entries.
		for ( int i = 0; i < toc.formatStylesSize(); ++i)
		{
			addStyle((AjParagraphTemplate)toc.getFormatStyle(i).style);
		}
	}

	/// <summary>
	/// For every element in list add its paragraph style to the list of paragraph styles.
	/// </summary>
	/// <param name="list">The ArrayList object containing the elements to be inspected for used paragraph styles.</param>
	private void collectStyles(ArrayList list)
	{
		if (list != null)
		{
			collectStyles(list.GetEnumerator());
		}
	}

	/// <summary>
	/// For every element in iterator add its paragraph style to the list of paragraph styles.
	/// </summary>
	/// <param name="iterator">The iterator for the elements to be inspected for used paragraph styles.</param>
	private void collectStyles(IEnumerator iterator)
	{
		while(iterator.MoveNext())
		{
			object obj = iterator.Current;
			if (obj is AjParagraph)
			{
				collectStyles((AjParagraph) obj);
			}
			else if (obj is AjDocumentSection)
			{
				collectStyles((AjDocumentSection) obj);
			}
			else if (obj is AjTable)
			{
				collectStyles((AjTable) obj);
			}
			else if (obj is AjRowData)
			{
				collectStyles((AjRowData) obj);
			}
			else if (obj is AjCellData)
			{
				collectStyles((AjCellData) obj);
			}
			else if (obj is AjTableOfContent)
			{
				collectStyles((AjTableOfContent) obj);
			}
		}
	}

	/// <summary>
	/// Convert a Color value to a hex string; always returns black ("#000000").
	/// </summary>
	/// <param name="color">The Color value to be converted.</param>
	/// <returns>The string "#000000".</returns>
	private string colorToHex(Color color)
	{
		return "#000000";
	}

	/// <summary>
	/// Return a font name as a CSS font-family value; characters other than letters,
	/// digits, spaces, hyphens and underscores are written as CSS escapes.
	/// </summary>
	/// <param name="name">The font name.</param>
	/// <returns>The font name for use in a style.</returns>
	private static string cssFontName(string name)
	{
		// A null name gives null, which string concatenation writes as an empty font-family value.
		if (name == null)
			return null;
		StringBuilder sb = new StringBuilder(name.Length);
		foreach (char c in name)
		{
			// Other characters become a hex escape followed by a space, which ends the escape, so
			// a name such as "A&B" cannot break out of the declaration.
			if (char.IsLetterOrDigit(c) || c == ' ' || c == '-' || c == '_')
				sb.Append(c);
			else
				sb.Append('\\').Append(((int)c).ToString("x")).Append(' ');
		}
		return sb.ToString();
	}

	/// <summary>
	/// Decrement the value of 'indent' by one.
	/// </summary>
	private void decIndent()
	{
		--indent;
	}

	/// <summary>
	/// Return a AjParagraphTemplate object with the name 'name'.
	/// </summary>
	/// <param name="name">The name of the paragraph style to be searched for.</param>
	/// <returns>The AjParagraphTemplate object matching 'name'.</returns>
	private AjParagraphTemplate findStyle(string name)
	{
		int index = indexOfStyle(name);
		if (index >= 0)
		{
			return getStyle(index);
		}
		return null;
	}

	/// <summary>
	/// Return the paragraph style at 'index'.
	/// </summary>
	/// <param name="index">The index of the paragraph style to be searched for.</param>
	/// <returns>The AjParagraphTemplate object at 'index'.</returns>
	private AjParagraphTemplate getStyle(int index)
	{
		return (AjParagraphTemplate)styleList[index];
	}

	/// <summary>
	/// Increment the value of 'indent' by one.
	/// </summary>
	private void incIndent()
	{
		++indent;
	}

	/// <summary>
	/// Return the index of the paragraph style 'name' in styleList.
	/// </summary>
	/// <param name="name">The paragraph style to be searched for.</param>
	/// <returns>The index of the paragraph style 'name'</returns>
	private int indexOfStyle(string name)
	{
		for (int i = 0; i < styleList.Count; ++i)
		{
			if (getStyle(i).Name.Equals(name))
			{
				return i;
			}
		}
		return -1;
	}

	/// <summary>
	/// Multi-document output is not supported by this generator; nothing is output.
	/// </summary>
	/// <param name="book">The <code>AjBook</code> object holding the document.</param>
	public void outputReport(AjBook book)
	{
	}

	/// <summary>
	/// Output the report document to the generator stream. This default approach of 
	/// this generator  does not support multi-document reports.
	/// </summary>
	/// <param name="printable">The <code>AjPrintable</code> element holding the element to be 
	///                         printed.</param>
	public void outputReport(AjPrintable printable, PageSettings pageFormat)
	{
		// The style list is created for each call, so styles from an earlier report do not carry
		// over.
		styleList = new ArrayList();
		document = (AjPage)printable;
		report = document.ParentReport;
		this.pageFormat = pageFormat;

		// The output stream is flushed and closed even when writing fails; the error is then only
		// printed, so a failed report leaves a part-written file, and a second call finds os null.
		try
		{
			try
			{
				//Write the opening tag
				writeLn("<html>");

				writeHeader(); //Output head
				writeBody(); //output body

				//Write the closing tag
				writeLn("</html>");
			}
			finally
			{
				os.Flush();
				os.Close();
				os = null;
			}
		}
		catch (Exception e)
		{
            Console.WriteLine(e.StackTrace);
		}
	}

	/// <summary>
	/// Return whether this output engine supports multi-document reports or not.
	/// </summary>
	/// <returns> Whether this output engine supports multi-document reports or not.</returns>
	public bool splitReportBeforeOutput()
	{
		return false;
	}

	/// <summary>
	/// Write char c to the output stream.
	/// </summary>
	/// <param name="c">The char c to be written.</param>
	private void write(char c)
	{
		os.Write(c);
		lineLength += 1;
	}

	/// <summary>
	/// Write string s to the output stream.
	/// </summary>
	/// <param name="s">The string s to be written.</param>
	private void write(string s)
	{
		//indent the output at the start of a new line
		if (lineLength == 0)
		{
			for (int i = 0; i < indent; ++i)
			{
				os.Write("  ".ToCharArray());
				lineLength += 2;
			}
		}
		os.Write(s.ToCharArray());
		lineLength += s.Length;
	}

	/// <summary>
	/// Outputs the HTML body.
	/// </summary>
	private void writeBody()
	{
		writeLn("<body>", true);

		// First section has greater priority
		// Pages are set as the body element of a section
		if (document.Body.Count > 0 && document.Body[0] is AjDocumentSection)
		{
			AjDocumentSection section = (AjDocumentSection)document.Body[0];
			pageWidth = section.PageWidthCm - section.PageLeftMarginCm - 
				section.PageRightMarginCm;
			writeElements(document.Body);
		}
		else
		{
			// Without sections, the width is the printable width of the page settings, and the
			// whole document is written as one page.
			pageWidth = AjPaperSize.getCmFromDpi(pageFormat.PrintableArea.Width);
			writePage(document);
		}
		writeLn("</body>", true);
	}

	/// <summary>
	/// Outputs a bookmark.
	/// </summary>
	/// <param name="bookmark">The bookmark to be output.</param>
	private void writeBookmark(AjBookmark bookmark)
	{
		// Any kind other than Start is written as a closing anchor.
		if (bookmark.Kind == AjBookmark.Start)
		{
			write("<a name=\"");
			writeText(Convert.ToString(bookmark.Id));
			write("\">");
		}
		else
		{
			write("</a>");
		}
	}

	/// <summary>
	/// Outputs the body elements. Valid types for the elements are: paragraph, table, 
	/// image, document section, bookmark and table of contents.
	/// </summary>
	/// <param name="paragraphList">The list of elements to be output.</param>
	private void writeElements(ArrayList paragraphList)
	{
		if (paragraphList != null)
		{
			IEnumerator iterator = paragraphList.GetEnumerator();
			object obj = null;
			while(iterator.MoveNext())
			{
				obj = iterator.Current;
				if (obj is AjParagraph)
				{
					writeParagraph((AjParagraph) obj, null, false, false);
				}
				else if (obj is AjTable)
				{
					writeTable((AjTable) obj);
				}
				else if (obj is AjImage)
				{
					writeImage((AjImage) obj, null);
				}
				else if (obj is AjDocumentSection)
				{
					writeSection((AjDocumentSection) obj);
				}
				else if (obj is AjBookmark)
				{
					writeBookmark((AjBookmark) obj);
				}
				else if (obj is AjTableOfContent)
				{
					writeTableOfContent((AjTableOfContent) obj);
				}
			}
		}
	}

	/// <summary>
	/// Outputs the HTML header.
	/// </summary>
	private void writeHeader()
	{
		writeLn("<head>", true);
		writeLn("<title></title>");
		writeStyleSheet();
		writeLn("</head>", true);
	}

	/// <summary>
	/// Outputs an image.
	/// </summary>
	/// <param name="image">The image to output</param>
	/// <param name="currentTable">The current table; could be null.</param>
	private void writeImage(AjImage image, AjTable currentTable)
	{
		write("<img ");
		write("style=\"width: " + Convert.ToString(image.XCm) + "cm; " + 
			"height: " + Convert.ToString(image.YCm) + "cm\" ");
		write("src=\"");
		writeImageData(image.ImageFileType, image.ImageAsStream);
		write("\"></img>");
	}

	/// <summary>
	/// Outputs a imagechar.
	/// </summary>
	/// <param name="image">The image char to be output.</param>
	private void writeImageChar(AjImageChar image)
	{
		// Image type 3 is written as an embedded image; any other type is written as its character
		// in the given font.
		if (image.ImageType == 3)
		{ // gif (stamp)
			write("<img ");
			write("style=\"width: " + Convert.ToString(image.goalWidthCM) + "cm; " + 
				"height: " + Convert.ToString(image.goalHeightCM) + "cm\" ");
			write("src=\"");
			writeImageData(image.ImageFileType, image.ImageAsStream);
			write("\"></img>");
		}
		else
		{
			write("<span style=\"" + 
				"font-family: " + cssFontName(image.FontName) + "; " +
				"font-size: " + Convert.ToString(image.FontSize) + "pt\">");
			writeText(Convert.ToString(image.AsciiCharRepr));
			write("</span>");
		}
	}

	/// <summary>
	/// Output the image data as specified in RFC2045 and RFC2397.
	/// </summary>
	/// <param name="fileType">The image type as defined in AjReportServer.</param>
	/// <param name="inStream">Input stream holding the image data.</param>
	private void writeImageData(int fileType, Stream inStream)
	{
		write("data:image/");
		if (fileType == AjReportServer.FILETYPE_JPG)
			write("jpg");
		else
			write("png");
		write(";base64,");

		// The whole image is read into memory from the stream's current position; Length must be
		// supported by the stream, and each ReadByte result is cast to a byte, so -1 at an early
		// end of stream becomes 255.
		byte[] inData = new byte[inStream.Length];
		for (int i = 0; i < inData.Length; i++)
		{
			inData[i] = (byte)inStream.ReadByte();
		}

		// make sure the output buffer size is a multiple of 4.
		long initialLength = (long)(inData.Length * (4.0 / 3.0));
		if (initialLength % 4 != 0) 
		{
			initialLength += 4 - (initialLength % 4);
		}
		System.Char[] c = new Char[initialLength];
		Convert.ToBase64CharArray(inData, 0, inData.Length, c, 0);

		// The base64 chars go straight to the stream and skip write(), so lineLength does not
		// count them; the next write() still sees a line in progress and adds no indent.
		os.Write(c);
	}

	/// <summary>
	/// Outputs a line and a new line, respecting the HTML indentation rules.
	/// </summary>
	/// <param name="s">The string s to be written.</param>
	private void writeLn(string s)
	{
		// write the string
		write(s);

		// output new line
		write("\r\n");

		// reset line length
		lineLength = 0;
	}

	/// <summary>
	/// Outputs a line and a new line, respecting the HTML indentation rules.
	/// </summary>
	/// <param name="s">The string s to be written.</param>
	/// <param name="adjustIndent">Wether to increment or decrement depending on the tag, 
	///                            so that subsequent tags are correctly indented.</param>
	private void writeLn(string s, bool adjustIndent)
	{
		// Closing tags and "}" drop the indent before they are written, so they line up with their
		// opening tag.
		if (adjustIndent && (s.StartsWith("</") || s.StartsWith("}"))) decIndent();
		writeLn(s);
		// Opening tags and "{" raise the indent only after they are written, so their content sits
		// one level deeper; a line that closes itself must be written with the one-argument
		// writeLn or the indent drifts.
		if (adjustIndent && (!s.StartsWith("</") && !s.StartsWith("}"))) incIndent();
	}

	/// <summary>
	/// Outputs a page
	/// </summary>
	/// <param name="page">The page to be output.</param>
	private void writePage(AjPage page)
	{
		writePageStart(page);
		writeElements(page.Body);
		writePageEnd(page);
	}

	/// <summary>
	/// Outputs the end of a page
	/// </summary>
	/// <param name="page">The current page.</param>
	private void writePageEnd(AjPage page)
	{
		if (inPage)
		{
			// reset inPage
			inPage = false;

			// output footer
			if (document.UseDifferentHeaderFooterOnFirstPage && pageNumber == 1)
				writeElements(page.FooterFirstPage);
			else
				writeElements(page.Footer);

			// close the page body, page row and the page
			writeLn("</td>", true);
			writeLn("</tr>", true);
			// An empty 10mm row with a dotted lower border shows where the page ends on screen.
			writeLn("<tr style=\"height: 10mm\">", true);
			writeLn("<td style=\"border-bottom: 1px dotted gray\">&#160;</td>");
			writeLn("</tr>", true);
			writeLn("</table>", true);
		}
	}

	/// <summary>
	/// Outputs a page number.
	/// </summary>
	/// <param name="pageNo">The page number to be output.</param>
	private void writePageNo(AjPageNo pageNo)
	{
	}

	/// <summary>
	/// Outputs the start of a page
	/// </summary>
	/// <param name="page">The page to be output.</param>
	private void writePageStart(AjPage page)
	{
		// A page still open is closed before the next one starts, so pages never nest;
		// writePageEnd clears inPage, so the block below always runs.
		if (inPage) // a previous page is still in progress
			writePageEnd(page);

		if (!inPage)
		{
			inPage = true;
			// pageNumber counts from 1 and is never reset, so only the first page written gets the
			// first-page header and footer.
			++pageNumber;

			// Start the page - page is implemented as a table to enable multiple headers and footers
			write("<table style=\"");
			write("width: " + Convert.ToString(pageWidth) + "cm; ");
			write("margin-bottom: 10mm; ");
			// Each page table forces a page break after it when printed.
			write("page-break-after: always");
			writeLn("\">", true);
			write("<tr style=\"");
			write("vertical-align: top");
			writeLn("\">", true);
			write("<td style=\"");
			writeLn("\">", true);

			// output header
			if (document.UseDifferentHeaderFooterOnFirstPage && pageNumber == 1)
				writeElements(page.HeaderFirstPage);
			else
				writeElements(page.Header);
		}
	}

	/// <summary>
	/// Outputs a paragraph
	/// </summary>
	/// <param name="p">The paragraph to be output.</param>
	/// <param name="currentTable">The current table; could be null.</param>
	/// <param name="firstObj">Is this paragraph firstly output within a table cell?</param>
	/// <param name="firstInList">Is this paragraph firstly in a numbered or bullet list</param>
	private void writeParagraph(AjParagraph p, AjTable currentTable, bool firstObj, bool firstInList)
	{
		write("<p");

		// Have we a paragraph style corresponding to the paragraph's format?
		AjParagraphTemplate existingStyle = findStyle(p.pt.Name);
		// A paragraph whose style is in the collected list is styled only by the style sheet
		// through its id; inline styles are built only when the style was not collected, so its
		// own spacing and font settings are not written then.
		if (existingStyle != null)
		{
			write(" id=\"");
			writeStyleName(p.pt);
			write("\"");
		}
		else
		{
			string style = "";
			if (p.SpaceAbovePt != 0)
				style = style + "margin-top: " + Convert.ToString(p.SpaceAbovePt) + "pt; ";
			if (p.SpaceUnderPt != 0)
				style = style + "margin-bottom: " + Convert.ToString(p.SpaceUnderPt) + "pt; ";
			if (p.Justify == AjAttributes.JUSTIFY_LEFT)
				style = style + "text-align: left; ";
			else if (p.Justify == AjAttributes.JUSTIFY_CENTER)
				style = style + "text-align: center; ";
			else if (p.Justify == AjAttributes.JUSTIFY_RIGHT)
				style = style + "text-align: right; ";
			else if (p.Justify == AjAttributes.JUSTIFY_BOTH)
				style = style + "text-align: justify; ";

			// The twip count only decides whether an indent is written; every indent is written
			// in cm.
			int indentLeftTwips = AjPaperSize.getTwipsFromCm(p.IndentLeftCm);
			if (indentLeftTwips != 0)
				style = style + "margin-left: " + Convert.ToString(p.IndentLeftCm) + "cm; ";
			int indentSpecialTwips = AjPaperSize.getTwipsFromCm(p.IndentSpecialCm);
			if (indentSpecialTwips != 0)
				style = style + "text-indent: " + Convert.ToString(p.IndentSpecialCm) + "cm; ";
			if (p.IndentRightCm != 0)
				style = style + "margin-right: " + Convert.ToString(p.IndentRightCm) + "cm; ";
			if (p.UseExactRowSpace)
				style = style + "line-height: " + Convert.ToString(p.RowSpace) + "pt; ";
			else if (p.RowSpace > 1.9)
				style = style + "line-height: 200%; ";
			else if (p.RowSpace > 1.4)
				style = style + "line-height: 150%; ";

			style = style + "font-family: " + cssFontName(p.FontName) + "; ";
			style = style + "font-size: " + Convert.ToString(p.FontSize) + "pt; ";
			if (p.SubScript.Value)
				style = style + "vertical-align: sub; ";
			else if (p.SuperScript.Value)
				style = style + "vertical-align: super; ";
			if (p.Bold.Value)
				style = style + "font-weight: bold; ";
			if (p.Italic.Value)
				style = style + "font-style: italic; ";
			if (p.Strikethrough.Value)
				style = style + "text-decoration: line-through; ";
			else 
			{ 
				AjFontTemplate.FontState fs = p.Underlined;
				if (fs.Used && fs.IntValue != AjAttributes.UNDERLINE_NONE)
					style = style + "text-decoration: underline; ";
			}
			style = style + "color: " + colorToHex(p.FontColor) + "; ";
			if (p.UseBgColor)
				style = style + "background-color: " + colorToHex(p.BgColor) + "; ";
			// Every declaration ends in "; ", so dropping the last two characters strips the final
			// separator.
			if (style.Length > 0)
				style = style.Substring(0, style.Length - 2);
			if (style.Length > 0)
				write(" style=\"" + style + "\"");
		}

		write(">");

		// Walk through every line in the paragraph element, output text to document
		// note that a paragraph can be more than one line
		bool firstOutput = true;

		IEnumerator lineIterator = p.RowIterator;
		bool firstLine = true;
		while (lineIterator.MoveNext())
		{
			if (firstLine)
			{
				firstLine = false;
			}
			else
			{
				// Each line after the first begins with a break, so a paragraph keeps its line
				// layout.
				write("<br />");
			}

			AjLine line = (AjLine) lineIterator.Current;
			// A line with tabs clears firstOutput and is written by writeTabbedLine.
			if (line.containsTab())
			{
				writeTabbedLine(line);
				firstOutput = false;
			}
			else
			{
				IEnumerator listIterator = line.GetEnumerator();

				//Output of line elements takes vary in depenedence of element's type
				while(listIterator.MoveNext())
				{
					object o = listIterator.Current;
					if(o is AjTOCIndexField)
						writeTableOfContentIndexField((AjTOCIndexField) o);
					else if (o is AjImageChar)
					{
						writeImageChar((AjImageChar) o);
						firstOutput = false;
					}
					else if (o is AjBookmark)
						writeBookmark((AjBookmark) o);
					else if (o is AjPageNo)
						writePageNo((AjPageNo) o);
					else if (o is AjText)
					{
						writeText((AjText) o);
						firstOutput = false;
					}
				}
			}
		}

		// ensure non-empty paragraphs are actually output
		if (firstOutput)
			write("&#160;");

		writeLn("</p>");
	}

	/// <summary>
	/// Outputs a section
	/// </summary>
	/// <param name="section">The section to be output.</param>
	private void writeSection(AjDocumentSection section)
	{
		writePage(section.Page);
	}

	/// <summary>
	/// Write a name for a paragraph style. Any characters in style.Name that are not 
	/// lowercase letters or digits after lowercasing are ignored.
	/// </summary>
	/// <param name="style">The paragraph style object to be written.</param>
	private void writeStyleName(AjBaseTemplate style)
	{
		// Names are lowercased and reduced to letters and digits, so two styles whose names differ
		// only in other characters, or in case, get the same id.
		string lowerCaseOnlyName = style.Name.ToLower();
		for (int i = 0; i < lowerCaseOnlyName.Length; ++i)
		{
			if ("abcdefghijklmnopqrstuvwxyz0123456789".IndexOf(lowerCaseOnlyName[i]) >= 0)
			{
				write(lowerCaseOnlyName[i]);
			}
		}
	}

	/// <summary>
	/// Output a style sheet with the styles that are used in the document.
	/// </summary>
	private void writeStyleSheet()
	{
		// Styles are collected before anything is written to the style sheet; styleList is also
		// the lookup that writeParagraph uses through findStyle, so it must be filled first.
		collectStyles();
		// With no paragraph styles there is no style element at all, and the reset rules for p,
		// table and #tab are left out too.
		if (styleList.Count > 0)
		{
			writeLn("<style>", true);

			// Override the root paragraph (p tags) element style
			// Margins are defined in the page itself in HTML and because we need to 
			// preserve indents
			writeLn("p");
			writeLn("{", true);
			writeLn("margin-top: 0pt;");
			writeLn("margin-bottom: 0pt;");
			writeLn("}", true);

			// Override the root table (table tags) element style
			// Margins are defined in the page itself in HTML and because we need to 
			// preserve indents
			writeLn("table");
			writeLn("{", true);
			writeLn("margin-left: -2px;");
			writeLn("margin-top: 0pt;");
			writeLn("margin-bottom: 0pt;");
			writeLn("}", true);

			// the table we make for word tabs (AjLine.containsTab() == true)
			writeLn("#tab");
			writeLn("{", true);
			writeLn("border: 0px;");
			writeLn("border-spacing: 0px;");
			writeLn("padding: 0px;");
			writeLn("margin-left: -3px;");
			writeLn("}", true);

			for(int i = 0; i < styleList.Count; i++)
			{
				AjParagraphTemplate style = getStyle(i);
				write("#");
				writeStyleName(style);
				writeLn("");
				writeLn("{", true);
				writeStyleSheetAttributes(style);
				writeLn("}", true);
			}
			writeLn("</style>", true);
		}
	}

	/// <summary>
	/// Output the style sheet attributes for the given paragraph style.
	/// </summary>
	/// <param name="style">The paragraph style object for which the style sheet attributes are to be output.</param>
	private void writeStyleSheetAttributes(AjParagraphTemplate style)
	{
		writeLn("margin-top: " + Convert.ToString(style.SpaceAbovePt) + "pt;");
		writeLn("margin-bottom: " + Convert.ToString(style.SpaceUnderPt) + "pt;");
		write("text-align: ");
		if (style.Justify == AjAttributes.JUSTIFY_LEFT)
			writeLn("left;");
		else if (style.Justify == AjAttributes.JUSTIFY_CENTER)
			writeLn("center;");
		else if (style.Justify == AjAttributes.JUSTIFY_RIGHT)
			writeLn("right;");
		else if (style.Justify == AjAttributes.JUSTIFY_BOTH)
			writeLn("justify;");

		int indentLeftTwips = AjPaperSize.getTwipsFromCm(style.IndentLeftCm);
		if (indentLeftTwips != 0)
			writeLn("margin-left: " + Convert.ToString(style.IndentLeftCm) + "cm;");
		int indentSpecialTwips = AjPaperSize.getTwipsFromCm(style.IndentSpecialCm);
		if (indentSpecialTwips != 0)
			writeLn("text-indent: " + Convert.ToString(style.IndentSpecialCm) + "cm;");
		if (style.IndentRightCm != 0)
			writeLn("margin-right: " + Convert.ToString(style.IndentRightCm) + "cm;");
		if (style.HardPageBreakBeforeObject == 1)
			writeLn("page-break-before: always;");
		if (style.UseExactRowSpace)
			writeLn("line-height: " + Convert.ToString(style.RowSpace) + "pt;");
		else if (style.RowSpace > 1.9)
			writeLn("line-height: 200%;");
		else if (style.RowSpace > 1.4)
			writeLn("line-height: 150%;");

		writeLn("font-family: " + cssFontName(style.FontName) + ";");
		writeLn("font-size: " + Convert.ToString(style.FontSize) + "pt;");
		if (style.SubScript.Value)
			writeLn("vertical-align: sub;");
		else if (style.SuperScript.Value)
			writeLn("vertical-align: super;");
		if (style.Bold.Value)
			writeLn("font-weight: bold;");
		if (style.Italic.Value)
			writeLn("font-style: italic;");
		if (style.Strikethrough.Value)
			writeLn("text-decoration: line-through;");
		else 
		{ 
			AjFontTemplate.FontState fs = style.Underlined;
			if (fs.Used && fs.IntValue != AjAttributes.UNDERLINE_NONE)
				writeLn("text-decoration: underline;");
		}
		writeLn("color: " + colorToHex(style.FontColor) + ";");
		if (style.UseBgColor)
			writeLn("background-color: " + colorToHex(style.BgColor) + ";");
	}

	/// <summary>
	/// Output a tabbed line.
	/// </summary>
	/// <param name="line">The line belonging to an AjParagraph containing tabs.</param>
	private void writeTabbedLine(AjLine line)
	{
		AjParagraph paragraph = line.parent;
		//if is has a bookmark start on that line output it.
		IEnumerator it = line.GetEnumerator();
		object obj;
		while (it.MoveNext())
		{
			obj = it.Current;
			if(obj is AjBookmark && ((AjBookmark)obj).Kind == AjBookmark.Start)
			{
				writeBookmark((AjBookmark) obj);
				break;
			}
		}
		ArrayList tabStops = new ArrayList();
		int stopPosition = 0;
		it = paragraph.TabIterator;
		AjTabDefinition tabDef;
		while(it.MoveNext())
		{
			tabDef = (AjTabDefinition) it.Current;
			// Tab positions are rounded up to whole points so that they compare in the same unit
			// as the default stops and the content widths.
			stopPosition = (int) Math.Round(Math.Ceiling((double)AjPaperSize.getPtFromCm(tabDef.PositionCm)));
			new AjHtmlTabStop(tabStops, stopPosition, tabDef.TabType);
		}


		// Default stops are spaced DefaultTabSpaceCm apart from the left edge up to the page
		// width, and only those right of the last explicit stop are kept, so they follow the
		// explicit ones in the list; if the paragraph has no explicit stops, lastTabStop is 0 and
		// every default stop is kept.
		int lastTabStop = stopPosition;
		stopPosition = 0;
		// If DefaultTabSpaceCm converts to 0 points, stopPosition never grows and this loop never
		// ends.
		while (stopPosition < AjPaperSize.getPtFromCm(pageWidth))
		{
			stopPosition += AjPaperSize.getPtFromCm(report.DefaultTabSpaceCm);
			if (stopPosition > lastTabStop)
				new AjHtmlTabStop(tabStops, stopPosition, AjAttributes.TAB_LEFT);
		}

		ArrayList tabContents = new ArrayList();
		// Text before the first tab goes into the first content piece; every AjTab starts a new
		// piece, so n tabs give n+1 pieces, and a tab at the very start of the line gives an empty
		// first piece.
		AjHtmlTabContent tabContent = new AjHtmlTabContent(tabContents);
		it = line.GetEnumerator();
		while(it.MoveNext())
		{
			obj = it.Current;
			if (obj is AjTab)
			{
				tabContent = new AjHtmlTabContent(tabContents);
			}
			else
				tabContent.add(obj);
		}
		AjHtmlTabStop tabStop;
		int currentAlignment = AjAttributes.TAB_LEFT;
		int currentPosition = 0;
		int currentTabStop = 0;

		for(int i = 0; i < tabContents.Count; i++)
		{
			tabContent = (AjHtmlTabContent) tabContents[i];

			// A piece that would run past the page width begins a new row of the tab table and
			// starts again from position 0 with left alignment.
			if (currentPosition + tabContent.getWidth() > 
				AjPaperSize.getPtFromCm(pageWidth))
			{
				tabContent.setLineBreak(true);
				currentTabStop = 0;
				currentPosition = 0;
				currentAlignment = AjAttributes.TAB_LEFT;
			}

			// The alignment and position come from the tab stop chosen while the previous piece
			// was placed; the first piece always starts at 0 and is left-aligned.
			tabContent.setAlignment(currentAlignment);

			if (currentAlignment == AjAttributes.TAB_LEFT)
				tabContent.setPosition( currentPosition);
			else if (currentAlignment == AjAttributes.TAB_CENTER)
				tabContent.setPosition( currentPosition - (tabContent.getWidth() / 2));
			else
				tabContent.setPosition( currentPosition - tabContent.getWidth());

			if (currentTabStop < tabStops.Count)
			{
				// Stops are taken in order until one lies at least a full piece width to the right
				// of where the piece starts, so the next piece cannot overlap this one; each stop
				// is used only once per row.
				do
				{
					tabStop = (AjHtmlTabStop) tabStops[currentTabStop];
					currentTabStop++;
					currentPosition = tabStop.getPosition();
					currentAlignment = tabStop.getAlignment();
				} while (currentTabStop < tabStops.Count && 
					currentPosition - tabContent.getPosition() < 
					tabContent.getWidth());
			}
			else
			{
				// Once every stop is used, the next piece is placed at this piece's width,
				// measured from 0 and not from its position.
				currentPosition = tabContent.getWidth();
				currentAlignment = AjAttributes.TAB_LEFT;
			}
		}

		//do this for every tabContent but the first.
		AjHtmlTabContent prevTabContent;
		// A piece moved left by centre or right alignment may overlap the one before it, so it is
		// pushed right to the end of that piece; a piece that starts a new row is left alone.
		for (int i = 1; i < tabContents.Count; i++)
		{
			tabContent = (AjHtmlTabContent) tabContents[i];
			if (tabContent.getLineBreak())
				continue;
			prevTabContent = (AjHtmlTabContent) tabContents[i - 1];
			int minPosition = prevTabContent.getPosition() + 
				prevTabContent.getWidth();
			if (tabContent.getPosition() < minPosition)
				tabContent.setPosition( minPosition);
		}

		// The id is the paragraph style name, so the tab table uses that style's rules from the
		// style sheet.
		write("<table id=\"");
		writeStyleName(paragraph.pt);
		writeLn("\">", true);
		writeLn("<tr>", true);
		for(int i = 0; i < tabContents.Count; i++)
		{
			tabContent = (AjHtmlTabContent) tabContents[i];

			// A piece marked with a line break closes the current one-row table and opens a new
			// one, so each row of tab pieces is a table of its own.
			if (tabContent.getLineBreak())
			{
				writeLn("</tr>", true);
				writeLn("</table>", true);
				write("<table id=\"");
				writeStyleName(paragraph.pt);
				writeLn("\">", true);
				writeLn("<tr>", true);
			}
			write("<td id=\"tab\" style=\"");
			if (tabContent.getAlignment() != AjAttributes.TAB_LEFT)
			{
				write("text-align: ");
				if (tabContent.getAlignment() == AjAttributes.TAB_CENTER)
					write("center; ");
				else
					write("right; ");
			}

			write("width: " + Convert.ToString(tabContent.getWidth()) + "pt\">");
			IEnumerator iter = tabContent.iterator();
			while(iter.MoveNext())
			{
				object o = iter.Current;

				if(o is AjTOCIndexField)
					writeTableOfContentIndexField((AjTOCIndexField) o);
				else if (o is AjImageChar)
					writeImageChar((AjImageChar) o);
				else if (o is AjPageNo)
					writePageNo((AjPageNo) o);
				else if (o is AjText)
					writeText((AjText) o);
			}
			writeLn("</td>");

			if (i + 1 < tabContents.Count)
			{
				AjHtmlTabContent nextTabContent = 
					(AjHtmlTabContent) tabContents[i + 1];
				// A spacer cell fills the gap up to the next piece; when the next piece starts a
				// new row this width can be negative, and the spacer is written before the row
				// changes.
				int diff = nextTabContent.getPosition() - 
					(tabContent.getPosition() + tabContent.getWidth());
				writeLn("<td id=\"tab\" style=\"" + 
					"width: " + Convert.ToString(diff) + "pt\">&#160;</td>");
			}
		}
		writeLn("</tr>", true);
		writeLn("</table>", true);
		//if it has a bookmark end on that line output it.
		it = line.GetEnumerator();
		while (it.MoveNext())
		{
			obj = it.Current;
			if(obj is AjBookmark && ((AjBookmark)obj).Kind == AjBookmark.End)
			{
				writeBookmark((AjBookmark) obj);
				return;//max one end bookmark per line.
			}
		}
	}

	/// <summary>
	/// Output a table.
	/// </summary>
	/// <param name="table">The table to be output.</param>
	private void writeTable(AjTable table)
	{
		writeLn("<table style=\"width: 100%\">", true);
		writeTableRows(table, table.HeaderRowData, true);
		writeTableRows(table, table.BodyRowData, false);
		writeLn("</table>", true);
	}

	/// <summary>
	/// Output a table of contents
	/// </summary>
	/// <param name="toc">The table of contents to be output.</param>
	private void writeTableOfContent(AjTableOfContent toc)
	{
		// The entries are built from the body each time the table of contents is written.
		toc.makeTableOfContent(document.Body);
		if (toc.entriesSize() > 0)
		{
			int currentLevel = 0;
			for (int i = 0; i < toc.entriesSize(); ++i)
			{
				AjTableOfContentEntry entry = toc.getEntry(i);
				// Levels start at 1; a change of level opens or closes a single list, so a jump of
				// more than one level still opens only one list and puts currentLevel out of step
				// with the number of open lists.
				if (currentLevel != entry.level)
				{
					if(entry.level < currentLevel)
						writeLn("</ol>", true);
					if(entry.level > currentLevel)
					{ 
						write("<ol style=\"");
						write("list-style-type: none; ");
						// Each level is indented 10px more than the one before it: level 1 has 0px
						// and level 3 has 20px.
						writeLn("margin-left: " + 
							Convert.ToString((entry.level - 1) * 10) + "px\">", true);
					}

					currentLevel = entry.level;
				}
				write("<li>");
				write("<a href=\"#");
				writeText(Convert.ToString(entry.bookmark.Id));
				write("\" id=\"");
				// Format style n-1 belongs to entry level n, so the list of format styles must
				// cover every level used.
				writeStyleName(toc.getFormatStyle(entry.level-1).style);
				write("\" style=\"text-decoration: none\">");
				writeText(entry.text);
				write("</a>");
				writeLn("</li>");
			}
			// Closes one list for each level still open, counting down to 0.
			while (currentLevel-- > 0)
				writeLn("</ol>", true);
		}
	}

	/// <summary>
	/// Output a TableOfContentIndexField.
	/// </summary>
	/// <param name="field">The table of contents index field to be output.</param>
	private void writeTableOfContentIndexField(AjTOCIndexField field) 
	{ 
		// The name begins with "#" and takes its number from the entry's level, so fields of the
		// same level share a name.
		write("<a name=\"#");
		write("TocIndex" + field.level);
		write("\">");
		writeText(field.textEntry);
		write("</a>");
	}

	/// <summary>
	/// Output table rows.
	/// </summary>
	/// <param name="t">The AjTable object containing the rows to be output.</param>
	/// <param name="dataRowsList">the ArrayList containing the tabla rows.</param>
	/// <param name="header">Whether or not this row is a header row.</param>
	private void writeTableRows(AjTable t, ArrayList dataRowsList, bool header)
	{
		ArrayList rowDefinitions = t.RowColumnsDefinition;
		IEnumerator rowDataIterator = dataRowsList.GetEnumerator();
		while (rowDataIterator.MoveNext())
		{
			AjRowData rowData = (AjRowData) rowDataIterator.Current;
			// The row definition gives the column count; cellDataList needs at least that many
			// entries or indexing it fails.
			AjRowDefinition rowDefinition = (AjRowDefinition) rowDefinitions[rowData.IndexOfRowDefinition];
			ArrayList cellDataList = rowData.cellDataList;
			writeLn("<tr>", true);

			ArrayList cellDefinitionList = rowDefinition.ColumnDefinitionList;
			for (int cellCounter = 0; cellCounter < cellDefinitionList.Count; 
				++cellCounter)
			{
				AjCellData cellData = (AjCellData) cellDataList[cellCounter];
				// Covered cells write nothing, because the cell that covers them already spans
				// their columns.
				if (cellData.IsCovered)
				{ // cell is part of a merged cell and will be skipped
				}
				else
				{
					AjCellDefinition widths = 
						(AjCellDefinition) cellDefinitionList[cellCounter];
					AjCellFormat cellFormat = cellData.CellFormat;
					// Cells without their own format use the formatting of their column
					// definition.
					if (cellFormat == null)
						cellFormat = widths;

					if (header)
						write("<th");
					else
						write("<td");

					// insert the column span if merged cells
					if (cellData.CoveredCells > 1)
						write(" colspan=\"" + Convert.ToString(cellData.coveredCells) + "\"");

					// write the cell style
					write(" style=\"");

					if (cellFormat.VerticalJustify == AjAttributes.VERTICAL_JUSTIFY_BOTTOM)
						write("vertical-align: bottom; ");
					else if (cellFormat.VerticalJustify == AjAttributes.VERTICAL_JUSTIFY_MIDDLE)
						write("vertical-align: middle; ");
					if (cellFormat.getLineOn(AjCellFormat.LEFT))
						write("border-left: " + Convert.ToString(
							cellFormat.getLineWidthPt(AjCellFormat.LEFT)) + " solid black; ");
					if (cellFormat.getLineOn(AjCellFormat.TOP))
						write("border-top: " + Convert.ToString(cellFormat.getLineWidthPt(AjCellFormat.TOP)) + 
							" solid black; ");
					if (cellFormat.getLineOn(AjCellFormat.RIGHT))
						write("border-right: " + Convert.ToString(cellFormat.getLineWidthPt(AjCellFormat.RIGHT)) + 
							" solid black; ");
					if (cellFormat.getLineOn(AjCellFormat.BOTTOM))
						write("border-bottom: " + Convert.ToString(cellFormat.getLineWidthPt(AjCellFormat.BOTTOM)) + 
							" solid black; ");

					// Walk through every format definition and add to the width
					// of the resulting cell.
					double widthResult = widths.WidthCm;
					// A merged cell's width is the sum of the widths of all the columns it covers,
					// starting with its own; a cell covering 3 columns of 2cm, 3cm and 4cm is 9cm
					// wide.
					for (int widthCounter = 1; widthCounter < cellData.CoveredCells; 
						++widthCounter)
					{
						widthResult += ((AjCellDefinition)
							cellDefinitionList[cellCounter + widthCounter]).WidthCm;
					}

					writeLn("width: " + Convert.ToString(widthResult) + "cm\">", true);
					writeElements(cellData.CellData);
					if (header)
						writeLn("</th>", true);
					else
						writeLn("</td>", true);
				}
			}
			writeLn("</tr>", true);
		}
	}

	/// <summary>
	/// Output an AjText
	/// </summary>
	/// <param name="text">The text to be output.</param>
	private void writeText(AjText text)
	{
		AjFontTemplate template = text.fontTemplate;
		AjParagraphTemplate parent = text.parentParagraph.pt;

		// only apply a style if it deviates from that of the paragraph
		string style = "";
		// A property is written only when the text run differs from its paragraph style, so a run
		// that matches writes no span at all.
		if(template.FontName != parent.FontName)
			style = style + "font-family: " + cssFontName(template.FontName) + "; ";

		if(template.FontSize != parent.FontSize)
			style = style + "font-size: " + Convert.ToString(template.FontSize) + "pt; ";

		if(template.FontColor != parent.FontColor)
			style = style + "color: " + colorToHex(template.FontColor) + "; ";

		if(template.BgColor != parent.BgColor)
			style = style + "background-color: " + colorToHex(template.BgColor) + "; ";

		if(template.Bold.Value != parent.Bold.Value)
		{
			style += "font-weight: ";
			if(template.Bold.Value)
				style += "bold; ";
			else 
				style += "normal; ";
		}

		if(template.Italic.Value != parent.Italic.Value)
		{
			style += "font-style: ";
			if(template.Italic.Value)
				style += "italic; ";
			else
				style += "normal; ";
		}

		// Strikethrough wins over underline; a span turns strikethrough on but never turns off one
		// set by the paragraph.
		if (template.Strikethrough.Value != parent.Strikethrough.Value && 
			template.Strikethrough.Value)
			style += "text-decoration: line-through; ";
		else if (template.Underlined.IntValue != parent.Underlined.IntValue) 
		{ 
			// write if parent has something else selected
			style += "text-decoration: ";
			if (template.Underlined.IntValue != AjAttributes.UNDERLINE_NONE)
				style += "underline; ";
			else 
				style += "none; ";
		}

		// The same rule applies to subscript: it is only turned on, and superscript is written as
		// super or as baseline whenever it differs from the paragraph's.
		if (template.SubScript.Value != parent.SubScript.Value && 
			template.SubScript.Value)
			style += "vertical-align: sub; ";
		else if(template.SuperScript.Value != parent.SuperScript.Value) 
		{ 
			// write if parent has something else selected 
			style += "vertical-align: ";
			if (template.SuperScript.Value)
				style += "super; ";
			else 
				style += "baseline; ";
		}

		if (style.Length > 0)
			style = style.Substring(0, style.Length - 2); // strips trailing "; "

		if (style.Length > 0)
			write("<span style=\"" + style + "\">");

		writeText(text.getText());
		
		if (style.Length > 0)
			write("</span>");
	}

	/// <summary>
	/// Output a string, translating some characters to their HTML identity codes.
	/// </summary>
	/// <param name="s">s The string to be output.</param>
	private void writeText(string s)
	{
		// Characters that are not translated to their HTML identity codes
		// List from 32 to 127
		for(int i = 0; i < s.Length; ++i)
		{
			// Only these printable ASCII characters are written as they are; quotes, &, <, >, ', \
			// and ^, and every non-ASCII or control character, become numeric character
			// references, so text can go inside attribute values.
			if((" !#$%()*+,-./" + 	// 32..47
				"0123456789:;" +	// 48..59
				"=?@" +			// 60..
				"ABCDEFGHIJKLMNOPQRSTUVWXYZ[" +
				"]_" +
				"abcdefghijklmnopqrstuvwxyz{" +
				"|}~").IndexOf(s[i]) >= 0) // 127
				write(s[i]);
			else
				write("&#" + Convert.ToString((int)s[i]) + ";");
		}
	}
}//End of class AjHtmlOutputer


/// <summary>
/// Encapsulate a tab stop in a line of text.
/// </summary>
internal class AjHtmlTabStop 
{
	private int position = 0;
	private int alignment = 0;

	/// <summary>
	/// Constructor.
	/// </summary>
	/// <param name="owner">List that this object is added to, the owner.</param>
	/// <param name="position">The position of the tabstop.</param>
	/// <param name="alignment">The alignment of this tabstop, tab.LEFT, tab.RIGHT,
	///                         tab.CENTER or tab.DECIMAL.</param>
	public AjHtmlTabStop(ArrayList owner, int position, int alignment)
	{
		// The constructor adds the stop to the owner list, so a stop only needs to be created to
		// take effect.
		owner.Add(this);

		this.position = position;
		this.alignment = alignment;
	}

	/// <summary>
	/* Get the position of the tabstop. @return Position of the tabstop. */
	/// </summary>
	public int getPosition() 
	{
		return position;
	}  

	/// <summary>
	/* Get the alignment of the tabstop. @return Alignment of the tabstop. */
	/// </summary>
	public int getAlignment()
	{
		return alignment;
	}
}


/// <summary>
/* This internal class represents tab-separated content within a line. */
/// </summary>
internal class AjHtmlTabContent 
{
	private ArrayList content = new ArrayList();
	private int width = 0;
	private int position = 0;
	private int alignment = 0;
	private bool lineBreak = false;

	/// <summary>
	/* Constructor. @param owner ArrayList that this object is added to, the owner. */
	/// </summary>
	public AjHtmlTabContent(ArrayList owner) 
	{
		// The constructor adds the content to the owner list in creation order, which sets the
		// order of the cells.
		owner.Add(this);
	}

	/// <summary>
	/* Constructior. @param owner ArrayList that this object is added to, the owner.
     @param index index to be added at */
	/// </summary>
	public AjHtmlTabContent(ArrayList owner, int index) 
	{
		owner.Insert(index, this);
	}

	/// <summary>
	/* Add an object to the content. @param obj The object to be added. */
	/// </summary>
	public void add(Object obj) 
	{
		content.Add(obj);

		if (obj is AjImageChar) 
		{
			AjImageChar imageChar = (AjImageChar) obj;
			// Images count their pixel width, and other image chars count the measured width of
			// their character, so the units agree with getStringWidth and not with the point
			// positions of the stops.
			if (imageChar.ImageType == AjReportServer.FILETYPE_GIF)
				width += imageChar.image.Width;
			else 
				width += getStringWidth(Convert.ToString(imageChar.AsciiCharRepr),
					imageChar.FontName, imageChar.FontSize, FontStyle.Regular);
		}
		else if (obj is AjText) 
		{
			AjText text = (AjText) obj;
			FontStyle fontStyle = FontStyle.Regular;
			if (text.Bold.Value)   fontStyle |= FontStyle.Bold;
			if (text.Italic.Value) fontStyle |= FontStyle.Italic;
			width += getStringWidth(text.text, text.FontName, text.FontSize, fontStyle);
		}
	}

	/// <summary>
	/// Returns the alignment of this tab content.
	/// </summary>
	/// <returns>An integer taken from tab ( LEFT, RIGHT, CENTER, DECIMAL ) </returns>
	public int getAlignment()
	{
		return alignment;
	}

	/// <summary>
	/* Returns if this content has a line break. Caused because out of text. */
	/// </summary>
	public bool getLineBreak() 
	{
		return lineBreak;
	}

	/// <summary>
	/* Returns the position of the tab content within the line. */
	/// </summary>
	public int getPosition() 
	{
		return position;
	}

	/// <summary>
	/* Returns the width of the tab content. @return The width of the content. */
	/// </summary>
	public int getWidth() 
	{
		return width;
	}

	/// <summary>
	/* Get the string width of s with font name, size and style.
     @return the computed string width. */
	/// </summary>
	private int getStringWidth(String s, String fontName, 
		int fontSize, FontStyle fontStyle) 
	{
		Font f = new Font(fontName, fontSize, fontStyle);
		// The measured width is made 2% larger and rounded up, so a 100-pixel width counts as 102;
		// the Font object is never disposed, so every call holds a GDI handle until it is
		// finalised.
		return (int) Math.Round( Math.Ceiling(TextRenderer.MeasureText(s, f).Width * 1.02));
	}  

	/// <summary>
	/* Get the iterator for the objects in this tab content. */
	/// </summary>
	public IEnumerator iterator() 
	{
		return content.GetEnumerator();
	}

	/// <summary>
	/// Sets the alignment of this tab content.
	/// </summary>
	/// <param name="value">Integer, taken from tab ( LEFT, RIGHT, CENTER, DECIMAL )</param>
	public void setAlignment(int value) 
	{
		alignment = value;
	}

	/// <summary>
	/* Sets that this content has a line break. @param value true if break, otherwise false. */
	/// </summary>
	public void setLineBreak(bool value) 
	{
		lineBreak = value;
	}

	/// <summary>
	/* Sets the position of the tab content within the line. */
	/// </summary>
	public void setPosition(int value) 
	{
		position = value;
	}
}
}
