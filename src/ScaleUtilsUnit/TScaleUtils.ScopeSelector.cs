// ScaleUtilsUnit: TScaleUtils' class reference (he.bok) under the names that the planning frames use.
namespace ScaleUtilsUnit
{
  partial class TScaleUtils
  {
    public static he ScopeSelector => he.bok;
  }
}
