// DocumentGeneratorModelManagerUnit: the class references in the other names callers give them (X.MetaTX, X.TMetaClass, X.MetaClass), each the class's own metaclass.
namespace DocumentGeneratorModelManagerUnit
{
  partial class TDocumentGeneratorModelManager { public new class MetaClass : global::DocumentGeneratorModelManagerUnit.TDocumentGeneratorModelManager.dgc { public static readonly new MetaClass Instance = new MetaClass(); } }
}
