// MvWorkPaperUnit (001): the work paper model's class reference under the names MetaTMvWorkPaperModel.Instance and hv.bpb (as the audit step and other units
// pass it) and GetWorkPaperModel/GetPostAccountType in the class-method form (Self first) that the planning frame calls.
using BaseAppStorageUnit;

namespace MvWorkPaperUnit
{
  partial class TMvWorkPaperModel
  {
    partial class MetaTMvWorkPaperModel { public static new MetaTMvWorkPaperModel Instance => bpb; }
    public static class hv { public static MetaTMvWorkPaperModel bpb => MetaTMvWorkPaperModel.bpb; }
    public static TMvWorkPaperModel GetWorkPaperModel(MetaTMvWorkPaperModel Self, TBaseAppStorageUnit AppStorageUnit, string aYear, string aFormId) => GetWorkPaperModel(AppStorageUnit, aYear, aFormId);
    public static ReTypes.TPostAccountType GetPostAccountType(MetaTMvWorkPaperModel Self, TBaseAppStorageUnit AppStorageUnit, string Post) => GetPostAccountType(AppStorageUnit, Post);
  }
}
