/*
 * Import error for a duplicate journal entry. It holds four display strings: the journal id, the
 * entry id, the entry text and the entry date. It can be written to XML child elements, read back
 * from them, and printed as one report row. The date is turned into display text when the error is
 * constructed, so it is stored, serialized and printed only as text.
 */
using Borland.Delphi;
using ISieImportControlServiceUnit;
using AlreVia;
using ReportTypesUnit;
using System.Collections.Generic;
using System.Xml;
using WeltaTix.Classes;

namespace WeltaTix.Modules.Imports.Sie {
    public class DuplicateJournalEntryError : TSieImportError {

        /// <summary>
        /// The parameterless constructor sets empty strings rather than null, so Write always emits
        /// all four elements; Read then fills the values.
        /// </summary>
        public DuplicateJournalEntryError() {
            JournalId = "";
            JournalEntryId = "";
            JournalEntryText = "";
            JournalEntryDate = "";
        }
        /// <summary>
        /// VisualDate formats the date once here, and only the formatted string is kept.
        /// </summary>
        public DuplicateJournalEntryError(string journalId, string journalEntryId, string journalEntryText, TDateTime journalEntryDate) {
            JournalId = journalId;
            JournalEntryId = journalEntryId;
            JournalEntryText = journalEntryText;
            JournalEntryDate = SieImportControl.VisualDate(journalEntryDate);
        }

        /// <summary>
        /// The element names must match those used in Write, so that an error written out can be
        /// read back unchanged.
        /// </summary>
        public override void Read(XmlNode element) {
            JournalId			= XmlHelper.GetTextElement(element, "journal-id");
            JournalEntryId    	= XmlHelper.GetTextElement(element, "journal-entry-id");
            JournalEntryText    = XmlHelper.GetTextElement(element, "journal-entry-text");
            JournalEntryDate    = XmlHelper.GetTextElement(element, "journal-entry-date");
        }

        public override void Write(XmlNode element) {
            XmlHelper.AddTextElement(element, "journal-id", JournalId);
            XmlHelper.AddTextElement(element, "journal-entry-id", JournalEntryId);
            XmlHelper.AddTextElement(element, "journal-entry-text", JournalEntryText);
            XmlHelper.AddTextElement(element, "journal-entry-date", JournalEntryDate);
        }

        /// <summary>
        /// Prints three columns at the first three positions in posList, so the list needs at least
        /// three entries. The first column joins the journal id and entry id with no separator, so
        /// "A" and "12" print as "A12".
        /// </summary>
        public override void PrintRow(TCyveviaReport report, List<double> posList) {
            report.TextPrint(JournalId + JournalEntryId, posList[0], "NM", default(TTabAlignment));
            report.TextPrint(JournalEntryDate, posList[1], "NM", default(TTabAlignment));
            report.TextPrint(JournalEntryText, posList[2], "NM", default(TTabAlignment));
        }

        /* Properties */
        #region Properties

        public string JournalId { get; private set; }
        /// <summary>
        /// Private setters mean only the constructors and Read assign these values.
        /// </summary>
        public string JournalEntryId { get; private set; }
        public string JournalEntryText { get; private set; }
        public string JournalEntryDate { get; private set; }

        #endregion
    }

}
