// Cyvevia.Engines.Delf.Base.dcCommand: the commands that the managed engine bridge (007's TDelfNetDirect)
// handles itself before the 300..399 engine commands. 500/501 are the engine's own path conversions
// (BArg.CmDCBBinToStr/CmDCBStrToBin); ping, debug switch and the abort/retry replies sit after them.
namespace Cyvevia.Engines.Delf.Base
{
  public enum dcCommand
  {
    dcBinPathToDcPath = 500,
    dcDcpathToBinPath = 501,
    dcPing = 502,
    dcGetDebug = 503,
    dcAbort = 504,
    dcRetry = 505
  }
}
