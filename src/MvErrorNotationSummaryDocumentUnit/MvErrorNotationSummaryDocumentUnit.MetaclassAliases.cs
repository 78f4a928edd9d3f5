// MvErrorNotationSummaryDocumentUnit: the class references in the other names callers give them (X.MetaTX, X.TMetaClass, X.MetaClass), each the class's own metaclass.
namespace MvErrorNotationSummaryDocumentUnit
{
  partial class TMvErrorNotationSummaryModel { public new class TMetaClass : ln { public TMetaClass() { FInstanceTypeHandle = typeof(TMvErrorNotationSummaryModel).TypeHandle; } public static readonly new TMetaClass Instance = new TMetaClass(); } }
}
