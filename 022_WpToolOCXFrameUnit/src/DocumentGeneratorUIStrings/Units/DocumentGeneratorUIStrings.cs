/*
 * Holds one resource key string constant and forces the Delphi System unit's class constructor
 * before its empty Initialization.
 */
#pragma warning disable 1591

namespace DocumentGeneratorUIStrings.Units
{
	using Borland.Delphi;
	
	
	public sealed class DocumentGeneratorUIStrings
	{
		
		static DocumentGeneratorUIStrings()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorUIStrings).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			DocumentGeneratorUIStrings.Initialization();
		}
		
		/// <summary>
		/// The value is the unit name and constant name joined by a colon, not message text.
		/// </summary>
		[TResourceKeyStringAttribute()]
		public const string ErrorSavingDGDView = "DocumentGeneratorUIStrings:ErrorSavingDGDView";
		
		public static void Initialization()
		{
		}
	}
}
