/*
 * Names TTreeItemCallback and TAuditTreeHelper through private static fields in a nested holder
 * class; the static constructor calls Initialize, whose body is empty.
 */
namespace AuditTreeHelperUnit.Units {
	using global::System;
	using global::MvNavigationTreeUnit.Units;
	using global::Borland.Vcl.Units;
	using global::MvModelUnit.Units;
	using global::BaseAppStorageUnit.Units;
	using global::DataModelTypes.Units;

	public sealed class AuditTreeHelperUnit {
		static AuditTreeHelperUnit() {
			Initialize();
		}
		public static void Initialize() {
		}
		static class TypeReferences {
			private static TTreeItemCallback TTreeItemCallback;
			private static TAuditTreeHelper TAuditTreeHelper;
		}
	}
}
