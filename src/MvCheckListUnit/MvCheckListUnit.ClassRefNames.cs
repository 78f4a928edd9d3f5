// MvCheckListUnit (001): the class references under the names that the 001 units use for them (the shared instance of the declared one).
namespace MvCheckListUnit
{
  partial class TMvCheckListModel { public static MetaTMvCheckListModel ClassRef => MetaTMvCheckListModel.bpk; }
}
