/*
 * Puts a tab control over an embedded TAccountRowDataFrame, with one tab for each chart of
 * accounts used by the template data row manager. Selecting a row or switching tabs passes the
 * row, together with the chart-of-accounts id of the current tab, to the embedded frame. A
 * chart-of-accounts change notification from the data row manager cancels pending edits and
 * rebuilds the tabs.
 */
namespace TemplateAccountRowDataFrameUnit
{
    using System;
    using Borland.Delphi;
    using CustomDataRows;
    using AccountRowDataFrameUnit;
    using CustomTemplateRows;
    using CustomVisualRows;
    using Borland.Vcl;

    [Borland.Delphi.TUnitNameAttribute("TemplateAccountRowDataFrameUnit")]
    public class TTemplateAccountRowDataFrame : Borland.Vcl.TFrame
    {
        public Borland.Vcl.TTabControl TabControl;
        public AccountRowDataFrameUnit.TAccountRowDataFrame AccountRowDataFrame;
        public void TabControlChange(System.Object Sender)
        {
            this.SelectRow(AccountRowDataFrame.SelectedRow);
        }

        internal void UpdateTabs()
        {
            this.TabControl.Tabs.Clear();
            if (AccountRowDataFrame.RowManager != null) {
                // Tabs are copied from UsedChartOfAccounts, and the tab index is later used as an
                // index into UsedChartOfAccountsId, so both lists must keep the same order.
                this.TabControl.Tabs.Assign(((CustomTemplateRows.TCustomTemplateDataRowManager)(AccountRowDataFrame.RowManager.DataRowManager)).UsedChartOfAccounts);
            }
        }

        internal void ChartOfAccountsChanged()
        {
            this.CancelChanges();
            this.UpdateTabs();
        }

        internal void RowManagerNotification(CustomDataRows.TRowManagerCommand aCommand, System.Object aData)
        {
            if (aCommand == CustomDataRows.TRowManagerCommand.rmcChartOfAccountsChanged) {
                this.ChartOfAccountsChanged();
            }
        }

        public TTemplateAccountRowDataFrame(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            // The embedded frame's Apply and Cancel buttons are wired here to that frame's own
            // handlers.
            this.AccountRowDataFrame.ApplyButton.OnClick = this.AccountRowDataFrame.ApplyButtonClick;
            this.AccountRowDataFrame.CancelButton.OnClick = this.AccountRowDataFrame.CancelButtonClick;
            this.AccountRowDataFrame.TabStop = false;
        }

        public void Init(CustomVisualRows.TCustomVisualRowManager aRowManager)
        {
            // The observer is removed from the old data row manager before Init replaces it,
            // because afterwards RowManager refers to the new manager.
            if (AccountRowDataFrame.RowManager != null) {
                AccountRowDataFrame.RowManager.DataRowManager.RemoveObserver(this.RowManagerNotification);
            }
            AccountRowDataFrame.Init(aRowManager);
            if (AccountRowDataFrame.RowManager != null) {
                AccountRowDataFrame.RowManager.DataRowManager.AddObserver(this.RowManagerNotification);
            }
            this.UpdateTabs();
        }

        public void SelectRow(CustomVisualRows.TCustomVisualRow aRow)
        {
            // Without tabs, no row is selected. The cast requires the data row manager to be a
            // TCustomTemplateDataRowManager.
            if (this.TabControl.Tabs.Count > 0) {
                AccountRowDataFrame.SelectRow(aRow, ((CustomTemplateRows.TCustomTemplateDataRowManager)(AccountRowDataFrame.RowManager.DataRowManager)).UsedChartOfAccountsId.get_Strings(this.TabControl.TabIndex));
            }
        }

        public void SaveChanges()
        {
            AccountRowDataFrame.SaveChanges();
        }

        public void CancelChanges()
        {
            AccountRowDataFrame.CancelChanges();
        }
    }
} // "TemplateAccountRowDataFrameUnit"
