/*
 * Writes a report page tree as an RTF document to a byte stream. outputReport works in two passes.
 * A collect pass walks the headers, footers and body and registers fonts, colors, paragraph styles
 * and list definitions in index tables. A write pass then emits those tables, the document and
 * section properties, paragraphs, tables, lists, images and fields, naming each table entry by its
 * index. The write helpers share the afterKeyword flag, which decides when a space must follow a
 * control word, and both passes step listLevelCount and listCount through lists in the same order.
 */
using System;
using System.IO;
using System.Collections;
using System.Drawing;
namespace Cyvevia.Engines.ReportCompiler.AjReport
{
    /// <summary>
    /// Holds one output writer and all per-report tables, which outputReport resets before each
    /// use.
    /// </summary>
    public class AjRtfOutputer : AjOutputerInterface
    {
        /// <summary>
        /// Maps one character to the RTF control word that writeCharacter writes in place of a
        /// character that the byte conversion cannot map.
        /// </summary>
        protected internal class CharacterKeywordPair
        {
            /// <summary>
            /// Compared by value with each character writeCharacter cannot convert.
            /// </summary>
            public char character;
            /// <summary>
            /// Written as a control word with no argument, so it must be a bare keyword name.
            /// </summary>
            public string keyword;
        }

        /// <summary>
        /// Written as the document's default language by writeDocumentFormattingProperies through
        /// the deflang control word.
        /// </summary>
        internal const int SWEDISH = 1053;
        /// <summary>
        /// The page tree being written, set by outputReport from its printable argument; both
        /// passes read its headers, footers and body.
        /// </summary>
        internal AjPage document;
        /// <summary>
        /// Parent report of the page, read for default tab width, paper size, margins, header and
        /// footer sizes and page borders.
        /// </summary>
        internal AjReport report;
        /// <summary>
        /// Read only for its Landscape flag, and only when the body does not start with a section.
        /// </summary>
        internal System.Drawing.Printing.PageSettings pageFormat;
        /// <summary>
        /// Every output byte goes through this writer. outputReport closes it and sets it to null,
        /// so one instance writes one report.
        /// </summary>
        internal System.IO.BinaryWriter os;
        /// <summary>
        /// Maps each collected Color to its color-table index; colorCount is the next free index,
        /// so indices run from 0 to colorCount-1 without gaps.
        /// </summary>
        internal IDictionary colorTable;
        internal int colorCount;
        /// <summary>
        /// Maps a font name to its font-table index; fontCount is the next free index.
        /// </summary>
        internal IDictionary fontTable;
        /// <summary>
        /// Generic family of each font, stored at the font's index so writeFontTable can pair it
        /// with the name from fontTable.
        /// </summary>
        internal ArrayList genericFontFamilyTable;
        internal int fontCount;
        /// <summary>
        /// Paragraph templates in stylesheet order; a template's RTF style number is its position
        /// plus one, as computed by findStyleName.
        /// </summary>
        internal ArrayList styleTable;
        /// <summary>
        /// Number of fallback bytes last announced with the uc control word; writeCharacter writes
        /// a new uc only when the fallback length changes.
        /// </summary>
        internal int unicodeCount;
        /// <summary>
        /// Holds one ArrayList per top-level list, in the order the collect pass met the lists.
        /// Each inner list holds one ListInfo for each nesting level added while that list was
        /// collected.
        /// </summary>
        internal ArrayList listInfoTable;
        /// <summary>
        /// Set by writeTableRows before each cell's content and cleared at the end of each
        /// paragraph, so only a cell's first paragraph skips the leading par.
        /// </summary>
        internal bool firstParagraphInCell;
        /// <summary>
        /// True while the row being written is the last of its row collection; writeParagraphObject
        /// uses it to stop chaining keepn after that row.
        /// </summary>
        internal bool isLastTableRow;
        /// <summary>
        /// Optional fallback keywords for characters that convertCharacter maps to 0;
        /// writeCharacter looks here only when the array is not null.
        /// </summary>
        protected internal static CharacterKeywordPair[] textKeywords;
        /// <summary>
        /// Lowercase hex digits indexed by nibble value, used for \' escapes, list level text and
        /// picture data.
        /// </summary>
        internal static readonly char[] hexdigits = new char[]{'0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'a', 'b', 'c', 'd', 'e', 'f'};
        /// <summary>
        /// Set when the body starts with a section whose page setup already serves as the document
        /// setup. The next writeSectionObject call then clears it instead of opening a second
        /// section.
        /// </summary>
        private bool skipNextSection = false;
        /// <summary>
        /// Initial value for HeaderHeightCm; document margins are taken from the report's own
        /// header height, not from this field.
        /// </summary>
        internal double headerHeightCm = 1D;
        internal double footerHeightCm = 1D;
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

        /// <summary>
        /// True when the last output was a control word, so a following literal character needs a
        /// space delimiter. Groups, line breaks and hex escapes clear it.
        /// </summary>
        internal bool afterKeyword = false;
        /// <summary>
        /// Current list nesting depth, 0 outside lists. Both passes raise it on entering an AjList
        /// and lower it on leaving, so it is back at 0 between top-level objects.
        /// </summary>
        internal int listLevelCount = 0;
        /// <summary>
        /// Number of top-level lists entered so far by the write pass. It is both the 1-based group
        /// index into listInfoTable and the ls override number written for list paragraphs.
        /// </summary>
        internal int listCount = 0;
        /// <summary>
        /// Finds the ListInfo of the list being written by using listCount and listLevelCount as
        /// 1-based group and level positions. It works only inside a list, where both counters are
        /// at least 1.
        /// </summary>
        private ListInfo CurrListInfo
        {
            get
            {
                // Both counters are 1-based, so one is subtracted from each before indexing.
                return (ListInfo) ((ArrayList) listInfoTable[listCount - 1])[listLevelCount - 1];
            }

        }

        /// <summary>
        /// Pairs of source character and output byte read by convertCharacter: even positions hold
        /// the source character and odd positions the byte written for it.
        /// </summary>
        internal int[] outputConversion = new int[]{167, 167, 197, 197, 196, 196, 214, 214, 229, 229, 228, 228, 246, 246};
        /// <summary>
        /// Returns the first AjTableOfContent found directly in the body, or null when the body is
        /// null or holds none. Sections and tables nested in the body are not searched.
        /// </summary>
        private AjTableOfContent TableOfContent
        {
            get
            {
                ArrayList body = document.Body;
                if (body != null)
                {
                    System.Collections.IEnumerator it = body.GetEnumerator();
                    object o = null;
                    while (it.MoveNext())
                    {
                        o = it.Current;
                        if (o is AjTableOfContent)
                        {
                            return (AjTableOfContent) o;
                        }

                    }
                }

                return null;
            }

        }

        /// <summary>
        /// Creates or truncates the named file and buffers writes to it. Any exception is printed
        /// to the console and then rethrown to the caller.
        /// </summary>
        public AjRtfOutputer(string fileName)
        {
            try
            {
                // The buffered stream collects small single-byte writes; the buffer is only
                // emptied by the Flush in outputReport.
                os = new BinaryWriter(new BufferedStream(new FileStream(fileName, FileMode.Create)));
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.StackTrace);
                throw;
            }
        }

        /// <summary>
        /// Wraps the caller's stream. Closing the BinaryWriter in outputReport also closes this
        /// stream, so the caller cannot write to it afterwards. An exception here is only printed.
        /// </summary>
        public AjRtfOutputer(System.IO.Stream stream)
        {
            try
            {
                os = new BinaryWriter(new BufferedStream(stream));
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.StackTrace);
            }
        }

        public virtual bool splitReportBeforeOutput()
        {
            return false;
        }

        public virtual void  outputReport(AjBook book)
        {
        }

        /// <summary>
        /// Returns the paired output value when the character appears at an even position of the
        /// table. Otherwise printable ASCII 32 to 126 passes through and anything else gives 0,
        /// which writeCharacter treats as a Unicode case. For example 'A' (65) returns 65, and code
        /// 233, absent from the table, returns 0.
        /// </summary>
        protected internal static int convertCharacter(int[] conversion, char ch)
        {
            for (int i = 0; i < conversion.Length; i += 2)
            {
                if (conversion[i] == ch)
                    return conversion[i + 1];
            }

            if (31 < ch && ch < 127)
                return ch;
            else
                return 0;
        }

        internal virtual string approximationForUnicode(char ch)
        {
            return "?";
        }

        /// <summary>
        /// Adds every format style of the body's table of contents to styleTable unless it is
        /// already there. The stylesheet then has an entry for each, and findStyleName can number
        /// them.
        /// </summary>
        private void  collectTableOfContentFormatStyles()
        {
            AjTableOfContent toc = TableOfContent;
            if (toc != null)
            {
                for (int i = 0; i < toc.formatStylesSize(); i++)
                {
                    if (!styleTable.Contains(toc.getFormatStyle(i).style))
                        styleTable.Add(toc.getFormatStyle(i).style);
                }
            }
        }

        /// <summary>
        /// Writes a \'hh escape for values 0 to 254 and nothing otherwise. For 0xB7 = 183 the
        /// digits are 183/16 = 11 ('b') and 183 % 16 = 7, giving \'b7.
        /// </summary>
        private void  writeHexValue(short val)
        {
            if (0 <= val && val < 255)
            {
                writeRawString("\\" + "'" + hexdigits[val / 16] + hexdigits[val % 16]);
                afterKeyword = false;
            }
        }

        /// <summary>
        /// Sends each character through writeCharacter, so escaping, conversion and keyword
        /// delimiting all apply.
        /// </summary>
        private void  writeText(string s)
        {
            for (int i = 0, len = s.Length; i < len; i++)
                writeCharacter(s[i]);
        }

        /// <summary>
        /// Writes each character as one byte, with no escaping and no delimiter handling. Callers
        /// add any needed leading space themselves, and only single-byte characters keep their
        /// value.
        /// </summary>
        private void  writeRawString(string str)
        {
            for (int len = str.Length, i = 0; i < len; i++)
                os.Write((byte) str[i]);
        }

        /// <summary>
        /// Writes backslash and keyword with no trailing delimiter. writeCharacter adds the
        /// delimiter later only when literal text follows, since a following backslash or brace
        /// already ends the keyword.
        /// </summary>
        private void  writeControlWord(string keyword)
        {
            os.Write((byte) '\\');
            writeRawString(keyword);
            afterKeyword = true;
        }

        /// <summary>
        /// Appends the integer in decimal right after the keyword; ("fs", 22) writes \fs22, and a
        /// negative value keeps its minus sign as part of the parameter.
        /// </summary>
        private void  writeControlWord(string keyword, int arg)
        {
            os.Write((byte) '\\');
            writeRawString(keyword);
            writeRawString(System.Convert.ToString(arg));
            afterKeyword = true;
        }

        /// <summary>
        /// An opening brace ends any pending keyword by itself, so no delimiter is needed
        /// afterwards.
        /// </summary>
        private void  writeBegingroup()
        {
            os.Write((byte) '{');
            afterKeyword = false;
        }

        private void  writeEndgroup()
        {
            os.Write((byte) '}');
            afterKeyword = false;
        }

