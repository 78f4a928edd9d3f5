/*
 * A square button on a key-ratio frame row whose button type selects one of three actions. It
 * opens the term's detail dialog, resets the term's calculated values, or charts those values per
 * financial year. The constructor sizes it to the row height and stores the term, years, options
 * and model manager it works on. The reset action needs JumpToControl assigned beforehand.
 * Afterwards it repaints the frame's float edits so their fonts follow the reset model.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

using KeyRatioFrameUtilsUnit;
using KeyRatioCalculatedValueModelUnit;
using KeyRatioCalculatedValueDlgUnit;
using MvModelUnit;
using HelpSystemUnit;
using GraphDotNetImplementationAssembly;
using GraphUtilityTypesUnit;
using KeyRatioUtilityClassesUnit;
using KeyRatioEngineModelUnit;
using GraphDataCarrierBaseUnit;
using CYVEVIADateUnit;

namespace KeyRatioFrameClassesUnit
{
    internal class TKeyRatioSpeedButton : TSpeedButton
    {
        internal TKeyRatioCalculatedValueModel FKeyRatioCalculatedValueModel;
        internal TKeyRatioYearsModel FFinancialYears;
        internal TSpeedButtonType FButtonType;
        internal TStaticText FJumpToControl;
        internal TKeyRatioVisualOptions FOptions;
        internal TModelManager FModelManager;
        /// <summary>
        /// Repaints every TKeyRatioFrameFloatMvEdit among the parent's components, so each one
        /// re-reads its year's override flag after a reset.
        /// </summary>
        internal void ResetFields()
        {
            int Index;
            int LastIndex = this.Parent.ComponentCount - 1;

            for (Index = 0; Index <= LastIndex; Index++)
            {
                if (this.Parent.get_Components(Index) is TKeyRatioFrameFloatMvEdit)
                    (this.Parent.get_Components(Index) as TKeyRatioFrameFloatMvEdit).Repaint();
            }
        }
        /// <summary>
        /// Builds one bar series from the term's values for the years whose start date falls inside
        /// the options' year range. Each bar is labelled with its year's start and end dates, and
        /// the chart is shown in a modal dialog.
        /// </summary>
        internal void ShowGraph()
        {
            int i;
            string[] Values;
            string[] XAxisValues;
            TStringList TimeAxisValues = new TStringList();
            GraphModule GraphModule = new GraphModule();
            try
            {
                int YearCount = FFinancialYears.ModelCount();
                // Sized for every year; values for years inside the range are packed in axis order
                // and the array is trimmed to the axis label count afterwards.
                Values = new string[System.Math.Max(YearCount, 0)];
                int LastYear = FFinancialYears.ModelCount() - 1;
                for (i = 0; i <= LastYear; i++)
                {
                    TKeyRatioFinancialYearMd FinancialYear = FFinancialYears.GetModel(i) as TKeyRatioFinancialYearMd;
                    // InRange includes both bounds, so a year starting exactly on either bound is
                    // charted.
                    if (Borland.Vcl.Units.Math.InRange((double)FinancialYear.StartDate, (double)FOptions.FirstFinancialYearStart, (double)FOptions.LastFinancialYearEnd))
                    {
                        // The value index is the year index i, while the slot is the current label
                        // count, which keeps values and labels aligned. With five years of which
                        // years 1 to 3 are in range, values 1, 2 and 3 go to slots 0, 1 and 2.
                        Values[TimeAxisValues.Count] = SysUtils.FloatToStr(FKeyRatioCalculatedValueModel.get_Value(i));
                        TCyveviaDate StartDate = new TCyveviaDate();
                        TCyveviaDate EndDate = new TCyveviaDate();
                        try
                        {
                            StartDate.DelphiDateFactor = (FFinancialYears.GetModel(i) as TKeyRatioFinancialYearMd).StartDate;
                            EndDate.DelphiDateFactor = (FFinancialYears.GetModel(i) as TKeyRatioFinancialYearMd).EndDate;
                            TimeAxisValues.Add(StartDate.ToString() + "-" + EndDate.ToString());
                        }
                        finally
                        {
                            StartDate.Free();
                            EndDate.Free();
                        }
                    }
                }
                // Drops the unused slots, from 5 to 3 in the example above; with no year in range
                // both arrays end up empty.
                System.Array.Resize(ref Values, TimeAxisValues.Count);
                GraphModule.GraphTitle = FKeyRatioCalculatedValueModel.Term + "  " + FKeyRatioCalculatedValueModel.Name;
                GraphModule.AddDataSerie(GraphModule.GraphTitle, FKeyRatioCalculatedValueModel.Units, Values, TGraphStyle.gsBarSideBySide);
                int AxisCount = TimeAxisValues.Count;
                XAxisValues = new string[System.Math.Max(AxisCount, 0)];
                int LastAxisValue = TimeAxisValues.Count - 1;
                for (i = 0; i <= LastAxisValue; i++)
                {
                    XAxisValues[i] = TimeAxisValues.get_Strings(i);
                }
                GraphModule.XAxisValues = XAxisValues;
                GraphModule.GraphIn3D = false;
                TDataCarrierForGraph DataCarrier = GraphModule.GetDataCarrier();
                GraphModule.ShowGraphAsDlg();
            }
            finally
            {
                GraphModule.Free();
                TimeAxisValues.Free();
            }
        }
        public TKeyRatioSpeedButton(Component aOwner, int aTop, int aLeft, double aScaleRatio, int aRowHeight, TKeyRatioCalculatedValueModel aKeyRatioModel, TKeyRatioYearsModel aFinancialYears, TSpeedButtonType aButtonType, TKeyRatioVisualOptions aOptions, TModelManager aModelManager)
            : base(aOwner)
        {
            this.Parent = aOwner as TWinControl;
            this.Left = aLeft;
            this.Top = aTop;
            // Width and height both come from aRowHeight, so the button is square.
            this.Width = (int)System.Math.Round((double)aRowHeight);
            this.Height = (int)System.Math.Round((double)aRowHeight);
            FKeyRatioCalculatedValueModel = aKeyRatioModel;
            FFinancialYears = aFinancialYears;
            FButtonType = aButtonType;
            this.OnClick = SpeedButtonClick;
            JumpToControl = null;
            FOptions = aOptions;
            FModelManager = aModelManager;
        }
        /// <summary>
        /// Disposed_ keeps the base destructor from running twice.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                base.Destroy();
                Disposed_ = true;
            }
        }
        public void SpeedButtonClick(object Sender)
        {
            switch (FButtonType)
            {
                case TSpeedButtonType.sptShowDialog:
                    TKeyRatioCalculatedValueDlgForm.ShowDlg(TKeyRatioCalculatedValueDlgForm.MetaClass.Instance, FKeyRatioCalculatedValueModel, FOptions.ShowPrintOutCheckboxesInDlg);
                    break;
                case TSpeedButtonType.sptReset:
                    // Remembered so focus can be handed back after the reset.
                    TWinControl ActiveControl = Forms.GetParentForm(this, true).ActiveControl;
                    // Focus moves to JumpToControl first, so a focused float edit runs its exit
                    // handler and clears OnEnterIsRun before the values change. Otherwise the
                    // reset's text change could pass for a typed change and mark an override.
                    // JumpToControl is enabled only for this moment.
                    JumpToControl.Enabled = true;
                    JumpToControl.SetFocus();
                    FKeyRatioCalculatedValueModel.Reset(false);
                    this.ResetFields();
                    // Re-entering the earlier control fires its enter handler again, which stores
                    // the reset text as the new TempValue.
                    if ((ActiveControl != null))
                        ActiveControl.SetFocus();
                    JumpToControl.Enabled = false;
                    break;
                case TSpeedButtonType.sptGraph:
                    ShowGraph();
                    break;
            }
        }
        /// <summary>
        /// Must be set before an sptReset click, because the constructor leaves it null and the
        /// reset action calls into it.
        /// </summary>
        [BrowsableAttribute(false)]
        public TStaticText JumpToControl
        {
            get
            {
                return FJumpToControl;
            }
            set
            {
                FJumpToControl = value;
            }
        }
    }
}
