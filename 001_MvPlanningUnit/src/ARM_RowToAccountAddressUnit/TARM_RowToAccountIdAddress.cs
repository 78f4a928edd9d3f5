/*
 * Holds an address that points at one row by its unique id, under the factory id ARM_RowToAccount,
 * and carries that id through copying and XML persistence. Both constructors give the base class
 * the same factory id. The id is written to and read from a child element named row, so saving and
 * loading stay symmetric.
 */
namespace ARM_RowToAccountAddressUnit
{
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    using WinForms = System.Windows.Forms;
    using Borland.Vcl;
    using Borland.Delphi;

    public partial class TARM_RowToAccountIdAddress : NorteRen.TCyveviaAddress
    {
        internal string FRowUniqueId;

        /// <summary>
        /// Starts with an empty row id; NewAddress and Duplicate both create addresses this way.
        /// </summary>
        public TARM_RowToAccountIdAddress()
            : base(ARM_RowToAddressFactoryUnit.TARM_RowToAccountIdAddressFactory.FactoryId())
        {
            FRowUniqueId = "";
        }

        public TARM_RowToAccountIdAddress([In] string Address)
            : base(ARM_RowToAddressFactoryUnit.TARM_RowToAccountIdAddressFactory.FactoryId())
        {
            FRowUniqueId = Address;
        }

        public override string GetAsDebugString()
        {
            return "ARM_Row: " + FRowUniqueId;
        }

        public override IxreVo.ICyveviaAddress Duplicate()
        {
            TARM_RowToAccountIdAddress NewTARM_RowToAccountIdAddress;

            NewTARM_RowToAccountIdAddress = new TARM_RowToAccountIdAddress();
            NewTARM_RowToAccountIdAddress.Assign(this);
            // The row id lives in this subclass's field, so it is copied onto the new instance
            // explicitly after Assign.
            NewTARM_RowToAccountIdAddress.RowUniqueId = FRowUniqueId;
            return NewTARM_RowToAccountIdAddress;
        }

        public override void LoadFromXmlNode(Borland.Vcl.IXMLNode RootElement)
        {
            base.LoadFromXmlNode(RootElement);
            // The element name must match the one written by DoSaveToXmlNode.
            FRowUniqueId = base.ChildTextValue(RootElement, "row");
        }

        public override void DoSaveToXmlNode(Borland.Vcl.IXMLNode ParentNode)
        {
            base.DoSaveToXmlNode(ParentNode);
            // Appends a row child holding the id after whatever the base class has written.
            ParentNode.AddChild("row", -1).SetText(FRowUniqueId);
        }

        [System.ComponentModel.Browsable(false)]
        public string RowUniqueId
        {
            get
            {
                return FRowUniqueId;
            }
            set
            {
                FRowUniqueId = value;
            }
        }
    }
}
