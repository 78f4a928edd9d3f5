/*
 * Starts the class constructors of the units behind import-group tree nodes, then calls the empty
 * Initialization. The list includes TreeNodeDocumentInfoDataUnit alongside TreeNodeDataUnit, the
 * XML manager units and DGDStreamUnit. UnitTypes names TTreeNodeImportGroupData as a private field
 * set to its default.
 */
namespace TreeNodeImportGroupDataUnit.Units {
	public sealed class TreeNodeImportGroupDataUnit {
		private sealed class UnitTypes {
			#pragma warning disable 169, 414
			private TTreeNodeImportGroupData TTreeNodeImportGroupData = default(TTreeNodeImportGroupData);
		}
		static TreeNodeImportGroupDataUnit() {
			// Returns at once; this class is already initializing on this thread.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TreeNodeImportGroupDataUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
			// TreeNodeDataUnit starts this unit from its own constructor. When TreeNodeDataUnit is
			// touched first, this call returns before its Initialization has created
			// OBSERVERS_LIST or set CF_DGD.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TreeNodeDataUnit.Units.TreeNodeDataUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorTypes.Units.DocumentGeneratorTypes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjXMLAddressManagerUnit.Units.NjXMLAddressManagerUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DGDStreamUnit.Units.DGDStreamUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjXMLPictureManagerUnit.Units.NjXMLPictureManagerUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WPXMLUnit.Units.WPXMLUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TreeNodeDocumentInfoDataUnit.Units.TreeNodeDocumentInfoDataUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			// Runs after the fourteen other units listed above have been started, and does nothing
			// here.
			Initialization();
		}
		//****************************************
		// Initial
		//****************************************
		public static void Initialization() {
		}
	}
}
