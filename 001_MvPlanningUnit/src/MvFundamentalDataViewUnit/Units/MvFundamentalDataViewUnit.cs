/*
 * Forces a fixed list of dependency types to initialize before this class is used, and provides
 * helpers that switch a panel's editable child controls between editable and read-only. The static
 * constructor runs the class constructor of each type in UsedUnits, in array order, and then calls
 * Initialize. SetStateOnPanel walks a panel's direct children and passes each one to
 * SetControlState. SetControlState flips Enabled and repaints the control with the color from
 * StateColor. A true flag means read-only: the control is disabled and gets the disabled color,
 * while false re-enables it with the window color.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using ColorStyleUnit;
using MvModelViewControlsUnit;

namespace MvFundamentalDataViewUnit.Units
{
    public sealed class MvFundamentalDataViewUnit
    {
        /// <summary>
        /// Color value that StateColor returns when the flag is false, converted to TColor inside
        /// an unchecked cast.
        /// </summary>
        private const int WindowColor = -16777211;

        /// <summary>
        /// Types whose class constructors must have run before this class is used, processed in
        /// array order; the first entry is this class itself.
        /// </summary>
        private static readonly Type[] UsedUnits =
        {
            typeof(MvFundamentalDataViewUnit),
            typeof(Borland.Delphi.Units.System),
            typeof(Borland.Vcl.Units.Windows),
            typeof(Borland.Vcl.Units.Messages),
            typeof(Borland.Vcl.Units.SysUtils),
            typeof(Borland.Vcl.Units.Variants),
            typeof(Borland.Vcl.Units.Classes),
            typeof(Borland.Vcl.Units.Graphics),
            typeof(Borland.Vcl.Units.Controls),
            typeof(Borland.Vcl.Units.Forms),
            typeof(Borland.Vcl.Units.Contnrs),
            typeof(Borland.Vcl.Units.Dialogs),
            typeof(Borland.Vcl.Units.StdCtrls),
            typeof(Borland.Vcl.Units.ExtCtrls),
            typeof(MvViewUnit.Units.MvViewUnit),
            typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit),
            typeof(Borland.Vcl.Units.Grids),
            typeof(MvEndlessControlUnit.Units.MvEndlessControlUnit),
            typeof(Borland.Vcl.Units.ComCtrls),
            typeof(Borland.Vcl.Units.Buttons),
            typeof(MvFundamentalDataUnit.Units.MvFundamentalDataUnit),
            typeof(TopPanelFrameUnit.Units.TopPanelFrameUnit),
            typeof(AuditMvViewUnit.Units.AuditMvViewUnit),
            typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit),
            typeof(AuditFormMdUnit.Units.AuditFormMdUnit),
            typeof(ColorStyleUnit.Units.ColorStyleUnit),
            typeof(HelpSystemUnit.Units.HelpSystemUnit),
            typeof(SSNNumberUnit.Units.SSNNumberUnit),
            typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit),
            typeof(SniFormUnit.Units.SniFormUnit),
            typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes),
            typeof(CompDataUnit.Units.CompDataUnit),
            typeof(UpdateFinancialYearFormUnit.Units.UpdateFinancialYearFormUnit),
            typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils),
            typeof(AuditStorageUnit.Units.AuditStorageUnit),
            typeof(LogNetUnit.Units.LogNetUnit),
            typeof(AuditStrings.Units.AuditStrings),
            typeof(tiTigerConnectionUnit.Units.tiTigerConnectionUnit),
            typeof(AuditAppUnit.Units.AuditAppUnit),
            typeof(TigerConnectionUnit.Units.TigerConnectionUnit),
            typeof(RePaths.Units.RePaths),
            typeof(FileSelectionDlgUnit.Units.FileSelectionDlgUnit),
            typeof(ClosingAccImpDlgUnit.Units.ClosingAccImpDlgUnit),
            typeof(StdDialogUnit.Units.StdDialogUnit),
            typeof(Borland.Vcl.Units.DateUtils),
            typeof(TransferAnnualAccountUnit.Units.TransferAnnualAccountUnit),
            typeof(NavigationViewInterface.Units.NavigationViewInterface),
            typeof(PrilaRio.Units.PrilaRio),
            typeof(AuditPrilaRio.Units.AuditPrilaRio),
            typeof(VelvoZo.Units.VelvoZo),
            typeof(DorviLio.Units.DorviLio),
            typeof(AkRegIntfUnit.Units.AkRegIntfUnit),
            typeof(MvModelUnit.Units.MvModelUnit),
            typeof(AuditConstUnit.Units.AuditConstUnit),
            typeof(MvUtilsUnit.Units.MvUtilsUnit),
            typeof(StructuredInfoUnit.Units.StructuredInfoUnit),
            typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit),
            typeof(webservices.Units.IAkRegservice),
            typeof(ControlUtilsUnit.Units.ControlUtilsUnit),
            typeof(ScaleUtilsUnit.Units.ScaleUtilsUnit),
            typeof(ReMultiUser.Units.ReMultiUser),
            typeof(CountrySpecificBaseUnit.Units.CountrySpecificBaseUnit)
        };

        /// <summary>
        /// The runtime runs this at most once, before the first use of the class, so the dependency
        /// list is walked a single time per application domain.
        /// </summary>
        static MvFundamentalDataViewUnit()
        {
            foreach (Type unit in UsedUnits)
            {
                // A type whose initializer has already run is not run again. The entry for this
                // class's own type hits an initializer already in progress on this thread, so that
                // call returns without re-entering it.
                RuntimeHelpers.RunClassConstructor(unit.TypeHandle);
            }
            Initialize();
        }

        /// <summary>
        /// The flag means read-only, not enabled: true gives TColorStyle's disabled color for
        /// hg.bom, and false gives the WindowColor constant.
        /// </summary>
        internal static TColor StateColor(bool EnabledState)
        {
            if (EnabledState)
            {
                return TColorStyle.GetDisabledColor(TColorStyle.hg.bom);
            }
            return unchecked((TColor)WindowColor);
        }

        /// <summary>
        /// Disables the control when EnabledState is true and enables it when it is false, then
        /// sets the matching color. For example, passing true to a TIntMvEdit leaves it with
        /// Enabled = false and the disabled color.
        /// </summary>
        internal static void SetControlState(TControl aControl, bool EnabledState)
        {
            Type controlType = aControl.GetType();
            // Compares exact runtime types, so a subclass of one of these six types matches no
            // branch. Controls of any other type are left unchanged.
            if (controlType == typeof(TIntMvEdit))
            {
                ((TIntMvEdit)aControl).Enabled = !EnabledState;
                ((TIntMvEdit)aControl).Color = StateColor(EnabledState);
            }
            else if (controlType == typeof(TFloatMvEdit))
            {
                ((TFloatMvEdit)aControl).Enabled = !EnabledState;
                ((TFloatMvEdit)aControl).Color = StateColor(EnabledState);
            }
            else if (controlType == typeof(TStrMvEdit))
            {
                ((TStrMvEdit)aControl).Enabled = !EnabledState;
                ((TStrMvEdit)aControl).Color = StateColor(EnabledState);
            }
            else if (controlType == typeof(TDateMvEdit))
            {
                ((TDateMvEdit)aControl).Enabled = !EnabledState;
                ((TDateMvEdit)aControl).Color = StateColor(EnabledState);
            }
            else if (controlType == typeof(TStrMvComboBox))
            {
                ((TStrMvComboBox)aControl).Enabled = !EnabledState;
                ((TStrMvComboBox)aControl).Color = StateColor(EnabledState);
            }
            else if (controlType == typeof(TStringGrid))
            {
                ((TStringGrid)aControl).Enabled = !EnabledState;
                ((TStringGrid)aControl).Color = StateColor(EnabledState);
            }
        }

        /// <summary>
        /// Only direct children are visited. Controls nested inside a child container are not
        /// reached, because that container is not one of the six handled types.
        /// </summary>
        internal static void SetStateOnPanel(TPanel aPanel, bool EnabledState)
        {
            // For an empty panel lastIndex is -1, so the loop body never runs. A null panel throws
            // at this access.
            int lastIndex = aPanel.ControlCount - 1;
            for (int index = 0; index <= lastIndex; index++)
            {
                SetControlState(aPanel.get_Controls(index), EnabledState);
            }
        }

        /// <summary>
        /// Called last by the static constructor, after every dependency has been initialized; its
        /// body is empty.
        /// </summary>
        public static void Initialize()
        {
        }

        /// <summary>
        /// Private nested class with a single static field typed as TMvFundamentalDataFrame; the
        /// field has no initializer and so holds null.
        /// </summary>
        private static class UnitTypes
        {
            private static TMvFundamentalDataFrame TMvFundamentalDataFrame;
        }
    }
}
