/*
 * Names TDgdStorageUnitManager and TOpenDgdTemplates through private static fields in a nested
 * holder class. The static constructor runs Initialize once, and its body is empty, so using the
 * class sets up nothing.
 */
namespace OpenDgdTemplatesUnit.Units {
	using global::System;
	using global::BaseAppStorageUnit.Units;
	using global::Borland.Delphi.Units;
	using global::OpenDgdTemplatesService.Units;
	using global::Borland.Vcl.Units;
	using global::Borland.Vcl.Units;
	using global::Borland.Vcl.Units;
	using global::AuditAppUnit.Units;
	using global::DataModelTypes.Units;
	using global::NavigationViewInterface.Units;
	using global::NavigationViewTypesUnit.Units;
	using global::Borland.Vcl.Units;
	using global::DataModelTypes.Units;
	using global::System;
	using global::DataModelTypes.Units;
	using global::CyveviaSystemTypes.Units;
	using global::DataModelTypes.Units;
	using global::Borland.Vcl.Units;
	using global::System;
	using global::System;

	public sealed class OpenDgdTemplatesUnit {
		static OpenDgdTemplatesUnit() {
			// Triggered by the runtime before the class is first used; with an empty Initialize it
			// returns without side effects.
			Initialize();
		}
		public static void Initialize() {
		}
		static class TypeReferences {
			private static TDgdStorageUnitManager TDgdStorageUnitManager;
			private static TOpenDgdTemplates TOpenDgdTemplates;
		}
	}
}
