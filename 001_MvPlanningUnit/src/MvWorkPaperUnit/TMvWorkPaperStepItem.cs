/*
 * Wraps one entry of a work paper, backed by a report model, a selection query or a work paper
 * row, and classifies it by which of these are set. The tests run in order: a report model wins,
 * then a selection query. Only an item with neither is a step row (its row has FStepModel set) or
 * an other-queries row (its row has FStepModel null). Dispose relies on IsStepRow, so only items
 * classed as step rows free their row.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;

namespace MvWorkPaperUnit
{
    [TUnitNameAttribute("MvWorkPaperUnit")]
    public class TMvWorkPaperStepItem : IDisposable
    {
        internal Int32 FHeight;
        internal TMvWorkPaperRow FStepRow;
        internal GarvoLia.TAptaSelectionQuery
            FSelectionQuery;

        internal WordProcessorModelUnit.TWordProcessorModel FReportWpModel;

        /// <summary>
        /// Contains a reference to the step. i.e. PY, PV, KV 2009:1 ( This must 
        /// correspond with the reference column in eco_acr.
        /// </summary>
        internal String FReference;
        protected internal Boolean Disposed_;

        /// <summary>
        /// Only StepRow is required. A missing query, model or reference falls back to null, null
        /// and an empty string, and Height starts at zero.
        /// </summary>
        public TMvWorkPaperStepItem(TMvWorkPaperRow
            StepRow, [System.Runtime.InteropServices.DefaultParameterValue(null)] GarvoLia.TAptaSelectionQuery
            SelectionQuery, [System.Runtime.InteropServices.DefaultParameterValue(null)] WordProcessorModelUnit.TWordProcessorModel
            ReportWpModel, [System.Runtime.InteropServices.DefaultParameterValue("")] String Reference)
        {
            FHeight = 0;
            FStepRow = StepRow;
            FSelectionQuery = SelectionQuery;
            FReportWpModel = ReportWpModel;
            FReference = Reference;
        }

        /// <summary>
        /// The Disposed_ flag makes repeated calls do nothing. The row is freed only when the item
        /// is a step row; rows held by report, selection-query or other-queries items are not freed
        /// here.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                if (IsStepRow())
                    FStepRow.Free();
                Disposed_ = true;
            }
        }

        public Boolean IsReportRow()
        {
            return FReportWpModel != null;
        }

        public Boolean IsSelectionQueryRow()
        {
            return !IsReportRow() && FSelectionQuery != null;
        }

        /// <summary>
        /// Needs both a row and its FStepModel field. Among items with no report model and no
        /// selection query, this is the opposite of IsOtherQueriesRow.
        /// </summary>
        public Boolean IsStepRow()
        {
            return !IsReportRow() && !IsSelectionQueryRow() && (FStepRow!= null) 
                && !(FStepRow.FStepModel == null);
        }

        /// <summary>
        /// Tests the StepModel property, while IsStepRow tests the FStepModel field, so the result
        /// depends on how that property reads the field.
        /// </summary>
        public Boolean IsPostTypeModelRow()
        {
            return IsStepRow() && FStepRow.StepModel == null;
        }

        /// <summary>
        /// Reads FStepRow.StepModel with no null check, so a selection-query item needs a non-null
        /// row before this is called.
        /// </summary>
        public Boolean IsSelectionQueryConnectedToPost()
        {
            return IsSelectionQueryRow() && FStepRow.StepModel == null;
        }

        /// <summary>
        /// True for a row whose FStepModel is null, so it is never true at the same time as
        /// IsStepRow.
        /// </summary>
        public Boolean IsOtherQueriesRow()
        {
            return !IsReportRow() && !IsSelectionQueryRow() && FStepRow != null
                && FStepRow.FStepModel == null;
        }

        [System.ComponentModel.Browsable(false)]
        public Int32 Height
        {
            get
            {
                return FHeight;
            }
            set
            {
                FHeight = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public TMvWorkPaperRow StepRow
        {
            get
            {
                return FStepRow;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public GarvoLia.TAptaSelectionQuery SelectionQuery
        {
            get
            {
                return FSelectionQuery;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public WordProcessorModelUnit.TWordProcessorModel ReportWpModel
        {
            get
            {
                return FReportWpModel;
            }
        }

        /// <summary>
        /// Contains a reference to the step. i.e. PY, PV, KV 2009:1 ( This must 
        /// correspond with the reference column in eco_acr.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public String Reference
        {
            get
            {
                return FReference;
            }
            set
            {
                FReference = value;
            }
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        public System.Object FieldAddress([System.Runtime.InteropServices.In] String AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref System.Object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
