/*
 * Runtime layer of the visual data row, whose constructor forwards manager, data row and
 * visibility unchanged to the base class.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using CustomVisualRows;
using CustomDataRows;
namespace CustomRuntimeVisualRows {
  [TUnitNameAttribute("CustomRuntimeVisualRows")]
  public class TCustomRuntimeVisualDataRow : TCustomVisualDataRow {
    public TCustomRuntimeVisualDataRow([In]TCustomVisualRowManager aRowmanager, [In]TCustomDataRow aRow, 
      [Optional, DefaultParameterValue(true)] bool aVisible) : 
            base(aRowmanager, aRow, aVisible) {
    }

  }
}
