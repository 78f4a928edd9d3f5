/*
 * Starts, in a fixed order, the units the dictionary types depend on: the runtime, VCL collections
 * and XML, the TMX binding, the ini-file, date and dialog units, both dictionary forms and the
 * localization utilities. The static constructor runs once before the class is first used. It then
 * calls the start-up hook after all of those have run.
 */
namespace LocalizationDictionaryUnit.Units
{
	using Borland.Delphi;
	using Borland.Vcl;
	
	
	public sealed class LocalizationDictionaryUnit
	{
		#region External file references
		static LocalizationDictionaryUnit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LocalizationDictionaryUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			// TMX_XML's own initializer starts LocalizationUtilsUnit, so utility start-up happens
			// here, earlier than its place in the list below.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMX_XML.Units.TMX_XML).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.IniFiles).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIADateUnit.Units.CYVEVIADateUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
			// Both form units start this type in turn. Because this initializer is already running
			// on the thread, those inner calls return at once and do not loop.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AddToDictionaryFormUnit.Units.AddToDictionaryFormUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CreateNewDictionaryFormUnit.Units.CreateNewDictionaryFormUnit).TypeHandle);
			// By this point LocalizationUtilsUnit has already been started through TMX_XML, so
			// this call returns at once and its exit handler is registered only once.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LocalizationUtilsUnit.Units.LocalizationUtilsUnit).TypeHandle);
			LocalizationDictionaryUnit.@_InitExe();
		}
		
		public static void @_InitExe()
		{
		}
		#endregion
		#region _PInvoke
		/// <summary>
		/// This private nested type holds fields typed TDictionaryElement, TDuplicateOption and
		/// TLocalizationDictionary, and only this class can reach them.
		/// </summary>
		private sealed class _PInvoke
		{
			internal TDictionaryElement TDictionaryElement;
			internal TDuplicateOption TDuplicateOption;
			internal TLocalizationDictionary TLocalizationDictionary;
		}
		#endregion
	}
}
