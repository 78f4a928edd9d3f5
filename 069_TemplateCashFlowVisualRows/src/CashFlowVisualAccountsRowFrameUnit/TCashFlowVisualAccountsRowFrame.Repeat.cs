/*
 * VCL frame implementing IRowFrame for cash flow account rows; the constructor only passes its
 * owner component to TFrame.
 */
using Borland.Vcl;
using RowFrameFactoryUnit;
namespace CashFlowVisualAccountsRowFrameUnit {
	public class TCashFlowVisualAccountsRowFrame : TFrame, IRowFrame {
		public TCashFlowVisualAccountsRowFrame(System.ComponentModel.Component AOwner) : base(AOwner) {
		}
	} /* TCashFlowVisualAccountsRowFrame */

} /* CashFlowVisualAccountsRowFrameUnit */
