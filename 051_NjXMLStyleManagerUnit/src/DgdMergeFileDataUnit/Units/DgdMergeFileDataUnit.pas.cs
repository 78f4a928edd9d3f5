/*
 * Runs the static constructors of the runtime, VCL and project units this unit depends on, in the
 * order listed, the first time the class is touched, and then calls an Initialization that does
 * nothing. The unit keeps no state and has no behaviour beyond that load order. TDgdMergeNodeData,
 * TDgdMergeNodeDataManager and TDgdMergeFileData appear here only as fields of the private
 * UnitTypes class.
 */
namespace DgdMergeFileDataUnit.Units {
	using System.Runtime.CompilerServices;
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using Borland.Vcl.Units;
	using Borland.Vcl;
	
	public sealed class DgdMergeFileDataUnit {
		/// <summary>
		/// Each RunClassConstructor call runs that type's static constructor at most once. A type
		/// that is already initialized returns at once, and so does one whose initializer is
		/// already in progress on this thread, which is why the call on this class's own type does
		/// not recurse.
		/// </summary>
		static DgdMergeFileDataUnit() {
			RuntimeHelpers.RunClassConstructor(typeof(DgdMergeFileDataUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MergeFileDataUnit.Units.MergeFileDataUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DGDStreamUnit.Units.DGDStreamUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DgdHistoryUnit.Units.DgdHistoryUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TreeNodeDataUnit.Units.TreeNodeDataUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RowUnit.Units.RowUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MergeGroupHistoryDataUnit.Units.MergeGroupHistoryDataUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TreeNodeDocumentInfoDataUnit.Units.TreeNodeDocumentInfoDataUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TemplateManagerUnit.Units.TemplateManagerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAZipFileUnit.Units.CYVEVIAZipFileUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
			Initialization();
		}
		#region Private Types
		/// <summary>
		/// One private field per type the unit declares, each field named after its type.
		/// </summary>
		private class UnitTypes {
			private TDgdMergeNodeData TDgdMergeNodeData;
			private TDgdMergeNodeDataManager TDgdMergeNodeDataManager;
			private TDgdMergeFileData TDgdMergeFileData;
		}
		#endregion
		public static void Initialization() {
		}
	}
}
