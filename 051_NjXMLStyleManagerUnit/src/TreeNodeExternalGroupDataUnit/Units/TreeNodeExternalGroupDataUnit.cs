/*
 * Starts the class constructors of the units behind external-group tree nodes, then calls the
 * empty Initialization. These include TreeNodeDataUnit, the XML manager units and DGDStreamUnit.
 * UnitTypes names TTreeNodeExternalGroupData as a private field set to its default.
 */
namespace TreeNodeExternalGroupDataUnit.Units {
	public sealed class TreeNodeExternalGroupDataUnit {
		private sealed class UnitTypes {
			#pragma warning disable 169, 414
			private TTreeNodeExternalGroupData TTreeNodeExternalGroupData = default(TTreeNodeExternalGroupData);
		}
		static TreeNodeExternalGroupDataUnit() {
			// Returns at once; this class is already initializing on this thread.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TreeNodeExternalGroupDataUnit).TypeHandle);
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
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjXMLPictureManagerUnit.Units.NjXMLPictureManagerUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DGDStreamUnit.Units.DGDStreamUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WPXMLUnit.Units.WPXMLUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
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
