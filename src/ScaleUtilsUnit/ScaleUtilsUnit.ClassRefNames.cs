// ScaleUtilsUnit (001): the class references under the names that the 001 units use for them (the shared instance of the declared one).
namespace ScaleUtilsUnit
{
  partial class TScaleUtils { public static he ClassRef => he.bok; public static class MetaTScaleUtils { public static he Instance => he.bok; } }
}
