// 001 MvAuditStepModelsUnit: TCtrlMd's type-of-control texts in the class-method form (class reference first) that the routine frame calls.
namespace MvAuditStepModelsUnit
{
  partial class TCtrlMd
  {
    public static string TypeOfControlStr(MetaTCtrlMd Self, TTypeOfControl TypeOfControl, bool LanguageIndependentText = false) => TypeOfControlStr(TypeOfControl, LanguageIndependentText);
    public static TTypeOfControl StrToTypeOfControl(MetaTCtrlMd Self, string S, bool LanguageIndependentText = false) => StrToTypeOfControl(S, LanguageIndependentText);
  }
}
