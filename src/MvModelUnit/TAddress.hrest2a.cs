// 001: the TAddress constructor's marker (ce.Default) under the name the top panel frame passes.
namespace MvModelUnit
{
  partial class TAddress
  {
    public static class __nfe5fc5a67987b8b69b9e7ad3 { public static ce __def => ce.Default; }
  }
}
