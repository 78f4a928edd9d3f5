// QualifiedOpininionHandlerUnit: the class reference that callers read through a holder (TQualifiedOpininionHandler.lc.bse).
namespace QualifiedOpininionHandlerUnit
{
  partial class TQualifiedOpininionHandler
  {
    // the class reference its class methods take (Meta Self) and callers pass (Meta.Instance, lc.bse)
    public new class Meta : Borland.Delphi.Meta { public Meta() { FInstanceTypeHandle = typeof(TQualifiedOpininionHandler).TypeHandle; } public static readonly new Meta Instance = new Meta(); }
    public static class lc { public static readonly Meta bse = Meta.Instance; }
  }
}
