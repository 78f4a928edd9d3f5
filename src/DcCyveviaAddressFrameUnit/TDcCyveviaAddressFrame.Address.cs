// IAddressFrame.Address (a property in 065's interface) given by the frame's get_Address.
namespace DcCyveviaAddressFrameUnit
{
  public partial class TDcCyveviaAddressFrame { IxreVo.ICyveviaAddress AddressFrameInterfaceUnit.IAddressFrame.Address => get_Address(); }
}
