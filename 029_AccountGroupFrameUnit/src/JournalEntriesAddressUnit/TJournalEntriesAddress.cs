/*
 * An address naming one piece of journal data by a kind plus an integer column index, which
 * GetAsDebugString shows only for kLedgerEntryAccountingObjectId. Compare orders by base data,
 * then kind, then index. Duplicate copies those same two values, and the XML load and save
 * round-trip them, storing the kind by name rather than by number. The Journal, JournalEntry and
 * LedgerEntry properties hold records set from outside; they are not copied, compared or saved.
 * The factory with id "jeaf" creates these addresses and their editing frame.
 */
namespace JournalEntriesAddressUnit
{
    using AccountsManagerInterfaceUnit;
    using Borland.Delphi;
    using JournalEntriesAddressFactoryUnit;
    using IxreVo;
    using NorteRen;

    /// <remarks>
    /// KeyWords  JournalEntriesAddress
    /// </remarks>
    public class TJournalEntriesAddress : NorteRen.TCyveviaAddress
    {
        /// <summary>
        /// Values 0 to 16 are the distinct kinds, and every later member is an alias equal to one
        /// of them. Loops from kLoopJournal to kLedgerEntryAccountingObjectName therefore visit
        /// each value once, and JournalEntriesAddressKindArr is indexed by these values.
        /// </summary>
        public enum TKind : byte
        {
            kLoopJournal = 0
            ,
            kLoopJournalEntry = kLoopJournal + 1 // 1
            , kLoopLedgerEntry = kLoopJournalEntry + 1 // 2
            , kJournalId = kLoopLedgerEntry + 1 // 3
            , kJournalEntryId = kJournalId + 1 // 4
            , kJournalIdAndJournalEntryId = kJournalEntryId + 1 // 5
            , kJournalEntryDate = kJournalIdAndJournalEntryId + 1 // 6
            , kJournalEntryText = kJournalEntryDate + 1 // 7
            , kLedgerEntryDebitSum = kJournalEntryText + 1 // 8
            , kLedgerEntryCreditSum = kLedgerEntryDebitSum + 1 // 9
            , kLedgerEntryAccountId = kLedgerEntryCreditSum + 1 // 10
            , kLedgerEntryText = kLedgerEntryAccountId + 1 // 11
            , kLedgerEntryAmount = kLedgerEntryText + 1 // 12
            , kLedgerEntryDebit = kLedgerEntryAmount + 1 // 13
            , kLedgerEntryCredit = kLedgerEntryDebit + 1 // 14
            , kLedgerEntryAccountingObjectId = kLedgerEntryCredit + 1 // 15
            , kLedgerEntryAccountingObjectName = kLedgerEntryAccountingObjectId + 1 // 16
            // the names 029's voucher report (TJournalVoucherReport) and journal entries report (TLedgerEntryReport) use;
            // the three loops by their nesting (journal, journal entry, ledger entry)
            , Date = kJournalEntryDate, Identity = kJournalIdAndJournalEntryId, Name = kJournalEntryText, AccountNoAndName = kLedgerEntryAccountId
            , Debet = kLedgerEntryDebit, Credit = kLedgerEntryCredit, Description = kLedgerEntryText, SumDebet = kLedgerEntryDebitSum, SumCredit = kLedgerEntryCreditSum
            , AccountingObjectLongNameByType = kLedgerEntryAccountingObjectName, AccountingObjectIdByType = kLedgerEntryAccountingObjectId
            , JournalEntrySection = kLoopJournal, JournalSection = kLoopJournalEntry, JournalEntryId = kLoopLedgerEntry
            , aeaLedgerParIdSortKeyPart = kJournalIdAndJournalEntryId, aeaLedgerParIdDate = kJournalEntryDate, aeaLedgerParIdText = kJournalEntryText
            , aeaLedgerParPlusAccountId = kLedgerEntryAccountId, aeaLedgerParPlusAmount = kLedgerEntryDebit, aeaLedgerParMinusAmount = kLedgerEntryCredit, aeaAccountName = kLedgerEntryText
            , aeaAccountingObjectLongName = kLedgerEntryAccountingObjectName, aeaAccountingObjectShortName = kLedgerEntryAccountingObjectId
            , aeaLedgerParIdJournalSerial = kLoopJournal, aeaLedgerParIdJournalEntryNo = kLoopJournalEntry, aeaLedgerParPlusRow = kLoopLedgerEntry
        }

