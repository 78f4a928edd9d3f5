/*
 * Initializes the runtime, Classes, SysUtils and StrUtils units, in that order, before this one,
 * then calls the empty EnterModule hook.
 */
namespace SeparatedStringList.Units
{
	public sealed class SeparatedStringList
	{
		private static class TypeReferences
		{
			private static TSeparatedStringList TSeparatedStringList;
		}

		static SeparatedStringList()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
			// This class's own initializer is already running, so this call returns at once.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SeparatedStringList).TypeHandle);
EnterModule();
		}

		public static void EnterModule()
		{
		}
	}
}
