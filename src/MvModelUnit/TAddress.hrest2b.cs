// MvModelUnit: the relative-address constructor under the other marker type (__nfe5fc5a67987b8b69b9e7ad3) that MvUtilsUnit passes.
namespace MvModelUnit
{
  partial class TAddress
  {
    public enum __nfe5fc5a67987b8b69b9e7ad3 : byte { }
    public TAddress(string BaseAddress, string RelativeAddress, __nfe5fc5a67987b8b69b9e7ad3 dummy) : this(BaseAddress, RelativeAddress, ce.Default) { }
  }
}
