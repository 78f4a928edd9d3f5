// MvModelUnit (015): TColMd's class reference under the obfuscated name that 001's guid column's class reference derives
// from (the declared MetaClass), with its shared instance (aa.eg).
namespace MvModelUnit
{
  partial class TColMd
  {
    public class __na9455c6cba5860e6958a4cf2 : MetaClass { public static TMd.MetaClass __nb235c1e93c71e7796b98d39c => aa.eg; }
  }
}
