// MvCheckListUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace MvCheckListUnit { partial class TMvCheckListModel { partial class MetaTMvCheckListModel { internal static MetaTMvCheckListModel bpk; } } }
