/*
 * Creates row-to-account addresses and the frame used to edit them, and holds two callbacks that
 * it hands to every frame it builds. RegisterFactroy builds one instance and stores it in a
 * unit-level field. It then registers that same instance with the address manager and with the
 * account-id-list register, so all three refer to one factory.
 */
namespace ARM_RowToAddressFactoryUnit
{
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    using WinForms = System.Windows.Forms;
    using Borland.Vcl;
    using Borland.Delphi;

    public class TARM_RowToAccountIdAddressFactory : JalreRix.TCyveviaAddressFactory
    {
        /// <summary>
        /// Passed unchanged to each frame built by GetAddressFrame; neither callback is called in
        /// this class.
        /// </summary>
        internal TOnGetVisualRowManager FGetIncomeStatement;
        internal TOnGetVisualRowManager FGetBalanceSheet;

        public TARM_RowToAccountIdAddressFactory([In] string Caption, TOnGetVisualRowManager GetIncomeStatement, TOnGetVisualRowManager GetBalanceSheet)
            : base(FactoryId(), Caption)
        {
            FGetIncomeStatement = GetIncomeStatement;
            FGetBalanceSheet = GetBalanceSheet;
        }

        public override IxreVo.ICyveviaAddress NewAddress()
        {
            return new ARM_RowToAccountAddressUnit.TARM_RowToAccountIdAddress();
        }

        public override TFrame GetAddressFrame(System.ComponentModel.Component Owner)
        {
            return new ARM_RowToAddressFrameUnit.TARM_RowToAccountIdAddressFrame(Owner, FGetIncomeStatement, FGetBalanceSheet);
        }

        /// <summary>
        /// Offers no WinForms control, so callers get only the VCL frame from GetAddressFrame.
        /// </summary>
        public override WinForms.UserControl GetAddressUserControl()
        {
            return null;
        }

        /// <summary>
        /// The address class's constructors also pass this id, so addresses and their factory carry
        /// the same id.
        /// </summary>
        public static string FactoryId()
        {
            return "ARM_RowToAccount";
        }

        public static void RegisterFactroy(TOnGetVisualRowManager GetIncomeStatement, TOnGetVisualRowManager GetBalanceSheet)
        {
            ARM_RowToAddressFactoryUnit.Units.ARM_RowToAddressFactoryUnit.Factory = new TARM_RowToAccountIdAddressFactory("Använd konton från avsnittsindelningsrad", GetIncomeStatement, GetBalanceSheet);
            NorvaTor.TCyveviaAddressManager.GetInstance().RegisterAddressFactory(ARM_RowToAddressFactoryUnit.Units.ARM_RowToAddressFactoryUnit.Factory);
            AppRegisterFieldUnit.TTaAppRegisterField.RegisterAccountIdListAddressFactory(ARM_RowToAddressFactoryUnit.Units.ARM_RowToAddressFactoryUnit.Factory);
        }
    }
}
