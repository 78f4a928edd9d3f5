// GenericCheckListDocumentUnit (001): the class reference that the conversion and class-registration units name (Meta,
// MetaTGenericCheckListModel, kk.brm) and the model's class methods take (Meta Self); the first commit does not declare it.
namespace GenericCheckListDocumentUnit
{
  partial class TGenericCheckListModel { public new partial class Meta : AuditFormMdUnit.TAuditFormMd.gb { public Meta() { FInstanceTypeHandle = typeof(TGenericCheckListModel).TypeHandle; } public static readonly Meta Instance = new Meta(); } public static new class MetaClass { public static Meta Instance => Meta.Instance; } public static class kk { public static Meta brm => Meta.Instance; } public static class MetaTGenericCheckListModel { public static Meta Instance => Meta.Instance; } }
}
