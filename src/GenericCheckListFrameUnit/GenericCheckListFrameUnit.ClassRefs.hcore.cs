// GenericCheckListFrameUnit (001): the class references under the names that the 001 units use for them (the shared instance of the declared one).
namespace GenericCheckListFrameUnit
{
  partial class TGenericCheckListFrame { public static class Meta { public static _Class Instance => _Class.Instance; } }
}
