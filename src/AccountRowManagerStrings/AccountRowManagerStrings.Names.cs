// AccountRowManagerStrings: the resource strings under the unit-prefixed names the settings frames and the round-row
// form use (AccountRowManagerStrings_<Name>, loaded with ._()); each loads its key (a missing resource returns its key).
namespace AccountRowManagerStrings.Units
{
  partial class AccountRowManagerStrings
  {
    public sealed class TResStr
    {
      readonly string FKey; internal TResStr(string Key) { FKey = Key; }
      public string _() => Borland.Delphi.Units.System.LoadResString(typeof(AccountRowManagerStrings), FKey);
      public static implicit operator string(TResStr s) => s._();
    }
    public static readonly TResStr AccountRowManagerStrings_NotAIntervalRowSelectedForRoundRow = new TResStr(NotAIntervalRowSelectedForRoundRow);
    public static readonly TResStr AccountRowManagerStrings_NoRowSelectedForRoundRow = new TResStr(NoRowSelectedForRoundRow);
    public static readonly TResStr AccountRowManagerStrings_AskToSelectYearNetProfitLossRowRow = new TResStr(AskToSelectYearNetProfitLossRowRow);
    public static readonly TResStr AccountRowManagerStrings_NotAIntervalRowSelectedForYearNetProfitLossRow = new TResStr(NotAIntervalRowSelectedForYearNetProfitLossRow);
    public static readonly TResStr AccountRowManagerStrings_NoRowSelectedForYearNetProfitLossRow = new TResStr(NoRowSelectedForYearNetProfitLossRow);
    public static readonly TResStr AccountRowManagerStrings_ClosingBalanceStr = new TResStr(ClosingBalanceStr);
    public static readonly TResStr AccountRowManagerStrings_AllYearsRoundRowSelectedStr = new TResStr(AllYearsRoundRowSelectedStr);
    public static readonly TResStr AccountRowManagerStrings_NoRoundRowSelectedStr = new TResStr(NoRoundRowSelectedStr);
    public static readonly TResStr AccountRowManagerStrings_OpeningBalanceStr = new TResStr(OpeningBalanceStr);
    public static readonly TResStr AccountRowManagerStrings_BalanceStr = new TResStr(BalanceStr);
  }
}
