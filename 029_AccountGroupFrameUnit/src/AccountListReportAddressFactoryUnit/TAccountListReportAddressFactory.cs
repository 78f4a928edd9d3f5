/*
 * Builds the pieces for account-list report addresses: the VCL frame used to edit one, and new
 * empty address objects. They are tied together by FactoryId, which TAccountListReportAddress also
 * passes to its base.
 */
namespace AccountListReportAddressFactoryUnit {
public class TAccountListReportAddressFactory: JalreRix.TCyveviaAddressFactory {
    public TAccountListReportAddressFactory([System.Runtime.InteropServices.In] string Caption) : base(FactoryId(), Caption) {
  }
  public override System.Windows.Forms.UserControl GetAddressUserControl() {
    // Only the VCL frame is provided; callers get null instead of a Windows Forms control.
    return null;
  }
  public override Borland.Vcl.TFrame GetAddressFrame(System.ComponentModel.Component Owner) {
    return new AccountListReportAddressFrameUnit.TAccountListReportAddressFrame(Owner);
  }
  public override IxreVo.ICyveviaAddress NewAddress() {
    return new AccountListReportAddressUnit.TAccountListReportAddress();
  }
  public static string FactoryId() {
		return "alra";
  }
}
}