        internal TJournalEntriesAddress.TKind FKind;
        internal int FAccountingObjectTypeVisibleColIndex;
        internal AccountsManagerInterfaceUnit.IJournalEntry FJournalEntry;
        internal AccountsManagerInterfaceUnit.ILedgerEntry FLedgerEntry;
        internal AccountsManagerInterfaceUnit.IJournal FJournal;

        //--- TJournalEntriesAddress ---

        public TJournalEntriesAddress() : base(TJournalEntriesAddressFactory.FactoryId())
        {
            // -1 is the default index, and both load paths fall back to it when no usable index is
            // stored.
            FAccountingObjectTypeVisibleColIndex = -1;
        }

        public TJournalEntriesAddress(TJournalEntriesAddress.TKind aKind, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int aAccountingObjectTypeVisibleColIndex) : 
                this()
        {
            FKind = aKind;
            FAccountingObjectTypeVisibleColIndex = aAccountingObjectTypeVisibleColIndex;
        }

        public override IxreVo.ICyveviaAddress Duplicate()
        {
            // Assign copies the base state first; kind and index are copied explicitly afterwards.
            // The journal record references stay unset on the copy.
            TJournalEntriesAddress dpa = new TJournalEntriesAddress();
            dpa.Assign(this);
            dpa.FKind = FKind;
            dpa.FAccountingObjectTypeVisibleColIndex = FAccountingObjectTypeVisibleColIndex;

            return dpa;
        }

        /// <summary>
        /// The base comparison comes first, then the kind, then the column index. A result of 0
        /// means the same factory data, kind and column. CyveviaAddress is cast unchecked, so it must
        /// be a TJournalEntriesAddress once base.Compare returns 0.
        /// </summary>
        public override int Compare([System.Runtime.InteropServices.In] IxreVo.ICyveviaAddress CyveviaAddress)
        {
            int Result = base.Compare(CyveviaAddress);
            if (Result == 0)
            {
                TJournalEntriesAddress AA = (TJournalEntriesAddress)CyveviaAddress.GetAsObject();
                {
                    // The kinds are compared by their byte values: kLedgerEntryDebit (13) against
                    // kLedgerEntryCredit (14) gives -1. With equal kinds, an index of 2 against -1
                    // gives 3.
                    Result = (int)FKind - (int)AA.FKind;
                    if (Result == 0)
                        Result = FAccountingObjectTypeVisibleColIndex - AA.FAccountingObjectTypeVisibleColIndex;
                }
            }

            return Result;
        }

        public override string GetAsDebugString()
        {
            // For example, an object-id address with column index 2 yields the factory id, a
            // colon, the kind's name and then "[2]"; other kinds omit the bracket.
            string Result = FactoryId + ":" + JournalEntriesAddressUnit.Units.JournalEntriesAddressUnit.JournalEntriesAddressKindArr[(int)Kind];
            if (Kind == TJournalEntriesAddress.TKind.kLedgerEntryAccountingObjectId)
                Result = Result + Borland.Vcl.Units.SysUtils.Format(
                                 "[%d]",
                                 new object[] {FAccountingObjectTypeVisibleColIndex});
            return Result;
        }

