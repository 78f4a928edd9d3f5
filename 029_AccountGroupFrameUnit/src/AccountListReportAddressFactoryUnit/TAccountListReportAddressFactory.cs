namespace AccountListReportAddressFactoryUnit {
/// <summary>
/// Factory for account-list report addresses; its FactoryId is the tag that addresses created here
/// carry and are compared and saved by.
/// </summary>
public class TAccountListReportAddressFactory: JalreRix.TCyveviaAddressFactory {
    public TAccountListReportAddressFactory([System.Runtime.InteropServices.In] string Caption) : base(FactoryId(), Caption) {
  }
  /// <summary>
  /// Returns null, so only the VCL frame from GetAddressFrame provides an editor for these
  /// addresses.
  /// </summary>
  public override System.Windows.Forms.UserControl GetAddressUserControl() {
    System.Windows.Forms.UserControl result = null;
		return result;
  }
  public override Borland.Vcl.TFrame GetAddressFrame(System.ComponentModel.Component Owner) {
    Borland.Vcl.TFrame result = new AccountListReportAddressFrameUnit.TAccountListReportAddressFrame(Owner);
		return result;
  }
  public override IxreVo.ICyveviaAddress NewAddress() {
    IxreVo.ICyveviaAddress result = new AccountListReportAddressUnit.TAccountListReportAddress();
		return result;
  }
  /// <summary>
  /// Also passed to the base constructor of every TAccountListReportAddress, so changing it changes
  /// the identity of stored addresses.
  /// </summary>
  public static string FactoryId() {
		string result = "alra";
		return result;
  }
}
}
