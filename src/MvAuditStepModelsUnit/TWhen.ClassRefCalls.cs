// 001 MvAuditStepModelsUnit: callers pass TWhen's class reference (fo) as Self to its class methods; these forward.
using ReTypes;

namespace MvAuditStepModelsUnit
{
  partial class TWhen
  {
    public static TWhenStatusSet ApplyStatusChange(fo Self, TWhenStatusSet OrginalStatus, TWhenStatus Changes) => ApplyStatusChange(OrginalStatus, Changes);
    public static string StatusAsLanguageIndependentStr(fo Self, TWhenStatus Status) => StatusAsLanguageIndependentStr(Status);
    public static TWhenStatus LanguageIndependentStrToWhenStatus(fo Self, string StatusStr) => LanguageIndependentStrToWhenStatus(StatusStr);
    public static TWhenStatusSet LanguageIndependentStrToWhenStatusSet(fo Self, string StatusStr) => LanguageIndependentStrToWhenStatusSet(StatusStr);
    public static string WhenStatusSetToLanguageIndependentStr(fo Self, TWhenStatusSet StatusSet) => WhenStatusSetToLanguageIndependentStr(StatusSet);
  }
}
