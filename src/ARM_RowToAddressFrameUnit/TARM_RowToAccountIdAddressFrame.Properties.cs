// ARM_RowToAddressFrameUnit (001): the frame reads its address through get_Address (the Delphi accessor); 065's IAddressFrame
// names it as a property, which this explicit member maps onto the accessor.
namespace ARM_RowToAddressFrameUnit
{
  partial class TARM_RowToAccountIdAddressFrame { IxreVo.ICyveviaAddress AddressFrameInterfaceUnit.IAddressFrame.Address => get_Address(); }
}
