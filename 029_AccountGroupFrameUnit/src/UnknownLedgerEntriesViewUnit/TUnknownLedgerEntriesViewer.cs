/*
 * Wraps the unknown ledger entries frame in a borderless panel so it can be placed as a single
 * control. The viewer holds no data of its own: each property getter and setter reads or writes
 * the matching frame property, so setting a value here triggers the frame's recalculation. Init
 * forwards to the frame's Init for an explicit refresh.
 */
using AccountsManagerInterfaceUnit;
using Borland.Delphi;
using Borland.Vcl;
using DataProviderInterfaceUnit;
using UnknownLedgerEntriesFrameUnit; 
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace UnknownLedgerEntriesViewUnit
{
    [TUnitName("UnknownLedgerEntriesViewUnit")]
    public partial class TUnknownLedgerEntriesViewer : TCustomPanel
    {
        /// <summary>
        /// Created in the constructor and never replaced here, so every accessor uses it without a
        /// null check.
        /// </summary>
        internal TUnknownLedgerEntriesFrame FFrame;

        internal IAccountsManager GetAccountsManager()
        {
            return FFrame.AccountsManager;
        }

        internal Int32 GetAccountUniqueId()
        {
            return FFrame.AccountUniqueId;
        }

        internal IDataProvider GetDataProvider()
        {
            return FFrame.DataProvider;
        }

        internal Int32 GetPeriodUniqueId()
        {
            return FFrame.PeriodUniqueId;
        }
 
        /// <summary>
        /// Assigning the frame's property, rather than its field, goes through the frame's setter,
        /// which recomputes the display.
        /// </summary>
        internal void SetAccountsManager([In] IAccountsManager Value)
        {
            FFrame.AccountsManager = Value;
        }

        internal void SetAccountUniqueId([In] Int32 Value)
        {
            FFrame.AccountUniqueId = Value;
        }

        internal void SetDataProvider([In] IDataProvider Value)
        {
            FFrame.DataProvider = Value;
        } 

        internal void SetPeriodUniqueId([In] Int32 Value)
        {
            FFrame.PeriodUniqueId = Value;
        }

        public TUnknownLedgerEntriesViewer(Component AOwner)
          : base(AOwner)
        {
            // The viewer is both owner and parent, so the frame goes away with the viewer and
            // fills the panel's client area.
            FFrame = new TUnknownLedgerEntriesFrame(this);
            FFrame.Parent = this;
            FFrame.Align = TAlign.alClient;
            BevelOuter = TBevelCut.bvNone;
        }

        public void Init()
        {
            FFrame.Init();
        }

        [Browsable(false)]
        public IAccountsManager AccountsManager { get { return GetAccountsManager(); } [param: In]set { SetAccountsManager(value); } }

        [Browsable(false)]
        public IDataProvider DataProvider { get { return GetDataProvider(); } [param: In]set { SetDataProvider(value); } }
        [Browsable(false)]
        public Int32 PeriodUniqueId { get { return GetPeriodUniqueId(); } [param: In]set { SetPeriodUniqueId(value); } }
        [Browsable(false)]
        public Int32 AccountUniqueId { get { return GetAccountUniqueId(); } [param: In]set { SetAccountUniqueId(value); } }
    }
}
