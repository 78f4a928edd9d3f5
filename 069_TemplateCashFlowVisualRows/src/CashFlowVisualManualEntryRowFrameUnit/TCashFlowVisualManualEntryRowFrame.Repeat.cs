/*
 * Manual entry cash flow row frame on TFrame with IRowFrame; the constructor adds nothing beyond
 * passing the owner on.
 */
using Borland.Vcl;
using RowFrameFactoryUnit;
namespace CashFlowVisualManualEntryRowFrameUnit {
	public class TCashFlowVisualManualEntryRowFrame : TFrame, IRowFrame {
		public TCashFlowVisualManualEntryRowFrame(System.ComponentModel.Component AOwner) : base(AOwner) {
		}
	} /* TCashFlowVisualManualEntryRowFrame */

} /* CashFlowVisualManualEntryRowFrameUnit */