        /// <summary>
        /// The raw newline only breaks up the file text; RTF readers ignore it, so it has no effect
        /// on layout.
        /// </summary>
        private void  writeLineBreak()
        {
            writeRawString("" + '\n');
            afterKeyword = false;
        }

        /// <summary>
        /// Closes the outermost group opened in outputReport and ends the file with a newline.
        /// </summary>
        private void  writeRTFTrailer()
        {
            writeEndgroup();
            writeLineBreak();
        }

        private void  writeCharacter(char ch)
        {
            if (ch == '\u00a0')
            {
                // non breaking space
                os.Write((byte) '\\');
                // \~ is RTF's non-breaking space; it is a control symbol, so no delimiter is
                // tracked after it.
                os.Write((byte) '~');
                afterKeyword = false;
            }
            else if (ch == '\t')
            {
                // tab
                writeControlWord("tab");
            }
            else if (ch == '\n' || ch == '\r')
            {
                // linefeed
                // This should never be written!
                return ;
            }
            else
            {
                // A result of 0 means the character is neither in the table nor printable ASCII.
                int to = convertCharacter(outputConversion, ch);
                if (to == 0)
                {
                    // Can not convert this unicode-character to acsii.
                    if (textKeywords != null)
                    {
                        // The first pair with a matching character wins, and its keyword replaces
                        // the character entirely.
                        for (int i = 0; i < textKeywords.Length; i++)
                        {
                            if (textKeywords[i].character == ch)
                            {
                                writeControlWord(textKeywords[i].keyword);
                                return ;
                            }
                        }
                    }
                    string uString = approximationForUnicode(ch);
                    if (uString.Length != unicodeCount)
                    {
                        unicodeCount = uString.Length;
                        writeControlWord("uc", unicodeCount);
                    }
                    int cx = ch;
                    writeControlWord("u", (cx < 32768?cx:cx - 65536));
                    writeRawString(" ");
                    writeRawString(uString);
                    afterKeyword = false;
                }
                else if (to > 127)
                {
                    int val;
                    // RTF consumes one space after a control word as its delimiter, so this space
                    // never appears in the document text.
                    if (afterKeyword)
                    {
                        // add a delim if the previous is a keyword
                        os.Write((byte) ' ');
                        afterKeyword = false;
                    }
                    os.Write((byte) '\\');
                    os.Write((byte) '\'');
                    // The high nibble comes first, then the low one; 0xC5 is written as \'c5.
                    val = (to & 0xF0) >> 4;
                    os.Write((byte) hexdigits[val]);
                    val = to & 0x0F;
                    os.Write((byte) hexdigits[val]);
                    afterKeyword = false;
                }
                else
                {
                    // Backslash and braces are RTF syntax, so each is preceded by an escaping
                    // backslash. That backslash also ends any pending keyword, which is why
                    // afterKeyword is cleared before the delimiter check.
                    switch (to)
                    {
                        case '\\': 

                        case '{': 

                        case '}': 
                            os.Write((byte) '\\');
                            afterKeyword = false;
                            break;

                        case '|': break;
                    }
                    // A letter, digit or hyphen right after a keyword would join its name or
                    // number, so a space delimiter goes first.
                    if (afterKeyword)
                    {
                        // add a delim if the previous is a keyword
                        os.Write((byte) ' ');
                        afterKeyword = false;
                    }
                    os.Write((byte) to);
                    return ;
                }
            }
        }

        /// <summary>
        /// Maps an empty generic family to "nil", giving the \fnil family keyword in the font
        /// table.
        /// </summary>
        private string getFontFamily(string genericFontFamily)
        {
            if ("".Equals(genericFontFamily))
                return "nil";
            return genericFontFamily;
        }

        /// <summary>
        /// Rebuilds the fonts in index order, because Hashtable enumeration order is arbitrary. It
        /// then writes a fonttbl group with one font group per entry. The index written for each
        /// entry must match what findFontName returns for that name.
        /// </summary>
        private void  writeFontTable()
        {
            string[][] fonts = new string[fontCount][];
            for (int i = 0; i < fontCount; i++)
                fonts[i] = new string[2];
            System.Collections.IEnumerator it = fontTable.Keys.GetEnumerator();
            string fontName;
            while (it.MoveNext())
            {
                fontName = (string) it.Current;
                int fontId = (int) fontTable[fontName];
                fonts[fontId][0] = fontName;
                // The family list and the font indices run in step because addFontInfo appends the
                // family as it assigns each index.
                fonts[fontId][1] = (string) genericFontFamilyTable[fontId];
            }

            writeBegingroup();
            writeControlWord("fonttbl");
            for (int i = 0; i < fontCount; i++)
            {
                writeBegingroup();
                writeControlWord("f", i);
                // The trailing space ends the family keyword, so the font name that follows is
                // read as text.
                writeControlWord("f" + getFontFamily(fonts[i][1]) + " ");
                writeRawString(fonts[i][0]);
                writeRawString(";");
                writeEndgroup();
            }

            writeEndgroup();
            writeLineBreak();
        }

        /// <summary>
        /// Writes nothing when no color was collected. Otherwise it orders the colors by table
        /// index and writes one red, green and blue entry per index, so cf and highlight numbers
        /// select the right color.
        /// </summary>
        private void  writeColorTable()
        {
            if (colorCount < 1)
                return ;
            Color[] colors = new Color[colorCount];
            System.Collections.IEnumerator it = colorTable.Keys.GetEnumerator();
            Color color;
            while (it.MoveNext())
            {
                color = (Color) it.Current;
                System.Int32 idObj = (System.Int32) colorTable[color];
                int colorId = idObj;
                colors[colorId] = color;
            }

            writeBegingroup();
            writeControlWord("colortbl");
            for (int i = 0; i < colorCount; i++)
            {
                color = colors[i];
                if (!color.IsEmpty)
                {
                    writeControlWord("red", color.R);
                    writeControlWord("green", color.G);
                    writeControlWord("blue", color.B);
                }

                // Every entry ends with a semicolon, so an entry without components still takes up
                // its index.
                writeRawString(";");
            }

            writeEndgroup();
            writeLineBreak();
        }

        /// <summary>
        /// Writes the on or off keyword only when the state is marked as used, so unused states
        /// inherit the surrounding formatting.
        /// </summary>
        private void  writeFontState(AjFontTemplate.FontState state, string onValue, string offValue)
        {
            if (state.Used)
            {
                if (state.Value)
                    writeControlWord(onValue);
                else
                    writeControlWord(offValue);
            }
        }

        /// <summary>
        /// Writes the paragraph and character formatting of a template as RTF keywords.
        /// writeParagraphObject and writeTextAttributes repeat the same mappings for paragraphs and
        /// text runs, so a change here usually belongs there too.
        /// </summary>
        private void  writeStyleSheetAttributes(AjParagraphTemplate style)
        {
            // These template flags are integers, and only the value 1 switches each keyword on.
            if (style.KeepTogether == 1)
                writeControlWord("keep");
            if (style.KeepWithNext == 1)
                writeControlWord("keepn");
            if (style.HardPageBreakBeforeObject == 1)
                writeControlWord("pagebb");
            // Spacing is given in points and written in twips, twentieths of a point; a value of
            // zero writes nothing.
            if (style.SpaceAbovePt != 0)
                writeControlWord("sb", AjPaperSize.getTwipsFromPt(style.SpaceAbovePt));
            if (style.SpaceUnderPt != 0)
                writeControlWord("sa", AjPaperSize.getTwipsFromPt(style.SpaceUnderPt));
            // Justify values other than the four named ones write no alignment keyword, leaving
            // the reader's default.
            if (style.Justify == (int) AjParagraph.JustifyEnum.LEFT)
                writeControlWord("ql");
            else if (style.Justify == (int) AjParagraph.JustifyEnum.CENTER)
                writeControlWord("qc");
            else if (style.Justify == (int) AjParagraph.JustifyEnum.RIGHT)
                writeControlWord("qr");
            else if (style.Justify == (int) AjParagraph.JustifyEnum.BLOCK)
                writeControlWord("qj");
            // Inside a list the list level supplies the left and first-line indents, so the
            // template's own indents are left out.
            if (listLevelCount == 0)
            {
                int lin = AjPaperSize.getTwipsFromCm(style.IndentLeftCm);
                if (lin != 0)
                    writeControlWord("li", lin);
                int fi = AjPaperSize.getTwipsFromCm(style.IndentSpecialCm);
                if (fi != 0)
                    writeControlWord("fi", fi);
            }

            if (style.IndentRightCm != 0)
                writeControlWord("ri", AjPaperSize.getTwipsFromCm(style.IndentRightCm));
            // Exact spacing writes the points as twips with slmult0. Otherwise slmult1 makes sl
            // count 240ths of a line, so a RowSpace of 2.0 writes 480 (two lines), 1.5 writes 360,
            // and 1.0 writes nothing.
            if (style.UseExactRowSpace)
            {
                writeControlWord("sl", AjPaperSize.getTwipsFromPt(style.RowSpace));
                writeControlWord("slmult", 0);
            }
            else if (style.RowSpace > 1.9)
            {
                writeControlWord("sl", 480);
                writeControlWord("slmult", 1);
            }
            else if (style.RowSpace > 1.4)
            {
                writeControlWord("sl", 360);
                writeControlWord("slmult", 1);
            }

            System.Collections.IEnumerator ti = style.TabList.GetEnumerator();
            AjTabDefinition tDef;
            while (ti.MoveNext())
            {
                tDef = (AjTabDefinition) ti.Current;
                // A left tab needs only its position, so only tx is written. The other types put
                // their alignment keyword before the tx it qualifies.
                if (tDef.TabType == AjTabDefinition.TAB_LEFT)
                {
                    // I think this is the default in RTF
                }
                else if (tDef.TabType == AjTabDefinition.TAB_CENTER)
                    writeControlWord("tqc");
                else if (tDef.TabType == AjTabDefinition.TAB_RIGHT)
                    writeControlWord("tqr");
                else if (tDef.TabType == AjTabDefinition.TAB_SEPARATOR)
                    writeControlWord("tqdec");
                writeControlWord("tx", AjPaperSize.getTwipsFromCm(tDef.PositionCm));
            }

            // RTF takes font sizes in half-points, so an 11-point font writes fs22. A name missing
            // from the font table falls back to font 0.
            writeControlWord("f", findFontName(style.FontName));
            writeControlWord("fs", style.FontSize * 2);
            // Subscript takes precedence over superscript; when neither is on, nosupersub
            // explicitly clears both.
            if (style.SubScript.StateOn)
                writeControlWord("sub");
            else if (style.SuperScript.StateOn)
                writeControlWord("super");
            else
                writeControlWord("nosupersub");
            writeFontState(style.Bold, "b", "b0");
            writeFontState(style.Italic, "i", "i0");
            AjFontTemplate.FontState underlined = style.Underlined;
            // An unknown underline value writes nothing, while an unused state explicitly switches
            // underlining off.
            if (underlined.Used)
            {
                switch (underlined.IntValue)
                {

                    case AjFontTemplate.FontState.LINE:
                        writeControlWord("ul");
                        break;

                    case AjFontTemplate.FontState.DOUBLELINE:
                        writeControlWord("uldb");
                        break;

                    case AjFontTemplate.FontState.DOTTEDLINE:
                        writeControlWord("uld");
                        break;

                    case AjFontTemplate.FontState.HEAVYLINE:
                        writeControlWord("ulw");
                        break;

                    case AjFontTemplate.FontState.NOLINE:
                        writeControlWord("ul0");
                        break;
                }
            }
            else
                writeControlWord("ul0");
            writeFontState(style.Strikethrough, "strike", "strike0");
            // Colors are written as color-table indices. A color missing from the table maps to
            // index 0, which holds black because collectFormatInfo registers black first.
            if (!style.FontColor.IsEmpty)
            {
                Color c = style.FontColor;
                writeControlWord("cf", findColorInTable(ref c));
            }

            if (style.UseBgColor)
            {
                Color bc = style.BgColor;
                writeControlWord("highlight", findColorInTable(ref bc));
            }
        }

