/*
 * Additional template cash flow visual row. aVisible is a C# optional parameter, so callers that
 * omit it pass true to the content row base.
 */
using Borland.Vcl;
using CustomDataRows;
using CustomVisualRows;
namespace TemplateCashFlowVisualRows {
	public class TTemplateCashFlowVisualAdditionalRow : TTemplateCashFlowVisualContentRow {
		public TTemplateCashFlowVisualAdditionalRow(TCustomVisualRowManager aRowmanager, TCustomDataRow aRow, bool aVisible = true) : base(aRowmanager, aRow, aVisible) {
		}
	} /* TTemplateCashFlowVisualAdditionalRow */

} /* TemplateCashFlowVisualRows */
