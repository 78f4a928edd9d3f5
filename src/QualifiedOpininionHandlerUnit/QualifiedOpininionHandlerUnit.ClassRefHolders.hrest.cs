// QualifiedOpininionHandlerUnit: the class reference that callers read through a holder (TQualifiedOpininionHandler.lc.bse).
namespace QualifiedOpininionHandlerUnit
{
  partial class TQualifiedOpininionHandler { public static class lc { public static readonly Borland.Delphi.Meta bse = new Borland.Delphi.Meta { FInstanceTypeHandle = typeof(TQualifiedOpininionHandler).TypeHandle }; } }
}
