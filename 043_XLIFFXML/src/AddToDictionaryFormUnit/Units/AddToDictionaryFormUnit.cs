/*
 * Makes sure the runtime, VCL and dictionary units used by the add-to-dictionary form are started,
 * in a fixed order, the first time this unit class is touched. The static constructor starts each
 * listed type, then calls the start-up hook.
 */
namespace AddToDictionaryFormUnit.Units
{
	using Borland.Delphi;
	using Borland.Vcl;
	
	
	public sealed class AddToDictionaryFormUnit
	{
		#region External file references
		/// <summary>
		/// The CLR runs this once per app domain before the class is first used. Each
		/// RunClassConstructor call below runs that type's static constructor now if it has not run
		/// yet, so those start-ups happen in list order.
		/// </summary>
		static AddToDictionaryFormUnit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AddToDictionaryFormUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			// If start-up begins in LocalizationDictionaryUnit, its constructor reaches this one.
			// This call back to it then returns at once, because that initializer is already in
			// progress on the same thread.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LocalizationDictionaryUnit.Units.LocalizationDictionaryUnit).TypeHandle);
			AddToDictionaryFormUnit.@_InitExe();
		}
		
		public static void @_InitExe()
		{
		}
		#endregion
		#region _PInvoke
		/// <summary>
		/// This private nested type holds one instance field typed TAddToDictionaryForm, and only
		/// this class can reach it.
		/// </summary>
		private sealed class _PInvoke
		{
			internal TAddToDictionaryForm TAddToDictionaryForm;
		}
		#endregion
	}
}
