// MvNavigationTreeUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace MvNavigationTreeUnit { partial class TWpItemMd { partial class of { internal static of bvg; } } }
