// GenericCheckListFrameUnit (001): the check list frame's class reference under the name the preparation meeting model passes as Self (kj.brl).
namespace GenericCheckListFrameUnit
{
  partial class TGenericCheckListFrame { public static class kj { public static MetaClass brl => MetaClass.Instance; } }
}
