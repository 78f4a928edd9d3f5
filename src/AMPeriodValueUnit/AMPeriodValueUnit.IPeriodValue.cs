// AMPeriodValueUnit: the period-value interface that the first commit implements (TPeriodValue) and does not declare.
using Borland.Delphi;

namespace AMPeriodValueUnit
{
  public interface IPeriodValue
  {
    Currency Value { get; set; }
    bool Defined { get; set; }
  }
  partial class TPeriodValue
  {
    Currency IPeriodValue.Value { get => GetValue(); set => SetValue(value); }
    bool IPeriodValue.Defined { get => GetDefined(); set => SetDefined(value); }
  }
}
