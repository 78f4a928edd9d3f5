/*
 * Fixes the start-up order for the unit that declares TLocalizationComponent. Its static
 * constructor runs the class constructors of the runtime, class, control, frame, property,
 * container, dictionary and forms units in that sequence, then calls the empty Initialization
 * hook. The nested TypeReferences class holds one field, typed as the component.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using LocalizationFrameUnit.Units;
using LocalizationPropertyUnit.Units;
using LocalizationDictionaryUnit.Units;
namespace LocalizationComponentUnit.Units
{
	public sealed class LocalizationComponentUnit
	{
		/// <summary>
		/// Empty hook. Code added here runs after each class constructor listed in the static
		/// constructor has been triggered.
		/// </summary>
		public static void Initialization()
		{
		}
		
		static LocalizationComponentUnit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(LocalizationComponentUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(LocalizationFrameUnit.Units.LocalizationFrameUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(LocalizationPropertyUnit.Units.LocalizationPropertyUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(LocalizationDictionaryUnit.Units.LocalizationDictionaryUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			Initialization();
		}
		
		
		private class TypeReferences
		{
			private TLocalizationComponent TLocalizationComponent;
		}
		
	}
	
}
