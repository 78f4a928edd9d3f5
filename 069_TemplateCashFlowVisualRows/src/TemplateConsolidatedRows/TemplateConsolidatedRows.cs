/*
 * Supplies the consolidated template row manager, which overrides only the creation of the root
 * and of new rows so that both are TTemplateConsolidatedRow. All other behaviour comes from the
 * shared template base classes.
 */
using Borland.Delphi;

namespace TemplateConsolidatedRows
{
	// ------------------------------
	// TTemplateConsolidatedRowManager
	// ------------------------------
	[TUnitName("TemplateConsolidatedRows")]
	public partial class TTemplateConsolidatedRowManager : CustomTemplateRows.TCustomTemplateDataRowManager
	{
		// CreateRoot
		// CreateRow

		protected internal override RowUnit.TRow CreateRoot()	// line: 18
		{
			return new TTemplateConsolidatedRow(this);
		}	// CreateRoot

		protected internal override CustomDataRows.TCustomDataRow CreateRow()	// line: 23
		{
			return new TTemplateConsolidatedRow(this);
		}	// CreateRow

	}
	// ---------------------------
	// TTemplateConsolidatedRow
	// ---------------------------
	[TUnitName("TemplateConsolidatedRows")]
	public class TTemplateConsolidatedRow : CustomTemplateRows.TCustomTemplateDataRow
	{
		/// <summary>
		/// Adds nothing to the base template row. It gives the consolidated manager a row type of
		/// its own.
		/// </summary>
		public TTemplateConsolidatedRow(RowUnit.TRowManager aRowManager)
			: base(aRowManager)
		{
		}
	}
}
