/*
 * Factory registered under the id "jeaf" that creates journal-entries addresses and the VCL frame
 * that edits them. It offers no WinForms user control and returns null for it.
 */
namespace JournalEntriesAddressFactoryUnit
{
    using JournalEntriesAddressFrameUnit;
    using JalreRix;

    /// <remarks>
    /// KeyWords  JournalEntriesAddress
    /// </remarks>
    public class TJournalEntriesAddressFactory : TCyveviaAddressFactory
    {
        public TJournalEntriesAddressFactory([System.Runtime.InteropServices.In] string Caption) : 
                base(FactoryId()
            , Caption)
        {
        }

        public override System.Windows.Forms.UserControl GetAddressUserControl()
        {
            return null;
        }

        public override Borland.Vcl.TFrame GetAddressFrame(System.ComponentModel.Component Owner)
        {
            return new TJournalEntriesAddressFrame(Owner);
        }

        public override IxreVo.ICyveviaAddress NewAddress()
        {
            return new JournalEntriesAddressUnit.TJournalEntriesAddress();
        }

        //---

        public static string FactoryId()
        {
            // TJournalEntriesAddress's parameterless constructor passes this same id to its base,
            // tying every such address to this factory.
            return "jeaf";
        }
    }
}