        /// <summary>
        /// Collects the table-of-content styles first so they get stylesheet entries too. Each
        /// entry is a group with s, the attributes and the name, where the number is the template's
        /// position plus one, so the first template is s1.
        /// </summary>
        private void  writeStyleSheet()
        {
            collectTableOfContentFormatStyles();
            if (styleTable.Count > 0)
            {
                writeBegingroup();
                writeControlWord("stylesheet");
                for (int i = 0; i < styleTable.Count; i++)
                {
                    AjParagraphTemplate template = (AjParagraphTemplate) styleTable[i];
                    writeBegingroup();
                    writeControlWord("s", findStyleName(template.Name));
                    writeStyleSheetAttributes(template);
                    // The leading space ends the last keyword before the style name, which is
                    // written without escaping.
                    writeRawString(" " + template.Name + ";");
                    writeEndgroup();
                }

                writeEndgroup();
            }
        }

        /// <summary>
        /// Writes the list table and the list override table, both ignorable destinations marked
        /// with \*. Each group in listInfoTable becomes one list, with a listlevel for each nesting
        /// level. Each group then gets one listoverride whose ls number is its 1-based position,
        /// matching listCount in writeNewReaderList.
        /// </summary>
        private void  writeListTable()
        {
            if (listInfoTable.Count > 0)
            {
                writeBegingroup();
                writeControlWord("*");
                writeControlWord("listtable");
                int listId = 0;
                System.Collections.IEnumerator it = listInfoTable.GetEnumerator();
                ListInfo list;
                ArrayList levelList;
                while (it.MoveNext())
                {
                    levelList = (ArrayList) it.Current;
                    writeBegingroup();
                    writeControlWord("list");
                    // A group with a single level is flagged as a simple list.
                    if (levelList.Count == 1)
                        writeControlWord("listsimple");
                    for (int i = 0; i < levelList.Count; i++)
                    {
                        list = (ListInfo) levelList[i];
                        writeBegingroup();
                        writeControlWord("listlevel");
                        // Numeric lists map NumFormat "1", "A" and "a" to numbering codes 0, 3 and
                        // 4. Any other format writes no levelnfc, and non-numeric lists always use
                        // code 23.
                        if (list.List.Sequence == (int) AjList.ListSequenceEnum.NUMERIC)
                        {
                            if ("1".Equals(list.List.NumFormat))
                                writeControlWord("levelnfc", 0);
                            else if ("A".Equals(list.List.NumFormat))
                                writeControlWord("levelnfc", 3);
                            else if ("a".Equals(list.List.NumFormat))
                                writeControlWord("levelnfc", 4);
                        }
                        else
                        {
                            writeControlWord("levelnfc", 23);
                        }

                        writeControlWord("leveljc", 0);
                        writeControlWord("levelfollow", 0);
                        writeControlWord("levelstartat", 1);
                        writeControlWord("levelspace", 0);
                        writeControlWord("levelindent", 0);
                        writeBegingroup();
                        writeControlWord("leveltext");
                        // For numeric lists the level text is a length byte, the prefix, then one
                        // level placeholder per displayed level separated by ".", then the suffix.
                        if (list.List.Sequence == (int) AjList.ListSequenceEnum.NUMERIC)
                        {
                            // The length counts prefix, placeholders, separators and suffix. With
                            // an empty prefix, suffix ")" and 2 displayed levels it is 0 + 2*2 - 1
                            // + 1 = 4: placeholder, ".", placeholder, ")".
                            writeHexValue((sbyte) (list.List.NumPrefix.Length + (list.List.DisplayLevels * (".".Length + 1)) - ".".Length + list.List.NumSuffix.Length));
                            writeText(list.List.NumPrefix);
                            for (int numLevel = 0; numLevel < list.List.DisplayLevels; numLevel++)
                            {
                                if (numLevel != 0)
                                    writeText(".");
                                // Placeholders name the levels shown, ending at the current one.
                                // At level index i = 1 with 2 displayed levels, numLevel 0 and 1
                                // give placeholders 0 and 1.
                                writeHexValue((sbyte) (i - list.List.DisplayLevels + numLevel + 1));
                            }

                            writeText(list.List.NumSuffix);
                        }
                        else
                        {
                            // Bullet level text is a single character, so its length byte is 1.
                            writeHexValue(1);
                            writeCharacter((char)(list.List.Sequence == (int) AjList.ListSequenceEnum.DOTLIST?- 0xF49:- 0xF8F));
                        }

                        writeText(";");
                        writeEndgroup();
                        writeBegingroup();
                        writeControlWord("levelnumbers");
                        // levelnumbers lists the 1-based positions of the placeholders within the
                        // level text. With an empty prefix and 2 levels, j becomes 1, then 2, then
                        // 3, so positions 1 and 3 are written.
                        if (list.List.Sequence == (int) AjList.ListSequenceEnum.NUMERIC)
                        {
                            int j = list.List.NumPrefix.Length;
                            for (int numLevel = 0; numLevel < list.List.DisplayLevels; numLevel++)
                            {
                                writeHexValue((sbyte) (++j));
                                j += ".".Length;
                            }
                        }

                        writeText(";");
                        writeEndgroup();
                        writeControlWord("f", findFontName(list.List.FontName));
                        writeFontState(list.List.Bold, "b", "b0");
                        writeFontState(list.List.Italic, "i", "i0");
                        // A negative first-line indent of SpaceToTextCm pulls the number back to
                        // IndentLeftCm, while li and the list tab sit at IndentLeftCm plus
                        // SpaceToTextCm, where the item text starts.
                        writeControlWord("fi", AjPaperSize.getTwipsFromCm(- list.List.SpaceToTextCm));
                        writeControlWord("li", AjPaperSize.getTwipsFromCm(list.List.IndentLeftCm + list.List.SpaceToTextCm));
                        writeControlWord("jclisttab");
                        writeControlWord("tx", AjPaperSize.getTwipsFromCm(list.List.IndentLeftCm + list.List.SpaceToTextCm));
                        writeEndgroup();
                    }

                    // The list id is stored on the group's first ListInfo so the override table
                    // can repeat it; ids are 1-based in group order.
                    list = (ListInfo) levelList[0];
                    list.Listid = listId + 1;
                    writeControlWord("listid", list.Listid);
                    writeEndgroup();
                    listId++;
                }

                writeEndgroup();
                // The override loop must come after the list loop, because it reads the Listid
                // values set there.
                listId = 0;
                writeBegingroup();
                writeControlWord("*");
                writeControlWord("listoverridetable");
                it = listInfoTable.GetEnumerator();
                while (it.MoveNext())
                {
                    levelList = (ArrayList) it.Current;
                    writeBegingroup();
                    writeControlWord("listoverride");
                    writeControlWord("listid", ((ListInfo) levelList[0]).Listid);
                    writeControlWord("listoverridecount", 0);
                    writeControlWord("ls", listId + 1);
                    writeEndgroup();
                    listId++;
                }

                writeEndgroup();
            }
        }

        private void  writeTrackChanges()
        {
        }

        private void  writeInfoGroup()
        {
        }

        /// <summary>
        /// Writes the document-wide settings. If the body starts with a section, that section's
        /// page size, margins and orientation become the document defaults, and skipNextSection
        /// stops it from opening a second, identical section. Otherwise the report's paper size and
        /// margins and the page settings' orientation are used.
        /// </summary>
        private void  writeDocumentFormattingProperies()
        {
            writeControlWord("deftab", AjPaperSize.getTwipsFromCm(report.DefaultTabSpaceCm));
            writeControlWord("deflang", SWEDISH);
            writeControlWord("doctype", (int) AjReport.DoctypeEnum.WORD97);
            // Body is indexed only when it has an element, so an empty body falls through to the
            // report's settings.
            if (document.Body.Count > 0 && document.Body[0] is AjDocumentSection)
            {
                // Skip next section in the sectionObject-object
                // since the start of the report equals to the start of the
                // first section
                skipNextSection = true;
                AjDocumentSection section = (AjDocumentSection) document.Body[0];
                writeControlWord("paperw", AjPaperSize.getTwipsFromCm(section.PageWidthCm));
                writeControlWord("paperh", AjPaperSize.getTwipsFromCm(section.PageHeightCm));
                writeControlWord("margl", AjPaperSize.getTwipsFromCm(section.PageLeftMarginCm));
                writeControlWord("margr", AjPaperSize.getTwipsFromCm(section.PageRightMarginCm));
                // With a header present, the top margin grows by the header's size so body text
                // starts below it, while headery keeps the header at the plain top margin. The
                // bottom margin and footer work the same way.
                if (section.Page.Header.Count > 0)
                    writeControlWord("margt", AjPaperSize.getTwipsFromCm(section.PageTopMarginCm) + AjPaperSize.getTwipsFromDpi(section.Page.HeaderSizeWithMarginDpi));
                else
                    writeControlWord("margt", AjPaperSize.getTwipsFromCm(section.PageTopMarginCm));
                if (section.Page.Footer.Count > 0)
                    writeControlWord("margb", AjPaperSize.getTwipsFromCm(section.PageBottomMarginCm) + AjPaperSize.getTwipsFromDpi(section.Page.FooterSizeWithMarginDpi));
                else
                    writeControlWord("margb", AjPaperSize.getTwipsFromCm(section.PageBottomMarginCm));
                writeControlWord("headery", AjPaperSize.getTwipsFromCm(section.PageTopMarginCm));
                writeControlWord("footery", AjPaperSize.getTwipsFromCm(section.PageBottomMarginCm));
                // Orientation comes from the dimensions alone: a page wider than it is tall is
                // flagged landscape.
                if (section.PageWidthCm > section.PageHeightCm)
                {
                    // Writing direction orientation (the value is set
                    // with the paperW and paperH values)
                    writeControlWord("landscape");
                }
            }
            else
            {
                writeControlWord("paperw", AjPaperSize.getTwipsFromDpi(report.PaperSize.WidthDpi));
                writeControlWord("paperh", AjPaperSize.getTwipsFromDpi(report.PaperSize.HeightDpi));
                writeControlWord("margl", AjPaperSize.getTwipsFromCm(report.MarginLeftCm));
                writeControlWord("margr", AjPaperSize.getTwipsFromCm(report.MarginRightCm));
                // Here the header's height and its bottom margin are both added to the top margin;
                // the footer adds its height and top margin to the bottom margin.
                if (document.Header.Count > 0)
                    writeControlWord("margt", AjPaperSize.getTwipsFromCm(report.MarginTopCm + report.HeaderBottomMarginCm + report.HeaderHeightCm));
                else
                    writeControlWord("margt", AjPaperSize.getTwipsFromCm(report.MarginTopCm));
                if (document.Footer.Count > 0)
                    writeControlWord("margb", AjPaperSize.getTwipsFromCm(report.MarginBottomCm + report.FooterHeightCm + report.FooterTopMarginCm));
                else
                    writeControlWord("margb", AjPaperSize.getTwipsFromCm(report.MarginBottomCm));
                writeControlWord("headery", AjPaperSize.getTwipsFromCm(report.MarginTopCm));
                writeControlWord("footery", AjPaperSize.getTwipsFromCm(report.MarginBottomCm));
                if (pageFormat.Landscape)
                    writeControlWord("landscape");
            }

            // Header and footer page borders are requested only for YES_ON_HEADFOOT, while the
            // four side borders are written for either YES value. Each side is a single line, with
            // width and text distance converted from points to twips.
            if (report.UseBordersOn == (int) AjReport.BorderUseEnum.YES_ON_HEADFOOT)
                writeControlWord("pgbrdrhead");
            if (report.UseBordersOn == (int) AjReport.BorderUseEnum.YES_ON_HEADFOOT)
                writeControlWord("pgbrdrfoot");
            if (report.UseBordersOn == (int) AjReport.BorderUseEnum.YES_ON_HEADFOOT || report.UseBordersOn == (int) AjReport.BorderUseEnum.YES_NOT_ON_HEADFOOT)
            {
                // top border
                writeControlWord("pgbrdrt");
                writeControlWord("brdrs");
                writeControlWord("brdrw", AjPaperSize.getTwipsFromPt(report.BorderSizePt));
                writeControlWord("brsp", AjPaperSize.getTwipsFromPt(report.getBorderOffsetTextPt(AjBorderDefinition.TOP)));
                // bottom border
                writeControlWord("pgbrdrb");
                writeControlWord("brdrs");
                writeControlWord("brdrw", AjPaperSize.getTwipsFromPt(report.BorderSizePt));
                writeControlWord("brsp", AjPaperSize.getTwipsFromPt(report.getBorderOffsetTextPt(AjBorderDefinition.BOTTOM)));
                // left border
                writeControlWord("pgbrdrl");
                writeControlWord("brdrs");
                writeControlWord("brdrw", AjPaperSize.getTwipsFromPt(report.BorderSizePt));
                writeControlWord("brsp", AjPaperSize.getTwipsFromPt(report.getBorderOffsetTextPt(AjBorderDefinition.LEFT)));
                // right border
                writeControlWord("pgbrdrr");
                writeControlWord("brdrs");
                writeControlWord("brdrw", AjPaperSize.getTwipsFromPt(report.BorderSizePt));
                writeControlWord("brsp", AjPaperSize.getTwipsFromPt(report.getBorderOffsetTextPt(AjBorderDefinition.RIGHT)));
            }
        }

