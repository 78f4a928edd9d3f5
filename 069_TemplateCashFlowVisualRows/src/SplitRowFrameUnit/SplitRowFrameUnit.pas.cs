using Borland.Vcl;
using RowFrameFactoryUnit;
namespace SplitRowFrameUnit
{
  using MvFrame;

  public partial class TSplitRowFrame : TFrame, IRowFrame
  {
  }
}
