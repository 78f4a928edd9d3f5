/*
 * Template cash flow visual row on the custom template visual data row base. The manager, the data
 * row and the visibility flag, which is marked with a default of true, pass through unchanged.
 */
using Borland.Vcl;
using CustomDataRows;
using CustomTemplateVisualRows;
using CustomVisualRows;
using System.Runtime.InteropServices;
namespace TemplateCashFlowVisualRows {
	public class TTemplateCashFlowVisualRow : TCustomTemplateVisualDataRow {
		public TTemplateCashFlowVisualRow(TCustomVisualRowManager aRowmanager, TCustomDataRow aRow, [In, DefaultParameterValue(true)] bool aVisible) : base(aRowmanager, aRow, aVisible) {
		}
	} /* TTemplateCashFlowVisualRow */

} /* TemplateCashFlowVisualRows */
