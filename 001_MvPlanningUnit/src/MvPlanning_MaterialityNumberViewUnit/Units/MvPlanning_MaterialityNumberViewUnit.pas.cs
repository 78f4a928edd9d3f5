/*
 * Declares a sealed class whose private nested UnitTypes class holds one field each of
 * TMvMaterialityNumberFrame and TKeyDlgChoise, and it has no other members.
 */
using System.Resources;
using System.Windows.Forms;
using Borland.Delphi.Classes;
using Borland.Delphi.Dialogs;
using Borland.Delphi.SysUtils;
using Borland.Vcl;
using Borland.Vcl.Contnrs;

using Borland.Delphi;

namespace MvPlanning_MaterialityNumberViewUnit.Units
{
    public sealed class MvPlanning_MaterialityNumberViewUnit
    {
        private class UnitTypes {
            private TMvMaterialityNumberFrame TMvMaterialityNumberFrame;
            private TKeyDlgChoise TKeyDlgChoise;
        }
    }
}
