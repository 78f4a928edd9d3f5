// AlreVia (040): the forms of TCyveviaReport's members that 001's printouts use and 040 does not declare: LongTextSplit
// without its DeleteTrim flag (its declared default, false; a dozen callers), and TCyveviaReport's class reference under the
// obfuscated name (with its shared instance) that TOverallAuditStrategySVE's class reference derives from.
namespace AlreVia
{
  partial class TCyveviaReport
  {
    public MemoTextSplitUnit.TMemoLines LongTextSplit(string aTxt, double aFrXPos, double aToXPos, string aFont) => LongTextSplit(aTxt, aFrXPos, aToXPos, aFont, false);

    public class __n14561de634756e06ffd199b7 : an
    {
      public static an __nb235c1e93c71e7796b98d39c => ob ?? (ob = new an());
    }
  }
}
