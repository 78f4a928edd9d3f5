/*
 * Holds unit start-up for the select journal entry form: the static constructor calls InitUnit,
 * which is empty, once before the class is first used.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace SelectJournalEntryFormUnit
{
	namespace Units
	{
		public sealed class SelectJournalEntryFormUnit
		{
			public static void InitUnit()
			{
			}
			static SelectJournalEntryFormUnit()
			{
				InitUnit();
			}

            private static class FormInstance
            {
                private static TSelectJournalEntryForm TSelectJournalEntryForm;
            }
        }
    }
}
