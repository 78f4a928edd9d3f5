/*
 * Runs the static constructors of the System and DocumentGeneratorTypes units, in that order, and
 * then an Initialization that does nothing; the unit keeps no state.
 */
namespace DocumentGeneratorViewOptionsUnit.Units {
	using System.Runtime.CompilerServices;
	using Borland.Delphi;
	using Borland.Delphi.Units;
	
	public sealed class DocumentGeneratorViewOptionsUnit {
		static DocumentGeneratorViewOptionsUnit() {
			RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorViewOptionsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorTypes.Units.DocumentGeneratorTypes).TypeHandle);
			Initialization();
		}
		
		#region Private Types
		/// <summary>
		/// Names TSaveTemplateEvent and TDocumentGeneratorViewOptions, one private field each.
		/// </summary>
		private class UnitTypes {
			private TSaveTemplateEvent TSaveTemplateEvent;
			private TDocumentGeneratorViewOptions TDocumentGeneratorViewOptions;
		}
		#endregion
		public static void Initialization() {
		}
	}
}
