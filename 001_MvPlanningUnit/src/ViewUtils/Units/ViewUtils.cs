/*
 * Gives the TViewUtils type a fixed reference point through one private static field in a nested
 * holder class, and holds no view logic itself. The imports bring in the model, navigation view,
 * main form, audit view and endless control namespaces, so their types can be named here. The only
 * code the class runs is the static constructor, which calls Initialize once on first use of the
 * class. Initialize has an empty body, so there is no state to prepare and no call order to keep.
 */
namespace ViewUtils.Units {
	using global::System;
	using global::Borland.Vcl.Units;
	using global::Borland.Delphi.Units;

	using global::Borland.Vcl.Units;
	using global::Borland.Vcl.Units;
	using global::Borland.Vcl.Units;
	using global::Borland.Vcl.Units;
	using global::Borland.Vcl.Units;
	using global::Borland.Vcl.Units;
	using global::Borland.Vcl.Units;
	using global::Borland.Vcl.Units;
	using global::Borland.Vcl.Units;
	using global::DataModelTypes.Units;
	using global::DocumentGeneratorModelUnit.Units;
	using global::BaseAppStorageUnit.Units;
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
	using global::Borland.Vcl.Units;
	using global::Borland.Vcl.Units;
	using global::Borland.Vcl.Units;
	using global::Borland.Vcl.Units;
	using global::Borland.Vcl.Units;
	using global::Borland.Vcl.Units;
	using global::System;
	using global::System;
	using global::System;
	using global::System;
	using global::System;
	using global::System;
	using global::System;
	using global::DataModelTypes.Units;
	using global::AuditAppUnit.Units;
	using global::MvModelUnit.Units;
	using global::CYVEVIAModelUnit.Units;
	using global::AuditAppUnit.Units;
	using global::DataModelTypes.Units;
	using global::MvModelUnit.Units;
	using global::CYVEVIAModelUnit.Units;
	using global::NavigationViewTypesUnit.Units;
	using global::NavigationViewInterface.Units;
	using global::MvFundamentalDataUnit.Units;
	using global::CyveviaSystemTypes.Units;
	using global::MvModelUnit.Units;
	using global::DataModelTypes.Units;
	using global::NavigationViewTypesUnit.Units;
	using global::NavigationViewInterface.Units;
	using global::CyveviaSystemTypes.Units;
	using global::MvModelUnit.Units;
	using global::DataModelTypes.Units;
	using global::NavigationViewTypesUnit.Units;
	using global::NavigationViewInterface.Units;
	using global::System;
	using global::CyveviaSystemTypes.Units;
	using global::CyveviaSystemTypes.Units;
	using global::MvModelUnit.Units;
	using global::DataModelTypes.Units;
	using global::MvModelUnit.Units;
	using global::DataModelTypes.Units;
	using global::MvModelUnit.Units;
	using global::DataModelTypes.Units;
	using global::MvModelUnit.Units;
	using global::MvModelUnit.Units;
	using global::MvModelUnit.Units;
	using global::DataModelTypes.Units;
	using global::MvModelUnit.Units;
	using global::MvModelUnit.Units;
	using global::BaseAppStorageUnit.Units;
	using global::MvModelUnit.Units;
	using global::DataModelTypes.Units;
	using global::NavigationViewTypesUnit.Units;
	using global::NavigationViewInterface.Units;
	using global::CyveviaSystemTypes.Units;
	using global::MvModelUnit.Units;
	using global::DataModelTypes.Units;
	using global::System;
	using global::MvModelUnit.Units;
	using global::DataModelTypes.Units;
	using global::CYVEVIAModelUnit.Units;
	using global::AuditAppUnit.Units;
	
	using global::AuditMvViewUnit.Units;
	using global::MvEndlessControlUnit.Units;
	using global::MainFormInterface.Units;

	/// <summary>
	/// Sealed and without instance members, so it serves only as a container for the static members
	/// below.
	/// </summary>
	public sealed class ViewUtils {
		/// <summary>
		/// Runs at most once, before the class is first used. A direct Initialize call from
		/// elsewhere therefore runs the empty body twice in total, with no effect either time.
		/// </summary>
		static ViewUtils() {
			Initialize();
		}
		/// <summary>
		/// Public, so any unit may call it, but since it does nothing it is never needed before
		/// TViewUtils is used.
		/// </summary>
		public static void Initialize() {
		}
		/// <summary>
		/// Private nested static class: it cannot be instantiated, and its fields are visible only
		/// inside it.
		/// </summary>
		static class TypeReferences {
			/// <summary>
			/// Never assigned, so it stays null and only names the type.
			/// </summary>
			private static TViewUtils TViewUtils;
		}
	}
}
