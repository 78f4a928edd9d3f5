namespace UpdateFromDictionaryFormUnit.Units
{
	using Borland.Delphi;
	using Borland.Vcl;
	
	
	public sealed class UpdateFromDictionaryFormUnit
	{
		#region External file references
		/// <summary>
		/// Initializes the VCL units and the dictionary unit before the apply-from-dictionary
		/// form's unit.
		/// </summary>
		static UpdateFromDictionaryFormUnit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(UpdateFromDictionaryFormUnit).TypeHandle);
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
			// The dictionary unit must be ready before this form uses dictionary types.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LocalizationDictionaryUnit.Units.LocalizationDictionaryUnit).TypeHandle);
			UpdateFromDictionaryFormUnit.@_InitExe();
		}
		
		public static void @_InitExe()
		{
		}
		#endregion
		#region _PInvoke
		private sealed class _PInvoke
		{
			/// <summary>
			/// This field only keeps the form type referenced from the unit.
			/// </summary>
			internal TUpdateFromDictionaryForm TUpdateFromDictionaryForm;
		}
		#endregion
	}
}
