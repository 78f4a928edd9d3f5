/*
 * Frees the list held in TDocumentGeneratorViewFactory.FList when the unit finalizes and leaves
 * the field cleared. Loading the unit only runs its dependencies' static constructors and an
 * Initialization that does nothing.
 */
namespace DocumentGeneratorViewFactoryUnit.Units {
	using System.Runtime.CompilerServices;
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	
	public sealed class DocumentGeneratorViewFactoryUnit {
		static DocumentGeneratorViewFactoryUnit() {
			RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorViewFactoryUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DataModelTypes.Units.DataModelTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
			Initialization();
		}
		
		public static void Finalization() {
			// FreeAndNil takes its argument by ref as object, and C# will not pass a TObjectList
			// field to an object ref parameter. The list therefore goes through this local, and
			// the result is cast back. After FreeAndNil clears the local, the as cast stores null
			// in FList.
			object TObject;
			TObject = TDocumentGeneratorViewFactory.FList;
			SysUtils.FreeAndNil(ref TObject);
			TDocumentGeneratorViewFactory.FList = TObject as Borland.Vcl.TObjectList;
		}
		#region Private Types
		private class UnitTypes {
			private TDocumentGeneratorViewFactory TDocumentGeneratorViewFactory;
		}
		#endregion
		public static void Initialization() {
		}
	}
}
