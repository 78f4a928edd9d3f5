/*
 * Declares two byte-sized enumerations for the SIE writer wait form: how much journal entry
 * information to show, and the writer's steps.
 */
using Borland.Delphi;
using Borland.Vcl;
using Graphics = Borland.Vcl.Units.Graphics;
using Controls = Borland.Vcl.Units.Controls;
using Forms = Borland.Vcl.Units.Forms;
using Dialogs = Borland.Vcl.Units.Dialogs;
using StdCtrls = Borland.Vcl.Units.StdCtrls;
using ExtCtrls = Borland.Vcl.Units.ExtCtrls;
namespace SieWriterWaitFormUnit {
	/// <summary>
	/// Three levels, from jeitsNone (0) to jeitsExtended (2).
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("SieWriterWaitFormUnit")]
	public enum TJournalEntryInfoToShow : byte {jeitsNone, jeitsLittle, jeitsExtended}
	/// <summary>
	/// Ordinals run from 0 to 3 in declaration order, swsMiscellaneous first and
	/// swsJournalEntriesLastPart last.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("SieWriterWaitFormUnit")]
	public enum TSieWriterStep : byte {swsMiscellaneous, swsBalances, swsJournalEntriesFirstPart, swsJournalEntriesLastPart}
}
