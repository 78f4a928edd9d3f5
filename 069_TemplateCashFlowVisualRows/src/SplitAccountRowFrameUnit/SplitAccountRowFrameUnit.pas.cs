using Borland.Vcl;
using RowFrameFactoryUnit;
namespace SplitAccountRowFrameUnit
{
  using MvFrame;

  public partial class TSplitAccountRowFrame : TFrame, IRowFrame
  {
  }
}
