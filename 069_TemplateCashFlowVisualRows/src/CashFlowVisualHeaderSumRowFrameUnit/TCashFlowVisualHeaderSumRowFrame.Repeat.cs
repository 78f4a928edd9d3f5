/*
 * Frame implementing IRowFrame for cash flow header sum rows; the owner component goes straight to
 * the TFrame constructor.
 */
using Borland.Vcl;
using RowFrameFactoryUnit;
namespace CashFlowVisualHeaderSumRowFrameUnit {
	public class TCashFlowVisualHeaderSumRowFrame : TFrame, IRowFrame {
		public TCashFlowVisualHeaderSumRowFrame(System.ComponentModel.Component AOwner) : base(AOwner) {
		}
	} /* TCashFlowVisualHeaderSumRowFrame */

} /* CashFlowVisualHeaderSumRowFrameUnit */
