/*
 * Starts a long list of runtime, VCL and XML units, then registers an exit handler that frees the
 * shared locale list held in TLocalizationUtils.FLocaleInfos. It also supplies a comparison that
 * orders locale info objects by LocaleId. The exit handler is registered during static start-up,
 * so the list is freed when the process runs its exit procedures, not when this class is unloaded.
 */
namespace LocalizationUtilsUnit.Units
{
	using Borland.Delphi;
	using Borland.Vcl;
	
	
	public sealed class LocalizationUtilsUnit
	{
		/// <summary>
		/// The value is the unit name and the constant name joined by a colon.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string cCannotSetResourceHInstance = "LocalizationUtilsUnit:cCannotSetResourceHInstance";
		
		#region External file references
		/// <summary>
		/// Each unit type named below is started if it has not started already.
		/// </summary>
		static LocalizationUtilsUnit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LocalizationUtilsUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WinUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.IniFiles).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.AppEvnts).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysConst).TypeHandle);
			// WinUtils was already started at 314, so this repeated call returns without running
			// anything.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WinUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
			// The handler is registered only once, because this constructor runs once per app
			// domain. Without it, FLocaleInfos would never be released through FreeAndNil.
			Borland.Delphi.Units.System.@AddExitProc(new Borland.Delphi._FinalizeHandler(LocalizationUtilsUnit.Finalization));
			LocalizationUtilsUnit.@_InitExe();
		}
		
		/// <summary>
		/// Fits a two-object comparison callback. Both arguments must be TLocaleInfo: any other
		/// type throws InvalidCastException, and null throws NullReferenceException.
		/// </summary>
		internal static int CompareLocaleInfo(object Item1, object Item2)
		{
			int Result;
			// Subtracting the ids gives the sign. For example, LocaleIds 1031 and 1033 give -2, so
			// Item1 comes first; equal ids give 0.
			Result = (int)(((TLocaleInfo)(Item1)).@LocaleId - ((TLocaleInfo)(Item2)).@LocaleId);
			return Result;
		}
		
		/// <summary>
		/// Runs as the exit procedure registered in the static constructor. Afterwards FLocaleInfos
		/// is null, so later code must not assume the list still exists.
		/// </summary>
		public static void Finalization()
		{
			object __LCS_TLocalizationUtils;
			// FreeAndNil takes its argument by ref as object, so the TObjectList field cannot be
			// passed directly and goes through this local.
			__LCS_TLocalizationUtils = TLocalizationUtils.FLocaleInfos;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref __LCS_TLocalizationUtils);
			// Copies the nil that FreeAndNil left in the local back into the field, so the field
			// no longer points at a freed list.
			TLocalizationUtils.FLocaleInfos = ((Borland.Vcl.TObjectList)(__LCS_TLocalizationUtils));
		}
		
		public static void @_InitExe()
		{
		}
		#endregion
		#region _PInvoke
		private sealed class _PInvoke
		{
			internal TLocalizationUtils TLocalizationUtils;
		}
		#endregion
	}
}
