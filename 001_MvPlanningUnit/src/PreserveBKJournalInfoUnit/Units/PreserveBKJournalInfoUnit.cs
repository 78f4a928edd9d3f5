/*
 * Initializes the runtime, accounts manager interface, Classes and Controls units before this one,
 * then calls the empty EnterModule hook.
 */
namespace PreserveBKJournalInfoUnit.Units
{
	public sealed class PreserveBKJournalInfoUnit
	{
		private static class TypeReferences
		{
			private static TPreserveInfo TPreserveInfo;
		}

		static PreserveBKJournalInfoUnit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			// Names this class itself; its initializer is already running on this thread, so the
			// runtime returns at once without running it again.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PreserveBKJournalInfoUnit).TypeHandle);
EnterModule();
		}

		public static void EnterModule()
		{
		}
	}
}