        /// <summary>
        /// When a header, footer or section's content ends with a table, adds a plain empty
        /// paragraph in font 0 at 11 points so the group does not end on a table row.
        /// </summary>
        private void  writeEmptyParagraphIfNeeded(ArrayList al)
        {
            if (al.Count > 0 && al[al.Count - 1] is AjTable)
            {
                writeControlWord("pard");
                writeControlWord("plain");
                writeControlWord("f0");
                writeControlWord("fs22");
                writeControlWord("par");
            }
        }

        /// <summary>
        /// When the first page has its own header, titlepg turns that on and the headerf group
        /// carries the first-page content. The regular header group is written in every case, even
        /// when it is empty.
        /// </summary>
        private void  writeHeader()
        {
            ArrayList header;
            if (document.UseDifferentHeaderFooterOnFirstPage)
            {
                writeControlWord("titlepg");
                writeLineBreak();
                writeBegingroup();
                writeControlWord("headerf");
                header = document.HeaderFirstPage;
                writeAllParagraphs(header, null);
                writeEmptyParagraphIfNeeded(header);
                writeEndgroup();
            }

            writeLineBreak();
            writeBegingroup();
            writeControlWord("header");
            ArrayList headerR = document.Header;
            writeAllParagraphs(headerR, null);
            writeEmptyParagraphIfNeeded(headerR);
            writeEndgroup();
        }

        /// <summary>
        /// Mirrors writeHeader: footerf carries the first-page footer when titlepg is on, and the
        /// regular footer group is always written.
        /// </summary>
        private void  writeFooter()
        {
            ArrayList footer;
            if (document.UseDifferentHeaderFooterOnFirstPage)
            {
                writeLineBreak();
                writeBegingroup();
                writeControlWord("footerf");
                footer = document.FooterFirstPage;
                writeAllParagraphs(footer, null);
                writeEmptyParagraphIfNeeded(footer);
                writeEndgroup();
            }

            writeLineBreak();
            writeBegingroup();
            writeControlWord("footer");
            ArrayList footerR = document.Footer;
            writeAllParagraphs(footerR, null);
            writeEmptyParagraphIfNeeded(footerR);
            writeEndgroup();
        }

        /// <summary>
        /// Applies the same character mapping as writeStyleSheetAttributes to one text run.
        /// writeAjText wraps it in a group, so the settings end with the run.
        /// </summary>
        private void  writeTextAttributes(AjText text)
        {
            writeControlWord("f", findFontName(text.FontName));
            writeControlWord("fs", text.FontSize * 2);
            if (text.SubScript.StateOn)
                writeControlWord("sub");
            else if (text.SuperScript.StateOn)
                writeControlWord("super");
            else
                writeControlWord("nosupersub");
            writeFontState(text.Bold, "b", "b0");
            writeFontState(text.Italic, "i", "i0");
            AjFontTemplate.FontState underlined = text.Underlined;
            if (underlined.Used)
            {
                switch (underlined.IntValue)
                {

                    case AjFontTemplate.FontState.LINE:
                        writeControlWord("ul");
                        break;

                    case AjFontTemplate.FontState.DOUBLELINE:
                        writeControlWord("uldb");
                        break;

                    case AjFontTemplate.FontState.DOTTEDLINE:
                        writeControlWord("uld");
                        break;

                    case AjFontTemplate.FontState.HEAVYLINE:
                        writeControlWord("ulw");
                        break;

                    case AjFontTemplate.FontState.NOLINE:
                        writeControlWord("ul0");
                        break;
                }
            }
            else
                writeControlWord("ul0");
            writeFontState(text.Strikethrough, "strike", "strike0");
            if (!text.FontColor.IsEmpty)
            {
                Color c = text.FontColor;
                writeControlWord("cf", findColorInTable(ref c));
            }

            if (text.UseBgColor)
            {
                Color bc = text.BgColor;
                writeControlWord("highlight", findColorInTable(ref bc));
            }
        }

        /// <summary>
        /// Splits the page-number format into parts, writing %P as a PAGE field, %T as a NUMPAGES
        /// field and any other part as literal text. All parts share one group that carries the
        /// run's character attributes.
        /// </summary>
        private void  writeAjPageNo(AjPageNo pageNo)
        {
            int idx = 0;
            string part = pageNo.getNextPartOfFormat(idx);
            writeBegingroup();
            writeTextAttributes(pageNo);
            // The loop stops when getNextPartOfFormat returns an empty string for the current
            // offset.
            while (part != "")
            {
                // Each field group holds an ignorable instruction and a result. The "1" result is
                // displayed until the reader updates the field.
                if (part == "%P")
                {
                    writeBegingroup();
                    writeControlWord("field");
                    writeBegingroup();
                    writeControlWord("*");
                    writeControlWord("fldinst");
                    writeBegingroup();
                    writeText("PAGE");
                    writeEndgroup();
                    writeEndgroup();
                    writeBegingroup();
                    writeControlWord("fldrslt");
                    writeBegingroup();
                    writeText("1");
                    writeEndgroup();
                    writeEndgroup();
                    writeEndgroup();
                }
                else if (part == "%T")
                {
                    writeBegingroup();
                    writeControlWord("field");
                    writeBegingroup();
                    writeControlWord("*");
                    writeControlWord("fldinst");
                    writeBegingroup();
                    writeText("NUMPAGES");
                    writeEndgroup();
                    writeEndgroup();
                    writeBegingroup();
                    writeControlWord("fldrslt");
                    writeBegingroup();
                    writeText("1");
                    writeEndgroup();
                    writeEndgroup();
                    writeEndgroup();
                }
                else
                {
                    writeText(part);
                }

                // The offset moves forward by the part's length, so each part starts where the
                // previous one ended; parts "Page " and "%P" put the second at offset 5.
                idx += part.Length;
                part = pageNo.getNextPartOfFormat(idx);
            }

            writeEndgroup();
        }

        /// <summary>
        /// Writes a tc entry. The entry text sits in a v group so it is hidden in the document, and
        /// tclN gives its level; writeTableOfContent's \f switch builds a TOC from such entries.
        /// </summary>
        private void  writeAjTOCIndexField(AjTOCIndexField field)
        {
            writeBegingroup();
            writeControlWord("tc");
            writeBegingroup();
            writeControlWord("v");
            writeText(field.textEntry);
            writeControlWord("tcl" + System.Convert.ToString(field.level));
            writeEndgroup();
            writeEndgroup();
        }

        /// <summary>
        /// The group keeps the run's font and color settings from reaching the text that follows.
        /// </summary>
        private void  writeAjText(AjText text)
        {
            writeBegingroup();
            writeTextAttributes(text);
            writeText(text.getText());
            writeEndgroup();
        }

        /// <summary>
        /// Writes the listtext group that readers without list-table support show in place of
        /// automatic numbering. It holds the numeric label from prefix, item number and suffix, or
        /// a single symbol byte, followed by a tab; readers that know list tables skip this group.
        /// </summary>
        private void  writeOldReaderList()
        {
            ListInfo currList = CurrListInfo;
            writeBegingroup();
            writeControlWord("listtext");
            writeControlWord("pard");
            writeControlWord("plain");
            writeControlWord("f", findFontName(currList.List.FontName));
            writeControlWord("fs", currList.List.FontSize * 2);
            writeFontState(currList.List.Bold, "b", "b0");
            writeFontState(currList.List.Italic, "i", "i0");
            
            // With prefix "", ListItemNo 3 and suffix ".", the label written is "3.".
            if (currList.List.Sequence == (int) AjList.ListSequenceEnum.NUMERIC)
                writeText(currList.List.NumPrefix + System.Convert.ToString(currList.ListItemNo) + currList.List.NumSuffix);
            else if (currList.List.Sequence == (int) AjList.ListSequenceEnum.DOTLIST)
            {
                writeText(" ");
                writeHexValue(0xB7);
                // middle dot
            }
            else if (currList.List.Sequence == (int) AjList.ListSequenceEnum.BULLET_LIST)
            {
                writeText(" ");
                writeHexValue(0xA7);
                // paragraph in Wingdings
            }

            writeControlWord("tab");
            writeEndgroup();
        }

