// MvFundamentalDataUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvFundamentalDataUnit
{
  partial class TMvFundamentalDataModel { public static new class Meta { public static TMvFundamentalDataModel.ga Instance => TMvFundamentalDataModel.ga.bng; } partial class ga { public static ga bng; } }
}
