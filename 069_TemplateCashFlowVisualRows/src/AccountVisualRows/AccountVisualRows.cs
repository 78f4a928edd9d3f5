/*
 * Declares three visual row types, none with members of its own. The round row is built on a
 * visual row manager for one year index, and its proxy wraps a data row for one year. The account
 * row sits on a runtime visual row manager and an account proxy, and all arguments go to the base
 * constructors.
 */
using Borland.Vcl;
using CustomRuntimeVisualRows;
using CustomVisualRows;
using RowAccountUnit;
using System.Runtime.InteropServices;
namespace AccountVisualRows {
	public class TVisualRoundRow : TCustomVisualRow {
		public TVisualRoundRow(TVisualRowManager aRowManager, int aYearIndex) : base(aRowManager, aYearIndex) {
		}
	} /* TVisualRoundRow */

	public class TVisualRoundRowProxy : TCustomVisualRowProxy {
		public TVisualRoundRowProxy(CustomDataRows.TCustomDataRow aDataRow, int aYearIndex) : base(aDataRow, aYearIndex) {
		}
	} /* TVisualRoundRowProxy */

	public class TVisualAccountRow : TRuntimeAccountRow {
		public TVisualAccountRow([In] CustomRuntimeVisualRows.TCustomRuntimeVisualRowManager aRowmanager, [In] TAccountProxy aAccount) : base(aRowmanager, aAccount) {
		}
	} /* TVisualAccountRow */

} /* AccountVisualRows */
