/*
 * Static entry points: one hands a single note to the edit dialog, one hands a list of lists to
 * the all-notes form, and one runs the year reset across every list.
 */
using FieldNoteUnit;
using FieldNoteShowOptionsUnit;
using FieldNoteListListUnit;
using FieldNotesTypes;
using FieldNotesDlgUnit;
using AllFieldNotesFormUnit;
namespace FieldNotesManagerUnit
{
	[Borland.Delphi.TUnitName("FieldNotesManagerUnit")]
	public partial class TFieldNotesManager
	{
		static public bool ShowFieldNote(IFieldNote FieldNote, [System.Runtime.InteropServices.DefaultParameterValue(null)] TFieldNoteShowOptions Options)
		{
			return TFieldNotesDlg.Execute(FieldNote,Options);
		}
		
		static public void ShowAllFieldNotes(TFieldNoteListList List, [System.Runtime.InteropServices.DefaultParameterValue(null)] TPrintFieldNote aPrintFieldNote, [System.Runtime.InteropServices.DefaultParameterValue(null)] TPrintFieldNoteHeader aPrintFieldNoteHeader)
		{
			TAllFieldNotesForm.Execute(List,aPrintFieldNote,aPrintFieldNoteHeader);
		}
		
		static public void NewYear(TFieldNoteListList List)
		{
			int X = 0;
			int stop = List.Count - 1;
			if (stop >= X)
			do
			{
				// Calls NewYear on each list in turn; an empty List skips the loop.
				List[X].NewYear();
				X++;
			}
			while (X != stop + 1);
		}
	}
}
