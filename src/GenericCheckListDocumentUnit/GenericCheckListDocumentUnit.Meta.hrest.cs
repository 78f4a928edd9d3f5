// GenericCheckListDocumentUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace GenericCheckListDocumentUnit
{
  partial class TGenericCheckListModel { public new class Meta : global::GenericCheckListDocumentUnit.TGenericCheckListModel._Class { public static readonly new Meta Instance = new Meta(); } }
}
