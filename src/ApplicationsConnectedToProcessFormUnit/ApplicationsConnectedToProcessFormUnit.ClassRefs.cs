// ApplicationsConnectedToProcessFormUnit: the class references in the other names callers give them (X.MetaTX, X.TMetaClass, X.MetaClass), each the class's own metaclass.
namespace ApplicationsConnectedToProcessFormUnit
{
  partial class TApplicationToProcessEditForm { public new class TMetaClass : global::ApplicationsConnectedToProcessFormUnit.TApplicationToProcessEditForm.jo { public static readonly new TMetaClass Instance = new TMetaClass(); } }
}
