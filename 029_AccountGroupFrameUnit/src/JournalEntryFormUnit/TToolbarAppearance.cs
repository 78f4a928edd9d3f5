/*
 * Lists the journal entry form's toolbar styles, normal buttons (0) or big buttons with small
 * icons (1); the trailing comma after the last member is legal C#.
 */
using Borland.Vcl;
using AMConstantsUnit;
using JournalEntryFormUnit;
using MvModelUnit;
using JournalEntryFormFrame2ViewerUnit;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Controls;
using Borland.Vcl.Dialogs;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Forms;
using Borland.Vcl.TypesUnit;
using Borland.Vcl.Units;

namespace JournalEntryFormUnit
{
    [Borland.Delphi.TUnitNameAttribute("JournalEntryFormUnit")]
	public enum TToolbarAppearance : byte
	{
		taNormalButtons,
		taBigButtonsWithSmallIcons,
	}
}
