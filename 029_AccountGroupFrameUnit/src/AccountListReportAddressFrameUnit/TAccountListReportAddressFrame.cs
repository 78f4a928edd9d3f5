/*
 * A frame that lets the user pick an account-list address kind from a combo box. The constructor
 * lists the kind names in enum order, so combo index i stands for kind i. Init selects the kind of
 * an existing address. Address builds a new address from the current selection each time it is
 * read.
 */
namespace AccountListReportAddressFrameUnit {
public class TAccountListReportAddressFrame: Borland.Vcl.TFrame, AddressFrameInterfaceUnit.IAddressFrame {
	public TAccountListReportAddressFrame(System.ComponentModel.Component AOwner) : base(AOwner) {
    ComboBox.Items.Clear();
    // The loop runs over kind values 0 to 15, so item 7 is kLedgerEntryDate. Alias kinds share
    // those values and are not listed a second time.
    for (var kind = AccountListReportAddressUnit.TAccountListReportAddress.TKind.kLoopAccount; kind <= AccountListReportAddressUnit.TAccountListReportAddress.TKind.kLedgerEntryRowBalance; kind++) {
      ComboBox.Items.Add(AccountListReportAddressUnit.Units.AccountListReportAddressUnit.AccountListReportAddressKindArr[(byte)kind]);
    }
  }
  public Borland.Vcl.TLabel Label1;
	public Borland.Vcl.TComboBox ComboBox;
	internal AccountListReportAddressUnit.TAccountListReportAddress.TKind GetKind() {
		// An ItemIndex of -1, meaning no selection, falls back to the first kind, kLoopAccount.
		return ComboBox.ItemIndex < 0
		  ? AccountListReportAddressUnit.TAccountListReportAddress.TKind.kLoopAccount
		  : (AccountListReportAddressUnit.TAccountListReportAddress.TKind) (byte) ComboBox.ItemIndex;
  }
  internal void Init(IxreVo.ICyveviaAddress Address, bool IsLoopAddress) {
    if (Address != null) {
      // A null address leaves the selection as it is. Otherwise the address object is cast to
      // TAccountListReportAddress and its kind's byte value becomes the item index.
      ComboBox.ItemIndex = (sbyte) (byte) ((AccountListReportAddressUnit.TAccountListReportAddress) Address.GetAsObject()).Kind;
    }
  }
  void AddressFrameInterfaceUnit.IAddressFrame.Init(IxreVo.ICyveviaAddress Address, bool IsLoopAddress) {
    Init(Address, IsLoopAddress);
  }
  internal IxreVo.ICyveviaAddress get_Address() {
    // Each call returns a new address that holds only the selected kind.
    return new AccountListReportAddressUnit.TAccountListReportAddress(GetKind());
  }
  IxreVo.ICyveviaAddress AddressFrameInterfaceUnit.IAddressFrame.Address => get_Address();
  }
}
