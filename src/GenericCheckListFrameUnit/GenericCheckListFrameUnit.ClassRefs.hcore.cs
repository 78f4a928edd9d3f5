// GenericCheckListFrameUnit (001): the class references under the names that the 001 units use for them (the shared instance of the declared one).
namespace GenericCheckListFrameUnit
{
}
namespace GenericCheckListFrameUnit { partial class TGenericCheckListFrame { public static class kj { public static MetaClass brl => MetaClass.Instance; } } }
