// GenericCheckListDocumentUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace GenericCheckListDocumentUnit
{
  partial class TGenericCheckListModel { partial class _Class { public static new _Class Instance; } }
}
