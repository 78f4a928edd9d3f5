using Borland.Vcl;
using RowFrameFactoryUnit;
namespace SplitRowFrameUnit
{

  public partial class TSplitRowFrame : TFrame, IRowFrame
  {
  }
}
