/*
 * Starts the class constructors of the units behind XML-table tree nodes, then calls the empty
 * Initialization. These include DgdFrameFactoryUnit, BookmarkManagerUnit, BookmarkActions and
 * Forms. The class also holds tbaStringArr, a static table of five strings, and UnitTypes names
 * TTreeNodeXMLTableData.
 */
namespace TreeNodeXMLTableDataUnit.Units {
	public sealed class TreeNodeXMLTableDataUnit {
		private sealed class UnitTypes {
			#pragma warning disable 169, 414
			private TTreeNodeXMLTableData TTreeNodeXMLTableData = default(TTreeNodeXMLTableData);
		}
		/// <summary>
		/// The field initializer runs before the static constructor body, so the five strings are
		/// in place while the listed units are being started. readonly fixes the array reference,
		/// but its elements can still be assigned.
		/// </summary>
		internal static readonly string[] tbaStringArr = new [] {"npb", "alb", "ala", "dl", "mc"};
		static TreeNodeXMLTableDataUnit() {
			// Returns at once; this class is already initializing on this thread.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TreeNodeXMLTableDataUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			// TreeNodeDataUnit starts this unit from its own constructor. When TreeNodeDataUnit is
			// touched first, this call returns before its Initialization has created
			// OBSERVERS_LIST or set CF_DGD.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TreeNodeDataUnit.Units.TreeNodeDataUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjXMLAddressManagerUnit.Units.NjXMLAddressManagerUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DGDStreamUnit.Units.DGDStreamUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorTypes.Units.DocumentGeneratorTypes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DgdFrameFactoryUnit.Units.DgdFrameFactoryUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WPXMLUnit.Units.WPXMLUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TreeNodeDocumentInfoDataUnit.Units.TreeNodeDocumentInfoDataUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BookmarkManagerUnit.Units.BookmarkManagerUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BookmarkActions.Units.BookmarkActions).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			// Runs after the seventeen other units listed above have been started, and does
			// nothing here.
			Initialization();
		}
		//****************************************
		// Initial
		//****************************************
		public static void Initialization() {
		}
	}
}
