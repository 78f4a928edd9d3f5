/*
 * Keeps a budget grid's hours and cost columns in step with the assignment staff grid. The
 * constructor registers this observer on both grids, and Changed dispatches on the event. Add,
 * insert and load fill blank staff GUIDs. A row insert in the staff grid recalculates every budget
 * row. A tariff change recalculates the rows where that staff member has hours, and an hours
 * change recalculates its own row. UpdateBudgetRow does all the arithmetic, summing hours and
 * hours times tariff across the staff columns of one row.
 */
using System;
using System.Runtime.CompilerServices;

using Borland.Delphi;
using Borland.Vcl.Units;
using MvModelUnit;

namespace MvCalculationUnit {

    [TUnitNameAttribute("MvCalculationUnit")]
    public class TCalculation: IObserver {
        internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;

        public TCalculation(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit) {
            FAppStorageUnit = AppStorageUnit;
            // The constructor requires the storage unit to be a TAuditStorageUnit.
            AuditStorageUnit.TAuditStorageUnit store = (AuditStorageUnit.TAuditStorageUnit) FAppStorageUnit;
            string Addr = "";

            // Registering on both the staff grid and the budget grid routes events from either one
            // into the same Changed method.
            store.ModelManager.RegisterObserverToModel(new MvModelUnit.TAddress("/root/years[1]/fundamentaldata/AssignmentEntry/assignmentstaff-model-endless", "", 0),   this, false);

            Addr = "/root/years[1]/fundamentaldata/AssignmentEntry/budget-grid";
            store.ModelManager.RegisterObserverToModel(new MvModelUnit.TAddress(Addr, "", 0), this, false);

        }

        internal void Changed(MvModelUnit.IObserverMessage Msg) {
            // This copy exists because UpdateBudgetRow takes the observer by ref.
            TCalculation self = this;
            AuditStorageUnit.TAuditStorageUnit store = (AuditStorageUnit.TAuditStorageUnit) FAppStorageUnit;

            MvModelUnit.TGridMd GridMd = null;
            MvModelUnit.TGridMd BudgetGrid = null;
            MvModelUnit.TMd CalcMd = null;
            int i1 = 0;
            int cnt = 0;
            int dummy_i1_0 = 0;
            int dummy_i1_1 = 0;

            // After an add, an insert or a file load, every blank GUID cell in the staff grid gets a new
            // GUID, so each staff row can be matched to a budget column.
            if (Msg.GetEvent() == MvModelUnit.TObserverEvent.EV_ADD_MODEL || Msg.GetEvent() == MvModelUnit.TObserverEvent.ObserverEvent_Insert || Msg.GetEvent() == MvModelUnit.TObserverEvent.EV_LOAD_FROM_FILE) {
                GridMd = MvUtilsUnit.TMvUtil.GetGridModel(store, "/root/years[1]/fundamentaldata/AssignmentEntry/assignmentstaff-model-endless");
                // FindModel locates the "guid" column. Each child is one row's cell and is treated
                // as a TStrMd.
                if (GridMd != null && GridMd.FindModel("guid", ref CalcMd, false) && CalcMd != null) {
                    for (i1 = 0, dummy_i1_0 = CalcMd.ModelCount() - 1; i1 <= dummy_i1_0; i1++) {
                        if (SysUtils.Trim(((MvModelUnit.TStrMd) CalcMd.GetModel(i1)).Value) == "") ((MvModelUnit.TStrMd) CalcMd.GetModel(i1)).Value = AuditBasicUnit.TAuditBasic.CreateGUID(false);
                    }
                }
            } else {
                int Row = 0;
                string guidString = "";
                MvModelUnit.TGridMd BudgetModel = null;

                if (Msg.GetEvent() == MvModelUnit.TObserverEvent.EV_BEFORE_INSERT_ROW) {
                    GridMd = MvUtilsUnit.TMvUtil.GetGridModel(store, "/root/years[1]/fundamentaldata/AssignmentEntry/assignmentstaff-model-endless");
                    // Addresses are compared as strings, so row inserts in the budget grid do not
                    // trigger this recalculation.
                    if (Msg.GetAddress().GetAsString() == GridMd.GetAddress().GetAsString()) {
                        BudgetGrid = MvAssignmentEntryUnit.TMvAssignmentEntryModel.GetBudgetGrid(store);
                        if (BudgetGrid != null) {
                            // This runs before the loop, so the rows are summed after the budget
                            // grid has been updated with the staff data.
                            MvAssignmentEntryUnit.TMvAssignmentEntryModel.UpdateAssignmentStaffInBudget(store);
                            cnt = BudgetGrid.RowCount();
                            // Budget rows are passed 1-based: a grid with 3 rows calls
                            // UpdateBudgetRow with 1, 2 and 3.
                            for (i1 = 1; i1 <= cnt; i1++) {
                                UpdateBudgetRow(ref self, i1);
                            }
                        }
                    }
                } else if (Msg.GetEvent() == MvModelUnit.TObserverEvent.EV_CHANGE) {
                    // GetRow is zero-based, while the grid helpers and UpdateBudgetRow take
                    // 1-based rows; a change in row 0 becomes Row 1.
                    Row = Msg.GetAddress().GetRow() + 1;
                    CalcMd = store.ModelManager.GetModelWithAddress(Msg.GetAddress());
                    if (CalcMd != null) {
                        // A changed tariff cell is mapped to its staff GUID, and that GUID is the
                        // Id of the matching budget column.
                        if (CalcMd.Owner != null && CalcMd.Owner.Id == "tariff-floatedit") {
                            GridMd = MvUtilsUnit.TMvUtil.GetGridModel(store, "/root/years[1]/fundamentaldata/AssignmentEntry/assignmentstaff-model-endless");
                            guidString = MvUtilsUnit.TMvUtil.GetGridCellStrValue(GridMd, "guid", Row);
                            BudgetModel = MvAssignmentEntryUnit.TMvAssignmentEntryModel.GetBudgetGrid(store);
                            // CalcMd is reused as the found column. If the budget grid is missing
                            // or no column matches, nothing is recalculated.
                            if (BudgetModel != null ? BudgetModel.FindModel(guidString, ref CalcMd, false) : false) {
                                for (i1 = 0, dummy_i1_1 = CalcMd.ModelCount() - 1; i1 <= dummy_i1_1; i1++) {
                                    // Only budget rows where this staff member has hours are
                                    // recalculated, and i1 is converted to 1-based. Hours of [0,
                                    // 5, 2] recalculate rows 2 and 3.
                                    if (((MvModelUnit.TFloatMd) CalcMd.GetModel(i1)).Value != 0) UpdateBudgetRow(ref self, i1 + 1);
                                }
                            }
                        } else if (CalcMd.Id == "hours") UpdateBudgetRow(ref self, Row);
                    }
                }
            }
        }
        void IObserver.Changed(MvModelUnit.IObserverMessage Msg) {
            Changed(Msg);
        }

