// MvDocumentationGuideUnit (001): the documentation guide model's class reference under the name the planning frame uses
// (MetaTMvDocumentationGuideModel.Instance, the instance its class constructor sets).
namespace MvDocumentationGuideUnit
{
  partial class TMvDocumentationGuideModel
  {
    partial class MetaTMvDocumentationGuideModel { public static new MetaTMvDocumentationGuideModel Instance => bpa; }
  }
}
