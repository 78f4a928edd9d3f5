// 029: the fields of TAccountListReportLoopIterator, its TLedgerSum and class reference, and the data item's running sum,
// which the first commit's methods use and no file declares.
using AccountsManagerInterfaceUnit;
using Borland.Delphi;
using Borland.Vcl;
using IxreVo;
using AccountListReportAddressUnit;

namespace AccountListReportLoopIteratorUnit
{
  public partial class TAccountListReportLoopIterator
  {
    internal IAccountListReport FAccountListReport;
    internal ICyveviaAddress FLoopAddress;
    internal TAccountListReportAddress.TKind FLoopKind;
    internal TLedgerSum FLedgerSum;
    internal TObjectList FLedgerDataList;
    internal int FLoopIndex;
    internal bool FEOL;
    internal IAccount FAccount;
    internal IBalance FBalance;
    protected internal bool Disposed_;
    public partial class TAccountListReportLoopIteratorClass { internal static TAccountListReportLoopIteratorClass MetaInstance; }

    public partial class TLedgerSum
    {
      public Currency DebitSum, CreditSum;
      public partial class TLedgerSumClass { internal static TLedgerSumClass MetaInstance; }
    }
  }
}
namespace AccountListReportDataProviderItemUnit
{
  public partial class TAccountListReportDataProviderItem { internal AccountListReportLoopIteratorUnit.TAccountListReportLoopIterator.TLedgerSum FLedgerSum; }
}
