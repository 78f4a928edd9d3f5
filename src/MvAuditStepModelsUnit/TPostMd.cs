// MvAuditStepModelsUnit: TPostMd's class methods for the risks, called without the class reference (001's work paper model).
namespace MvAuditStepModelsUnit
{
  partial class TPostMd
  {
    public static TCombinedRisk CountCombinedRisk(TInherentRisk InherentRisk, TControlRisk ControlRisk) => CountCombinedRisk(hl.bor, InherentRisk, ControlRisk);
    public static string CombinedRiskToStr(TCombinedRisk Risk, bool LanguageIndependentText) => CombinedRiskToStr(hl.bor, Risk, LanguageIndependentText);
    public static string ControlRiskToStr(TControlRisk Risk, bool LanguageIndependentText) => ControlRiskToStr(hl.bor, Risk, LanguageIndependentText);
    public static string InherentRiskToStr(TInherentRisk Risk, bool LanguageIndependentText) => InherentRiskToStr(hl.bor, Risk, LanguageIndependentText);
  }
}
