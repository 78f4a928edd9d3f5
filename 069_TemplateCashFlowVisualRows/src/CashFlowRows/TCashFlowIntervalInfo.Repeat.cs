/*
 * Cash flow interval type. One constructor uses the base default, and the other forwards start id,
 * stop id and kind to TIntervalInfo.
 */
using AccountIntervalUnit;
using System.Runtime.InteropServices;
namespace CashFlowRows {
	public class TCashFlowIntervalInfo : TIntervalInfo {
		public TCashFlowIntervalInfo() {
		}
		public TCashFlowIntervalInfo([In] string aStartId, [In] string aStopId, [In] TIntervalInfoKind aKind) : base(aStartId, aStopId, aKind) {
		}
	} /* TCashFlowIntervalInfo */

} /* CashFlowRows */
