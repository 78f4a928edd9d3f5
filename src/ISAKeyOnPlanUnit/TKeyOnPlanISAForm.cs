// ISAKeyOnPlanUnit (001): the ISA dialog's class reference under the name the materiality frame passes as Self (ma.btc).
namespace ISAKeyOnPlanUnit
{
  partial class TKeyOnPlanISAForm { public static class ma { public static readonly TMeta btc = new TMeta(); } }
}
