/*
 * Holds the display names for the three localization property states and starts the XLIFF binding,
 * the dictionary, VCL XML and the update-from-dictionary form units that the property types rely
 * on. The names array is filled inside the static constructor, before any of the other units is
 * started.
 */
namespace LocalizationPropertyUnit.Units
{
	using Borland.Delphi;
	using Borland.Vcl;
	
	
	public sealed class LocalizationPropertyUnit
	{
		/// <summary>
		/// Index 0 is "Untranslated", 1 is "Translated" and 2 is "Do not translate". Any index
		/// outside 0..2 throws IndexOutOfRangeException. Because the field is readonly, only the
		/// array reference is fixed; its elements can still be overwritten.
		/// </summary>
		public static readonly string[] LocalizationPropertyStatusStr;

		#region External file references
		static LocalizationPropertyUnit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LocalizationPropertyUnit).TypeHandle);
			// The array is filled before the units below are started. A unit whose initializer
			// reads this field during those calls therefore sees the array rather than null.
			LocalizationPropertyStatusStr = new string[]{"Untranslated", "Translated", "Do not translate"};
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XLIFF_XML.Units.XLIFF_XML).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LocalizationDictionaryUnit.Units.LocalizationDictionaryUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			// UpdateFromDictionaryFormUnit starts LocalizationDictionaryUnit itself. The call at
			// 219 has already done that, so that inner call returns at once.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(UpdateFromDictionaryFormUnit.Units.UpdateFromDictionaryFormUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
			LocalizationPropertyUnit.@_InitExe();
		}
		
		public static void @_InitExe()
		{
		}
		#endregion
		#region _PInvoke
		/// <summary>
		/// This private nested type holds one field per property type, and only this class can
		/// reach them.
		/// </summary>
		private sealed class _PInvoke
		{
			internal TLocalizationPropertyStatus TLocalizationPropertyStatus;
			internal TLocalizationProperty TLocalizationProperty;
			internal TXliffDataType TXliffDataType;
			internal TXliffData TXliffData;
			internal TLocalizationPropertyList TLocalizationPropertyList;
		}
		#endregion
	}
}
