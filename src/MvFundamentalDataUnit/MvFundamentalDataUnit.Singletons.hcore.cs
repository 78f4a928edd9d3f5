// MvFundamentalDataUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace MvFundamentalDataUnit { partial class TMvFundamentalDataModel { partial class ga { internal static ga bng; } } }
