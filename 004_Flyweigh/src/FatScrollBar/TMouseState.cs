/*
 * Bundles a mouse position, the pressed button and shift state together.
 */
using Borland.Delphi;
using Borland.Vcl;

namespace FatScrollBar
{
    [TUnitName("FatScrollBar")]
    public struct TMouseState
    {
        public TPoint Pos;
        public TMouseButton Button;
        public TShiftState Shift;
    }
}
