// MvDocumentationGuideUnit (001): the documentation guide model's class reference: the field its class constructor sets
// (bpa) and the names that the planning frame and the post model use (MetaTMvDocumentationGuideModel.Instance, hu.bpa).
namespace MvDocumentationGuideUnit
{
  partial class TMvDocumentationGuideModel
  {
    partial class MetaTMvDocumentationGuideModel
    {
      public static MetaTMvDocumentationGuideModel bpa;
      public static new MetaTMvDocumentationGuideModel Instance => bpa;
    }
    public static class hu { public static MetaTMvDocumentationGuideModel bpa => MetaTMvDocumentationGuideModel.bpa; }
  }
}
