using System;

namespace Cyvevia.Engines.ReportCompiler.AjReport
{
    /// <summary>
    /// Defines a table of content section. Lists different levels of bookmarks in text, with numbers.
    /// </summary>
    public class AjTableOfContent
    {

        // List of tuples constituting a name given to a specific paragraphstyle, matched to an outline level.
        private System.Collections.ArrayList buildStyles;

        // List of Styles to apply to all paragraphstyles in the baklate document for a specific tableofcontent.
        private System.Collections.ArrayList formatStyles;

        // List of different level and name of paragraph
        private System.Collections.ArrayList entries;

        // maximum level of paragraph united to table of content to include.
        public int levels;

        // Should page numbers be rendered right aligned?
        public bool rightAlignPageNumbers;

        // Show page numbers?
        public bool showPageNumbers;

        // Should the text area before the number filled with dots?
        public bool showTabLeader;

        // Should we use green flagged paragrats for TOC?
        public bool useSourceStyles;

        // Use index marks to create the TOC
        public bool useIndexMarks;


        /// <summary>
        /// Add a new entry to the AjTableOfContentEntry list.
        /// </summary>
        /// <param name="level"></param>
        /// <param name="text"></param>
        /// <param name="bookmark"></param>
        private void addEntry(int level, string text, AjBookmark bookmark)
        {

            AjTableOfContentEntry entry = new AjTableOfContentEntry();
            entry.level = level;
            entry.text = text;
            entry.bookmark = bookmark;
            entries.Add(entry);
        }// addEntry


        // Constructor
        public AjTableOfContent()
        {
            buildStyles = new System.Collections.ArrayList();
            formatStyles = new System.Collections.ArrayList();
            entries = new System.Collections.ArrayList();
        }// constructor


        /// <summary>
        /// Add a new style to the buildstyles list.
        /// </summary>
        /// <param name="level">level Matched to outline level</param>
        /// <param name="name">Name of paragraph style.</param>
        public virtual void addBuildStyle(int level, string name)
        {
            AjTableOfContentStyle buildStyle = new AjTableOfContentStyle();
            buildStyle.level = level;
            buildStyle.name = name;
            buildStyles.Add(buildStyle);
        }// addBuildStyle


        /// <summary>
        /// Go through all buildStyles and find the one we want. Returns null if we fail to find style.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public virtual AjTableOfContentStyle findBuildStyle(string name)
        {
            for (int i = 0; i < buildStylesSize(); i++)
            {
                if (getBuildStyle(i).name.Equals(name))
                    return getBuildStyle(i);
            }// for
            return null;
        }// findBuildStyle

        public virtual int buildStylesSize()
        {
            return buildStyles.Count;
        }// buildStylesSize

        public virtual AjTableOfContentStyle getBuildStyle(int index)
        {
            return (AjTableOfContentStyle)buildStyles[index];
        }// getBuildStyle


        /// <summary>
        /// Adds new format style to formatStyles list.
        /// </summary>
        /// <param name="level"> at what level style should override template paragraph style.</param>
        /// <param name="name"> Name of style to apply, found in AjBaseTemplate and in the list of templates.</param>
        public virtual void addFormatStyle(int level, string name, AjBaseTemplate style)
        {
            AjTableOfContentStyle formatStyle = new AjTableOfContentStyle();
            formatStyle.level = level;
            formatStyle.name = name;
            formatStyle.style = style;
            formatStyles.Add(formatStyle);
        }// addFormatStyle


        /// <summary>
        /// Returns null if no format style found.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public virtual AjTableOfContentStyle findFormatStyle(string name)
        {
            for (int i = 0; i < formatStylesSize(); i++)
            {
                if (getFormatStyle(i).name.Equals(name))
                    return getFormatStyle(i);
            }// for
            return null;
        }// findFormatStyle


        /// <summary>
        /// Find format style from outline level.
        /// Returns null if no format style found.
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        public virtual AjTableOfContentStyle findFormatStyle(int level)
        {
            for (int i = 0; i < formatStylesSize(); i++)
            {
                if (getFormatStyle(i).level == level)
                    return getFormatStyle(i);
            }// for
            return null;
        }// findFormatStyle


        public virtual int formatStylesSize()
        {
            return formatStyles.Count;
        }// formatStylesSize

        public virtual AjTableOfContentStyle getFormatStyle(int index)
        {
            return (AjTableOfContentStyle)formatStyles[index];
        }// getFormatStyle


