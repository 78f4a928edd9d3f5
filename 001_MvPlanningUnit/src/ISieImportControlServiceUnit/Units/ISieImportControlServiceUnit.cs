/*
 * Does only static setup: it forces System's class constructor, then calls the empty
 * Initialization. TypeReferences keeps six never-assigned fields, whose types include
 * TSieImportControlTabIndex, TImportMethod, TSieImportError and the ISieImportControlService
 * interface.
 */
using Borland.Delphi;

namespace ISieImportControlServiceUnit.Units
{
	public sealed class ISieImportControlServiceUnit
	{
		private static class TypeReferences
		{
			private readonly static TSieImportControlTabIndex TSieImportControlTabIndex;

			private readonly static TImportMethod TImportMethod;

			private readonly static TSieImportError TSieImportError;

			private readonly static IJournalImportInfo IJournalImportInfo;

			private readonly static IImportHistory IImportHistory;

			private readonly static ISieImportControlService ISieImportControlService;
		}

		static ISieImportControlServiceUnit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
