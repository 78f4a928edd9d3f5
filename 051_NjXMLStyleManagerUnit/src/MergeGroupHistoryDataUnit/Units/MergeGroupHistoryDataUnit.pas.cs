/*
 * Runs the static constructors of the System, Contnrs, Grids, Windows, DgdHistoryUnit, Classes,
 * Types and Graphics units in that order, then an Initialization that does nothing; the unit
 * itself holds no state. TMergeGroupHistoryData and TMergeGroupHistoryDataList appear here only as
 * fields of the private UnitTypes class.
 */
namespace MergeGroupHistoryDataUnit.Units {
	using System.Runtime.CompilerServices;
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using Borland.Vcl.Units;
	using Borland.Vcl;
	
	public sealed class MergeGroupHistoryDataUnit {
		static MergeGroupHistoryDataUnit() {
			RuntimeHelpers.RunClassConstructor(typeof(MergeGroupHistoryDataUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DgdHistoryUnit.Units.DgdHistoryUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			Initialization();
		}
		#region Private Types
		private class UnitTypes {
			private TMergeGroupHistoryData TMergeGroupHistoryData;
			private TMergeGroupHistoryDataList TMergeGroupHistoryDataList;
		}
		#endregion
		public static void Initialization() {
		}
	}
}