        /// <summary>
        /// Returns the number of entries.
        /// </summary>
        /// <returns></returns>
        public virtual int entriesSize()
        {
            return entries.Count;
        }// entriesSize

        public virtual AjTableOfContentEntry getEntry(int index)
        {
            return (AjTableOfContentEntry)entries[index];
        }// getEntry

        // Takes a parameter the document's paragraphlist iterated over for each row in order to create the table of content. 
        // Put's TOC in the entries list.
        public virtual void makeTableOfContent(System.Collections.ArrayList paragraphList)
        {
            System.Collections.IEnumerator it = paragraphList.GetEnumerator();
            object tmp = null;

            // For each object in list..
            while (it.MoveNext())
            {
                tmp = it.Current;
                // if paragraphed object is a section..
                if (tmp is AjDocumentSection)
                {
                    AjDocumentSection section = (AjDocumentSection)tmp;
                    // if compiled section has a body section..
                    if (section.Page != null && section.Page.Body != null)
                        // Check if section contains text intedned for TOC
                        makeTableOfContent(section.Page.Body);
                }// if

                // if paragraphed object is a paragraph..
                if (tmp is AjParagraph)
                {
                    AjParagraph paragraph = (AjParagraph)tmp;
                    bool done = false;
                    int i = 0;
                    // If we get to use Styles as base for TOC..
                    if (useSourceStyles)
                    {
                        while (i < buildStylesSize() && !done)
                        {
                            // if buildstyles i matches the style of this paragraph..
                            if (getBuildStyle(i).paragraphStyleIsSimular(paragraph.pt))
                            {
                                if (findBuildStyle(paragraph.pt.Name) == null)
                                {
                                    addBuildStyle(getBuildStyle(i).level, paragraph.pt.Name);
                                } // if
                                // for each line in paragraph..
                                for (System.Collections.IEnumerator rowIT = paragraph.RowIterator; rowIT.MoveNext() && !done; )
                                {
                                    string text = "";
                                    AjBookmark bookmark = null;
                                    AjLine line = (AjLine)rowIT.Current;
                                    // for each object in line..
                                    for (System.Collections.IEnumerator lineIt = line.GetEnumerator(); lineIt.MoveNext() && !done; )
                                    {
                                        tmp = lineIt.Current;
                                        // if pritnobject in line is a text..
                                        if (tmp is AjText)
                                        {
                                            // Add text to the title bit of the TOC.
                                            text = text + ((AjText)tmp).text;
                                        }
                                        else if (tmp is AjBookmark && bookmark == null)
                                        {
                                            // Set the bookmark, indicating what page number to be displayed.
                                            bookmark = (AjBookmark)tmp;
                                        }
                                    }// for
                                    if (text.Length > 0 && bookmark != null)
                                    {
                                        // The entry takes the outline level configured for the
                                        // matching build style.
                                        addEntry(getBuildStyle(i).level, text, bookmark);
                                        done = true;
                                    }// if
                                }// for
                            }// if
                            // While done is false the next build style is tried, so a paragraph
                            // matches at most one style.
                            i++;
                        }// while
                    }// if

                    // If we get to use Information made specifically for TOC, by AjTOCIndexField..
                    if (!done && useIndexMarks)
                    {
                        for (System.Collections.IEnumerator rowIT = paragraph.RowIterator; rowIT.MoveNext() && !done; )
                        {
                            string text = "";
                            AjBookmark bookmark = null;
                            AjLine line = (AjLine)rowIT.Current;
                            // Use output like before, from AjTOCIndexField..
                            for (System.Collections.IEnumerator lineIt = line.GetEnumerator(); lineIt.MoveNext() && !done; )
                            {
                                tmp = lineIt.Current;
                                if (tmp is AjTOCIndexField)
                                {
                                    text = text + ((AjTOCIndexField)tmp).textEntry;
                                    // The level comes from the last index field read before the
                                    // entry is added, and replaces the style counter i.
                                    i = ((AjTOCIndexField)tmp).level;
                                }
                                else if (tmp is AjBookmark && bookmark == null)
                                {
                                    bookmark = (AjBookmark)tmp;
                                }// if
                                // This check runs inside the object loop, so an entry is made as
                                // soon as text and a bookmark have both been seen on the line.
                                if (text.Length > 0 && bookmark != null)
                                {
                                    addEntry(i, text, bookmark);
                                    done = true;
                                }// if
                            }// for
                        }// for
                    }// if
                }// if
            }// while
        }// makeTableOfContent
    }// AjTableOfContent class
}
