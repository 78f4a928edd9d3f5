namespace AccountsListFrameUnit
{
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using CYVEVIASettingsUnit;
    using System;
    using Math = System.Math;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TUnitName("AccountsListFrameUnit")]
    public class TALFColumn : TCollectionItem
    {
        internal string FCaption;
        internal int FWidth;
        internal int FReadWidth;
        internal string fDBName;
        internal TALFColumnContentType FColumnContent;
        internal TAlignment FAlignment;
        internal bool FVisible;
        internal bool FAlwaysNeeded;
        internal TALFExtendedColumnClass FExtendedColumnClass;
        internal bool FExtendedColumnShowZeros;
        internal int FPrintWidth;

        internal void SetCaption([In] string Value)
        {
            if (this.FCaption != Value)
            {
                this.FCaption = Value;
                // Changed is only raised once an owner exists and has finished loading, so
                // streaming properties in does not rebuild the list view for every value.
                if ((((TALFColumns) base.Collection).Owner() != null) && !((TALFColumns) base.Collection).Owner().Loading)
                {
                    base.Changed(false);
                }
            }
        }

        internal void SetDBName([In] string Value)
        {
            if (this.fDBName != Value)
            {
                this.fDBName = Value;
                if ((((TALFColumns) base.Collection).Owner() != null) && !((TALFColumns) base.Collection).Owner().Loading)
                {
                    base.Changed(false);
                }
            }
        }

        internal void SetWidth([In] int Value)
        {
            if (this.FWidth != Value)
            {
                this.FWidth = Value;
                if ((((TALFColumns) base.Collection).Owner() != null) && !((TALFColumns) base.Collection).Owner().Loading)
                {
                    base.Changed(false);
                }
            }
        }

        internal void SetVisible([In] bool Value)
        {
            if (this.FVisible != Value)
            {
                this.FVisible = Value;
                if ((((TALFColumns) base.Collection).Owner() != null) && !((TALFColumns) base.Collection).Owner().Loading)
                {
                    base.Changed(false);
                }
            }
        }

        internal void SetColumnContent([In] TALFColumnContentType Value)
        {
            if (this.FColumnContent != Value)
            {
                this.FColumnContent = Value;
                if ((((TALFColumns) base.Collection).Owner() != null) && !((TALFColumns) base.Collection).Owner().Loading)
                {
                    // The print width is only recomputed outside loading; a column loaded from a
                    // stream keeps the PrintWidth it was streamed with.
                    this.UpdatePrintWidth();
                    base.Changed(false);
                }
            }
        }

        internal void SetAlignment([In] TAlignment Value)
        {
            if (this.FAlignment != Value)
            {
                this.FAlignment = Value;
                if ((((TALFColumns) base.Collection).Owner() != null) && !((TALFColumns) base.Collection).Owner().Loading)
                {
                    base.Changed(false);
                }
            }
        }

        internal void UpdatePrintWidth()
        {
            switch (this.ColumnContent)
            {
                // Account names get the widest print width, ids the narrowest, and every other
                // content type 25.
                case TALFColumnContentType.alfAccName:
                    this.FPrintWidth = 50;
                    return;

                case TALFColumnContentType.alfAccId:
                    this.FPrintWidth = 15;
                    return;
            }
            this.FPrintWidth = 25;
        }

        protected internal void ReadFromRegistry([In] string Section, double ScaleRatio)
        {
            TMEPSettings instance = TMEPSettings.GetInstance();
            // The settings key is built from the numeric ColumnContent, not the position in the
            // collection, so reordering columns keeps their saved widths. Changing the enum values
            // orphans saved settings.
            this.FReadWidth = instance.ReadInteger(Section, "ColumnWidth2" + SysUtils.IntToStr((sbyte) this.FColumnContent), this.Width, false);
            // The stored width is unscaled; it is multiplied by ScaleRatio here and divided by it
            // in WriteToRegistry. Example: 75 stored at ratio 1.5 gives 112.5, which Math.Round's
            // default banker's rounding makes 112.
            this.Width = (int) Math.Round((double) (ScaleRatio * this.FReadWidth));
            this.Visible = instance.ReadBool(Section, "ColumnVisible" + SysUtils.IntToStr((sbyte) this.FColumnContent), this.Visible, false);
        }

        protected internal void WriteToRegistry([In] string Section, double ScaleRatio)
        {
            int num = (int) Math.Round((double) (this.Width / ScaleRatio));
            // Snap back to the stored width when the unscaled width is within 1 of it, so rounding
            // through ScaleRatio on each read and write never drifts the saved value. Example:
            // stored 75 at ratio 1.25 reads as 94; 94 / 1.25 = 75.2 rounds to 75, and a result of
            // 76 would also be saved as 75. FReadWidth of -1 means nothing was read, so the
            // computed width is always written.
            if ((this.FReadWidth != -1) && (Math.Abs((num - this.FReadWidth)) <= 1))
            {
                num = this.FReadWidth;
            }
            TMEPSettings instance = TMEPSettings.GetInstance();
            instance.WriteInteger(Section, "ColumnWidth2" + SysUtils.IntToStr((sbyte) this.FColumnContent), num, false);
            instance.WriteBool(Section, "ColumnVisible" + SysUtils.IntToStr((sbyte) this.FColumnContent), this.Visible, false);
        }

        protected internal void AddToListView(TListView aListView, int aIndex)
        {
            if (this.Visible)
            {
                this.AssignToListColumn(aListView.Columns.Add(), aIndex);
            }
        }

        protected internal void AssignToListColumn(TListColumn Col, int aIndex)
        {
            Col.Caption = this.Caption;
            Col.Width = (TWidth) this.Width;
            Col.Alignment = this.Alignment;
            // Keeps a user from dragging a column narrower than 10 pixels.
            Col.MinWidth = (TWidth) 10;
            Col.Tag = aIndex;
        }

        static TALFColumn() {
            RuntimeHelpers.RunClassConstructor(typeof(AccountsListFrameUnit.Units.AccountsListFrameUnit).TypeHandle);
        }

        public TALFColumn(TCollection Collection) : base(Collection)
        {
            // Defaults: width 75 (0x4b), visible, always needed. FReadWidth starts at -1 to mark
            // that no width has been read yet.
            this.Width = 0x4b;
            this.FReadWidth = -1;
            this.FVisible = true;
            this.FAlwaysNeeded = true;
            this.FExtendedColumnClass = TALFExtendedColumnClass.alfeccAccount;
            this.FExtendedColumnShowZeros = true;
        }

        [Browsable(true)]
        public TAlignment Alignment
        {
            get
            {
                return this.FAlignment;
            }
            [param: In]
            set
            {
                this.SetAlignment(value);
            }
        }

        [Browsable(true)]
        public string Caption
        {
            get
            {
                return this.FCaption;
            }
            [param: In]
            set
            {
                this.SetCaption(value);
            }
        }

        [Browsable(true)]
        public int Width
        {
            get
            {
                return this.FWidth;
            }
            [param: In]
            set
            {
                this.SetWidth(value);
            }
        }

        [Browsable(true)]
        public int PrintWidth
        {
            get
            {
                return this.FPrintWidth;
            }
            set
            {
                this.FPrintWidth = value;
            }
        }

        [Browsable(true)]
        public TALFColumnContentType ColumnContent
        {
            get
            {
                return this.FColumnContent;
            }
            [param: In]
            set
            {
                this.SetColumnContent(value);
            }
        }

        [DefaultValue((short) 0), Browsable(true)]
        public TALFExtendedColumnClass ExtendedColumnClass
        {
            get
            {
                return this.FExtendedColumnClass;
            }
            set
            {
                this.FExtendedColumnClass = value;
            }
        }

        [DefaultValue((short) -1), Browsable(true)]
        public bool ExtendedColumnShowZeros
        {
            get
            {
                return this.FExtendedColumnShowZeros;
            }
            set
            {
                this.FExtendedColumnShowZeros = value;
            }
        }

        [Browsable(true)]
        public string DBName
        {
            get
            {
                return this.fDBName;
            }
            [param: In]
            set
            {
                this.SetDBName(value);
            }
        }

        [DefaultValue((short) -1), Browsable(true)]
        public bool Visible
        {
            get
            {
                return this.FVisible;
            }
            [param: In]
            set
            {
                this.SetVisible(value);
            }
        }

        [DefaultValue((short) -1), Browsable(true)]
        public bool AlwaysNeeded
        {
            get
            {
                return this.FAlwaysNeeded;
            }
            set
            {
                this.FAlwaysNeeded = value;
            }
        }
    }

    [TUnitName("AccountsListFrameUnit")]
    public class TALFColumns : TCollection
    {
        internal TAccountsListFrame FOwner;

        internal TALFColumn GetItem(int Index)
        {
            return base.GetItem(Index) as TALFColumn;
        }

        internal void SetItem(int Index, TALFColumn Value)
        {
            base.SetItem(Index, Value);
        }

        protected internal override MarshalByRefObject GetOwner()
        {
            return this.FOwner;
        }

        /// <summary>
        /// Any property change on a column is forwarded to the owner so the matching list view
        /// column is updated.
        /// </summary>
        protected internal override void Update(TCollectionItem Item)
        {
            base.Update(Item);
            if (this.FOwner != null)
            {
                this.FOwner.UpdateColumn((TALFColumn) Item);
            }
        }

        protected internal override void Notify(TCollectionItem Item, TCollectionNotification Action)
        {
            base.Notify(Item, Action);
            switch (Action)
            {
                // Removing or adding a column changes the column set, so the owner rebuilds all
                // columns.
                case TCollectionNotification.cnExtracting:
                case TCollectionNotification.cnDeleting:
                    if (this.FOwner != null)
                    {
                        this.FOwner.UpdateColumns();
                    }
                    break;

                case TCollectionNotification.cnAdded:
                    if (this.FOwner != null)
                    {
                        this.FOwner.UpdateColumns();
                    }
                    break;
            }
        }

        protected internal void UpdateColumnsContent(TListView aListView)
        {
            int num2;
            int num = 0;
            num2 = aListView.Columns.Count - 1;
            int index = num;
            if (num2 >= index)
            {
                num2++;
                do
                {
                    TListColumn col = aListView.Columns.get_Items(index);
                    // Col.Tag holds the index in this collection set by AddToListView, not the
                    // list view position, because hidden columns are skipped and the two indexes
                    // differ.
                    this[col.Tag].Width = col.Width;
                    index++;
                }
                while (index != num2);
            }
        }

        protected internal void AddToListView(TListView aListView)
        {
            int num2;
            int num = 0;
            num2 = this.Count - 1;
            int index = num;
            if (num2 >= index)
            {
                num2++;
                do
                {
                    // The collection index is passed even for hidden columns, so list view columns
                    // are tagged with their original index.
                    this[index].AddToListView(aListView, index);
                    index++;
                }
                while (index != num2);
            }
        }

        protected internal void ReadFromRegistry([In] string Section, double ScaleRatio)
        {
            int num2;
            int num = 0;
            num2 = this.Count - 1;
            int index = num;
            if (num2 >= index)
            {
                num2++;
                do
                {
                    this[index].ReadFromRegistry(Section, ScaleRatio);
                    index++;
                }
                while (index != num2);
            }
        }

        protected internal void WriteToRegistry([In] string Section, double ScaleRatio)
        {
            int num2;
            int num = 0;
            num2 = this.Count - 1;
            int index = num;
            if (num2 >= index)
            {
                num2++;
                do
                {
                    this[index].WriteToRegistry(Section, ScaleRatio);
                    index++;
                }
                while (index != num2);
            }
        }

        public TALFColumns(TAccountsListFrame AOwner) : base(new __na21253d601aa31a4612b438b(typeof(TALFColumn)))
        {
            this.FOwner = AOwner;
        }

        public TALFColumn Add()
        {
            TALFColumn local = base.Add() as TALFColumn;
            // UpdateColumns can run a second time here because base.Add already sent cnAdded
            // through Notify.
            this.UpdateCols();
            return local;
        }

        public TAccountsListFrame Owner()
        {
            return this.FOwner;
        }

        public void UpdateCols()
        {
            if (this.FOwner != null)
            {
                this.FOwner.UpdateColumns();
            }
        }

        /// <summary>
        /// True as soon as one ledger-type column is visible; an empty collection or only hidden
        /// ledger columns give false.
        /// </summary>
        public bool ContainsVisibleLedgerColumn()
        {
            int num2;
            int num = 0;
            num2 = this.Count - 1;
            int index = num;
            if (num2 >= index)
            {
                num2++;
                do
                {
                    switch (this[index].ColumnContent)
                    {
                        case TALFColumnContentType.alfRegularDebit:
                        case TALFColumnContentType.alfRegularCredit:
                        case TALFColumnContentType.alfRegularBalance:
                        case TALFColumnContentType.alfDebitRestBalance:
                        case TALFColumnContentType.alfCreditRestBalance:
                        case TALFColumnContentType.alfDifference:
                        case TALFColumnContentType.alfClosingBeforeWKLedger:
                            if (this[index].Visible)
                            {
                                return true;
                            }
                            break;
                    }
                    index++;
                }
                while (index != num2);
            }
            return false;
        }

        [IndexerName("Items")]
        [Browsable(false)]
        public TALFColumn this[int Index]
        {
            get
            {
                return this.GetItem(Index);
            }
            set
            {
                this.SetItem(Index, value);
            }
        }

        static TALFColumns() {
            RuntimeHelpers.RunClassConstructor(typeof(AccountsListFrameUnit.Units.AccountsListFrameUnit).TypeHandle);
        }
    }
}

