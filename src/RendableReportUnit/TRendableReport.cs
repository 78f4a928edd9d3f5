// RendableReportUnit (040): TRendableReport's class reference under the obfuscated name that 001's word-processor report's
// class reference derives from (the declared ao), with its shared instance (ao's).
namespace RendableReportUnit
{
  partial class TRendableReport
  {
    public class __n4ae4ec7e38888d7119370700 : ao { public static ao __nb235c1e93c71e7796b98d39c => oc; }
  }
}
