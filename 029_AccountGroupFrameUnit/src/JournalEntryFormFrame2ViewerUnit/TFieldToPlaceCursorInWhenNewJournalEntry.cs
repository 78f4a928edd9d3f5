/*
 * Names the field that takes the cursor when a new journal entry starts: its date (0) or its text
 * (1).
 */
using JournalEntryFormFrame2ViewerUnit;
using Borland.Delphi;
using Borland.Delphi.ReportsUnit;
using Borland.Vcl.TypesUnit;
using Borland.Vcl.Forms;
using Borland.Vcl.Controls;

namespace JournalEntryFormFrame2ViewerUnit
{
    [Borland.Delphi.TUnitNameAttribute("JournalEntryFormFrame2ViewerUnit")]
    public enum TFieldToPlaceCursorInWhenNewJournalEntry : byte
	{
		ftpciJournalEntryDate,
		ftpciJournalEntryText
	}
}
