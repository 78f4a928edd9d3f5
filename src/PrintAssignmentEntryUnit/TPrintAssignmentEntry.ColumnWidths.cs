// PrintAssignmentEntryUnit (001): the column widths as TPrintAssignmentEntry's body names them (df, the obfuscated name of the
// unit's constants), read from PrintAssignmentEntryConsts where the first commit keeps them.
namespace PrintAssignmentEntryUnit
{
  partial class TPrintAssignmentEntry
  {
    internal static class df
    {
      internal static int cCodeWidth => PrintAssignmentEntryConsts.cCodeWidth;
      internal static int cDescriptionWidth => PrintAssignmentEntryConsts.cDescriptionWidth;
      internal static int cAssignmentWidt => PrintAssignmentEntryConsts.cAssignmentWidt;
      internal static int cTotalTimeWidt => PrintAssignmentEntryConsts.cTotalTimeWidt;
      internal static int cStartDateWidt => PrintAssignmentEntryConsts.cStartDateWidt;
      internal static int cEndDateWidt => PrintAssignmentEntryConsts.cEndDateWidt;
      internal static int cMoneyThisYearWidt => PrintAssignmentEntryConsts.cMoneyThisYearWidt;
      internal static int cMoneyPrevYearWidt => PrintAssignmentEntryConsts.cMoneyPrevYearWidt;
    }
  }
}
