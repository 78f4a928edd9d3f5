/*
 * IRowFrame frame for cash flow change rows; its single constructor forwards the owner component
 * to TFrame unchanged.
 */
using Borland.Vcl;
using RowFrameFactoryUnit;
namespace CashFlowVisualChangeRowFrameUnit {
	public class TCashFlowVisualChangeRowFrame : TFrame, IRowFrame {
		public TCashFlowVisualChangeRowFrame(System.ComponentModel.Component AOwner) : base(AOwner) {
		}
	} /* TCashFlowVisualChangeRowFrame */

} /* CashFlowVisualChangeRowFrameUnit */