        /// <summary>
        /// Sets list indents for a paragraph. With IndentLeftCm 1 and SpaceToTextCm 0.5, li is 1.5
        /// cm in twips. The first paragraph of an item also gets fi of -0.5 cm, so its number
        /// starts at 1 cm, while later paragraphs in the item use fi 0 and line up with the text.
        /// </summary>
        private void  writeNewReaderList(bool firstInListItem)
        {
            ListInfo currList = CurrListInfo;
            int li, fi;
            if (firstInListItem)
            {
                li = AjPaperSize.getTwipsFromCm(currList.List.IndentLeftCm + currList.List.SpaceToTextCm);
                fi = AjPaperSize.getTwipsFromCm(- currList.List.SpaceToTextCm);
            }
            else
            {
                li = AjPaperSize.getTwipsFromCm(currList.List.IndentLeftCm + currList.List.SpaceToTextCm);
                fi = 0;
            }

            if (li != 0)
            {
                writeControlWord("li", li);
            }

            if (fi != 0)
            {
                writeControlWord("fi", fi);
            }

            // Only an item's first paragraph carries the list reference: ls is the 1-based list
            // group number and ilvl the 0-based depth, so a second-level list writes ilvl1. The
            // tab at li separates number from text.
            if (firstInListItem)
            {
                writeControlWord("jclisttab");
                writeControlWord("tx", li);
                writeControlWord("ls", listCount);
                writeControlWord("ilvl", listLevelCount - 1);
                writeControlWord("adjustright");
            }
        }

        /// <summary> must be called when image as icon been loaded allready in aj... </summary>
        private void  writeImageIcon(System.Drawing.Image imageIcon, int fileType, double goalWidthCM, double goalHeightCM, System.IO.Stream inStream)
        {
            // Writes a pict group with the image's pixel size and target size; a zero goal
            // dimension is derived from the pixel size. The image data is copied from inStream as
            // two hex digits per byte, and the finally block closes the stream in every case,
            // including when the format is neither PNG nor JPEG and the exception is thrown.
            try
            {
                writeBegingroup();
                writeControlWord("pict");
                writeControlWord("picscalex", 100);
                writeControlWord("picscaley", 100);
                writeControlWord("piccropl", 0);
                writeControlWord("piccropt", 0);
                writeControlWord("piccropr", 0);
                writeControlWord("piccropb", 0);
                writeControlWord("picw", imageIcon.Width);
                writeControlWord("pich", imageIcon.Height);
                if (goalWidthCM == 0)
                    writeControlWord("picwgoal", AjPaperSize.getTwipsFromDpi(imageIcon.Width));
                else
                    writeControlWord("picwgoal", AjPaperSize.getTwipsFromCm(goalWidthCM));
                if (goalHeightCM == 0)
                    writeControlWord("pichgoal", AjPaperSize.getTwipsFromDpi(imageIcon.Height));
                else
                    writeControlWord("pichgoal", AjPaperSize.getTwipsFromCm(goalHeightCM));
                if (fileType == AjImage.IMAGE_AS_PNG)
                    writeControlWord("pngblip");
                else if (fileType == AjImage.IMAGE_AS_JPG)
                    writeControlWord("jpegblip");
                else
                    throw new System.Exception("exception_unknown_image_format");
                writeRawString(" ");

                // Reads in 1024-byte chunks until Read returns 0; a short read only writes fewer
                // digits for that chunk.
                byte[] buffer = new byte[1024];
                int amount = inStream.Read(buffer, 0, buffer.Length);
                while (amount > 0)
                {
                    for (int i = 0; i < amount; i++)
                    {
                        int val = (buffer[i] < 0?256 + buffer[i]:buffer[i]);
                        writeRawString(System.Convert.ToString(hexdigits[val / 16]) + System.Convert.ToString(hexdigits[val % 16]));
                    }

                    amount = inStream.Read(buffer, 0, buffer.Length);
                }

                writeEndgroup();
            }
            finally
            {
                inStream.Close();
            }
        }

        /// <summary>
        /// Writes an ignorable bkmkstart or bkmkend group with the bookmark id. The TOC's PAGEREF
        /// fields refer to these ids.
        /// </summary>
        private void  writeAjBookmark(AjBookmark bookmark)
        {
            writeBegingroup();
            writeControlWord("*");
            if (bookmark.Kind == (int) AjBookmark.BookmarkType.BEGIN)
            {
                writeControlWord("bkmkstart");
            }
            else
            {
                writeControlWord("bkmkend");
            }

            // The space ends the keyword before the id, which is written without escaping.
            writeRawString(" " + bookmark.Id);
            writeEndgroup();
        }

        /// <summary>
        /// Writes the image as a floating shape. Its left and top edges come from XCm and YCm, and
        /// its right and bottom edges add the image's pixel size converted to twips. The shape
        /// property pib holds the picture, and fBehindDocument set to 1 puts it behind the text.
        /// </summary>
        private void  writeAjImage(AjImage image, AjTable currentTable, bool first)
        {
            // not PageWidth and -Height, should be Image-width and -height
            int pageWidthHalfInch = AjPaperSize.getTwipsFromCm(image.XCm);
            // Each edge is measured in twips from the position given by the image.
            int pageTopHalfInch = AjPaperSize.getTwipsFromCm(image.YCm);
            writeBegingroup();
            // word needs this but wordpad can not read it
            writeControlWord("shp");
            writeBegingroup();
            writeControlWord("*");
            writeControlWord("shpinst");
            writeControlWord("shpleft", pageWidthHalfInch);
            writeControlWord("shptop", pageTopHalfInch);
            writeControlWord("shpright", pageWidthHalfInch + AjPaperSize.getTwipsFromDpi(image.Image.Width));
            writeControlWord("shpbottom", pageTopHalfInch + AjPaperSize.getTwipsFromDpi(image.Image.Height));
            writeControlWord("shpbxmargin");
            writeControlWord("shpbymargin");
            writeControlWord("shpwr", 3);
            writeControlWord("shpwrk", 0);
            writeControlWord("shpfblwtxt", 1);
            // word needs shape-group but it is not valid RTF, shadowed below some shape-properties 
            writeBegingroup();
            writeControlWord("sp");
            writeBegingroup();
            writeControlWord("sn");
            writeRawString(" " + "pib");
            writeEndgroup();
            writeBegingroup();
            writeControlWord("sv");
            writeRawString(" ");
            writeImageIcon(image.Image, image.ImageFileType, 0, 0, image.ImageAsStream);
            writeEndgroup();
            writeEndgroup();
            writeBegingroup();
            writeControlWord("sp");
            writeBegingroup();
            writeControlWord("sn");
            writeRawString(" " + "fBehindDocument");
            writeEndgroup();
            writeBegingroup();
            writeControlWord("sv");
            writeRawString(" 1");
            writeEndgroup();
            writeEndgroup();
            writeEndgroup();
            writeEndgroup();
        }

        /// <summary>
        /// Starts a new section. sect ends the previous section, sectd resets section formatting
        /// and sbkpage starts the section on a new page, followed by its page size and margins
        /// worked out as in writeDocumentFormattingProperies. When skipNextSection is set, these
        /// keywords are skipped once because the document settings already describe this section.
        /// The section's header, footer and body are written in either case.
        /// </summary>
        private void  writeSectionObject(AjDocumentSection documentSection)
        {
            if (!skipNextSection)
            {
                writeControlWord("sect");
                writeControlWord("sectd");
                writeControlWord("sbkpage");
                if (documentSection.PageWidthCm > documentSection.PageHeightCm)
                {
                    // Writing direction orientation (the value is set
                    // with the paperW and paperH values)
                    writeControlWord("lndscpsxn");
                }

                writeControlWord("pgwsxn", AjPaperSize.getTwipsFromCm(documentSection.PageWidthCm));
                writeControlWord("pghsxn", AjPaperSize.getTwipsFromCm(documentSection.PageHeightCm));
                writeControlWord("marglsxn", AjPaperSize.getTwipsFromCm(documentSection.PageLeftMarginCm));
                writeControlWord("margrsxn", AjPaperSize.getTwipsFromCm(documentSection.PageRightMarginCm));
                if (documentSection.Page.Header.Count > 0)
                    writeControlWord("margtsxn", AjPaperSize.getTwipsFromCm(documentSection.PageTopMarginCm) + AjPaperSize.getTwipsFromDpi(documentSection.Page.HeaderSizeWithMarginDpi));
                else
                    writeControlWord("margtsxn", AjPaperSize.getTwipsFromCm(documentSection.PageTopMarginCm));
                if (documentSection.Page.Footer.Count > 0)
                    writeControlWord("margbsxn", AjPaperSize.getTwipsFromCm(documentSection.PageBottomMarginCm) + AjPaperSize.getTwipsFromDpi(documentSection.Page.FooterSizeWithMarginDpi));
                else
                    writeControlWord("margbsxn", AjPaperSize.getTwipsFromCm(documentSection.PageBottomMarginCm));
                writeControlWord("headery", AjPaperSize.getTwipsFromCm(documentSection.PageTopMarginCm));
                writeControlWord("footery", AjPaperSize.getTwipsFromCm(documentSection.PageBottomMarginCm));
            }
            else
            {
                // Skip sending section setup (skipNextSection = 0)
                skipNextSection = false;
            }

            writeLineBreak();
            writeBegingroup();
            writeControlWord("header");
            ArrayList tmp = documentSection.Page.Header;
            writeAllParagraphs(tmp, null);
            writeEmptyParagraphIfNeeded(tmp);
            writeEndgroup();
            writeLineBreak();
            writeBegingroup();
            writeControlWord("footer");
            tmp = documentSection.Page.Footer;
            writeAllParagraphs(tmp, null);
            writeEmptyParagraphIfNeeded(tmp);
            writeEndgroup();
            writeAllParagraphs(documentSection.Page.Body, null);
        }

        /// <summary>
        /// A picture becomes a shppict group holding the picture. Any other image character is
        /// written as a single byte in its own font and size.
        /// </summary>
        private void  writeAjImageChar(AjImageChar image)
        {
            if (image.ImageType == (int) AjImageChar.ImagelCharTypeEnum.PICTURE)
            {
                // assume it has allready been loaded, unreal...
                writeBegingroup();
                writeControlWord("*");
                writeControlWord("shppict");
                writeImageIcon(image.Image, image.ImageFileType, image.goalWidthCM, image.goalHeightCM, image.ImageAsStream);
                writeEndgroup();
            }
            else
            {
                writeControlWord("f", findFontName(image.FontName));
                writeControlWord("fs", image.FontSize * 2);
                writeHexValue((short) image.AsciiCharRepr);
            }
        }

