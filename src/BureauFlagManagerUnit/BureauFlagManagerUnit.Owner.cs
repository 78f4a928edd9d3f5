// BureauFlagManagerUnit: GetInstance in the form TTigerConnection calls it (with the owner of the flags).
namespace BureauFlagManagerUnit {
  partial class TBureauFlagManager {
    public enum TBureauOwner { boRed }
    public static TBureauFlagManager GetInstance(TBureauOwner Owner) { return GetInstance(); }
  }
}
