// RemovedModels_SVE2006_Unit: the class references that callers read through a holder (X.h.f): each the class's own metaclass.
namespace RemovedModels_SVE2006_Unit
{
  partial class TMvCompanyInfoModel { public static class adx { public static readonly global::MvModelUnit.TMd.__n79f14a4544ea1e3731fc84c3 cku = new global::MvModelUnit.TMd.__n79f14a4544ea1e3731fc84c3(typeof(TMvCompanyInfoModel)); } }
  partial class TMvDescriptionModel { public static class adv { public static readonly global::MvModelUnit.TMd.__n79f14a4544ea1e3731fc84c3 cks = new global::MvModelUnit.TMd.__n79f14a4544ea1e3731fc84c3(typeof(TMvDescriptionModel)); } }
  partial class TMvQuotationModel { public static class adw { public static readonly global::MvModelUnit.TMd.__n79f14a4544ea1e3731fc84c3 ckt = new global::MvModelUnit.TMd.__n79f14a4544ea1e3731fc84c3(typeof(TMvQuotationModel)); } }
}