        /// <summary>
        /// Writes one paragraph. The steps run in a fixed order: separator, list label, pard reset,
        /// list and table markers, style number, keep and spacing settings, alignment, indents,
        /// line spacing and tabs, then the content line by line, and finally the closing keywords.
        /// </summary>
        private void  writeParagraphObject(AjParagraph p, AjTable currentTable, bool firstObj, bool firstInList)
        {
            bool inTable = (currentTable != null);
            // In a cell, every paragraph but the first is preceded by par, since the cell keyword
            // ends the last one. Outside tables each paragraph ends with its own par instead.
            if (!(firstObj || !inTable))
                writeControlWord("par");
            // The fallback list label is written only for the first paragraph of a list item.
            if (firstInList)
                writeOldReaderList();
            // pard resets paragraph properties so nothing carries over from the previous
            // paragraph; every needed property is written after it.
            writeControlWord("pard");
            if (listLevelCount != 0)
                writeNewReaderList(firstInList);
            if (inTable)
                writeControlWord("intbl");
            // Style 0 means the name is not in the stylesheet, so no s keyword is written.
            int styleId = findStyleName(p.pt.Name);
            if (styleId > 0)
                writeControlWord("s", styleId);

            // Marginals
            if ((!inTable && p.KeepTogether) || (inTable && !currentTable.BreakBetweenRows))
                writeControlWord("keep");
            // Inside a table the table's settings decide keep and keepn instead of the paragraph's
            // own flags.
            if (inTable)
            {
                // When a table must not break between rows, keepn on every row but the last ties
                // each row to the next, which keeps the table together on one page.
                if (currentTable.getKeepWithNext() || (!currentTable.BreakBetweenRows && !isLastTableRow))
                {
                    writeControlWord("keepn");
                }
            }
            else if (p.getKeepWithNext())
            {
                writeControlWord("keepn");
            }

            if (p.HardPageBreakBeforeObject)
                writeControlWord("pagebb");
            if (p.SpaceAbovePt != 0)
            {
                writeControlWord("sb", AjPaperSize.getTwipsFromPt(p.SpaceAbovePt));
            }

            if (p.SpaceUnderPt != 0)
            {
                writeControlWord("sa", AjPaperSize.getTwipsFromPt(p.SpaceUnderPt));
            }

            if (p.Justify == (int) AjParagraph.JustifyEnum.LEFT)
                writeControlWord("ql");
            else if (p.Justify == (int) AjParagraph.JustifyEnum.CENTER)
                writeControlWord("qc");
            else if (p.Justify == (int) AjParagraph.JustifyEnum.RIGHT)
                writeControlWord("qr");
            else if (p.Justify == (int) AjParagraph.JustifyEnum.BLOCK)
                writeControlWord("qj");
            // As in the stylesheet, list paragraphs take their left and first-line indents from
            // writeNewReaderList instead.
            if (listLevelCount == 0)
            {
                int lin = AjPaperSize.getTwipsFromCm(p.IndentLeftCm);
                if (lin != 0)
                {
                    writeControlWord("li", lin);
                }

                int fi = AjPaperSize.getTwipsFromCm(p.IndentSpecialCm);
                if (fi != 0)
                {
                    writeControlWord("fi", fi);
                }
            }

            if (p.IndentRightCm != 0)
                writeControlWord("ri", AjPaperSize.getTwipsFromCm(p.IndentRightCm));
            // Same line-spacing rule as the stylesheet: exact points, or 480 and 360 for spacing
            // above 1.9 and 1.4.
            if (p.UseExactRowSpace)
            {
                writeControlWord("sl", AjPaperSize.getTwipsFromPt(p.RowSpace));
                writeControlWord("slmult", 0);
            }
            else if (p.RowSpace > 1.9)
            {
                writeControlWord("sl", 480);
                writeControlWord("slmult", 1);
            }
            else if (p.RowSpace > 1.4)
            {
                writeControlWord("sl", 360);
                writeControlWord("slmult", 1);
            }

            System.Collections.IEnumerator tab = p.TabIterator;
            AjTabDefinition tDef;
            while (tab.MoveNext())
            {
                tDef = (AjTabDefinition) tab.Current;
                if (tDef.TabType == AjTabDefinition.TAB_LEFT)
                {
                    // I think this is the default in RTF
                }
                else if (tDef.TabType == AjTabDefinition.TAB_CENTER)
                    writeControlWord("tqc");
                else if (tDef.TabType == AjTabDefinition.TAB_RIGHT)
                    writeControlWord("tqr");
                else if (tDef.TabType == AjTabDefinition.TAB_SEPARATOR)
                    writeControlWord("tqdec");
                writeControlWord("tx", AjPaperSize.getTwipsFromCm(tDef.PositionCm));
            }

            // Real text and objects
            bool afterRowObject = false;
            bool firstRow = true;
            bool pageNoInLine = false;
            // Each AjLine is one visual line; every line after the first is preceded by the line
            // keyword, a soft break within the same paragraph.
            System.Collections.IEnumerator lines = p.RowIterator;
            AjLine row;
            while (lines.MoveNext())
            {
                row = (AjLine) lines.Current;
                pageNoInLine = false;
                if (firstRow)
                {
                    firstRow = false;
                }
                else
                {
                    writeControlWord("line");
                }

                // A first scan checks whether the line holds a page number; bookmarks on such
                // lines are not written.
                System.Collections.IEnumerator ri = row.GetEnumerator();
                while (ri.MoveNext())
                {
                    if (ri.Current is AjPageNo)
                    {
                        pageNoInLine = true;
                        break;
                    }
                }

                // Reset rewinds the enumerator so the same line can be scanned again for writing.
                ri.Reset();
                while (ri.MoveNext())
                {
                    object ao = ri.Current;
                    if (ao is AjPageNo)
                    {
                        writeAjPageNo((AjPageNo) ao);
                        afterRowObject = true;
                    }
                    else if (ao is AjTOCIndexField)
                    {
                        writeAjTOCIndexField((AjTOCIndexField) ao);
                        afterRowObject = true;
                    }
                    else if (ao is AjText)
                    {
                        writeAjText((AjText) ao);
                        afterRowObject = true;
                    }
                    else if (ao is AjTab)
                    {
                        writeControlWord("tab");
                        afterRowObject = true;
                    }
                    else if (ao is AjImageChar)
                    {
                        writeAjImageChar((AjImageChar) ao);
                        afterRowObject = true;
                    }
                    else if (ao is AjBookmark && !pageNoInLine)
                    {
                        // afterRowObject records whether anything was written since the last
                        // bookmark start, across lines too. An end bookmark with nothing before it
                        // gets a single space of text first, so the bookmarked range is not empty.
                        if (((AjBookmark) ao).Kind == (int) AjBookmark.BookmarkType.BEGIN)
                            afterRowObject = false;
                        else if (!afterRowObject)
                            writeAjText(new AjText(p, " "));
                        writeAjBookmark((AjBookmark) ao);
                    }
                }
            }

            // The newline only keeps the file readable; it does not end the paragraph.
            writeLineBreak();

            // Outside tables the paragraph ends with par after a reset to font 0 at 11 points, so
            // the next paragraph starts from known character settings. In a table there is no par
            // here, because the next paragraph's leading par or the cell keyword ends it; font,
            // color and underline are reset instead.
            if (!inTable)
            {
                // General attributes for all sections
                writeControlWord("f0");
                writeControlWord("fs22");
                writeControlWord("par");
            }
            else
            {
                // To fix problem in MWPad for textformatting in tables
                writeControlWord("f0");
                writeControlWord("fs22");
                writeControlWord("cf0");
                writeControlWord("ulnone");
            }

            firstParagraphInCell = false;
        }

        /// <summary>
        /// Returns the font-table index, or 0 for an unknown name, so unknown fonts fall back to
        /// the first collected font.
        /// </summary>
        private int findFontName(string fontName)
        {
            System.Object fontNo = fontTable[fontName];
            if (fontNo != null)
                return (System.Int32) fontNo;
            else
                return 0;
        }

        /// <summary>
        /// Returns the color-table index, or 0, the index of black, when the color was never
        /// collected.
        /// </summary>
        private int findColorInTable(ref System.Drawing.Color c)
        {
            if (colorTable[c] != null)
                return (System.Int32) colorTable[c];
            else
                return 0;
        }

        /// <summary>
        /// Returns the 1-based position of the first template with this name, or 0 when none
        /// matches. With styleTable holding Normal and Heading, "Heading" gives 2 and any other
        /// name gives 0.
        /// </summary>
        private int findStyleName(string styleName)
        {
            for (int i = 0; i < styleTable.Count; i++)
            {
                if (((AjParagraphTemplate) styleTable[i]).Name.Equals(styleName))
                    return (i + 1);
            }

            return 0;
        }

