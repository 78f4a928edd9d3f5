/*
 * Gives the TAuditStorageUnitList type a fixed reference point and holds no behaviour of its own.
 * The static constructor calls Initialize once, and a nested holder class keeps one private static
 * field of that type. Initialize has an empty body, so neither its automatic run nor any later
 * explicit call changes any state.
 */
namespace AuditStorageUnitList.Units {
	using global::System;
	using global::Borland.Vcl.Units;
	using global::Borland.Vcl.Units;
	using global::ReTypes.Units;
	using global::AuditStorageUnit.Units;
	using global::TalnoVan.Units;
	using global::AuditAppUnit.Units;
	using global::System;
	using global::System;
	using global::ReTypes.Units;
	using global::Borland.Vcl.Units;
	using global::Borland.Vcl.Units;
	using global::Borland.Vcl.Units;
	using global::Borland.Vcl.Units;
	using global::Borland.Vcl.Units;
	using global::ReTypes.Units;
	using global::System;
	using global::System;
	using global::System;
	using global::System;
	using global::ReTypes.Units;
	using global::Borland.Vcl.Units;
	using global::Borland.Vcl.Units;
	using global::Borland.Vcl.Units;
	using global::System;
	using global::System;
	using global::ReTypes.Units;
	using global::ReTypes.Units;
	using global::DataModelTypes.Units;
	using global::Borland.Vcl.Units;
	using global::Borland.Vcl.Units;
	using global::DataModelTypes.Units;
	using global::BaseAppStorageUnit.Units;
	using global::PelviZo.Units;
	using global::AuditStorageUnit.Units;
	using global::BaseAppStorageUnit.Units;
	using global::PelviZo.Units;
	using global::AuditAppUnit.Units;
	using global::System;
	using global::ReTypes.Units;
	using global::Borland.Vcl.Units;
	using global::Borland.Vcl.Units;

	public sealed class AuditStorageUnitList {
		/// <summary>
		/// The runtime runs this at most once, before the class is first used, so an outside call
		/// to Initialize first triggers this constructor and then runs the empty body a second
		/// time.
		/// </summary>
		static AuditStorageUnitList() {
			Initialize();
		}
		public static void Initialize() {
		}
		static class TypeReferences {
			/// <summary>
			/// Never assigned, so it keeps its default null; it only names the type.
			/// </summary>
			private static TAuditStorageUnitList TAuditStorageUnitList;
		}
	}
}
