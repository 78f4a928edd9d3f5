/*
 * Declares the frame unit's search and status-filter types and fixes its start-up order.
 * TSearchOption chooses between two values. TStatusFilter is a byte flag set whose bits follow the
 * ordinals of TLocalizationPropertyStatus. The unit's static constructor runs the class
 * constructors of the runtime, VCL, model-view, property, dictionary, menu and search-form units
 * in the listed order, then calls the empty Initialization hook.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using LocalizationPropertyUnit.Units;
using LocalizationDictionaryUnit.Units;
using LocalizationFrameUnit.Units;
namespace LocalizationFrameUnit
{
	[TUnitName("LocalizationFrameUnit")]
	public enum TSearchOption : byte
	{
		soSource,
		soTarget,
	}
	/// <summary>
	/// Each bit is 1 shifted by the ordinal of the matching TLocalizationPropertyStatus value.
	/// Ordinals 0, 1 and 2 give 1, 2 and 4, so a filter holding untranslated and do-not-translate
	/// is 1 + 4 = 5.
	/// </summary>
	[TUnitName("LocalizationFrameUnit")]
	[TSetElementType(typeof(LocalizationPropertyUnit.TLocalizationPropertyStatus))]
	[FlagsAttribute]
	[Serializable]
	public enum TStatusFilter : byte
	{
		lpsUntranslated = 1,
		lpsTranslated = 2,
		lpsDoNotTranslate = 4,
	}
	
	namespace Units
	{
		public sealed class LocalizationFrameUnit
		{
			public static void Initialization()
			{
			}
			
			/// <summary>
			/// Dependencies are triggered one by one in the order listed, so each one is
			/// initialized before those after it and before Initialization. Reordering these calls
			/// changes that order.
			/// </summary>
			static LocalizationFrameUnit()
			{
				RuntimeHelpers.RunClassConstructor(typeof(LocalizationFrameUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(MvViewUnit.Units.MvViewUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(MvEndlessControlUnit.Units.MvEndlessControlUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(LocalizationPropertyUnit.Units.LocalizationPropertyUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(LocalizationDictionaryUnit.Units.LocalizationDictionaryUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(LocalizationSearchFormUnit.Units.LocalizationSearchFormUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
				Initialization();
			}
			
			/// <summary>
			/// Holds one field of each type the unit declares, so the unit class has a typed
			/// reference to each of them.
			/// </summary>
			private class TypeReferences
			{
				private TLocalizationFrame TLocalizationFrame;
				private TSearchOption TSearchOption;
				private TStatusFilter TStatusFilter;
			}
		}
		
	}
	
}
