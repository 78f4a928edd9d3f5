/*
 * Keeps four total fields equal to the column sums of the stock-and-shareholders grid. The
 * constructor registers this observer on that grid. On a change or a row insert, Changed
 * recomputes all four totals regardless of which cell triggered the event. UpdateSum resolves a
 * column through the address of its first cell, adds up every integer cell, and writes the result
 * into the matching sum field.
 */
using System;
using System.Runtime.CompilerServices;

using Borland.Delphi;
using MvModelUnit;

namespace MvCalculationUnit {

    [TUnitNameAttribute("MvCalculationUnit")]
    public class TShareSummation: IObserver {
        internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;

        public TShareSummation(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit) {
            FAppStorageUnit = AppStorageUnit;
            AuditStorageUnit.TAuditStorageUnit store = (AuditStorageUnit.TAuditStorageUnit) FAppStorageUnit;

            store.ModelManager.RegisterObserverToModel(new MvModelUnit.TAddress("/root/years[1]/fundamentaldata/fundamental data/stock-and-shareholders", "", 0),   this, false);
        }

        internal void Changed(MvModelUnit.IObserverMessage Msg) {
            TShareSummation self = this;

            // Any other event leaves the totals unchanged.
            switch (Msg.GetEvent()) {
            case MvModelUnit.TObserverEvent.EV_CHANGE:
            case MvModelUnit.TObserverEvent.EV_BEFORE_INSERT_ROW:
                UpdateSum(ref self, "/root/years[1]/fundamentaldata/fundamental data/stock-and-shareholders/a-share-amount[1]", "/root/years[1]/fundamentaldata/fundamental data/a-share-amount-sum");
                UpdateSum(ref self, "/root/years[1]/fundamentaldata/fundamental data/stock-and-shareholders/a-share-votes[1]", "/root/years[1]/fundamentaldata/fundamental data/a-share-votes-sum");
                UpdateSum(ref self, "/root/years[1]/fundamentaldata/fundamental data/stock-and-shareholders/b-share-amount[1]", "/root/years[1]/fundamentaldata/fundamental data/b-share-amount-sum");
                UpdateSum(ref self, "/root/years[1]/fundamentaldata/fundamental data/stock-and-shareholders/b-share-votes[1]", "/root/years[1]/fundamentaldata/fundamental data/b-share-votes-sum");
                break;
            }
        }
        void IObserver.Changed(MvModelUnit.IObserverMessage Msg) {
            Changed(Msg);
        }

        internal string GetObserverName() {
            return "- [" + GetType().Name + "]";
        }
        string IObserver.GetObserverName() {
            return GetObserverName();
        }
        static TShareSummation() {
            RuntimeHelpers.RunClassConstructor(typeof(MvCalculationUnit.Units.MvCalculationUnit).TypeHandle);
        }

        /// <summary>
        /// The column address points at the first cell ([1]), and that cell's Owner is taken as the
        /// column whose cells are summed.
        /// </summary>
        private static void UpdateSum(ref TShareSummation self, string aColAddress, string aSumAddress) {
            int i1 = 0;
            int cnt = 0;
            MvModelUnit.TMd ColMd = null;
            MvModelUnit.TMd SumMd = null;
            MvModelUnit.TColMd Col = null;
            int sum = 0;

            ColMd = ((AuditStorageUnit.TAuditStorageUnit) self.FAppStorageUnit).ModelManager.GetModelWithAddress(aColAddress);
            // If the column cannot be found, sum stays 0 and the sum field is still set to 0.
            if (ColMd != null) {
                Col = (MvModelUnit.TColMd) ColMd.Owner;
                for (i1 = 0, cnt = Col.ModelCount() - 1; i1 <= cnt; i1++) {
                    // Every cell is read as a TIntMd, so totals are integers: cells of 100, 250
                    // and 0 give 350.
                    sum += ((MvModelUnit.TIntMd) Col.GetModel(i1)).Value;
                }
            }
            SumMd = ((AuditStorageUnit.TAuditStorageUnit) self.FAppStorageUnit).ModelManager.GetModelWithAddress(aSumAddress);
            // If the sum field does not exist, the computed total is discarded.
            if (SumMd != null) ((MvModelUnit.TIntMd) SumMd).Value = sum;

        }
    }
}