        /// <summary>
        /// GetType returns the runtime type, so this yields "- [TCalculation]" here and a
        /// subclass's own name otherwise.
        /// </summary>
        internal string GetObserverName() {
            return "- [" + GetType().Name + "]";
        }
        string IObserver.GetObserverName() {
            return GetObserverName();
        }
        static TCalculation() {
            RuntimeHelpers.RunClassConstructor(typeof(MvCalculationUnit.Units.MvCalculationUnit).TypeHandle);
        }

        /// <summary>
        /// Row is 1-based. The method walks the budget grid's children, and for each staff column
        /// (a TGuidColMd) reads the cell at Row - 1. When the hours are nonzero, it fetches the
        /// tariff using the column Id as the staff GUID. Example: 4 h at tariff 100 plus 2 h at 150
        /// writes 6 hours and a cost of 700. A row with no hours gets 0 and 0.
        /// </summary>
        private static void UpdateBudgetRow(ref TCalculation self, int Row) {
            int i1 = 0;
            int cnt = 0;
            MvModelUnit.TGridMd Grid = null;
            MvModelUnit.TFloatMd HoursMd = null;
            SignatureFrameUnit.TAssignmentPerson asp = default;
            double tariff = 0;
            double hours = 0;
            double cost = 0;

            Grid = MvAssignmentEntryUnit.TMvAssignmentEntryModel.GetBudgetGrid(((AuditStorageUnit.TAuditStorageUnit) self.FAppStorageUnit));
            for (i1 = 0, cnt = Grid.ModelCount() - 1; i1 <= cnt; i1++) {
                if (Grid.GetModel(i1) is MvAuditStepModelsUnit.TGuidColMd) {
                    HoursMd = (MvModelUnit.TFloatMd) Grid.GetModel(i1).GetModel(Row - 1);
                    if (HoursMd.Value != 0) {
                        SignatureFrameUnit.TSignatureFrame.AssignmentstaffSignersFromGuid(((AuditStorageUnit.TAuditStorageUnit) self.FAppStorageUnit), Grid.GetModel(i1).Id, out asp);
                        tariff = asp.Tariff;
                        hours = hours + HoursMd.Value;
                        cost = cost + HoursMd.Value*tariff;
                    }
                }
            }
            MvUtilsUnit.TMvUtil.SetGridCell(Grid, "tot-operation-hours", Row, hours);
            MvUtilsUnit.TMvUtil.SetGridCell(Grid, "cost", Row, cost);
        }
    }
}
