/*
 * Loads its dependencies, VCL user-interface units and project units alike, through their static
 * constructors, and supplies SortGroupByName, a comparison of two TDgdHistory.TGroup items by
 * name. The comparison takes untyped items, casts them, and orders names descending without regard
 * to case. Initialization does nothing, so the load order above is the unit's only setup.
 */
namespace MergeFileDataUnit.Units {
	using System.Runtime.CompilerServices;
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using Borland.Vcl.Units;
	using Borland.Vcl;
	using DgdHistoryUnit;
	
	public sealed class MergeFileDataUnit {
		static MergeFileDataUnit() {
			RuntimeHelpers.RunClassConstructor(typeof(MergeFileDataUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvEndlessControlUnit.Units.MvEndlessControlUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvViewUnit.Units.MvViewUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DgdHistoryUnit.Units.DgdHistoryUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MergeGroupHistoryDataUnit.Units.MergeGroupHistoryDataUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TemplateManagerUnit.Units.TemplateManagerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAZipFileUnit.Units.CYVEVIAZipFileUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorStrings.Units.DocumentGeneratorStrings).TypeHandle);
			Initialization();
		}
		
		/// <summary>
		/// Returns AnsiCompareText of the second name against the first, so the usual sign is
		/// reversed and a sort using this comparison puts names in descending order, ignoring case.
		/// Example: Item1 named "Alpha" and Item2 named "beta" give AnsiCompareText("beta",
		/// "Alpha") &gt; 0, so Item1 counts as the larger and "beta" sorts first. "abc" and "ABC"
		/// compare as equal and give 0.
		/// </summary>
		internal static int SortGroupByName(object Item1, object Item2) {
			TDgdHistory.TGroup LGroup1;
			TDgdHistory.TGroup LGroup2;
			int LResult;
			// Both items must be TDgdHistory.TGroup instances. Any other type throws
			// InvalidCastException here, and a null item passes the cast but fails when its Name
			// is read.
			LGroup1 = (TDgdHistory.TGroup)Item1;
			LGroup2 = (TDgdHistory.TGroup)Item2;
			LResult = Borland.Vcl.Units.SysUtils.AnsiCompareText(LGroup2.Name, LGroup1.Name);
			return LResult;
		}
		#region Private Types
		/// <summary>
		/// One private field per type the unit declares, each field named after its type.
		/// </summary>
		private class UnitTypes {
			private TMergeNodeDataState TMergeNodeDataState;
			private TGetNodeDescriptionEvent TGetNodeDescriptionEvent;
			private IOwnerFrame IOwnerFrame;
			private TMergeFileData TMergeFileData;
		}
		#endregion
		public static void Initialization() {
		}
	}
}
