// GenericCheckListDocumentUnit (001): the generic check list's group and form id (both empty), as its left-out half
// (TGenericCheckListModel.Repeat.cs) gives them.
namespace GenericCheckListDocumentUnit
{
  partial class TGenericCheckListModel { partial class Meta { public override string GroupString() => ""; public override string HardCodedFormId() => ""; } }
}
