// MvModelUnit: the relative-address constructor under the other marker type (__nfe5fc5a67987b8b69b9e7ad3) that MvUtilsUnit, the model manager and the top panel pass.
namespace MvModelUnit
{
  partial class TAddress
  {
    public struct __nfe5fc5a67987b8b69b9e7ad3 { public static readonly __nfe5fc5a67987b8b69b9e7ad3 adDefault, __def; }
    public TAddress(string BaseAddress, string RelativeAddress, __nfe5fc5a67987b8b69b9e7ad3 dummy) : this(BaseAddress, RelativeAddress, ce.Default) { }
  }
}
