/*
 * Gives the report class TOverallAuditStrategySVE, derived from AlreVia.TCyveviaReport, a
 * metaobject rp. rp records the report's type handle and its base report's parent metaobject and
 * creates the report for a given TBaseAppStorageUnit.
 */
using Borland.Delphi;
using BaseAppStorageUnit;

namespace PrintOverallAuditStrategyUnit
{
	[Borland.Delphi.TUnitName("PrintOverallAuditStrategyUnit")]
	public partial class TOverallAuditStrategySVE : AlreVia.TCyveviaReport
	{
		#region rp
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public new partial class rp : AlreVia.TCyveviaReport.__n14561de634756e06ffd199b7
		{
			static rp()
			{
				byn = new rp();
				// byn is assigned before the report's static constructor is forced to run.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TOverallAuditStrategySVE).TypeHandle);
			}
			public rp()
			{
				FInstanceTypeHandle = typeof(TOverallAuditStrategySVE).TypeHandle;
				FClassParent = AlreVia.TCyveviaReport.__n14561de634756e06ffd199b7.__nb235c1e93c71e7796b98d39c;
			}
			/// <summary>
			/// This method is virtual rather than override, so it adds a new overload that takes a
			/// TBaseAppStorageUnit. Only a reference typed as rp, or as a class derived from it,
			/// can call it.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307(TBaseAppStorageUnit AppStorageUnit)
			{
				return new TOverallAuditStrategySVE(AppStorageUnit);
			}
		}
		#endregion
	}
}
