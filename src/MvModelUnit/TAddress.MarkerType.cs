// MvModelUnit: the relative-address constructor's marker under the other type name (__nfe5fc5a67987b8b69b9e7ad3) that
// MvUtilsUnit, the model manager and the top panel pass; it stands for the declared marker ce.Default.
namespace MvModelUnit
{
  partial class TAddress
  {
    public struct __nfe5fc5a67987b8b69b9e7ad3
    {
      public static readonly __nfe5fc5a67987b8b69b9e7ad3 adDefault, __def;
      public static implicit operator ce(__nfe5fc5a67987b8b69b9e7ad3 Marker) => ce.Default;
    }
  }
}
