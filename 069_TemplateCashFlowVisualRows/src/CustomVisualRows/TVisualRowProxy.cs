/*
 * Finds the visual row for a data row, falling back to its parent's visual row.
 */
namespace CustomVisualRows
{
using System;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Delphi.XML;
using Borland.Vcl.Units;

using CustomVisualRows;
using CustomDataRows;
using AccountRows;

    [TUnitNameAttribute("CustomVisualRows")]
    public class TVisualRowProxy : CustomVisualRows.TCustomVisualRowProxy {
        internal TCustomDataRow FParentDataRow;

        public TVisualRowProxy( TCustomDataRow aDataRow ) : base( aDataRow ) {
            // The parent is captured now, so later fallback lookups use the parent the row had
            // when the proxy was made.
            this.FParentDataRow = (TCustomDataRow) aDataRow.Parent;
        }

        /// <summary>
        /// Returns null when neither the row nor that parent has a visual row in RowManager.
        /// </summary>
        public override TCustomVisualRow GetRow( TCustomVisualRowManager RowManager ) {
            TCustomVisualRow result = this.FindVisualDataRow( RowManager, null );
            if( result == null ) {
                result = this.FindVisualDataRow( RowManager, this.FParentDataRow );
            }
            return result;
        }
    }
}
