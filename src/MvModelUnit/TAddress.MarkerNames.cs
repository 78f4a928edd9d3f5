// MvModelUnit: the TAddress constructor's marker (ce.Default) under the names 001's callers give it.
namespace MvModelUnit
{
  partial class TAddress
  {
    public static class TAddressSetRef { public static ce Any => ce.Default; }
    public static class AddressType { public static ce atPath => ce.Default; }
  }
}
