/*
 * Displays and edits the start and planning head model. InitGui binds StartPlanningView to the
 * storage's model manager at the model's address. It then builds the top panel and form checklist
 * sub-frames inside their panels, colors the panels and sets the report checkbox captions. DoneGui
 * frees the two sub-frames, so it expects InitGui to have created them first. GetHelpId asks the
 * country-specific settings for a help id keyed on the form model and this frame's class name, and
 * falls back to a fixed id.
 */
namespace MvStartPlanningeHeadFrameUnit
{
    using AuditAppRes;
    using AuditMvViewUnit;
    using AuditReportGeneratorUnit;
    using AuditStorageUnit;
    using BaseAppStorageUnit;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using CompDataUnit;
    using CustMsgUnit;
    using FormCheckListFrameUnit;
    using MvModelUnit;
    using MvModelViewControlsUnit;
    using MvNavigationTreeUnit;
    using MvStartPlanningHeadUnit;
    using MvUtilsUnit;
    using MvViewUnit;
    using ReTypes;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;
    using TopPanelFrameUnit;

    /// <summary>
    /// TMvStartplanningheadFrame 
    /// Skärmbildsblad för Start- och planeringsmötet
    /// </summary>
    [TUnitName("MvStartPlanningeHeadFrameUnit")]
    public partial class TMvStartplanningheadFrame : Borland.Vcl.TFrame, IAuditViewGui
    {
        public TPanel BasePanel;

        public TPanel FormCheckList_Panel;

        public TScrollBox BottomScrollBox;

        public TPanel Description_Panel;

        public TPanel DescriptionMemo_Panel;

        public TShape Shape1;

        public TLabel Label1;

        public MvModelViewControlsUnit.TMvMemo DescriptionTextMvMemo;

        public TView StartPlanningView;

        public TPanel MainTopPanel;

        public TMvCheckBox Print_to_PM_Conclusion_MvCheckBox;

        public TMvCheckBox AddToLetterMvCheckBox;

        public TMvCheckBox AddToModifiedMvCheckBox;

        /// <summary>
        /// Set by InitGui and cast to TAuditStorageUnit both there and in GetHelpId, so it must be
        /// of that type.
        /// </summary>
        internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;

        /// <summary>
        /// Cast from InitGui's AuditFormMd argument, so a model of another class throws
        /// InvalidCastException there.
        /// </summary>
        internal TMvStartPlanningHeadModel FFormData;

        /// <summary>
        /// Both sub-frames are created by InitGui inside their panels and freed by DoneGui.
        /// </summary>
        internal TopPanelFrameUnit.TTopPanel_Frame TopPanel_Frame;

        internal FormCheckListFrameUnit.TFormCheckList_Frame FormCheckList_Frame;

        /// <summary>
        /// TMvStartplanningheadFrame.InitGui(ParentGui: Borland.Vcl.TWinControl;
        /// [Ref] AppStorageUnit: BaseAppStorageUnit.TBaseAppStorageUnit;
        /// AuditFormMd: AuditFormMdUnit.TAuditFormMd)
        /// </summary>
        public void InitGui(Borland.Vcl.TWinControl ParentGui, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, AuditFormMdUnit.TAuditFormMd
            AuditFormMd)
        {
            FAppStorageUnit = AppStorageUnit;
            FFormData = (MvStartPlanningHeadUnit.TMvStartPlanningHeadModel)(AuditFormMd);
            // The view gets its model manager and base address here, ahead of the
            // StartPlanningView.GetModel call further down that feeds the top panel.
            StartPlanningView.ModelManager = ((AuditStorageUnit.TAuditStorageUnit)(FAppStorageUnit)).ModelManager;
            StartPlanningView.BaseAddress = FFormData.GetAddress().GetAsString();
            TopPanel_Frame = new TopPanelFrameUnit.TTopPanel_Frame(this.MainTopPanel);
            FormCheckList_Frame = new FormCheckListFrameUnit.TFormCheckList_Frame(this.FormCheckList_Panel);

            {
                BasePanel.ParentBackground = false;
                BasePanel.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);

                MainTopPanel.Color = ColorStyleUnit.TColorStyle.GetTopPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
            }

            // The top panel's height is whatever TopPanel_Frame.Init returns, and the frame then
            // fills the panel through alClient.
            MainTopPanel.Height = TopPanel_Frame.Init(FAppStorageUnit, StartPlanningView.GetModel(""), true);

            TopPanel_Frame.Align = TAlign.alClient;

            {
                FormCheckList_Frame.Init(FAppStorageUnit,FFormData.ItemMd);
            }

            // TCompData supplies the captions for all three checkboxes. The third, for the
            // modified output, is shown only when GetShowThirdCBAddToModified returns true.
            TCompData.SetCbCaption(Print_to_PM_Conclusion_MvCheckBox, AddToLetterMvCheckBox, AddToModifiedMvCheckBox);
            AddToModifiedMvCheckBox.Visible = TCompData.GetShowThirdCBAddToModified();
        }

        /// <summary>
        /// TMvStartplanningheadFrame.DoneGui()
        /// </summary>
        public void DoneGui()
        {
            TopPanel_Frame.Free();
            FormCheckList_Frame.Free();
        }

        /// <summary>
        /// TMvStartplanningheadFrame.GetHelpId(): string
        /// </summary>
        public string GetHelpId()
        {
            string temps;
            // The lookup is keyed on FFormData and the class name of this frame's class reference.
            // When GetFormHelpId returns false, the fixed id below is used instead.
            if (((AuditStorageUnit.TAuditStorageUnit)(FAppStorageUnit)).CountrySpecific.GetFormHelpId(FFormData, Borland.Vcl.TControl.ClassName(Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this) as TMvStartplanningheadFrame.qq), 0, out temps))
            {
                return temps;
            }
            else
            {
                return "Startplanninghead_MONITOR";
            }
        }

        static TMvStartplanningheadFrame()
        {
            // Forces the static initializer of the MvStartPlanningeHeadFrameUnit unit class to run
            // before this frame class is used.
            RuntimeHelpers.RunClassConstructor(typeof(MvStartPlanningeHeadFrameUnit.Units.MvStartPlanningeHeadFrameUnit).TypeHandle);
        }

        public TMvStartplanningheadFrame(global::System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
    }
}