        /// <summary>
        /// Writes each data row as a table row. First come the row definition (trowd, gap, indent,
        /// header flag), then each cell's alignment, borders, shading and right edge, then each
        /// uncovered cell's content ended by cell, and finally row.
        /// </summary>
        private void  writeTableRows(AjTable t, ArrayList dataRows, bool header)
        {
            AjCellDefinition cellDef;
            AjCellFormat rowCellFormat;
            AjCellData cellData;
            ArrayList cellDataList;
            double left = t.LeftMargin;
            ArrayList rowColumnsDefinition = t.RowColumnsDefinition;
            AjRowData rowData;
            AjRowDefinition rowDefinition;
            ArrayList columnDataList;
            System.Collections.IEnumerator rowDataListIterator = dataRows.GetEnumerator();
            while (rowDataListIterator.MoveNext())
            {
                rowData = (AjRowData) rowDataListIterator.Current;
                // Each data row names the row definition that supplies its column widths and
                // default cell formats.
                rowDefinition = (AjRowDefinition) rowColumnsDefinition[rowData.IndexOfRowDefinition];
                cellDataList = rowData.cellDataList;
                // IndexOf searches the list for this row object; the resulting flag controls keepn
                // in writeParagraphObject.
                isLastTableRow = (dataRows.IndexOf(rowData) == dataRows.Count - 1);
                // pos for cellboundery
                int twipsLeft = AjPaperSize.getTwipsFromCm(left);
                int lineWidth;
                writeControlWord("trowd");
                // trgaph is half the cell spacing, the gap on each side of a cell's text. With no
                // table indent, the row is shifted left by the same half gap so cell text lines up
                // with the margin; a spacing of 0.4 cm gives a trgaph of 0.2 cm and a trleft of
                // -0.2 cm, in twips.
                writeControlWord("trgaph", AjPaperSize.getTwipsFromCm(rowDefinition.CellSpacingCm / 2));
                if (twipsLeft == 0)
                {
                    writeControlWord("trleft", AjPaperSize.getTwipsFromCm(-rowDefinition.CellSpacingCm / 2));
                }
                else
                {
                    writeControlWord("trleft", twipsLeft);
                }

                // Header rows get trhdr, so readers repeat them at the top of each page the table
                // spans.
                if (header)
                {
                    writeControlWord("trhdr");
                }

                columnDataList = rowDefinition.ColumnDefinitionList;
                for (int cel = 0; cel < columnDataList.Count; cel++)
                {
                    cellDef = (AjCellDefinition) columnDataList[cel];
                    // A cell without its own format uses its column definition, which serves as
                    // the cell format here.
                    rowCellFormat = ((AjCellData) cellDataList[cel]).CellFormat;
                    // Since there is no CellFormat assigned to the cell
                    // its ColumnDefinition is used
                    if (rowCellFormat == null)
                        rowCellFormat = cellDef;
                    cellData = rowData.getCellData(cel);
                    // Set cell formats
                    if (rowCellFormat.VerticalJustify == (int) AjCellFormat.VerticalJustifyEnum.TOP)
                        writeControlWord("clvertalt");
                    else if (rowCellFormat.VerticalJustify == (int) AjCellFormat.VerticalJustifyEnum.BOTTOM)
                        writeControlWord("clvertalb");
                    else if (rowCellFormat.VerticalJustify == (int) AjCellFormat.VerticalJustifyEnum.CENTER)
                        writeControlWord("clvertalc");
                    // Borders
                    // Left
                    if (rowCellFormat.getLineOn(AjCellFormat.LEFT))
                    {
                        writeControlWord("clbrdrl");
                        writeControlWord("brdrs");
                        lineWidth = AjPaperSize.getTwipsFromPt(rowCellFormat.getLineWidthPt(AjCellFormat.LEFT));
                        writeControlWord("brdrw", lineWidth);
                    }

                    // Top
                    if (rowCellFormat.getLineOn(AjCellFormat.TOP))
                    {
                        writeControlWord("clbrdrt");
                        writeControlWord("brdrs");
                        lineWidth = AjPaperSize.getTwipsFromPt(rowCellFormat.getLineWidthPt(AjCellFormat.TOP));
                        writeControlWord("brdrw", lineWidth);
                    }

                    // Right
                    if (rowCellFormat.getLineOn(AjCellFormat.RIGHT))
                    {
                        writeControlWord("clbrdrr");
                        writeControlWord("brdrs");
                        lineWidth = AjPaperSize.getTwipsFromPt(rowCellFormat.getLineWidthPt(AjCellFormat.RIGHT));
                        writeControlWord("brdrw", lineWidth);
                    }

                    // Bottom
                    if (rowCellFormat.getLineOn(AjCellFormat.BOTTOM))
                    {
                        writeControlWord("clbrdrb");
                        writeControlWord("brdrs");
                        lineWidth = AjPaperSize.getTwipsFromPt(rowCellFormat.getLineWidthPt(AjCellFormat.BOTTOM));
                        writeControlWord("brdrw", lineWidth);
                    }

                    // Background
                    if (rowCellFormat.UseBgColor && rowCellFormat.BgColor != System.Drawing.Color.White)
                    {
                        System.Drawing.Color bgc = rowCellFormat.BgColor;
                        writeControlWord("clcbpat", findColorInTable(ref bgc));
                    }

                    // Width
                    twipsLeft += AjPaperSize.getTwipsFromCm(cellDef.WidthCm);
                    // A cell that covers several columns gets one right edge spanning all of them.
                    // With left 0 and widths 3, 2 and 4 cm, a first cell covering 2 columns gets
                    // cellx at 5 cm and the next at 9 cm.
                    int coverdCells = cellData.CoveredCells;
                    for (int i = 1; i < coverdCells; i++)
                    {
                        twipsLeft += AjPaperSize.getTwipsFromCm(((AjCellDefinition) columnDataList[cel + i]).WidthCm);
                    }

                    writeControlWord("cellx", twipsLeft);
                    // The covered columns are skipped so they get no cellx of their own; the
                    // content loop below skips them through IsCovered.
                    cel = cel + (coverdCells - 1);
                }

                System.Collections.IEnumerator i2 = rowData.CellDataListIterator;
                while (i2.MoveNext())
                {
                    cellData = (AjCellData) i2.Current;
                    if (cellData.IsCovered)
                        continue;
                    // The flag lets the first paragraph of the cell skip its leading par.
                    firstParagraphInCell = true;
                    writeAllParagraphs(cellData.CellData, t);
                    // cell ends the cell's last paragraph, so the cell count in the row must match
                    // the cellx boundaries written above.
                    writeControlWord("cell");
                }

                writeControlWord("row");
            }
        }

        /// <summary>
        /// Writes an optional page break, then the header rows and body rows, and finally pard to
        /// leave table mode so following paragraphs are not placed inside the table.
        /// </summary>
        private void  writeTableObject(AjTable t, bool firstObj)
        {
            // if wanted, write a pagebreak
            if (t.HardPageBreakBeforeObject)
            {
                // The break sits between two paragraph ends, so the table starts on a new page
                // with an empty paragraph before it.
                writeControlWord("par");
                writeControlWord("page");
                writeRawString(" ");
                writeControlWord("par");
            }

            writeTableRows(t, t.HeaderRowData, true);
            writeTableRows(t, t.BodyRowData, false);
            writeControlWord("pard");
        }

        /// <summary>
        /// Writes a list by raising the nesting depth, writing each item's content and advancing
        /// the item number, then lowering the depth again. The ListInfo is fetched from the same
        /// group and level the collect pass built.
        /// </summary>
        private void  writeListObject(AjList l, AjTable currentTable, bool firstObj)
        {
            listLevelCount++;
            // A new top-level list moves to the next list group, matching the order in which
            // collectFormatInfoFromAjList created the groups.
            if (listLevelCount == 1)
                listCount++;
            ListInfo list = (ListInfo) ((ArrayList) listInfoTable[listCount - 1])[listLevelCount - 1];
            System.Collections.IEnumerator li = l.getlistItemsIterator();
            AjListItem item;
            while (li.MoveNext())
            {
                item = (AjListItem) li.Current;
                writeAllParagraphs(item.Items, currentTable);
                // The item number advances after each item, so the next item's fallback label
                // shows the next number.
                list.incListItemNo();
            }

            listLevelCount--;
        }

        /// <summary>
        /// Dispatches each object of a content list to its writer and handles a few boundaries.
        /// These are the first paragraph in a cell, the first object of a list item, a section that
        /// follows a section ending with a table, and an empty cell.
        /// </summary>
        private void  writeAllParagraphs(ArrayList paragraphList, AjTable currentTable)
        {
            if (paragraphList != null)
            {
                bool firstObj = true;
                System.Collections.IEnumerator i = paragraphList.GetEnumerator();
                object o = null;
                while (i.MoveNext())
                {
                    object prevObj = o;
                    o = i.Current;
                    if (o is AjParagraph)
                    {
                        // firstObj reaches the paragraph only while a cell's first paragraph is
                        // pending; the last argument marks the first object of a list item when
                        // inside a list.
                        writeParagraphObject((AjParagraph) o, currentTable, (firstParagraphInCell)?firstObj:false, (firstObj && (listLevelCount > 0)));
                    }
                    else if (o is AjTable)
                    {
                        writeTableObject((AjTable) o, firstObj);
                    }
                    else if (o is AjList)
                    {
                        writeListObject((AjList) o, currentTable, firstObj);
                    }
                    else if (o is AjImage)
                    {
                        writeAjImage((AjImage) o, currentTable, firstObj);
                    }
                    else if (o is AjDocumentSection)
                    {
                        // When the previous section's body ended with a table, a par closes that
                        // table before sect starts the next section.
                        if (prevObj != null && prevObj is AjDocumentSection)
                        {
                            AjPage page = ((AjDocumentSection) prevObj).Page;
                            if (page.Body.Count > 0 && page.Body[page.Body.Count - 1] is AjTable)
                            {
                                writeControlWord("par");
                            }
                        }

                        writeSectionObject((AjDocumentSection) o);
                    }
                    else if (o is AjBookmark)
                    {
                        writeAjBookmark((AjBookmark) o);
                    }
                    else if (o is AjTableOfContent)
                    {
                        writeTableOfContent((AjTableOfContent) o);
                    }

                    firstObj = false;
                }

                // A cell with no objects still gets pard and intbl, so the reader sees a paragraph
                // in the cell before the cell keyword.
                if (currentTable != null)
                {
                    if (firstObj)
                    {
                        // An empty cell - must add a RTF-comment to avoid rudundant cells
                        // in MWPad
                        writeControlWord("pard");
                        writeControlWord("intbl");
                    }
                }
            }
        }

        /// <summary>
        /// Document-level header and footer are written only when the body does not start with a
        /// section, since that section then supplies its own.
        /// </summary>
        private void  writeSectionFormattingProperties()
        {
            if (!skipNextSection)
            {
                writeHeader();
                writeFooter();
            }

            writeAllParagraphs(document.Body, null);
        }

        /// <summary>
        /// Starts a table-of-contents result paragraph with the style and attributes for the
        /// entry's level, plus a right tab for page numbers when requested.
        /// </summary>
        private void  writeTableOfContentFormat(AjTableOfContent toc, int level)
        {
            writeControlWord("pard");
            writeControlWord("plain");
            AjTableOfContentStyle tocstyle = toc.findFormatStyle(level);
            if (tocstyle != null)
            {
                writeControlWord("s", findStyleName(tocstyle.style.Name));
                writeStyleSheetAttributes((AjParagraphTemplate) tocstyle.style);
            }

            // With no style, or with the Normal style, each level is indented 200 twips more than
            // the one above; level 3 writes li400.
            if (tocstyle == null || (tocstyle != null && tocstyle.style.Name.Equals("Normal")))
                writeControlWord("li" + System.Convert.ToString((level - 1) * 200));
            if (toc.showPageNumbers && toc.rightAlignPageNumbers)
            {
                writeControlWord("tqr");
                if (toc.showTabLeader)
                    writeControlWord("tldot");
                // The right tab sits at the usable width, paper width minus both margins; a 21 cm
                // paper with 2.5 cm margins puts it at 16 cm in twips.
                double rightTabPosition = report.PaperSize.WidthCm - (report.MarginLeftCm + report.MarginRightCm);
                rightTabPosition = AjPaperSize.getTwipsFromCm(rightTabPosition);
                writeControlWord("tx" + (long) System.Math.Round(rightTabPosition));
            }
        }

