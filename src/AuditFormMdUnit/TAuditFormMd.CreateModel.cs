// AuditFormMdUnit (001): CreateModel on the form class reference (gb), as the navigation tree calls it: the form model
// made for a navigation item by the class's own (virtual) constructor.
namespace AuditFormMdUnit
{
  partial class TAuditFormMd { partial class gb { public object CreateModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd) => __n44d8890f883820620ec58307(ItemMd); } }
}
