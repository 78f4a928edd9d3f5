// PrivaRel: TAptaQueryManager's class reference under the name 001's TAuditStorageUnit passes to InsertModelManager (the class's registered metaclass).
namespace PrivaRel { partial class TAptaQueryManager { public static class MetaTAptaQueryManager { public static Borland.Delphi.__na21253d601aa31a4612b438b Instance => Borland.Delphi.TObjectHelper.GetMeta(typeof(TAptaQueryManager)); } } }
