// DelfAddressUnit.IDelfAddress: the address properties that callers read through the interface and
// TDelfAddress implements (the first commit's interface lists only its methods).
using DelfTypesUnit;

namespace DelfAddressUnit
{
  public partial interface IDelfAddress
  {
    TBinPathObj BinPath { get; set; }
    string Package { get; set; }
    int Root { get; set; }
    int Instance { get; set; }
  }
}
