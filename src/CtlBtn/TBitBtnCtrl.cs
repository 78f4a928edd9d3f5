// CtlBtn's bitmap button control, registered (DelfModelManagerUnit.RegisterVipCtrls) so form pages can stream it.
using Borland.Vcl;
namespace CtlBtn
{
  public partial class TBitBtnCtrl : TBitBtn
  {
    public TBitBtnCtrl(System.ComponentModel.Component AOwner) : base(AOwner) { }
  }
}
