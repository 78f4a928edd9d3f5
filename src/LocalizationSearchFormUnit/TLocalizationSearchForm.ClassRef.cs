// TLocalizationSearchForm's class reference (x, its singleton bn) that its static routines take and the frame passes: declared nowhere.
namespace LocalizationSearchFormUnit
{
  partial class TLocalizationSearchForm
  {
    public class x : Borland.Delphi.__na21253d601aa31a4612b438b
    {
      public static readonly x bn = new x();
      x() { FInstanceTypeHandle = typeof(TLocalizationSearchForm).TypeHandle; }
    }
  }
}
