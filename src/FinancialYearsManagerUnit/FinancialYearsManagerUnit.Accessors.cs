// 010: the accessor methods of IFinancialYear that TFinancialYear implements explicitly.
using Borland.Delphi;

namespace FinancialYearsManagerUnit
{
  public partial interface IFinancialYear { TDateTime GetStartDate(); TDateTime GetEndDate(); void SetEndDate(TDateTime Value); }

}
