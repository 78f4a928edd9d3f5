// TemplatesUnit: the class references in the other names callers give them (X.MetaTX, X.TMetaClass, X.MetaClass), each the class's own metaclass.
namespace TemplatesUnit
{
  partial class TTemplateHandler { public new class MetaClass : global::TemplatesUnit.TTemplateHandler.hj { public static readonly new MetaClass Instance = new MetaClass(); } }
}
