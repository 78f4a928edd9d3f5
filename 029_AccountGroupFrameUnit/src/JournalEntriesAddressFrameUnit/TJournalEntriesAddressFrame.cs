/*
 * A VCL frame for editing a journal-entries address: a combo box picks the kind and an edit box
 * holds the accounting object type column index. The constructor fills the combo with every kind
 * name in enum order. Init selects the combo entry for an existing address. The Address property
 * builds a new address from the current combo and edit values. The IAddressFrame members are
 * implemented explicitly and forward to the internal methods.
 */
namespace JournalEntriesAddressFrameUnit
{
    using AddressFrameInterfaceUnit;
    using Borland.Delphi;
    using JournalEntriesAddressUnit;
    using IxreVo;

    /// <remarks>
    /// KeyWords  JournalEntriesAddress
    /// </remarks>
    public class TJournalEntriesAddressFrame : Borland.Vcl.TFrame, IAddressFrame
    {
        public Borland.Vcl.TLabel Label1;
        public Borland.Vcl.TComboBox ComboBox;
        public Borland.Vcl.TLabel Label2;
        public Borland.Vcl.TEdit AccountingObjectTypeVisibleIndexEdit;

        /// <summary>
        /// On leaving the edit, its text is normalised to an integer: "007" becomes "7", and
        /// non-numeric text such as "abc" becomes "-1", the same default the address uses.
        /// </summary>
        public void AccountingObjectTypeVisibleIndexEditExit(object Sender)
        {
            AccountingObjectTypeVisibleIndexEdit.Text =
                Borland.Vcl.Units.SysUtils.IntToStr(
                    Borland.Vcl.Units.SysUtils.StrToIntDef(AccountingObjectTypeVisibleIndexEdit.Text, -1));
        }

        internal TJournalEntriesAddress.TKind GetKind()
        {
            // The combo index is cast straight to TKind, so the combo items must be in enum order;
            // the constructor fills them that way. No selection (-1) falls back to the first kind.
            return ComboBox.ItemIndex < 0 ? TJournalEntriesAddress.TKind.kLoopJournal : (TJournalEntriesAddress.TKind)ComboBox.ItemIndex;
        }

        /// <summary>
        /// A null address leaves the current selection. Otherwise the kind's numeric value becomes
        /// the combo index, and the unchecked cast requires a TJournalEntriesAddress.
        /// </summary>
        internal void Init(ICyveviaAddress Address, bool IsLoopAddress)
        {
            if (Address != null)
                ComboBox.ItemIndex = (int)((TJournalEntriesAddress)Address.GetAsObject()).Kind;
        }

        void IAddressFrame.Init(ICyveviaAddress Address, bool IsLoopAddress)
        {
            this.Init(Address, IsLoopAddress);
        }

        /// <summary>
        /// Each read returns a new address. The edit is parsed with StrToIntDef, so text that is
        /// not an integer gives -1 even if the exit handler has not run yet.
        /// </summary>
        internal ICyveviaAddress get_Address()
        {
            return new TJournalEntriesAddress(GetKind(), Borland.Vcl.Units.SysUtils.StrToIntDef(AccountingObjectTypeVisibleIndexEdit.Text, -1));
        }
        ICyveviaAddress IAddressFrame.Address => get_Address();

        //--- TJournalEntriesAddressFrame ---

        public TJournalEntriesAddressFrame(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            // Items are cleared first so the combo holds exactly the 17 kinds at indexes 0 to 16,
            // the positions that GetKind and Init rely on.
            ComboBox.Items.Clear();

            for (TJournalEntriesAddress.TKind Kind = TJournalEntriesAddress.TKind.kLoopJournal;
                 Kind <= TJournalEntriesAddress.TKind.kLedgerEntryAccountingObjectName;
                 Kind++)
            {
                ComboBox.Items.Add(
                    JournalEntriesAddressUnit.Units.JournalEntriesAddressUnit
                        .JournalEntriesAddressKindArr[(int)Kind]);
            }
        }
    }
}
