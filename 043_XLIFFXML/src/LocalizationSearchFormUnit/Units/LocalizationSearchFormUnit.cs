/*
 * Makes sure the runtime, VCL, ExtCtrls, AppEvnts and localization frame units used by the search
 * form are started, in list order, before this unit's own start-up hook runs.
 */
namespace LocalizationSearchFormUnit.Units
{
	using Borland.Delphi;
	using Borland.Vcl;
	
	
	public sealed class LocalizationSearchFormUnit
	{		
		#region External file references
		/// <summary>
		/// Runs once before first use of the class. Each call below starts the named unit if it has
		/// not already started, so a unit that an earlier line has already started is skipped.
		/// </summary>
		static LocalizationSearchFormUnit()
		{
			// This type's initializer is already running on the thread, so this call returns
			// without running it again.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LocalizationSearchFormUnit).TypeHandle);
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
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.AppEvnts).TypeHandle);
			// The localization frame unit is started last, after every VCL unit above it.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LocalizationFrameUnit.Units.LocalizationFrameUnit).TypeHandle);
			LocalizationSearchFormUnit.@_InitExe();
		}
		
		public static void @_InitExe()
		{
		}
		#endregion
		#region _PInvoke
		/// <summary>
		/// This private nested type holds one field typed TLocalizationSearchForm, and only this
		/// class can reach it.
		/// </summary>
		private sealed class _PInvoke
		{
			internal TLocalizationSearchForm TLocalizationSearchForm;
		}
		#endregion
	}
}
