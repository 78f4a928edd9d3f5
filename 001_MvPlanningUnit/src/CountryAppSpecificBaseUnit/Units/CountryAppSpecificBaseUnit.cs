/*
 * Names TKeyOnPlanDefault and TBaseCountryAppUtils through private static fields in a nested
 * holder class, and no method in the class reads or writes them. The static constructor calls
 * Initialize, whose body is empty, so loading the class changes no state. The import list only
 * makes the types of those namespaces visible inside this namespace.
 */
namespace CountryAppSpecificBaseUnit.Units {
	using global::System;
	using global::Borland.Vcl.Units;
	using global::System;
	using global::System;
	using global::System;
	using global::System;
	using global::System;
	using global::System;
	using global::System;
	using global::System;
	using global::System;
	using global::System;
	using global::System;
	using global::System;
	using global::System;
	using global::System;
	using global::System;
	using global::System;
	using global::System;
	using global::System;
	using global::System;
	using global::System;
	using global::Borland.Vcl.Units;
	using global::System;
	using global::AccountUnit.Units;
	using global::AccountUnit.Units;
	using global::AccountUnit.Units;
	using global::AccountUnit.Units;
	using global::System;
	using global::ReTypes.Units;
	using global::ReTypes.Units;
	using global::System;
	using global::MvModelUnit.Units;
	using global::DataModelTypes.Units;
	using global::CYVEVIAModelUnit.Units;
	using global::AuditAppUnit.Units;
	using global::BaseAppStorageUnit.Units;
	using global::AuditStorageUnit.Units;
	using global::ReTypes.Units;
	using global::CompDataUnit.Units;
	using global::AuditStorageUnit.Units;
	using global::MvAuditStepModelsUnit.Units;
	using global::AuditStrings.Units;
	using global::ReTypes.Units;
	using global::DataModelTypes.Units;
	using global::AuditStorageUnit.Units;
	using global::FileNameComposerUnit.Units;
	using global::AuditStrings.Units;
	using global::ReTypes.Units;
	using global::MvModelUnit.Units;
	using global::DataModelTypes.Units;
	using global::CYVEVIAModelUnit.Units;
	using global::MvModelUnit.Units;
	using global::DataModelTypes.Units;
	using global::MvModelUnit.Units;
	using global::DataModelTypes.Units;
	using global::AuditAppUnit.Units;
	using global::MvFundamentalDataUnit.Units;
	using global::AuditStorageUnit.Units;
	using global::AccountUnit.Units;
	using global::MvModelUnit.Units;
	using global::DataModelTypes.Units;
	using global::ReTypes.Units;
	using global::OptionsUnit.Units;
	using global::ReTypes.Units;
	using global::AuditAppUnit.Units;
	using global::ReTypes.Units;
	using global::AuditStorageUnit.Units;
	using global::AccountUnit.Units;

	public sealed class CountryAppSpecificBaseUnit {
		/// <summary>
		/// Runs once per application domain, before the class is first used. Initialize is public,
		/// so callers may also invoke it directly. Its body is empty, so it makes no difference
		/// whether that call comes before or after this one.
		/// </summary>
		static CountryAppSpecificBaseUnit() {
			Initialize();
		}
		/// <summary>
		/// Empty body: calling it any number of times has no effect beyond triggering the static
		/// constructor on first use.
		/// </summary>
		public static void Initialize() {
		}
		/// <summary>
		/// Nested, static and with private members, so nothing outside this holder can reach these
		/// fields.
		/// </summary>
		static class TypeReferences {
			/// <summary>
			/// Never assigned, so it holds null and only refers to the type.
			/// </summary>
			private static TKeyOnPlanDefault TKeyOnPlanDefault;
			/// <summary>
			/// Likewise null; its only role is to name TBaseCountryAppUtils.
			/// </summary>
			private static TBaseCountryAppUtils TBaseCountryAppUtils;
		}
	}
}
