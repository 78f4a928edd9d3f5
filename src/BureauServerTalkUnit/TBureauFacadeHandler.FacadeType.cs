// BureauServerTalkUnit: GetInstance in the form TTigerConnection calls it (with the kind of facade connection).
namespace BureauServerTalkUnit {
  partial class TBureauFacadeHandler {
    public enum TBureauFacadeType { bftUserSpecified }
    public static TBureauFacadeHandler GetInstance(TBureauFacadeType FacadeType) { return GetInstance(); }
  }
}
