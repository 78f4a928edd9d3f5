// MvFundamentalDataUnit (001): the class references under the names that the 001 units use for them (the shared instance of the declared one).
namespace MvFundamentalDataUnit
{
  partial class TMvFundamentalDataModel { public static class MetaTMvFundamentalDataModel { public static ga Instance => ga.bng; } public static new class MetaClass { public static ga Instance => ga.bng; } }
}
