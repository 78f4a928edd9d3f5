// MvDocumentationGuideUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvDocumentationGuideUnit
{
  partial class TMvDocumentationGuideModel { public new class Meta : global::MvDocumentationGuideUnit.TMvDocumentationGuideModel.MetaTMvDocumentationGuideModel { public static readonly new Meta Instance = new Meta(); } }
}