        /// <summary>
        /// Builds the entries from the body, then writes a TOC field. The field instruction holds
        /// the switches, and the result holds pre-rendered entries so the TOC is visible before the
        /// reader updates it. Nothing is written when there are no entries.
        /// </summary>
        private void  writeTableOfContent(AjTableOfContent toc)
        {
            toc.makeTableOfContent(document.Body);
            if (toc.entriesSize() > 0)
            {
                writeControlWord("par");
                writeBegingroup();
                writeControlWord("field");
                writeBegingroup();
                writeControlWord("*");
                writeControlWord("fldinst");
                writeBegingroup();
                // Each "\\\\" in the C# source writes two backslashes, the RTF escape for one
                // literal backslash, so the field instruction reads \f and \o.
                writeRawString("TOC ");
                if (toc.useIndexMarks)
                {
                    writeRawString("\\\\f ");
                }

                // The o switch limits the outline levels; toc.levels = 3 writes "1-3".
                writeRawString("\\\\o \"1-" + System.Convert.ToString(toc.levels) + "\"");
                // n leaves out page numbers, while p " " puts page numbers after a space instead
                // of at a right tab.
                if (!toc.showPageNumbers)
                    writeRawString(" \\\\n");
                else if (!toc.rightAlignPageNumbers)
                    writeRawString(" \\\\p \" \"");
                // The t switch lists style name and level pairs, each followed by a semicolon, for
                // every valid build style.
                if (toc.useSourceStyles)
                {
                    writeRawString(" \\\\t \"");
                    for (int i = 0; i < toc.buildStylesSize(); i++)
                        if (toc.getBuildStyle(i).Valid)
                            writeRawString(toc.getBuildStyle(i).name + ";" + System.Convert.ToString(toc.getBuildStyle(i).level) + ";");
                    writeRawString("\"");
                }

                writeEndgroup();
                writeEndgroup();
                writeBegingroup();
                writeControlWord("fldrslt");
                writeBegingroup();
                // Each entry gets its level's paragraph format, an extra tab when its style
                // defines tabs, the entry text, an optional page reference, and a closing par.
                for (int i = 0; i < toc.entriesSize(); i++)
                {
                    writeTableOfContentFormat(toc, toc.getEntry(i).level);
                    AjTableOfContentStyle tocstyle = toc.findFormatStyle(toc.getEntry(i).level);
                    if (tocstyle != null && tocstyle.style != null)
                    {
                        AjParagraphTemplate par = (AjParagraphTemplate) tocstyle.style;
                        if (par.tabList != null && par.tabList.Count > 0)
                            writeControlWord("tab");
                    }

                    writeText(" " + toc.getEntry(i).text);
                    if (toc.showPageNumbers)
                    {
                        if (toc.rightAlignPageNumbers)
                            writeControlWord("tab");
                        else
                            writeControlWord(" ");
                        writeBegingroup();
                        writeControlWord("field");
                        writeBegingroup();
                        writeControlWord("*");
                        writeControlWord("fldinst");
                        writeBegingroup();
                        // PAGEREF points at the entry's bookmark id, which writeAjBookmark emits
                        // in the body; "1" is shown until the field is updated.
                        writeRawString("PAGEREF " + toc.getEntry(i).bookmark.Id + " \\h");
                        writeEndgroup();
                        writeEndgroup();
                        writeBegingroup();
                        writeControlWord("fldrslt");
                        writeBegingroup();
                        writeRawString("1");
                        writeEndgroup();
                        writeEndgroup();
                        writeEndgroup();
                    }

                    // The keyword includes its own space delimiter.
                    writeControlWord("par ");
                }

                writeEndgroup();
                writeEndgroup();
                writeEndgroup();
                writeControlWord("par");
            }
        }

        /// <summary>
        /// Writes the document prologue in a fixed order: rtf1 and ansi, then the font, color,
        /// style and list tables. The body refers to these tables by index, so all of them must
        /// come before any content.
        /// </summary>
        private void  exportRTFHeader()
        {
            writeControlWord("rtf", 1);
            writeControlWord("ansi");
            writeFontTable();
            writeColorTable();
            writeStyleSheet();
            writeListTable();
            writeTrackChanges();
        }

        /// <summary>
        /// Document properties must precede the first section's content, which
        /// writeSectionFormattingProperties writes.
        /// </summary>
        private void  exportRTFDocument()
        {
            writeInfoGroup();
            writeDocumentFormattingProperies();
            writeSectionFormattingProperties();
        }

        /// <summary>
        /// Adds a used, non-empty color the first time it is seen, at the next index. After black
        /// at 0, red and then blue get 1 and 2, and a second red adds nothing.
        /// </summary>
        private void  collectColorInfo(bool inUse, ref Color c)
        {
            if (inUse)
            {
                if (!c.IsEmpty && colorTable[c] == null)
                {
                    colorTable[c] = colorCount;
                    colorCount++;
                }
            }
        }

        /// <summary>
        /// Skips a template whose name is already in the table, so templates with the same name
        /// share one style number.
        /// </summary>
        private void  collectStyleInfo(AjParagraph p)
        {
            if (findStyleName(p.pt.Name) > 0)
                return ;
            styleTable.Add(p.pt);
        }

        /// <summary>
        /// Adds an unseen, non-null font at the next index and stores its generic family at the
        /// same position; repeats and null names change nothing.
        /// </summary>
        private void  addFontInfo(string fontName, string genericFontFamily)
        {
            if (fontName != null && fontTable[fontName] == null)
            {
                fontTable[fontName] = fontCount;
                genericFontFamilyTable.Add(genericFontFamily);
                fontCount++;
            }
        }

        private void  collectFormatInfoFromParagraph(AjParagraph p)
        {
            addFontInfo(p.FontName, p.GenericFontFamily);
            System.Drawing.Color defaultFontColor;
            System.Drawing.Color defaultBgColor;
            defaultFontColor = p.FontColor;
            // The paragraph's font color is registered whenever it is non-empty, its background
            // only when UseBgColor is set.
            collectColorInfo(true, ref defaultFontColor);
            defaultBgColor = p.BgColor;
            collectColorInfo(p.UseBgColor, ref defaultBgColor);
            collectStyleInfo(p);
            System.Collections.IEnumerator rows = p.RowIterator;
            while (rows.MoveNext())
            {
                AjLine row = (AjLine) rows.Current;
                System.Collections.IEnumerator ri = row.GetEnumerator();
                while (ri.MoveNext())
                {
                    object ao = ri.Current;
                    if (ao is AjText)
                    {
                        AjText t = (AjText) ao;
                        addFontInfo(t.FontName, t.GenericFontFamily);
                        System.Drawing.Color fc = t.FontColor;
                        collectColorInfo(!t.FontColor.IsEmpty, ref fc);
                        System.Drawing.Color bgc = t.BgColor;
                        collectColorInfo(t.UseBgColor, ref bgc);
                    }
                    else if (ao is AjImageChar)
                    {
                        AjImageChar ai = (AjImageChar) ao;
                        // Picture image characters need no font entry.
                        if (ai.ImageType != (int) AjImageChar.ImagelCharTypeEnum.PICTURE)
                            addFontInfo(ai.FontName, ai.GenericFontFamily);
                    }
                }
            }
        }

        /// <summary>
        /// Registers cell background colors and then recurses into each cell's content.
        /// </summary>
        private void  collectFormatInfoFromTableRows(ArrayList rowList)
        {
            System.Collections.IEnumerator rows = rowList.GetEnumerator();
            while (rows.MoveNext())
            {
                AjRowData rowData = (AjRowData) rows.Current;
                System.Collections.IEnumerator cIterator = rowData.CellDataListIterator;
                while (cIterator.MoveNext())
                {
                    AjCellData cell = (AjCellData) cIterator.Current;
                    if (cell.CellFormat != null)
                    {
                        System.Drawing.Color bgc;
                        bgc = cell.CellFormat.BgColor;
                        collectColorInfo(cell.CellFormat.UseBgColor, ref bgc);
                    }

                    collectFormatInfoFromList(cell.CellData);
                }
            }
        }

        /// <summary>
        /// Registers a list's font and adds a ListInfo for it. Reaching depth 1 starts a new group,
        /// and deeper lists append to the current group, so the write pass must meet lists in this
        /// same order.
        /// </summary>
        private void  collectFormatInfoFromAjList(AjList list)
        {
            addFontInfo(list.FontName, list.GenericFontFamily);
            listLevelCount++;
            if (listLevelCount == 1)
                listInfoTable.Add(new ArrayList());
            // fix list and its information
            ListInfo currlist = new ListInfo(list);
            ((ArrayList)listInfoTable[listInfoTable.Count - 1]).Add(currlist);
            System.Collections.IEnumerator li = list.getlistItemsIterator();
            while (li.MoveNext())
            {
                AjListItem item = (AjListItem) li.Current;
                collectFormatInfoFromList(item.Items);
            }

            listLevelCount--;
        }

        /// <summary>
        /// Walks a content list and collects from paragraphs, section bodies, tables and lists;
        /// other objects add nothing.
        /// </summary>
        private void  collectFormatInfoFromList(ArrayList list)
        {
            if (list != null)
            {
                System.Collections.IEnumerator i = list.GetEnumerator();
                while (i.MoveNext())
                {
                    object o = i.Current;
                    if (o is AjParagraph)
                    {
                        collectFormatInfoFromParagraph((AjParagraph) o);
                    }
                    else if (o is AjDocumentSection)
                    {
                        collectFormatInfoFromList(((AjDocumentSection) o).Page.Body);
                    }
                    else if (o is AjTable)
                    {
                        // Column definitions are scanned first for shaded cells, then header and
                        // body row data for cell-level formats and content.
                        AjTable t = (AjTable) o;
                        System.Collections.IEnumerator rowsIterator = t.RowColumnsDefinition.GetEnumerator();
                        AjRowDefinition rowData;
                        while (rowsIterator.MoveNext())
                        {
                            rowData = (AjRowDefinition) rowsIterator.Current;
                            System.Collections.IEnumerator colsIterator = rowData.ColumnDefinitionListIterator;
                            AjCellDefinition cell;
                            while (colsIterator.MoveNext())
                            {
                                cell = (AjCellDefinition) colsIterator.Current;
                                System.Drawing.Color bgc = cell.BgColor;
                                collectColorInfo(cell.UseBgColor, ref bgc);
                            }
                        }

                        collectFormatInfoFromTableRows(t.HeaderRowData);
                        collectFormatInfoFromTableRows(t.BodyRowData);
                    }
                    else if (o is AjList)
                    {
                        collectFormatInfoFromAjList((AjList) o);
                    }
                }
            }
        }

        /// <summary>
        /// Black is registered before anything else so it takes index 0, the fallback of
        /// findColorInTable. The lists are then scanned in this order: header, footer, first-page
        /// header, first-page footer, body.
        /// </summary>
        private void  collectFormatInfo()
        {
            // Add black
            System.Drawing.Color c = System.Drawing.Color.Black;
            collectColorInfo(true, ref c);
            // Check headers
            collectFormatInfoFromList(document.Header);
            collectFormatInfoFromList(document.Footer);
            collectFormatInfoFromList(document.HeaderFirstPage);
            collectFormatInfoFromList(document.FooterFirstPage);
            // Check body
            collectFormatInfoFromList(document.Body);
        }

        /// <summary>
        /// Entry point for writing a page. It resets every table, collects formatting, writes the
        /// whole RTF group and always flushes and closes the writer, so the instance cannot write
        /// again.
        /// </summary>
        public virtual void  outputReport(AjPrintable printable, System.Drawing.Printing.PageSettings pageFormat)
        {
            // The printable is cast to AjPage, so any other type fails here.
            document = (AjPage) printable;
            report = document.ParentReport;
            this.pageFormat = pageFormat;
            try
            {
                // Initiate all tables
                colorTable = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());
                // The counters restart with the tables so every index is numbered from 0.
                colorCount = 0;
                fontTable = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());
                genericFontFamilyTable = new ArrayList();
                fontCount = 0;
                styleTable = new ArrayList();
                unicodeCount = 0;
                listInfoTable = new ArrayList();
                listLevelCount = 0;
                try
                {
                    // Collect formating information
                    collectFormatInfo();
                    // Output RTF data on stream
                    writeBegingroup();
                    exportRTFHeader();
                    exportRTFDocument();
                    writeRTFTrailer();
                }
                finally
                {
                    // The writer is flushed and closed even when writing fails, so the caller's
                    // stream or file ends wherever output stopped.
                    os.Flush();
                    os.Close();
                    os = null;
                }
            }
            catch (Exception e)
            {
                // Exceptions from either pass are printed to the console and not passed on, so the
                // caller gets no error for a partial document.
                System.Console.WriteLine(e.StackTrace);
            }
        }
    }
}
