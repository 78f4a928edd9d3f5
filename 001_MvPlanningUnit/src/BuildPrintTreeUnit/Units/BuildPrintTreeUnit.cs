/*
 * Builds a print tree from an application storage unit by creating an empty root and passing it to
 * TItemMd.FillPrintTree to populate.
 */
namespace BuildPrintTreeUnit.Units {
	using global::System;
	using global::NavigationViewTypesUnit.Units;
	using global::BaseAppStorageUnit.Units;
	using global::BaseAppStorageUnit;
	using global::NavigationViewInterface.Units;
	using global::PrintTreeUnit.Units;
	using global::PrintTreeUnit;
	using global::MvNavigationTreeUnit.Units;
	using global::MvNavigationTreeUnit;

	public sealed class BuildPrintTreeUnit {
		static BuildPrintTreeUnit() {
			Initialize();
		}
		/// <summary>
		/// Because the root is passed by ref, FillPrintTree may replace it, and the caller gets
		/// whatever object a refers to after that call, not necessarily the one created here.
		/// </summary>
		public static TPrintTreeRoot BuildPrtTree(TBaseAppStorageUnit AppStorageUnit) {
			TPrintTreeRoot a = new TPrintTreeRoot();
			TItemMd.FillPrintTree(AppStorageUnit, ref a);
			return a;
		}
		public static void Initialize() {
		}
	}
}
