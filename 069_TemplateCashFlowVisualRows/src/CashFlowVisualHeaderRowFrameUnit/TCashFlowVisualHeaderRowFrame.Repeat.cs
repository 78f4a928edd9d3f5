/*
 * Header row frame for cash flow views, an IRowFrame on TFrame whose constructor only hands over
 * the owner.
 */
using Borland.Vcl;
using RowFrameFactoryUnit;
namespace CashFlowVisualHeaderRowFrameUnit {
	public class TCashFlowVisualHeaderRowFrame : TFrame, IRowFrame {
		public TCashFlowVisualHeaderRowFrame(System.ComponentModel.Component AOwner) : base(AOwner) {
		}
	} /* TCashFlowVisualHeaderRowFrame */

} /* CashFlowVisualHeaderRowFrameUnit */
