// MvDocumentationGuideUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvDocumentationGuideUnit
{
  partial class TMvDocumentationGuideModel { public static new class Meta { public static TMvDocumentationGuideModel.MetaTMvDocumentationGuideModel Instance => TMvDocumentationGuideModel.MetaTMvDocumentationGuideModel.bpa; } public static class hu { public static TMvDocumentationGuideModel.MetaTMvDocumentationGuideModel bpa => TMvDocumentationGuideModel.MetaTMvDocumentationGuideModel.bpa; } public static class TToCreate { public static MetaTMvDocumentationGuideModel bpa => MetaTMvDocumentationGuideModel.bpa; } public static class DocumentationGuideKind { public static MetaTMvDocumentationGuideModel Instance => MetaTMvDocumentationGuideModel.bpa; } partial class MetaTMvDocumentationGuideModel { public static MetaTMvDocumentationGuideModel bpa; } }
}
namespace MvDocumentationGuideUnit
{
  // the class methods as the conversion units call them, without the class reference (Self is not read)
  partial class TMvDocumentationGuideModel
  {
    public static bool LargeDocumentation(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit) => LargeDocumentation(null, AppStorageUnit);
    public static bool MinimalDocumentation(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit) => MinimalDocumentation(null, AppStorageUnit);
  }
}
