// AccountUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace AccountUnit { partial class TPostAccountList { partial class MetaTPostAccountList { internal static MetaTPostAccountList boz; } } }
