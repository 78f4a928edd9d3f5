/*
 * Lists three loop kinds: models in a list, rows in a grid, and an error value.
 */
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using MvModelUnit;

namespace MvLoopIteratorUnit
{
[Borland.Delphi.TUnitNameAttribute("MvLoopIteratorUnit")]
public enum TMvLoopType : byte
{
    mvltError,
    mvltModelsInList,
    mvltRowsInGrid,
}
}
