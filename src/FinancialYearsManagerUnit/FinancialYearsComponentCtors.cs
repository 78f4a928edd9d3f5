// 010: the constructors that the class references of the new-year guide and the component call and their classes lack.
using System.ComponentModel;
using Borland.Vcl;

namespace NewPeriodOrFinancialYearGuideDlgUnit
{
  public partial class TNewPeriodOrFinancialYearDlg
  {
    public TNewPeriodOrFinancialYearDlg(Component AOwner, int Dummy, TCustomForm.__n0be0df517a220723ab663310 aPosition) : base(AOwner, Dummy, aPosition) { }
  }
}

namespace FinancialYearsComponentUnit
{
  public partial class TFinancialYearsComponent { public TFinancialYearsComponent() : this(null) { } }
}
