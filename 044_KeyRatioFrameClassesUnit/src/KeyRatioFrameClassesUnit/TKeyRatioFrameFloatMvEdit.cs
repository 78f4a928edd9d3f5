/*
 * A numeric edit for one year's key-ratio value that marks the year as overridden once the user
 * changes the text. Repaint and the change handler both find the year model as the Owner of the
 * model at the edit's address. They pick the font and the zero display from that model's
 * CalculationOverride flag.
 */
using System.ComponentModel;
using Borland.Vcl;
using Borland.Vcl.Units;

using KeyRatioFrameUtilsUnit;
using MvModelViewControlsUnit;
using KeyRatioYearModelUnit;

namespace KeyRatioFrameClassesUnit
{
    internal class TKeyRatioFrameFloatMvEdit : TKeyRatioFloatMvEdit
    {
        public TKeyRatioFrameFloatMvEdit(Component aOwner, int aTop, int aLeft, int aNumberOfDecimals)
            : base(aOwner, aTop, aLeft, aNumberOfDecimals)
        {
        }
        public override void Repaint()
        {
            TKeyRatioYearModel YearModel = this.View.GetModel(this.Address).Owner as TKeyRatioYearModel;
            if (YearModel.CalculationOverride)
            {
                this.SetFontOverride();
            }
            else
            {
                this.ResetFont();
            }
            this.ShowZero = YearModel.CalculationOverride && this.ShowOverrides;
            base.Repaint();
        }
        public override void FloatMvEditChange(object Sender)
        {
            if (Sender is TKeyRatioFrameFloatMvEdit)
            {
                TKeyRatioYearModel YearModel = this.View.GetModel((Sender as TKeyRatioFrameFloatMvEdit).Address).Owner as TKeyRatioYearModel;
                // Only a change typed after entering the field sets the override. For example, "1
                // 234" on entry gives TempValue "1234", and typing "1235" differs; changes made
                // while OnEnterIsRun is false are ignored.
                if (OnEnterIsRun && !ReadOnly && (TempValue ?? "") != (StrUtils.AnsiReplaceStr(this.Text, " ", "") ?? ""))
                {
                    YearModel.CalculationOverride = true;
                    (Sender as TKeyRatioFrameFloatMvEdit).SetFontOverride();
                }
                this.ShowZero = this.ShowOverrides && YearModel.CalculationOverride;
                base.FloatMvEditChange(Sender);
            }
        }
    }
}
