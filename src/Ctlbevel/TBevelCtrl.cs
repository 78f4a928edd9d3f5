// Ctlbevel's bevel control of the form pages: a framed or coloured area (Style, BevelColor) that TFormProxy
// looks up to choose its background colour.
using Borland.Vcl;
namespace Ctlbevel
{
  public partial class TBevelCtrl : TGraphicControl
  {
    public TBevelCtrl(System.ComponentModel.Component AOwner) : base(AOwner) { }
    public TBevelCtrlStyle Style { get; set; }
    public TBevelColor BevelColor { get; set; }
  }
}
