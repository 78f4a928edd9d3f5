// CustMsgUnit: the class reference that callers read through a holder (TCustomerOverrideMsg.hh.bon).
namespace CustMsgUnit
{
}
