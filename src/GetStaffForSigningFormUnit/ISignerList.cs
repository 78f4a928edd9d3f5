// GetStaffForSigningFormUnit (001): the signers' count and indexed signers of ISignerList as the audit report frames read them
// (the interface's Delphi properties), on TSignerList's accessors.
namespace GetStaffForSigningFormUnit
{
  partial interface ISignerList { int Count { get; } TSigner this[int I] { get; } }
  partial class TSignerList { int ISignerList.Count => get_Count(); TSigner ISignerList.this[int I] => get_Signers(I); }
}
