// PrintTreeUnit (040): TPrintNode's class reference under the obfuscated name that 001's print-node class references derive
// from (the declared gm), with its shared instance (gm's).
namespace PrintTreeUnit
{
  partial class TPrintNode
  {
    public class __n39a1b35df578348987088fe0 : gm { public static gm __nb235c1e93c71e7796b98d39c => tx; }
  }
}
