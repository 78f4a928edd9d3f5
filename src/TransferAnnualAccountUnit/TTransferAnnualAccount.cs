// TransferAnnualAccountUnit (001): TTransferAnnualAccount's class reference (xk) under the name TMvFundamentalDataFrame passes.
namespace TransferAnnualAccountUnit
{
  partial class TTransferAnnualAccount { public static class MetaTTransferAnnualAccount { public static readonly xk Instance = new xk(); } }
}