        public override void LoadFromXmlNode(Borland.Vcl.IXMLNode RootElement)
        {
            // The base loads its own data from the same root before the kind and index are read.
            base.LoadFromXmlNode(RootElement);
            // When a "kind" child is found under the "jeak" node, or directly under RootElement, the
            // new layout applies. Otherwise the old layout's "jeak" text holds the kind name.
            Borland.Vcl.IXMLNode JeakNode = RootElement.GetChildNodes().FindNode("jeak");
            Borland.Vcl.IXMLNode KindParentNode =
                (JeakNode != null && JeakNode.GetChildNodes().FindNode("kind") != null) ? JeakNode : RootElement;
            Borland.Vcl.IXMLNode LookupVisibleColNode = KindParentNode.GetChildNodes().FindNode("kind");
            if (LookupVisibleColNode != null)
            {
                // An unrecognised kind name becomes kLoopJournal through GetKindByText. A missing
                // or non-numeric index becomes -1.
                FKind = GetKindByText(LookupVisibleColNode.GetText());

                LookupVisibleColNode = KindParentNode.GetChildNodes().FindNode("accounting-object-type-index");
                if (LookupVisibleColNode != null)
                    FAccountingObjectTypeVisibleColIndex =
                        Borland.Vcl.Units.SysUtils.StrToIntDef(
                            LookupVisibleColNode.GetText(), -1);
                else
                    FAccountingObjectTypeVisibleColIndex = -1;
            }
            else // old schema on disk
            {
                FKind = GetKindByText(ChildTextValue(RootElement, "jeak"));

                FAccountingObjectTypeVisibleColIndex = -1;
            }
        }

        public override void DoSaveToXmlNode(Borland.Vcl.IXMLNode ParentNode)
        {
            base.DoSaveToXmlNode(ParentNode);

            // The save nests "kind" and the index under a "jeak" node. The loader looks for "kind"
            // under the "jeak" node, falling back to RootElement itself.
            Borland.Vcl.IXMLNode N = ParentNode.AddChild("jeak", -1);
            // The kind is written by its name from JournalEntriesAddressKindArr, so changing the
            // numbers does not affect saved files, but a renamed array entry would load as
            // kLoopJournal.
            N.AddChild("kind", -1).SetText(JournalEntriesAddressUnit.Units.JournalEntriesAddressUnit.JournalEntriesAddressKindArr[
                                (int)FKind]);
            N.AddChild("accounting-object-type-index", -1).SetText(
                Borland.Vcl.Units.SysUtils.IntToStr(
                    FAccountingObjectTypeVisibleColIndex));
        }

        //--- Properties ---

        [System.ComponentModel.Browsable(false)]
        public TJournalEntriesAddress.TKind Kind => FKind;

        [System.ComponentModel.Browsable(false)]
        public int AccountingObjectTypeVisibleColIndex
        {
            get => FAccountingObjectTypeVisibleColIndex;
            set => FAccountingObjectTypeVisibleColIndex = value;
        }

        [System.ComponentModel.Browsable(false)]
        public AccountsManagerInterfaceUnit.IJournal Journal
        {
            get => FJournal;
            set => FJournal = value;
        }

        [System.ComponentModel.Browsable(false)]
        public AccountsManagerInterfaceUnit.IJournalEntry JournalEntry
        {
            get => FJournalEntry;
            set => FJournalEntry = value;
        }

        [System.ComponentModel.Browsable(false)]
        public AccountsManagerInterfaceUnit.ILedgerEntry LedgerEntry
        {
            get => FLedgerEntry;
            set => FLedgerEntry = value;
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one takes the factory id from the caller and
        /// leaves the kind at kLoopJournal (0) and the index at 0 rather than -1.
        /// </summary>
        public TJournalEntriesAddress([System.Runtime.InteropServices.In] string FactoryId) : base(
            FactoryId)
        {
        }

        //---

        private static TJournalEntriesAddress.TKind GetKindByText([System.Runtime.InteropServices.In] string Text)
        {
            // Linear search over the 17 distinct kinds using exact, case-sensitive string
            // equality. The first match wins and no match returns kLoopJournal; for example, the
            // name stored at index 13 returns kLedgerEntryDebit.
            TJournalEntriesAddress.TKind Result = TJournalEntriesAddress.TKind.kLoopJournal;
            for (TJournalEntriesAddress.TKind Kind = TJournalEntriesAddress.TKind.kLoopJournal;
                 Kind <= TJournalEntriesAddress.TKind.kLedgerEntryAccountingObjectName;
                 Kind++)
            {
                if (JournalEntriesAddressUnit.Units.JournalEntriesAddressUnit.JournalEntriesAddressKindArr[(int)Kind] == Text)
                {
                    Result = Kind;
                    break;
                }
            }

            return Result;
        }
    }
}
