using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using KeyRatioResourceStrings;
using KeyRatioEngineModelUnit;

namespace KeyRatioFrameClassesUnit
{
    /// <summary>
    /// The box shows the engine's average formula flag: ticked means the average formula is used.
    /// </summary>
    internal class TAverageFormulaCheckBox : TCheckBox
    {
        internal TKeyRatioEngineModel FKeyRatioEngineModel;
        internal void CheckBoxClick(object Sender)
        {
            // The click fires after Checked has already flipped, so the engine gets the new state.
            FKeyRatioEngineModel.UseAverageFormula = this.Checked;
        }
        public TAverageFormulaCheckBox(Component aOwner, int aTop, int aLeft, TKeyRatioEngineModel aKeyRatioEngineModel)
            : base(aOwner)
        {
            this.Parent = aOwner as TWinControl;
            this.Left = aLeft;
            this.Top = aTop;
            this.Width = 250;
            this.Caption = KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsUseAverageFormulaCaption;
            FKeyRatioEngineModel = aKeyRatioEngineModel;
            // Set before OnClick is wired so the initial state does not write back to the engine.
            this.Checked = FKeyRatioEngineModel.UseAverageFormula;
            this.OnClick = CheckBoxClick;
        }
    }
}
