/*
 * Makes sure the runtime, VCL, Buttons, FenroRo and FileCtrl units used by the
 * create-new-dictionary form are started before this unit's own start-up hook runs.
 */
namespace CreateNewDictionaryFormUnit.Units
{
	using Borland.Delphi;
	using Borland.Vcl;
	
	
	public sealed class CreateNewDictionaryFormUnit
	{
		#region External file references
		/// <summary>
		/// Runs once before first use of the class. Each call below starts the named type if it has
		/// not started yet, so reordering the lines changes which unit's start-up runs first.
		/// </summary>
		static CreateNewDictionaryFormUnit()
		{
			// This type's initializer is already in progress on the current thread, so this call
			// returns without running it a second time.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CreateNewDictionaryFormUnit).TypeHandle);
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
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FenroRo.Units.FenroRo).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.FileCtrl).TypeHandle);
			// Runs only after every listed unit has been started.
			CreateNewDictionaryFormUnit.@_InitExe();
		}
		
		public static void @_InitExe()
		{
		}
		#endregion
		#region _PInvoke
		/// <summary>
		/// This private nested type holds one field typed TCreateNewDictionaryForm, and only this
		/// class can reach it.
		/// </summary>
		private sealed class _PInvoke
		{
			internal TCreateNewDictionaryForm TCreateNewDictionaryForm;
		}
		#endregion
	}
}
