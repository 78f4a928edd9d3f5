/*
 * Supplies the visual rows for consolidated template data. The manager turns every data row into a
 * TTemplateConsolidatedVisualRow. It builds a hidden root from the data manager's root, which must
 * be a TTemplateConsolidatedRow. It calls InitAfterConstruction once the base constructor has
 * finished. Destroy tears down at most once.
 */
using Borland.Delphi;

namespace TemplateConsolidatedVisualRows
{
	using TemplateAccountRows;
	using TemplateConsolidatedRows;
	using AccountVisualRows;
	using CustomVisualRows;
	using System.Runtime.InteropServices;
	using RowIdGroupUnit;
	using CustomDataRows;

	public class TTemplateConsolidatedVisualRow : CustomTemplateVisualRows.TCustomTemplateVisualDataRow
	{

		static TTemplateConsolidatedVisualRow()
		{
global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateConsolidatedVisualRows.Units.TemplateConsolidatedVisualRows).TypeHandle);
		}

		public TTemplateConsolidatedVisualRow([In()] CustomVisualRows.TCustomVisualRowManager aRowmanager, [In()] CustomDataRows.TCustomDataRow aRow, [DefaultParameterValue(true)]bool aVisible) : 
				base(aRowmanager, aRow, aVisible)
		{
		}
	}
	public class TTemplateConsolidatedVisualRowManager : CustomTemplateVisualRows.TCustomTemplateVisualRowManager
	{

		/// <summary>
		/// Every data row is shown as visible when it is created.
		/// </summary>
		protected internal override CustomVisualRows.TCustomVisualDataRow CreateVisualRow([In()] CustomDataRows.TCustomDataRow aDataRow)
		{
			return new TTemplateConsolidatedVisualRow(this, aDataRow, true);
		}

		protected internal override RowUnit.TRow CreateRoot()
		{
			// The root is created with aVisible false. The cast throws InvalidCastException if the
			// data manager's root is not a TTemplateConsolidatedRow.
			return new TTemplateConsolidatedVisualRow(this, ((TemplateConsolidatedRows.TTemplateConsolidatedRow) DataRowManager.Root), false);
		}

		public TTemplateConsolidatedVisualRowManager([In()] CustomTemplateRows.TCustomTemplateDataRowManager aDataRowManager) : 
				base(aDataRowManager)
		{
			InitAfterConstruction();
		}

		public override void Destroy()
		{
			// The Disposed_ check makes a repeated Destroy do nothing.
			if (Disposed_ == false)
			{
				// FDestroying is set before base.Destroy, so code reached during the base teardown
				// already sees it as true.
				FDestroying = true;
				base.Destroy();
				Disposed_ = true;
			}
		}
		static TTemplateConsolidatedVisualRowManager()
		{
global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateConsolidatedVisualRows.Units.TemplateConsolidatedVisualRows).TypeHandle);
		}
	}

} // TemplateConsolidatedVisualRows
