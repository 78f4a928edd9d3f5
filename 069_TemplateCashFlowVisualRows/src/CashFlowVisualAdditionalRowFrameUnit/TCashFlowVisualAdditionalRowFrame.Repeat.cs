/*
 * Frame for additional cash flow rows that implements IRowFrame; construction is left entirely to
 * TFrame with the given owner.
 */
using Borland.Vcl;
using RowFrameFactoryUnit;
namespace CashFlowVisualAdditionalRowFrameUnit {
	public class TCashFlowVisualAdditionalRowFrame : TFrame, IRowFrame {
		public TCashFlowVisualAdditionalRowFrame(System.ComponentModel.Component AOwner) : base(AOwner) {
		}
	} /* TCashFlowVisualAdditionalRowFrame */

} /* CashFlowVisualAdditionalRowFrameUnit */
