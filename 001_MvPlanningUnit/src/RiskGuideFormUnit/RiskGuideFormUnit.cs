/*
 * Shows a modal dialog in which the user picks which audit post risk and substantive-testing
 * settings to update, and to what values. ShowDlg creates the form, hands it the storage unit and
 * shows it. FormShow reads that storage unit to fill the inherent-risk combobox with only the
 * levels in use, fills the control-risk combobox with all four levels, and hides the
 * medium-materiality panel when that level is unused. When the user confirms with OK, ShowDlg
 * copies the checkbox and combobox states into a TRiskGuideOptions record and reports true; the
 * form is freed either way.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace RiskGuideFormUnit
{   
    /// <summary>
    /// Carries the dialog's choices back to the caller; ShowDlg writes every field only on OK, so
    /// after a cancel the record keeps whatever the caller put in it.
    /// </summary>
    [TUnitName("RiskGuideFormUnit")]
    public struct TRiskGuideOptions
    {
        public bool UpdateAllPostAboveLimit;
        public bool UpdateFromOpeningBalances;
        public bool UpdateAllPostBelowLimit;
        public bool UpdateSubstantiveTestingOnLowMateriality;
        public bool UpdateSubstantiveTestingOnMediumMateriality;
        public bool UpdateSubstantiveTestingOnHighMateriality;
        public MvAuditStepModelsUnit.TReviewType SubstantiveTestingValueOnMediumMateriality;
        public MvAuditStepModelsUnit.TReviewType SubstantiveTestingValueOnHighMateriality;
        public bool UpdateInherentRisk;
        public MvAuditStepModelsUnit.TInherentRisk UpdateIrValue;
        public bool UpdateControlRisk;
        public MvAuditStepModelsUnit.TControlRisk UpdateControlValue;

        static TRiskGuideOptions()
        {
            RuntimeHelpers.RunClassConstructor(typeof(RiskGuideFormUnit.Units.RiskGuideFormUnit).TypeHandle);
        }
    };
                

    [TUnitName("RiskGuideFormUnit")]
    public class TRiskGuideForm: TForm {
        static TRiskGuideForm()
        {
            RuntimeHelpers.RunClassConstructor(typeof(RiskGuideFormUnit.Units.RiskGuideFormUnit).TypeHandle);
        }
        
        public TButton UpdateButton;
        public TButton CancelButton;
        public TButton HelpButton;
        public TMemo HelpMemo;
        public TShape Shape1;
        public TPanel MaterialityPanel;
        public TLabel Label1;
        public TLabel Label2;
        public TLabel Label3;
        public TLabel Label5;
        public TLabel Label6;
        public TLabel Label7;
        public TLabel Label8;
        public TLabel Label4;
        public TCheckBox UpdateAllPostAboveLimitCheckBox;
        public TCheckBox UpdateAllPostBelowLimitCheckBox;
        public TCheckBox UpdateUnessentialPostsCheckBox;
        public TComboBox BalanceTypeComboBox;
        public TPanel SubstantiveControls1Panel;
        public TLabel Label9;
        public TComboBox SubstantiveTestingValueOnMediumMaterialityComboBox;
        public TCheckBox UpdateSubstantiveTestingOnMediumMaterialityCheckBox;
        public TLabel SetSubstantiveTestingOnMediumMaterialityLabel;
        public TPanel SubstantiveControls2Panel;
        public TLabel SetSubstantiveTestingOnHighMaterialityLabel;
        public TLabel Label10;
        public TComboBox SubstantiveTestingValueOnHighMaterialityComboBox;
        public TCheckBox UpdateSubstantiveTestingOnHighMaterialityCheckBox;
        public TPanel AccountAssertionRiskPanel;
        public TLabel RiskLabel;
        public TLabel SetIrLabel;
        public TLabel SetCrLabel;
        public TLabel SetIrLastPartLabel;
        public TLabel SetCrLastPartLabel;
        public TComboBox SetIrComboBox;
        public TComboBox SetCrComboBox;
        public TCheckBox SetIrCheckBox;
        public TCheckBox SetCrCheckBox;
        public TButton MarkUnmarkAllUpdate_Button;
        
        /// <summary>
        /// Because FormShow reads FAppStorageUnit, the storage unit has to be assigned before the
        /// form is shown, as ShowDlg does.
        /// </summary>
        public void FormShow(Object Sender)
        {
            // Selecting the Help text for this form
            HelpMemo.Text = CustMsgUnit.TCustomerOverrideMsg.GetMsg(CustMsgUnit.TCustomerOverrideMsg.hh.bon, 1350);

            // Filling the IR-ComboBox
            SetIrComboBox.Clear();
            // Each level is added only when IsInherentRiskInUse returns true, so the list can hold
            // zero to four entries and its indexes do not line up with TInherentRisk; ShowDlg
            // therefore reads the chosen text, not ItemIndex.
            if (!(MvAuditStepModelsUnit.TPostMd.IsInherentRiskInUse(MvAuditStepModelsUnit.TPostMd.hl.bor, FAppStorageUnit, MvAuditStepModelsUnit.TInherentRisk.irBlank) == false)) SetIrComboBox.Items.Add(MvAuditStepModelsUnit.TPostMd.InherentRiskToStr(MvAuditStepModelsUnit.TPostMd.hl.bor, MvAuditStepModelsUnit.TInherentRisk.irBlank, false));
            if (!(MvAuditStepModelsUnit.TPostMd.IsInherentRiskInUse(MvAuditStepModelsUnit.TPostMd.hl.bor, FAppStorageUnit, MvAuditStepModelsUnit.TInherentRisk.irLow) == false)) SetIrComboBox.Items.Add(MvAuditStepModelsUnit.TPostMd.InherentRiskToStr(MvAuditStepModelsUnit.TPostMd.hl.bor, MvAuditStepModelsUnit.TInherentRisk.irLow, false));
            if (!(MvAuditStepModelsUnit.TPostMd.IsInherentRiskInUse(MvAuditStepModelsUnit.TPostMd.hl.bor, FAppStorageUnit, MvAuditStepModelsUnit.TInherentRisk.irMedium) == false)) SetIrComboBox.Items.Add(MvAuditStepModelsUnit.TPostMd.InherentRiskToStr(MvAuditStepModelsUnit.TPostMd.hl.bor, MvAuditStepModelsUnit.TInherentRisk.irMedium, false));
            if (!(MvAuditStepModelsUnit.TPostMd.IsInherentRiskInUse(MvAuditStepModelsUnit.TPostMd.hl.bor, FAppStorageUnit, MvAuditStepModelsUnit.TInherentRisk.irHigh) == false)) SetIrComboBox.Items.Add(MvAuditStepModelsUnit.TPostMd.InherentRiskToStr(MvAuditStepModelsUnit.TPostMd.hl.bor, MvAuditStepModelsUnit.TInherentRisk.irHigh, false));

            // With two or more levels the second one is preselected; otherwise the index becomes
            // Count - 1, which is 0 for a single entry and -1, no selection, for an empty list.
            if (SetIrComboBox.Items.Count > 1) SetIrComboBox.ItemIndex=1;
            else { if (SetIrComboBox.Items.Count > -1) SetIrComboBox.ItemIndex=(SetIrComboBox.Items.Count - 1); }

            // Filling the CR-ComboBox
            SetCrComboBox.Clear();
            SetCrComboBox.Items.Add(MvAuditStepModelsUnit.TPostMd.ControlRiskToStr(MvAuditStepModelsUnit.TPostMd.hl.bor,
                                            MvAuditStepModelsUnit.TControlRisk.crBlank, false));
            SetCrComboBox.Items.Add(MvAuditStepModelsUnit.TPostMd.ControlRiskToStr(MvAuditStepModelsUnit.TPostMd.hl.bor,
                                            MvAuditStepModelsUnit.TControlRisk.crLow, false));
            SetCrComboBox.Items.Add(MvAuditStepModelsUnit.TPostMd.ControlRiskToStr(MvAuditStepModelsUnit.TPostMd.hl.bor,
                                            MvAuditStepModelsUnit.TControlRisk.crMedium, false));
            SetCrComboBox.Items.Add(MvAuditStepModelsUnit.TPostMd.ControlRiskToStr(MvAuditStepModelsUnit.TPostMd.hl.bor,
                                            MvAuditStepModelsUnit.TControlRisk.crHigh, false));
            // All four control-risk levels are always listed, so Count - 1 is 3 and the crHigh
            // entry starts selected.
            if (SetCrComboBox.Items.Count > -1) SetCrComboBox.ItemIndex=(SetCrComboBox.Items.Count - 1);
            // The mark/unmark button is resized only for the NOR local language; the
            // medium-materiality panel's visibility is set the same way in both branches.
            if (SysUtils.AnsiSameText(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.LocalLanguage, "NOR"))
            {
                SubstantiveControls1Panel.Visible=MvAuditStepModelsUnit.TPostMd.IsMaterialityInUse(MvAuditStepModelsUnit.TPostMd.hl.bor,
                                    FAppStorageUnit, MvAuditStepModelsUnit.TMateriality.mtMedium);
                if (Forms.Screen.PixelsPerInch > 96)
                {
                    // Above 96 DPI the width is the caption's text width plus PixelsPerInch/32,
                    // e.g. 120 DPI adds Round(3.75) = 4 pixels; at 96 DPI or below it is fixed at
                    // 166.
                    MarkUnmarkAllUpdate_Button.Width=Canvas.TextWidth(MarkUnmarkAllUpdate_Button.Caption) + (int)System.Math.Round(0.03125 * Forms.Screen.PixelsPerInch);
                } else MarkUnmarkAllUpdate_Button.Width = 166;
            } else SubstantiveControls1Panel.Visible=MvAuditStepModelsUnit.TPostMd.IsMaterialityInUse(MvAuditStepModelsUnit.TPostMd.hl.bor,
                                    FAppStorageUnit, MvAuditStepModelsUnit.TMateriality.mtMedium);
            // The form is made shorter by the hidden panel's height so no empty space is left
            // where the panel was.
            if (!SubstantiveControls1Panel.Visible) Height-=SubstantiveControls1Panel.Height;
        }
        
        public void HelpButtonClick(Object Sender)
        {
            HelpSystemUnit.THelpSystem.ShowHelp("RiskGuide_DLG");
        }
        
        public void FormKeyDown(Object Sender, ref ushort Key, TShiftState Shift)
        {
            // Only F1 with no Shift, Ctrl or Alt opens help, because Shift must equal the empty
            // set.
            if ((Key == Borland.Vcl.Units.Windows.VK_F1) && (Shift == new TShiftState() )) HelpButtonClick(Sender);
        }
        
        public void MarkUnmarkAllUpdate_ButtonClick(Object Sender)
        {
            bool Selected;
            
            // The new state is the inverse of the above-limit checkbox alone, so if it is checked
            // every box is cleared, otherwise every box is set, whatever the others' current
            // states.
            Selected = !UpdateAllPostAboveLimitCheckBox.Checked;
            UpdateAllPostAboveLimitCheckBox.Checked=Selected;
            UpdateAllPostBelowLimitCheckBox.Checked=Selected;
            UpdateUnessentialPostsCheckBox.Checked=Selected;
            // The medium-materiality checkbox changes only while its panel is shown, so a hidden
            // option keeps its state.
            if (SubstantiveControls1Panel.Visible) UpdateSubstantiveTestingOnMediumMaterialityCheckBox.Checked=Selected;
            UpdateSubstantiveTestingOnHighMaterialityCheckBox.Checked=Selected;
            SetIrCheckBox.Checked=Selected;
            SetCrCheckBox.Checked=Selected;
        }

        /// <summary>
        /// Browsable(false) keeps the property out of the designer's property list.
        /// </summary>
        [Browsable(false)]
        public BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit
        {
            get
            {
                return FAppStorageUnit;
            }
            set
            {
                FAppStorageUnit=value;
            }
        }
        
        internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
        
        /// <summary>
        /// The form is created without an owner and freed in the finally block, so it is released
        /// even if ShowModal or the copying throws; the result is true only for mrOk.
        /// </summary>
        public static bool ShowDlg(TRiskGuideForm Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, ref TRiskGuideOptions Options)
        {
	        TRiskGuideForm RiskGuideForm;
	        bool Result = false;

	        RiskGuideForm = new TRiskGuideForm(null);
	        try
	        {
		        RiskGuideForm.AppStorageUnit = AppStorageUnit;
		        if (RiskGuideForm.ShowModal() == Borland.Vcl.Units.Controls.mrOk)
		        {
			        Options.UpdateAllPostAboveLimit = RiskGuideForm.UpdateAllPostAboveLimitCheckBox.Checked;
			        // Only index 1 of the balance type combobox means opening balances; any other
			        // index, including -1, gives false.
			        Options.UpdateFromOpeningBalances = RiskGuideForm.BalanceTypeComboBox.ItemIndex == 1;
			        Options.UpdateAllPostBelowLimit = RiskGuideForm.UpdateAllPostBelowLimitCheckBox.Checked;
			        Options.UpdateSubstantiveTestingOnLowMateriality = RiskGuideForm.UpdateUnessentialPostsCheckBox.Checked;
			        Options.UpdateSubstantiveTestingOnMediumMateriality = RiskGuideForm.UpdateSubstantiveTestingOnMediumMaterialityCheckBox.Checked;
			        Options.UpdateSubstantiveTestingOnHighMateriality = RiskGuideForm.UpdateSubstantiveTestingOnHighMaterialityCheckBox.Checked;
			        // ItemIndex is cast through byte to TReviewType, so the item at index n maps
			        // to the TReviewType with value n; with no selection, -1 becomes 255 in an
			        // unchecked context.
			        Options.SubstantiveTestingValueOnMediumMateriality = (MvAuditStepModelsUnit.TReviewType)(byte)RiskGuideForm.SubstantiveTestingValueOnMediumMaterialityComboBox.ItemIndex;
			        Options.SubstantiveTestingValueOnHighMateriality = (MvAuditStepModelsUnit.TReviewType)(byte)RiskGuideForm.SubstantiveTestingValueOnHighMaterialityComboBox.ItemIndex;
			        Options.UpdateInherentRisk = RiskGuideForm.SetIrCheckBox.Checked;
			        // The chosen text is turned back into a risk level with the same hl.bor and
			        // false arguments that FormShow used to build the items.
			        Options.UpdateIrValue = MvAuditStepModelsUnit.TPostMd.StrToInherentRisk(MvAuditStepModelsUnit.TPostMd.hl.bor, RiskGuideForm.SetIrComboBox.Text, false);
			        Options.UpdateControlRisk = RiskGuideForm.SetCrCheckBox.Checked;
			        Options.UpdateControlValue = MvAuditStepModelsUnit.TPostMd.StrToControlRisk(MvAuditStepModelsUnit.TPostMd.hl.bor, RiskGuideForm.SetCrComboBox.Text, false);
			        Result = true;
		        }
	        }
	        finally
	        {
                RiskGuideForm.Free(); 
	        }
	        return Result;
        }
        
        public TRiskGuideForm(Component AOwner)
			: base(AOwner)
        {
        }
        
        /// <summary>
        /// CreateNew overload, which passes Dummy and CreateMode straight to the base form
        /// constructor.
        /// </summary>
        [TIdentifier("CreateNew")]
        public TRiskGuideForm(Component AOwner, int Dummy = 0, [In] TCustomForm.__n0be0df517a220723ab663310 CreateMode = 0)
			: base(AOwner, Dummy, CreateMode)
        {
        }
    };
}
