using Borland.Vcl;
using RowFrameFactoryUnit;
namespace SplitAccountRowFrameUnit
{

  public partial class TSplitAccountRowFrame : TFrame, IRowFrame
  {
  }
}
