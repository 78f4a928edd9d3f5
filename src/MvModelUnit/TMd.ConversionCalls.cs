// MvModelUnit: TMd's class methods as the conversion units (001) call them: the class name of a .NET type (typeof),
// and SwapModelList without the class reference (Self is not read).
namespace MvModelUnit
{
  public partial class TMd
  {
    public static string ClassName(System.Type T) => T.Name;
    public static void SwapModelList(TMd Md1, TMd Md2) => SwapModelList(j.dn, Md1, Md2);
  }
}
