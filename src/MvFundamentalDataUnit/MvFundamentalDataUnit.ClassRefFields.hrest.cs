// MvFundamentalDataUnit: the metaclass singletons that the class constructors set and callers read (the fields were not declared).
namespace MvFundamentalDataUnit
{
  partial class TMvFundamentalDataModel { partial class ga { public static ga bng = new ga(); } }
}
