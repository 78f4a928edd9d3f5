// 001: WhenStatusSetToStr through the class reference, as the toggle-active form calls it.
namespace MvAuditStepModelsUnit
{
  partial class TWhen
  {
    public static string WhenStatusSetToStr(fo Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, ReTypes.TWhenStatusSet Status, bool LanguageIndependentText) => WhenStatusSetToStr(AppStorageUnit, Status, LanguageIndependentText);
  }
}
