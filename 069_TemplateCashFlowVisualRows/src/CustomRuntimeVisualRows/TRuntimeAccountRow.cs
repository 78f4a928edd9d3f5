/*
 * Keeps a visual row in step with one account. The constructor subscribes the row to change and
 * value-change notifications from its account. UpdateValues copies the account's values into the
 * row after optional sign and scale adjustment and decides whether the row is shown. When the
 * account's values change, ValueChangedNotification removes the row's old contribution from its
 * parent, applies the new values and adds the new contribution back before resumming. Destroy
 * withdraws the contribution and unsubscribes, and TRowProxy lets the row be found again from its
 * parent's data row and account id.
 */
namespace CustomRuntimeVisualRows
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using AccountRowManagerTypes;
    using Borland.Delphi;
    using Borland.Delphi.Retrieved;
    using Borland.Delphi.Strings;
    using Borland.Delphi.System;
    using CustomDataRows;
    using CustomVisualRows;
    using RowAccountUnit;
    using RowAttributeUnit;


    [TUnitName("CustomRuntimeVisualRows")]
    public partial class TRuntimeAccountRow : TCustomVisualRow
    {
        /// <summary>
        /// The list that currently owns the account; it is replaced when a change notification
        /// reports that the account moved to another owner.
        /// </summary>
        internal TRowAccountList FRowAccountList;
        /// <summary>
        /// The account this row displays; its values and notifications drive the row.
        /// </summary>
        internal TRowAccount FRowAccount;

        /// <summary>
        /// Applies aValues to the row. When AdjustValues is true and AdjustAccountValues accepts
        /// the copy, each year's value is sign-adjusted and then scaled by the row manager;
        /// otherwise the row's values are cleared. Visibility is then recomputed, and
        /// DoValuesChanged runs only when the visual values differ from before.
        /// </summary>
        internal void UpdateValues([In] TARMValues aValues, bool AdjustValues)
        {
            // Copies are taken so the final comparison sees the old visual values, and so
            // AdjustAccountValues can alter the new values without touching aValues.
            TARMValues aOldValues = new TARMValues(this.VisualValues);
            TARMValues aNewValues = new TARMValues(aValues);
            if (AdjustValues && this.AdjustAccountValues(aNewValues))
            {
                for (int i = 0, ub1 = aNewValues.MaxYears - 1; i <= ub1; ++i)
                {
                    Currency vl = this.RowManager.AdjustSign(aNewValues[i]);
                    this.Values[i] = this.RowManager.AdjustValueScale(vl);
                }
            }
            else
            {
                this.Values.ClearValues();
            }

            this.UpdateVisualValues();
            // A row with values is always shown; an empty row is shown only when the row-attribute
            // metadata allows it for this account.
            bool aVisible = this.VisualValues.HasValues();
            if (!aVisible)
            {
                aVisible = this.RowManager.DataRowManager.RowAttributesMetaData.GetAccountRowVisible(this, this.FRowAccount);
            }

            this.Visible = aVisible;
            if (!this.VisualValues.Equal(aOldValues))
            {
                this.DoValuesChanged(aOldValues);
            }

            aNewValues.Free();
            aOldValues.Free();
        }

        /// <summary>
        /// Reacts only to notifications from this row's account list or account. A ccChanged whose
        /// notify data names the current list as old owner moves the row: the values are saved,
        /// cleared without adjustment, the list is swapped, and the saved values are applied again
        /// with adjustment. A ccChanged without data tells observers the row changed, if it is
        /// visible. ccRemoved deletes the row and ccChildAdded rebuilds it.
        /// </summary>
        internal void ChangedNotification([In] TChangedCommand Command, [In] object Sender, [In] object Data)
        {
            if (Object.Equals(Sender, this.FRowAccountList) || Object.Equals(Sender, this.FRowAccount))
            {
                switch (Command)
                {
                    case TChangedCommand.ccChanged:
                        {
                            if (Data is not null)
                            {
                                if (Object.Equals(((TRowAccountNotifyData)(Data)).OldOwner,
                                    this.FRowAccountList))
                                {
                                    // Saved first, because the next call empties this row's
                                    // values.
                                    TARMValues aValues = new TARMValues(this.Values);
                                    try
                                    {
                                        this.UpdateValues(AccountRowManagerTypes.Units.AccountRowManagerTypes.EmptyValues,
                                            false);
                                        this.FRowAccountList = ((TRowAccountNotifyData)(Data)).NewOwner;
                                        this.UpdateValues(aValues, true);
                                    }
                                    finally
                                    {
                                        aValues.Free();
                                    }
                                }
                            }
                            else
                            {
                                {
                                    if (this.Visible)
                                    {
                                        ((TCustomRuntimeVisualRowManager)(this.RowManager))
                                            .NotifyObservers(CustomVisualRows.TVisualRowManagerCommand.vrmcRowChanged, this);
                                    }
                                }
                            }
                        }

                        break;

                    case TChangedCommand.ccRemoved:
                        this.Delete();
                        break;

                    case TChangedCommand.ccChildAdded:
                        this.RebuildRow();
                        break;
                }
            }
        }

        /// <summary>
        /// Order matters. The old contribution is subtracted from the parent before UpdateValues
        /// overwrites the row's values, and then the new one is added. For example, a parent at 100
        /// whose row changes from 30 to 50 goes to 70 and then to 120. A row without a parent
        /// ignores the change entirely.
        /// </summary>
        internal void ValueChangedNotification([In] object Sender, [In] TARMValues OldValues,
            [In] TARMValues NewValues)
        {
            if (this.Parent is not null)
            {
                this.UpdateParentValue(false);
                this.UpdateValues(NewValues, true);
                this.UpdateParentValue(true);
                ((TCustomVisualRow)(this.Parent)).UpdateVisualValues();

                // The parent's visual values and the manager's summation are refreshed only after
                // both parent adjustments are done.
                this.RowManager.Summation();
            }
        }

        /// <summary>
        /// Builds the caption from the account id, a space and the account name, for example "1000
        /// Cash". When row attributes are present, they may rewrite it through the ref parameter.
        /// </summary>
        protected internal override string GetCaption()
        {
            var aCaption = this.FRowAccount.AccountId + " " + this.FRowAccount.AccountName;
            if (this.RowAttributes is not null)
            {
                this.RowAttributes.CheckAccountCaption(this.FRowAccount, ref aCaption, this.RowManager);
            }

            return aCaption;
        }

        /// <summary>
        /// Hook that UpdateValues calls with the previous visual values when they changed; it does
        /// nothing here.
        /// </summary>
        protected internal virtual void DoValuesChanged(TARMValues OldValues)
        { }

        /// <summary>
        /// Hook that may alter the copied account values; returning false makes UpdateValues clear
        /// the row instead of applying them.
        /// </summary>
        protected internal virtual bool AdjustAccountValues(TARMValues AccountValues)
        {
            return true;
        }

        /// <summary>
        /// Adds or subtracts this row's own values to or from the parent's values; does nothing
        /// without a parent.
        /// </summary>
        protected internal virtual void UpdateParentValue(bool Add)
        {
            if (this.Parent is not null)
            {
                if (Add)
                {
                    ((TCustomVisualRow)(this.Parent)).Values.AddValues(this.Values);
                }
                else
                {
                    ((TCustomVisualRow)(this.Parent)).Values.SubValues(this.Values);
                }
            }
        }

        /// <summary>
        /// The account and its list are stored first because the observers and UpdateValues use
        /// them. The initial values are then applied with adjustment, so the row starts with the
        /// account's current figures.
        /// </summary>
        public TRuntimeAccountRow([In] TCustomRuntimeVisualRowManager aRowmanager, [In] TAccountProxy aAccount)
            : base(aRowmanager, true)
        {
            this.FRowAccount = aAccount.RowAccount;
            this.FRowAccountList = aAccount.RowAccountList;
            this.FRowAccount.AddObserver(new TChangedNotification(this.ChangedNotification));
            this.FRowAccount.AddObserver(new TValueChangedNotification(this.ValueChangedNotification));
            this.UpdateValues(this.FRowAccount.Values, true);
        }

        /// <summary>
        /// Runs only once, guarded by Disposed_. The parent loses this row's contribution and
        /// totals are resummed only when the parent exists and is not itself being destroyed. The
        /// row is then cleared, and both observers are removed before the base destroy.
        /// </summary>
        public override void Destroy()
        {
            if (!this.Disposed_)
            {
                // Set first so that, during the calls below, this row already reports itself as
                // destroying.
                this.FDestroying = true;
                var aOldParentRow = ((TCustomVisualRow)(this.Parent));

                if (aOldParentRow?.Destroying == false)
                {
                    this.UpdateParentValue(false);
                    aOldParentRow.UpdateVisualValues();
                    this.RowManager.Summation();
                }

                this.UpdateValues(AccountRowManagerTypes.Units.AccountRowManagerTypes.EmptyValues, false);
                this.FRowAccount.RemoveObserver(new TValueChangedNotification(this.ValueChangedNotification));
                this.FRowAccount.RemoveObserver(new TChangedNotification(this.ChangedNotification));
                base.Destroy();
                this.Disposed_ = true;
            }
        }

        /// <summary>
        /// The proxy records the parent's data row and the account id; the parent must be a
        /// TCustomVisualDataRow.
        /// </summary>
        public override TCustomVisualRowProxy CreateRowProxy()
        {
            return new TRowProxy(((TCustomVisualDataRow)(this.Parent)).DataRow,
                this.FRowAccount.AccountId);
        }

        public override string GetAlternateCaption()
        {
            return this.FRowAccount.AccountName;
        }

        /// <summary>
        /// A row counts as a value row only while its visual values hold values.
        /// </summary>
        public override bool IsValueRow()
        {
            return this.VisualValues.HasValues();
        }

        [Browsable(false)]
        public TRowAccountList RowAccountList
        { get
            { return this.FRowAccountList; } }

        [Browsable(false)]
        public TRowAccount RowAccount
        { get
            { return this.FRowAccount; } }

        static TRuntimeAccountRow()
        {
            RuntimeHelpers.RunClassConstructor(typeof(CustomRuntimeVisualRows.Units.CustomRuntimeVisualRows)
                .TypeHandle);
        }

        internal partial class TRowProxy : TCustomVisualRowProxy
        {
            internal string FAccountId;

            public TRowProxy([In] TCustomDataRow aDataRow, [In] string aAccountId) : base(aDataRow)
                => this.FAccountId = aAccountId;

            /// <summary>
            /// Finds the parent visual data row and returns its first TRuntimeAccountRow child
            /// whose account id matches by ordinal comparison. If no child matches, the parent row
            /// itself is returned; if the parent row is not found, the result is null.
            /// </summary>
            public override CustomVisualRows.TCustomVisualRow
                GetRow([In] CustomVisualRows.TCustomVisualRowManager RowManager)
            {
                CustomVisualRows.TCustomVisualRow aRow = this.FindVisualDataRow(RowManager, null);
                if (aRow is not null)
                {
                    for (int i = 0, ub1 = aRow.ChildCount - 1; i <= ub1; ++i)
                    {
                        if (aRow.get_Children(i) is TRuntimeAccountRow
                            && string.CompareOrdinal(((TRuntimeAccountRow)(aRow.get_Children(i))).RowAccount.AccountId,
                                this.FAccountId) == 0)
                        {
                            aRow = ((CustomVisualRows.TCustomVisualRow)(aRow.get_Children(i)));
                            break;
                        }
                    }
                }

                return aRow;
            }

            static TRowProxy()
            {
                RuntimeHelpers.RunClassConstructor(typeof(CustomRuntimeVisualRows.Units.CustomRuntimeVisualRows)
                    .TypeHandle);
            }
        }
    }
}
