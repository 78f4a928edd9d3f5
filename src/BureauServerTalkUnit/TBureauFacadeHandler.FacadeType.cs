// BureauServerTalkUnit: GetInstance in the form TTigerConnection calls it (with the kind of facade connection).
namespace BureauServerTalkUnit {
  partial class TBureauFacadeHandler {
    public enum TBureauFacadeType { bftUserSpecified }
    public static TBureauFacadeHandler GetInstance(TBureauFacadeType FacadeType) { return GetInstance(); }
  }
}
// The class references under the names the check list and notes units pass to GetInstance.
namespace BureauServerTalkUnit {
  partial class TBureauFacadeHandler { public static class MetaClass { public static readonly TBureauFacadeHandlerClass Instance = TBureauFacadeHandlerClass.This; } }
  partial class TBureauOperationStatusFacadeTalk {
    public static class MetaClass { public static readonly TBureauOperationStatusFacadeTalkClass Instance = TBureauOperationStatusFacadeTalkClass.This; }
    public static class MetaTBureauOperationStatusFacadeTalk { public static readonly TBureauOperationStatusFacadeTalkClass Instance = TBureauOperationStatusFacadeTalkClass.This; }
  }
}