//--- AccountsListFrameUnit Types
namespace AccountsListFrameUnit
{
#if ALF_REPEAT // repeat of AccountsListFrameUnit.Types.cs (the enum TAccountsListFrame reads; its aliases there name these columns)
    [Borland.Delphi.TUnitNameAttribute("AccountsListFrameUnit")]
    public enum TALFColumnContentType : byte
    {
        alfDate = 0,
        alfAccIdAndClosing = 1,
        alfAccId = 2,
        alfClosing = 3,
        alfAccName = 4,
        alfRegularDebit = 5,
        alfRegularCredit = 6,
        alfRegularBalance = 7,
        alfDebitRestBalance = 8,
        alfCreditRestBalance = 9,
        alfDifference = 10,
        alfResultOver2 = 11,
        alfResultUnder2 = 12,
        alfDescription = 13,
        alfChecked = 14,
        alfFINPayDebit = 15,
        alfFINPayCredit = 16,
        alfInsertCount = 17,
        alfEntryOriginId = 18,
        alfExtendedDebit = 19,
        alfExtendedCredit = 20,
        alfExtendedDifference = 21,
        alfExtendedDiffPercent = 22,
        alfAccType = 23,
        alfAccNo = 24,
        alfContactName = 25,
        alfClosingBeforeWKLedger = 26
    }
#endif
}
